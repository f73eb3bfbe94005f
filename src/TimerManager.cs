using System;
using System.Collections.Generic;
using UnityEngine;

public delegate void TimerEvent();

/// <summary>
/// Fires each active timer once its _triggerTime has come. Type 1 timers count in game-time
/// milliseconds (Time.time), the others in wall-clock milliseconds. Runs from its own component.
/// </summary>
public class TimerManager : MonoBehaviour
{
    static TimerManager _instance;

    // Kept sorted with Timer's reversed order, so the next timer due is the last one.
    List<Timer> _gameTimers = new List<Timer>();
    List<Timer> _clockTimers = new List<Timer>();

    public static TimerManager GetInstance()
    {
        if (_instance == null)
        {
            GameObject go = new GameObject("TimerManager");
            _instance = go.AddComponent<TimerManager>();
        }
        return _instance;
    }

    public void AddTimer(Timer timer, int type)
    {
        List<Timer> list = type == 1 ? _gameTimers : _clockTimers;
        list.Add(timer);
        list.Sort();
    }

    void Update()
    {
        Fire(_gameTimers, (long)(Time.time * 1000f));
        Fire(_clockTimers, DateTime.Now.ToFileTime() / 10000L);
    }

    void Fire(List<Timer> list, long now)
    {
        // Timers due in this frame are taken out first; a periodic one adds itself back.
        List<Timer> due = new List<Timer>();
        while (list.Count > 0 && list[list.Count - 1]._triggerTime <= now)
        {
            due.Add(list[list.Count - 1]);
            list.RemoveAt(list.Count - 1);
        }
        foreach (Timer timer in due)
        {
            if (timer._active)
                timer.Callback();
        }
    }
}
