// The timing, UI and helper components, each run through the stand-in's frames.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Builds each timing, UI and helper component in code, steps frames with Host.Frames and asserts
/// on text, fill, size or callback counts after each step. Expected numbers are worked from the
/// step size passed in, mostly 0.25 seconds, so changing one step shifts every later assertion in
/// that test. The tests share one scene: most destroy what they create, and the slider test moves
/// its objects far away so objects from other tests cannot count as its neighbours. Host.Log
/// gathers what a block logs, and Host.Until must report that a condition became true.
/// </summary>
public class WidgetTests
{
    /// <summary>
    /// End time 2.5 and arrive time 1: each 0.25-second frame takes 0.25 off the remaining time,
    /// fill is remaining over 2.5, and a pause freezes both.
    /// </summary>
    [Fact]
    public void SkillCooldownCountsDownFillsArrivesAndCompletes()
    {
        GameObject go = new GameObject("cd");
        SkillCooldownUpdate cd = go.AddComponent<SkillCooldownUpdate>();
        cd.textLabel = new GameObject("t").AddComponent<Text>();
        cd.cdImage = new GameObject("i").AddComponent<Image>();
        int arrived = 0;
        var done = new List<(GameObject, int, string)>();
        cd.OnArrive = obj => arrived++;
        cd.OnComplete = (obj, i, s) => done.Add((obj, i, s));
        cd.SetArriveTime(1f);
        cd.SetEndTime(2.5f, 3, "x");

        // One frame leaves 2.25, so fill is 2.25 / 2.5 = 0.9; above the arrive time the label
        // shows a whole number, here "3".
        Host.Frames(1, 0.25f);
        Assert.Equal("3", cd.textLabel.text);
        Assert.Equal(0.9f, cd.cdImage.fillAmount, 3);
        cd.Pause();
        Host.Frames(2, 0.25f);
        Assert.Equal(0.9f, cd.cdImage.fillAmount, 3);
        cd.Play();
        // Five frames take 1.25 off 2.25, leaving exactly 1.0, which reaches the arrive time:
        // OnArrive fires and the label switches to one decimal.
        Host.Frames(5, 0.25f);
        Assert.Equal("1.0", cd.textLabel.text);
        Assert.Equal(1, arrived);
        Host.Frames(2, 0.25f);
        Assert.Equal("0.5", cd.textLabel.text);
        // Five frames from 0.5 run past zero; the label holds at 0.0, fill at 0, and OnComplete
        // fires once with the object and the two extra SetEndTime arguments.
        Host.Frames(5, 0.25f);
        Assert.Equal("0.0", cd.textLabel.text);
        Assert.Equal(0f, cd.cdImage.fillAmount);
        Assert.Equal(new[] { (go, 3, "x") }, done);
        // OnArrive is not raised again on the way from 1.0 down to zero.
        Assert.Equal(1, arrived);

        // With decimals off, the 0.75 left after one frame is shown as "1".
        cd.bDecimal = false;
        cd.SetEndTime(1f);
        Host.Frames(1, 0.25f);
        Assert.Equal("1", cd.textLabel.text);
        Object.Destroy(go);
    }

    /// <summary>
    /// Two 0.25-second frames give 0.5, shown with reservedDecimal digits and an "s" suffix.
    /// </summary>
    [Fact]
    public void TimekeepingShowsTheTimeWithItsDecimals()
    {
        GameObject go = new GameObject("clock", typeof(Text));
        Timekeeping clock = go.AddComponent<Timekeeping>();
        Text label = go.GetComponent<Text>();
        clock.reservedDecimal = 2;
        clock.Play();
        Host.Frames(2, 0.25f);
        Assert.Equal("0.50s", label.text);
        // Pasue stops the count, so two more frames leave the text as it was.
        clock.Pasue();
        Host.Frames(2, 0.25f);
        Assert.Equal("0.50s", label.text);
        // SetCurrentTime updates the label at once, with no frame, cutting 3.14159 to two
        // decimals.
        clock.SetCurrentTime(3.14159f);
        Assert.Equal("3.14s", label.text);
        // ReStart counts again from zero, so one frame shows 0.25.
        clock.ReStart();
        Host.Frames(1, 0.25f);
        Assert.Equal("0.25s", label.text);
        Object.Destroy(go);
    }

    /// <summary>
    /// StartTime(false) does not start the shrink, so the size is still one after a frame.
    /// </summary>
    [Fact]
    public void SpriteRenderSliderShrinksAndEndsOnce()
    {
        GameObject go = new GameObject("bar", typeof(SpriteRenderer));
        SpriteRenderSlider bar = go.AddComponent<SpriteRenderSlider>();
        SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
        int ended = 0;
        bar.onTimeEnd = obj => ended++;
        bar.StartTime(false);
        Host.Frames(1, 0.25f);
        Assert.Equal(Vector2.one, sr.size);

        bar.StartTime(true);
        // One 0.25 frame takes a quarter off the width, so a full run lasts one second.
        Host.Frames(1, 0.25f);
        Assert.Equal(0.75f, sr.size.x);
        // Stop holds the width; setting pause back to false resumes it.
        bar.Stop();
        Host.Frames(1, 0.25f);
        Assert.Equal(0.75f, sr.size.x);
        bar.pause = false;
        // Five frames cover the remaining 0.75 with one to spare; the width stays at zero and
        // onTimeEnd fires just once.
        Host.Frames(5, 0.25f);
        Assert.Equal(0f, sr.size.x);
        Assert.Equal(1, ended);
        // Reset restores full width and clears passTime without waiting for a frame.
        bar.Reset();
        Assert.Equal(1f, sr.size.x);
        Assert.Equal(0f, bar.passTime);
        Object.Destroy(go);
    }

