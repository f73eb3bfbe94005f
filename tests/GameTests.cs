// The Lua-bound game classes, driven from Lua through their bindings.
using System.IO;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class GameTests
{
    [Fact]
    public void BattleIsRecordedToTheEndAndReadBack()
    {
        // Seekers of camps 1 and 2, the second at x 100.
        Host.Set("seeker1", new HeroBattleData { camp = 1, hp = 1 });
        Host.Set("seeker2", new HeroBattleData { camp = 2, hp = 1, x = 100 });
        string file = Path.Combine(Application.persistentDataPath, "BattlePVPRecord.txt");
        Directory.CreateDirectory(Application.persistentDataPath);
        // Removed first, so the file checked below is the one this run writes.
        File.Delete(file);
        Host.Set("recordFile", file);
        object before = Host.Run(@"
            battle = BattlePVPRecord()
            battle:InitHeroBattleData(1, 1, 10, 5, 1, 0, 0)
            battle:InitHeroBattleData(2, 1, 10, 5, 1, 0, 10)
            battle:InitHeroBattleData(3, 2, 12, 4, 1, 3, 0)
            battle:InitHeroBattleData(4, 2, 10, 4, 2, 100, 0)
            local targets = battle:selectTarget(seeker1) .. ',' .. battle:selectTarget(seeker2)
            battle:CreateBattleRecord()
            for i = 1, 5 do battle:CreateRecord_Update(0.5) end
            return targets");
        // Five 0.5 s updates (2.5 s) write nothing; the sixth, at 3 s, writes the whole record.
        Assert.Equal("3,1", before);
        Assert.False(File.Exists(file));
        Host.Run("battle:CreateRecord_Update(0.5)");
        Assert.Equal(new[] { "1,1,3,5", "1,2,3,5", "1,3,1,4", "2,1,3,5", "2,2,4,5", "2,4,1,4", "3,1,4,5" }, File.ReadAllLines(file));

        // The second line has a non-number field, so reading this file fails.
        File.WriteAllText(file + ".bad", "1,1,3,5\n1,one,3,5\n");
        // The good file is read first, giving targets -1 and 1; loadComplete gets true, then false
        // for the missing and bad files; after ClearHeroBattleData the target is -1.
        Assert.Equal("-1,1,true,false,false,-1", Host.Run(@"
            local loads = {}
            battle.loadComplete = function(ok) table.insert(loads, tostring(ok)) end
            battle:ReadFromFile(recordFile)
            battle:ReadFromFile(recordFile .. '.missing')
            battle:ReadFromFile(recordFile .. '.bad')
            local after = battle:selectTarget(seeker1) .. ',' .. battle:selectTarget(seeker2)
            battle:ClearHeroBattleData()
            return after .. ',' .. table.concat(loads, ',') .. ',' .. battle:selectTarget(seeker2)"));
    }

    [Fact]
    public void MonkeyJumpsLandsScoresAndDiesOnce()
    {
        GameObject go = new GameObject("monkey", typeof(Rigidbody2D), typeof(Animator));
        Host.Set("monkey", go.AddComponent<Monkey>());
        // Tags decide the outcome: Plane lands and may score, Dead ends the game.
        GameObject planeA = new GameObject("A") { tag = "Plane" }, planeB = new GameObject("B") { tag = "Plane" };
        GameObject dead = new GameObject("spikes") { tag = "Dead" };
        Host.Set("planeA", planeA);
        Host.Run(@"
            monkeyEvents = {}
            local function add(name) return function(v) table.insert(monkeyEvents, name .. (v == planeA and 'A' or tostring(v))) end end
            monkey.airEvent = add('air')
            monkey.groundEvent = add('ground')
            monkey.planeEvent = add('plane')
            monkey.scoreEvent = add('score')
            monkey.gameOverEvent = add('over')
            monkey.isGame = true
            monkey.isGround = true
            monkey.score = 0
            monkey:AddForce(0, 300)
            monkey:AddForce(0, 300)");
        // The second AddForce comes after leaving the ground, so the velocity stays at one push.
        Assert.Equal(new Vector2(0, 300), go.GetComponent<Rigidbody2D>().velocity);
        // The first landing gives ground, plane and score 1; landing again on the same plane
        // scores nothing, while planeB scores 2.
        go.SendMessage("OnCollisionEnter2D", new Collision2D(planeA));
        Host.Run("monkey:AddForce(10, 300)");
        go.SendMessage("OnCollisionEnter2D", new Collision2D(planeA));
        go.SendMessage("OnCollisionEnter2D", new Collision2D(planeB));
        // Only the first Dead hit raises over; the plane hit after it lands with no score.
        go.SendMessage("OnCollisionEnter2D", new Collision2D(dead));
        go.SendMessage("OnCollisionEnter2D", new Collision2D(dead));
        go.SendMessage("OnCollisionEnter2D", new Collision2D(planeB));
        Host.Run("monkey:AddForce(0, 300)");
        // After game over a push leaves the body still, and the Die animation state is current.
        Assert.Equal(Vector2.zero, go.GetComponent<Rigidbody2D>().velocity);
        Assert.True(go.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Die"));
        Assert.Equal("air0,ground0,planeA,score1,air1,ground1,planeA,ground1,planeB (UnityEngine.GameObject),score2,over2,ground2,planeB (UnityEngine.GameObject)|false|true|2",
            Host.Run("return table.concat(monkeyEvents, ',') .. '|' .. tostring(monkey.isGame) .. '|' .. tostring(monkey.isGround) .. '|' .. monkey.score"));
        Object.Destroy(go);
    }
}
