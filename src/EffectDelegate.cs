using UnityEngine;
using effect;

/// <summary>
/// 特效代理 (effect delegate)
/// </summary>
public class EffectDelegate {
    public delegate void OnEffectEvent(EffectObject pEffectObject);
    /// <summary>
    /// Static event, so handlers stay attached until removed.
    /// </summary>
    public static event OnEffectEvent OnModelCreateEvent;
}
