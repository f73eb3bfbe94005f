/*
 * Simulates a PVP fight frame by frame and keeps its hit log. Heroes are added with
 * InitHeroBattleData, CreateBattleRecord starts a log, and each CreateRecord_Update call advances
 * the clock, lets ready heroes strike through Target and saves the log once at most one camp still
 * has living heroes. ReadFromFile checks a saved log line by line, replaces the kept log only if
 * every line parses, and reports through loadComplete.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using SLua;

/// <summary>
/// Plays a PVP battle out and records it: each living hero hits the nearest living hero of another
/// camp every attackInterval seconds. A record is lines of "time,attacker,target,damage"; it is
/// written to persistentDataPath/BattlePVPRecord.txt once one camp is left.
/// </summary>
[CustomLuaClass]
public class BattlePVPRecord
{
    public delegate void LoadCompleteDelegate(bool success);

    public LoadCompleteDelegate loadComplete;

    List<HeroBattleData> _heroes = new List<HeroBattleData>();
    /// <summary>
    /// Per-hero seconds gathered toward the next attack, keyed by the hero object itself; a hero
    /// with no entry starts at zero.
    /// </summary>
    Dictionary<HeroBattleData, float> _waitTime = new Dictionary<HeroBattleData, float>();
    List<string> _record = new List<string>();
    float _time;
    bool _recording;

    public void InitHeroBattleData(int id, int camp, float hp, float attack, float attackInterval, float x, float y)
    {
        HeroBattleData hero = new HeroBattleData();
        hero.id = id;
        hero.camp = camp;
        hero.hp = hp;
        hero.attack = attack;
        hero.attackInterval = attackInterval;
        hero.x = x;
        hero.y = y;
        _heroes.Add(hero);
    }

    public void ClearHeroBattleData()
    {
        _heroes.Clear();
        _waitTime.Clear();
    }

    /// <summary>
    /// Linear scan comparing squared distances, so no square root is needed; ties keep the hero
    /// found first in list order, and null comes back when no other camp has a living hero.
    /// </summary>
    HeroBattleData Target(HeroBattleData hero)
    {
        HeroBattleData nearest = null;
        float best = float.MaxValue;
        foreach (HeroBattleData other in _heroes)
        {
            if (other.camp == hero.camp || other.hp <= 0)
                continue;
            float dx = other.x - hero.x, dy = other.y - hero.y;
            float dist = dx * dx + dy * dy;
            if (dist < best)
            {
                best = dist;
                nearest = other;
            }
        }
        return nearest;
    }

    /// <summary>The id of the nearest living hero of another camp, or -1.</summary>
    public int selectTarget(HeroBattleData hero)
    {
        HeroBattleData target = Target(hero);
        return target == null ? -1 : target.id;
    }

    public void CreateBattleRecord()
    {
        _record = new List<string>();
        _waitTime.Clear();
        _time = 0;
        _recording = true;
    }

    public void CreateRecord_Update(float deltaTime)
    {
        if (!_recording)
            return;
        _time += deltaTime;
        foreach (HeroBattleData hero in _heroes)
        {
            // A hero killed earlier in this same pass is skipped here, so it cannot strike in the
            // frame it died.
            if (hero.hp <= 0)
                continue;
            float wait;
            _waitTime.TryGetValue(hero, out wait);
            wait += deltaTime;
            if (wait >= hero.attackInterval)
            {
                // Leftover time carries over: with attackInterval 1 and steps of 0.4, wait goes
                // 0.4, 0.8, 1.2, fires and keeps 0.2. A hero attacks at most once per call, even
                // after a long step.
                wait -= hero.attackInterval;
                HeroBattleData target = Target(hero);
                if (target != null)
                {
                    target.hp -= hero.attack;
                    // Logs the clock after this step's increment and the attack value as damage,
                    // e.g. "1.2,3,7,50"; the invariant culture keeps '.' as the decimal mark so
                    // ReadFromFile can parse it.
                    _record.Add(string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", _time, hero.id, target.id, hero.attack));
                }
            }
            _waitTime[hero] = wait;
        }
        HashSet<int> camps = new HashSet<int>();
        foreach (HeroBattleData hero in _heroes)
        {
            if (hero.hp > 0)
                camps.Add(hero.camp);
        }
        // Zero living camps also counts, so an empty hero list ends the recording on the first
        // update.
        if (camps.Count <= 1)
        {
            _recording = false;
            File.WriteAllLines(Path.Combine(Application.persistentDataPath, "BattlePVPRecord.txt"), _record);
        }
    }

    /// <summary>loadComplete(false) for a missing file or a line that is not a record.</summary>
    public void ReadFromFile(string path)
    {
        bool success = File.Exists(path);
        List<string> record = new List<string>();
        if (success)
        {
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split(',');
                float number;
                int id;
                if (parts.Length != 4 || !float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                    || !int.TryParse(parts[1], out id) || !int.TryParse(parts[2], out id)
                    || !float.TryParse(parts[3], NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                {
                    success = false;
                    break;
                }
                record.Add(line);
            }
        }
        // An empty file passes with an empty log; on failure the previous log stays, and the
        // callback is told either way.
        if (success)
            _record = record;
        if (loadComplete != null)
            loadComplete(success);
    }
}
