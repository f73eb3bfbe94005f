using UnityEngine;
using UnityEngine.UI;
using SLua;

/// <summary>
/// A number label that runs from its value to a new one over RunTime, scaled up to RunningScale
/// while it runs; the scale eases over ScaleTime.
/// </summary>
[CustomLuaClass]
public class LabelRunning2 : MonoBehaviour
{
    public delegate void onLuaFuncDelegate();

    public onLuaFuncDelegate onFinished;
    public float RunTime = 1f;
    public iTween.EaseType EaseType = iTween.EaseType.easeOutQuad;
    public float RunningScale = 1.2f;
    public float ScaleTime = 0.1f;
    public Text TargetLabel;
    public float DefaultScale = 1f;

    int curValue;

    void Show(int value)
    {
        curValue = value;
        if (TargetLabel != null)
            TargetLabel.text = value.ToString();
    }

    /// <summary>Eases the label's scale to scale over ScaleTime.</summary>
    void SetScale(float scale)
    {
        if (TargetLabel != null)
            iTween.ScaleTo(TargetLabel.gameObject, Vector3.one * scale, ScaleTime);
    }

    public void SetValue(int value)
    {
        iTween.Stop(gameObject);
        SetScale(DefaultScale);
        Show(value);
    }

    public void ToValue(int value)
    {
        iTween.Stop(gameObject);
        SetScale(RunningScale);
        iTween.ValueTo(gameObject, iTween.Hash("from", (float)curValue, "to", (float)value, "time", RunTime,
            "easetype", EaseType, "onupdate", "OnValueUpdate", "oncomplete", "OnValueComplete"));
    }

    public void OnValueUpdate(float value)
    {
        Show(Mathf.RoundToInt(value));
    }

    void OnValueComplete()
    {
        SetScale(DefaultScale);
        if (onFinished != null)
            onFinished();
    }

    public void StopTween()
    {
        iTween.Stop(gameObject);
        SetScale(DefaultScale);
    }

    public void Reset()
    {
        StopTween();
        Show(0);
    }
}