    /// <summary>
    /// The test never adds the EventTrigger it reads below, so it expects the listener to have set
    /// one up on the slider during the two frames.
    /// </summary>
    [Fact]
    public void SliderReportsValuesAndNeighbours()
    {
        GameObject go = new GameObject("listener");
        SliderListenerMono listener = go.AddComponent<SliderListenerMono>();
        listener.slider = new GameObject("slider").AddComponent<Slider>();
        // Far to the left of anything another test made.
        listener.slider.transform.position = new Vector3(-1e6f, 0, 0);
        // The Button 50 units to the right is the slider's only neighbour, so every event should
        // count as rightward.
        GameObject right = new GameObject("right");
        right.AddComponent<Button>();
        right.transform.position = new Vector3(-1e6f + 50, 0, 0);
        var values = new List<(GameObject, float)>();
        int rights = 0, lefts = 0;
        listener.onValueChanged = (obj, v) => values.Add((obj, v));
        listener.onRight = obj => rights++;
        listener.onLeft = obj => lefts++;
        Host.Frames(2);

        listener.slider.value = 0.4f;
        EventTrigger trigger = listener.slider.GetComponent<EventTrigger>();
        // Drag and click each report the slider's current 0.4 and each call onRight, giving two
        // values, two rights and no lefts.
        trigger.OnDrag(new PointerEventData(null));
        trigger.OnPointerClick(new PointerEventData(null));
        Assert.Equal(new[] { (listener.slider.gameObject, 0.4f), (listener.slider.gameObject, 0.4f) }, values);
        Assert.Equal(2, rights);
        Assert.Equal(0, lefts);
        Object.Destroy(go);
        Object.Destroy(right);
        Object.Destroy(listener.slider.gameObject);
    }

    [Fact]
    public void ScrollDragHelpPassesEachEvent()
    {
        ScrollDragHelp help = new GameObject("scroll").AddComponent<ScrollDragHelp>();
        var got = new List<string>();
        help.onClick = () => got.Add("click");
        help.onBeginDrag = () => got.Add("begin");
        help.onDrag = () => got.Add("drag");
        help.onEndDrag = () => got.Add("end");
        PointerEventData data = new PointerEventData(null);
        help.OnPointerClick(data);
        help.OnBeginDrag(data);
        help.OnDrag(data);
        help.OnEndDrag(data);
        Assert.Equal(new[] { "click", "begin", "drag", "end" }, got);
    }

    [Fact]
    public void ParticleAdjustorScalesByTheLuaParent()
    {
        // The parent's scale is twice 0.000902109, and the child under the luaMonoBehaviour ends
        // at the parent's scale over that factor, here 2.
        GameObject parent = new GameObject("lua");
        parent.AddComponent<sluaAux.luaMonoBehaviour>();
        parent.transform.localScale = Vector3.one * 0.000902109f * 2f;
        GameObject child = new GameObject("fx");
        child.transform.SetParent(parent.transform);
        child.AddComponent<ParticleAdjustor>();
        // With no such parent the adjustor leaves the scale at 3.
        GameObject lone = new GameObject("fx2");
        lone.transform.localScale = new Vector3(3, 3, 3);
        lone.AddComponent<ParticleAdjustor>();
        Host.Frames(1);
        Assert.Equal(2f, child.transform.localScale.x, 4);
        Assert.Equal(new Vector3(3, 3, 3), lone.transform.localScale);
        Object.Destroy(parent);
        Object.Destroy(lone);
    }

    [Fact]
    public void RenderItemIsReusedAndGivesEmptyOutOfRange()
    {
        GameObject go = new GameObject("item");
        // A second Get on the same object returns the existing RenderItem instead of adding
        // another.
        RenderItem item = RenderItem.Get(go);
        Assert.Same(item, RenderItem.Get(go));
        item.Params = new[] { "a", "b" };
        Assert.Equal("b", item.GetParam(1));
        // Indexes past the end or below zero give an empty string rather than throwing.
        Assert.Equal("", item.GetParam(2));
        Assert.Equal("", item.GetParam(-1));
    }

