/*
 * Timers register themselves with TimerManager on construction and hold an absolute trigger time
 * in milliseconds, on the game clock for type 1 or the wall clock for any other type. Callback
 * runs the subscribed event and logs any exception instead of letting it escape. PeriodicTimer
 * re-registers after each run, moving its trigger time on by one period, until its run limit is
 * reached.
 */
using System;
using Utils;
using UnityEngine;
using DG.Tweening;

public class Timer : IComparable
{

    public long _triggerTime;
    public bool _active;
    public bool _inactiveWhenSceneChange;

    public Timer(float delayTime, TimerEvent callback, int type = 1, bool inactiveWhenSceneChange = true)
    {
        
        if(type == 1)
        {
            _triggerTime = (long)((delayTime + Time.time) * 1000f);
            
        }
        else
        {
            // ToFileTime counts 100-nanosecond ticks, so dividing by 10000 gives milliseconds.
            long time = DateTime.Now.ToFileTime() / 10000L;
            _triggerTime = (long)(delayTime * 1000f) + time;
        }       
        _callback = callback;
        _active = true;
        _inactiveWhenSceneChange = inactiveWhenSceneChange;

        TimerManager.GetInstance().AddTimer(this, type);   
    }

    public event TimerEvent _callback;
    public virtual void Callback()
    {
        if(_callback != null)
        {
            try
            {
                _callback();
            }
            catch (Exception ex)
            {
                LogSys.Log(ex.ToString());
            }
        }
    }

    public int CompareTo(object other)
    {
        // The comparison is reversed, so a timer due at 500 ms compares greater than one due at
        // 1000 ms.
        return  (other as Timer)._triggerTime.CompareTo(_triggerTime);
    }
}

public class PeriodicTimer : Timer
{
    public long _periodic;
    public int _runTime;
    public int _topLimit;
    public int _type;
    public PeriodicTimer(float delayTime, TimerEvent callback, float periodic, int type = 1, int topLimit = 0, bool inactiveWhenSceneChange = true)
        : base(delayTime,callback,type,inactiveWhenSceneChange)
    {
        _periodic = (long)(periodic * 1000f);
        _runTime = 0;
        _topLimit = topLimit;

        _type = type;
    }

    public override void Callback()
    {
        base.Callback();

        // Advances from the previous trigger time rather than the current time, so a late run does
        // not shift later ones.
        _triggerTime += _periodic;
        _runTime++;

        // Zero means unlimited; with a limit of 3, the timer is re-added after runs 1 and 2 and
        // stops after the third.
        if (_topLimit == 0 || _runTime < _topLimit)
            TimerManager.GetInstance().AddTimer(this,_type);

    }
      
  
}
