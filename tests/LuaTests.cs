// The Lua jobs of the components, driven through the bindings of the state the start makes.
using System;
using System.Reflection;
using SLua;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Each test puts C# objects into the Lua globals with Host.Set, runs chunks with Host.Run and
/// checks the results on both sides; a Lua integer comes back to C# as a long, hence the 1L checks.
/// </summary>
public class LuaTests
{
    [Fact]
    public void TheStartMakesTheStateWithTheBindListAndMainLua()
    {
        // The state must already hold the startup object and the globals that the bindings and
        // main Lua register: bound classes show up as tables and OilBehaviorComplete as a
        // function.
        LuaState l = Host.Lua();
        Assert.NotNull(GameObject.Find("ApplicationMgr"));
        Assert.IsType<LuaFunction>(l["OilBehaviorComplete"]);
        Assert.IsType<LuaTable>(l["BezierMove"]);
        Assert.IsType<LuaTable>(l["SpriteRenderSlider"]);
    }

    [Fact]
    public void LuaDrivesBezierMove()
    {
        GameObject go = new GameObject("mover");
        Host.Set("bm", go.AddComponent<BezierMove>());
        // The '+=' and '-=' tables add count to the delegate and then remove it again, so only the
        // plain function stays attached and other must still be 0 at the end; pausing and
        // restarting inside the same chunk costs no time.
        Host.Run(@"
            got, other = nil, 0
            local function count() other = other + 1 end
            bm:ResetData({x=0,y=0,z=0}, {x=0,y=10,z=0}, {x=10,y=0,z=0}, 1, 0)
            bm:SetComplete(7, 's')
            bm.isWord = false
            bm.isRotate = true
            bm.defaultAngle = 0
            bm.OnComplete = function(obj, i, s) got = {obj, i, s} end
            bm.OnComplete = {'+=', count}
            bm.OnComplete = {'-=', count}
            bm:StartMove()
            bm:PauseMove()
            bm:StartMove()");
        // Two frames of 0.25 s put t at 0.5 on the curve from (0,0) through (0,10) to (10,0), at
        // (2.5, 5); the step from (0.625, 3.75) at t 0.25 points at atan2(1.25, 1.875) = 33.69
        // degrees, and with defaultAngle 0 nothing is added; it is checked to one decimal place.
        Host.Frames(2, 0.25f);
        Assert.Equal(33.69f, go.transform.localEulerAngles.z, 1);
        // Three more frames carry t past 1, and the mover sits exactly on the end point.
        Host.Frames(3, 0.25f);
        Assert.Equal(new Vector3(10, 0, 0), go.transform.localPosition);
        // mover is set only now, so the callback's first argument can be compared in Lua with the
        // same game object.
        Host.Set("mover", go);
        Assert.Equal(true, Host.Run("return got[1] == mover and got[2] == 7 and got[3] == 's' and other == 0"));
        Assert.Equal(true, Host.Run("return bm.isRotate and bm.defaultAngle == 0 and not bm.isWord"));
        Object.Destroy(go);
    }

    [Fact]
    public void LuaDrivesBezierMoveTwo()
    {
        GameObject go = new GameObject("mover2");
        Host.Set("bm2", go.AddComponent<BezierMoveTwo>());
        // With isWord true the cubic moves the world position, which is what the check below
        // reads; SetComplete gets only one argument, so the callback's index is 1.
        Host.Run(@"
            done2 = 0
            bm2.isWord = true
            bm2.isRotate = true
            bm2:ResetData({x=0,y=0,z=0}, {x=0,y=10,z=0}, {x=10,y=10,z=0}, {x=10,y=0,z=0}, 1, 0)
            bm2:SetComplete(1)
            bm2.OnComplete = function(obj, i, s) done2 = done2 + i end
            bm2:StartMove()");
        // At t 0.5 the cubic weights 1/8, 3/8, 3/8, 1/8 give 3/8·(0,10) + 3/8·(10,10) + 1/8·(10,0)
        // = (5, 7.5).
        Host.Frames(2, 0.25f);
        Assert.Equal(new Vector3(5, 7.5f, 0), go.transform.position);
        // It faces the step from the point at t 0.25, (1.5625, 5.625).
        Assert.True(Vector3.Distance(new Vector3(3.4375f, 1.875f, 0).normalized, go.transform.rotation * Vector3.forward) < 0.001f);
        // Six frames make 1.5 s, well past the duration of 1, and done2 == 1 shows the callback
        // ran once, with index 1.
        Host.Frames(4, 0.25f);
        Assert.Equal(1L, Host.Run("return done2"));
        Object.Destroy(go);
    }

    [Fact]
    public void LuaDrivesSpriteRenderSlider()
    {
        GameObject go = new GameObject("bar", typeof(SpriteRenderer));
        Host.Set("bar", go.AddComponent<SpriteRenderSlider>());
        Host.Set("barObject", go);
        Host.Run(@"
            ended = 0
            bar.maxTime = 2
            bar.onTimeEnd = function(obj) if obj == barObject then ended = ended + 1 end end
            bar:StartTime(true)");
        // After 0.5 s of the 2 s maxTime the width is 1 − 0.5/2 = 0.75, the share of time still
        // left.
        Host.Frames(2, 0.25f);
        Assert.Equal(0.75f, go.GetComponent<SpriteRenderer>().size.x);
        Assert.Equal(true, Host.Run("return bar.passTime == 0.5 and bar.pause == false and bar.maxTime == 2"));
        // Two frames pass after Stop; clearing pause then lets eight frames, 2 s, carry passTime
        // past maxTime, and onTimeEnd must have fired exactly once, with the bar's own object.
        Host.Run("bar:Stop()");
        Host.Frames(2, 0.25f);
        Host.Run("bar.pause = false");
        Host.Frames(8, 0.25f);
        Assert.Equal(1L, Host.Run("return ended"));
        // Reset brings the width back to the full 1.
        Host.Run("bar:Reset()");
        Assert.Equal(1f, go.GetComponent<SpriteRenderer>().size.x);
        Object.Destroy(go);
    }

    [Fact]
    public void AWrongCallFromLuaRaisesALuaErrorAndTheProgramGoesOn()
    {
        GameObject go = new GameObject("mover");
        Host.Set("bad", go.AddComponent<BezierMove>());
        object msg = Host.Run(@"
            local ok1, e1 = pcall(function() bad:SetComplete('x', 's') end)
            local ok2, e2 = pcall(function() bad.StartMove() end)
            local ok3, e3 = pcall(function() bad.isWord = 'yes' end)
            local ok4, e4 = pcall(function() bad.nothing = 1 end)
            local ok5, e5 = pcall(function() ClientDefine.PROJECT_NAME = 'x' end)
            return tostring(ok1 or ok2 or ok3 or ok4 or ok5) .. '|' .. e1 .. '|' .. e2 .. '|' .. e3 .. '|' .. e4 .. '|' .. e5");
        Assert.Equal("false|arg 2 expect number, but get string|arg 1 expect self, but get no value|arg 2 expect boolean, but get string|[string \"chunk\"]:5: BezierMove has no member nothing|[string \"chunk\"]:6: ClientDefine.PROJECT_NAME is read-only", msg);
        // The refused write leaves the static value as it was.
        Assert.Equal("game", ClientDefine.PROJECT_NAME);
        // After five failed calls the same component still takes a correct write and reads it
        // back.
        Assert.Equal(true, Host.Run("bad.isWord = true return bad.isWord"));
        // An error that Lua does not catch reaches C# as an Exception thrown by Host.Run.
        Assert.Throws<Exception>(() => Host.Run("error('from lua')"));
        Object.Destroy(go);
    }

    [Fact]
    public void OilCoinsLiftGlideAndReportToLua()
    {
        // This replaces the main Lua's OilBehaviorComplete, so each report appends its coin to oil
        // in call order.
        Host.Run("oil = {} function OilBehaviorComplete(go) table.insert(oil, go) end");
        // OilBezier is looked up by name in the assembly that holds ApplicationMgr and driven only
        // through reflection.
        Type oilType = typeof(ApplicationMgr).Assembly.GetType("OilBezier");
        GameObject[] coins = new GameObject[2];
        Component[] oils = new Component[2];
        for (int i = 0; i < 2; i++)
        {
            coins[i] = new GameObject("coin" + i);
            GameObject icon = new GameObject("Icon", typeof(Animator));
            icon.transform.SetParent(coins[i].transform);
            oils[i] = coins[i].AddComponent(oilType);
            // Adding the component already switches the icon's Animator off, before setBezier
            // runs.
            Assert.False(icon.GetComponent<Animator>().enabled);
            // Both coins go from the origin to (6,0,0) and differ only in the index argument; with
            // these values only coin 1 is flagged as the last oil.
            oilType.GetMethod("setBezier").Invoke(oils[i], new object[] { Vector3.zero, new Vector3(6, 0, 0), i, 0.5f, 0.5f, 1 });
        }
        FieldInfo last = oilType.GetField("_bLastOil");
        Assert.False((bool)last.GetValue(oils[0]));
        Assert.True((bool)last.GetValue(oils[1]));

        // At 0.25 s coin 1's animator is still off; by 0.75 s it is on and playing the drop
        // animation, with the icon raised to local y 30 while the coin has not yet left x 0.
        Host.Frames(1, 0.25f);
        Animator anim1 = coins[1].transform.Find("Icon").GetComponent<Animator>();
        Assert.False(anim1.enabled);
        Host.Frames(2, 0.25f);
        Assert.True(anim1.enabled);
        Assert.True(anim1.GetCurrentAnimatorStateInfo(0).IsName("jinbidiaoluoAnimation"));
        Assert.Equal(30f, coins[1].transform.Find("Icon").localPosition.y);
        Assert.True(coins[1].transform.position.x <= 0.01f);

        // Sixteen more frames, 4.75 s in all, let both coins finish: they report in index order,
        // coin 1 ends near x 6, and its last-oil flag is cleared.
        Host.Frames(16, 0.25f);
        Host.Set("coin0", coins[0]);
        Host.Set("coin1", coins[1]);
        Assert.Equal(true, Host.Run("return #oil == 2 and oil[1] == coin0 and oil[2] == coin1"));
        Assert.InRange(coins[1].transform.position.x, 5.98f, 6.01f);
        Assert.False((bool)last.GetValue(oils[1]));
        Object.Destroy(coins[0]);
        Object.Destroy(coins[1]);
    }
}
