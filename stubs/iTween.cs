// Replacement for the iTween tweening library: what LabelRunning2 calls (ValueTo, ScaleTo, Hash,
// Stop, EaseType). A tween lives on its target as a component. Each frame a value tween sends its
// onupdate method the eased value, and at the end its oncomplete method, through SendMessage; a
// scale tween sets the target's local scale. Easing is the usual curve of each name; spring eases
// out elastically and punch runs linearly.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        easeInQuad, easeOutQuad, easeInOutQuad,
        easeInCubic, easeOutCubic, easeInOutCubic,
        easeInQuart, easeOutQuart, easeInOutQuart,
        easeInQuint, easeOutQuint, easeInOutQuint,
        easeInSine, easeOutSine, easeInOutSine,
        easeInExpo, easeOutExpo, easeInOutExpo,
        easeInCirc, easeOutCirc, easeInOutCirc,
        linear, spring,
        easeInBounce, easeOutBounce, easeInOutBounce,
        easeInBack, easeOutBack, easeInOutBack,
        easeInElastic, easeOutElastic, easeInOutElastic,
        punch,
    }

    float from, to, time, elapsed;
    EaseType ease;
    string onupdate, oncomplete;
    bool scale;
    Vector3 fromScale, toScale;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    /// <summary>Keys: from, to, time, easetype, onupdate, oncomplete.</summary>
    public static void ValueTo(GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.from = Convert.ToSingle(args["from"]);
        tween.to = Convert.ToSingle(args["to"]);
        tween.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
        object ease = args["easetype"];
        tween.ease = ease is string s ? (EaseType)Enum.Parse(typeof(EaseType), s) : ease != null ? (EaseType)ease : EaseType.easeOutExpo;
        tween.onupdate = args["onupdate"] as string;
        tween.oncomplete = args["oncomplete"] as string;
    }

    /// <summary>Eases the target's local scale to scale over time; it replaces an earlier scale tween.</summary>
    public static void ScaleTo(GameObject target, Vector3 scale, float time)
    {
        foreach (iTween old in target.GetComponents<iTween>())
        {
            if (old.scale)
                DestroyImmediate(old);
        }
        iTween tween = target.AddComponent<iTween>();
        tween.scale = true;
        tween.fromScale = target.transform.localScale;
        tween.toScale = scale;
        tween.time = time;
        tween.ease = EaseType.easeOutExpo;
    }

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
            DestroyImmediate(tween);
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = time > 0f ? Mathf.Clamp01(elapsed / time) : 1f;
        if (scale)
            transform.localScale = fromScale + (toScale - fromScale) * Ease(ease, t);
        if (onupdate != null)
            gameObject.SendMessage(onupdate, from + (to - from) * Ease(ease, t));
        if (t >= 1f)
        {
            DestroyImmediate(this);
            if (oncomplete != null)
                gameObject.SendMessage(oncomplete);
        }
    }

    /// <summary>Each family's ease-in curve; ease-out and in-out are made from it.</summary>
    static float In(int family, float t)
    {
        switch (family)
        {
            case 0: case 1: case 2: case 3: return Mathf.Pow(t, family + 2);
            case 4: return 1f - Mathf.Cos(t * Mathf.PI / 2f);
            case 5: return t <= 0f ? 0f : Mathf.Pow(2f, 10f * t - 10f);
            case 6: return 1f - Mathf.Sqrt(1f - t * t);
            case 7: return 1f - Bounce(1f - t);
            case 8: return 2.70158f * t * t * t - 1.70158f * t * t;
            default: return t <= 0f || t >= 1f ? t : -Mathf.Pow(2f, 10f * t - 10f) * Mathf.Sin((t * 10f - 10.75f) * 2f * Mathf.PI / 3f);
        }
    }

    static float Bounce(float t)
    {
        if (t < 1f / 2.75f) return 7.5625f * t * t;
        if (t < 2f / 2.75f) return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
        if (t < 2.5f / 2.75f) return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
        return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
    }

    static float Ease(EaseType type, float t)
    {
        int i = (int)type;
        if (type == EaseType.linear || type == EaseType.punch)
            return t;
        if (type == EaseType.spring)
            return 1f - In(9, 1f - t);
        int family = i < 21 ? i / 3 : (i - 23) / 3 + 7;
        int mode = i < 21 ? i % 3 : (i - 23) % 3;
        if (mode == 0)
            return In(family, t);
        if (mode == 1)
            return 1f - In(family, 1f - t);
        return t < 0.5f ? In(family, 2f * t) / 2f : 1f - In(family, 2f - 2f * t) / 2f;
    }
}