    [Fact]
    public void TimersFireWhenDueRepeatAndSurviveAThrow()
    {
        var got = new List<string>();
        // Ten 0.1-second frames cover one second, so this fires once at 0.5.
        new Timer(0.5f, () => got.Add("once"));
        // With 3 as its last argument this fires exactly three times within that second.
        new PeriodicTimer(0.2f, () => got.Add("three"), 0.2f, 1, 3);
        // Expected not to fire during the ten stepped frames, so Host.Until is needed to see its
        // two calls.
        new PeriodicTimer(0.3f, () => got.Add("clock"), 0f, 2, 2);
        // The thrown message reaches the log and the other timers still fire.
        new Timer(0.1f, () => { throw new InvalidOperationException("boom"); });
        string log = Host.Log(() => Host.Frames(10, 0.1f));
        Assert.Contains("boom", log);
        Assert.Single(got, "once");
        Assert.Equal(3, got.FindAll(s => s == "three").Count);
        Assert.DoesNotContain("clock", got);
        Assert.True(Host.Until(() => got.FindAll(s => s == "clock").Count == 2));
    }

    [Fact]
    public void TextUtilsHashesAndEncodes()
    {
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", TextUtils.MD5("ABC"));
        // Null and empty input both give an empty string; é takes two bytes in the round trip, so
        // five characters give six.
        Assert.Equal("", TextUtils.MD5((byte[])null));
        Assert.Equal("", TextUtils.MD5(new byte[0]));
        Assert.Equal("héllo", TextUtils.GetString(TextUtils.GetBytes("héllo")));
        Assert.Equal(6, TextUtils.GetBytes("héllo").Length);
    }

    [Fact]
    public void UnityEngineToolsDoTheirPlainJobs()
    {
        // GetAngle gives 45 degrees for the diagonal; GetAngleByDirection around up is signed, -90
        // for right and 90 for left.
        Assert.Equal(45f, UnityEngineTools.GetAngle(Vector3.zero, new Vector3(1, 1, 0)), 3);
        Assert.Equal(-90f, UnityEngineTools.GetAngleByDirection(Vector3.zero, new Vector3(1, 0, 0), Vector3.up), 3);
        Assert.Equal(90f, UnityEngineTools.GetAngleByDirection(Vector3.zero, new Vector3(-1, 0, 0), Vector3.up), 3);
        Text text = new GameObject("label").AddComponent<Text>();
        text.fontSize = 20;
        // Width is font size times character count: 20 × 3 = 60.
        Assert.Equal(60f, UnityEngineTools.GetStrFontlenByText(text, "abc"));

        GameObject go = new GameObject("orig");
        go.AddComponent<RenderItem>().Index = 4;
        new GameObject("trail", typeof(TrailRenderer)).transform.SetParent(go.transform);
        new GameObject("fx", typeof(ParticleSystem)).transform.SetParent(go.transform);
        // The copy keeps the RenderItem index of 4 and both children, which the trail and delay
        // calls act on.
        GameObject copy = UnityEngineTools.Instantiate(go);
        Assert.NotSame(go, copy);
        Assert.Equal(4, copy.GetComponent<RenderItem>().Index);
        TrailRenderer trail = copy.GetComponentsInChildren<TrailRenderer>()[0];
        trail.positionCount = 5;
        UnityEngineTools.ClearTrail(copy);
        Assert.Equal(0, trail.positionCount);
        UnityEngineTools.SetParticleSystemStartDelay(copy, 0.5f);
        Assert.Equal(0.5f, copy.GetComponentsInChildren<ParticleSystem>()[0].startDelay);

        Animation anim = go.AddComponent<Animation>();
        anim.AddClip(new AnimationClip { length = 1.5f }, "run");
        Assert.Equal(1.5f, UnityEngineTools.GetAnimationClipLength(anim, "run"));
        // A missing clip name or a null Animation gives a length of 0.
        Assert.Equal(0f, UnityEngineTools.GetAnimationClipLength(anim, "jump"));
        Assert.Equal(0f, UnityEngineTools.GetAnimationClipLength(null, "run"));

        RenderItem item = copy.GetComponent<RenderItem>();
        UnityEngineTools.DestroyMono(item);
        // Destroy is deferred: go still tests true until a frame passes, as does DestroyMono for
        // the component, while DestroyImmediate acts at once.
        UnityEngineTools.Destroy(go);
        Assert.True(go);
        Host.Frames(1);
        Assert.False(go);
        Assert.True(item == null);
        UnityEngineTools.DestroyImmediate(copy);
        Assert.True(copy == null);

        Application.platform = RuntimePlatform.Android;
        Assert.Equal(11, UnityEngineTools.platform(""));
        // On LinuxPlayer each call below logs its text, and the URL, quit and purchase calls log
        // their name and argument.
        Application.platform = RuntimePlatform.LinuxPlayer;
        string log = Host.Log(() =>
        {
            UnityEngineTools.Log("info");
            UnityEngineTools.LogWarning("warn");
            UnityEngineTools.LogError("err");
            UnityEngineTools.OpenURL("http://127.0.0.1/page");
            UnityEngineTools.Quit("");
            UnityEngineTools.IOSPay_GetLostOrder();
            UnityEngineTools.IOSPay_DelOrderNum("42");
        });
        foreach (string s in new[] { "info", "warn", "err", "OpenURL http://127.0.0.1/page", "Quit", "IOSPay_GetLostOrder", "IOSPay_DelOrderNum 42" })
            Assert.Contains(s, log);
    }
}
