namespace effect
{
    /// <summary>
    /// The effect handed to EffectDelegate's handlers.
    /// </summary>
    public class EffectObject
    {
    }
}
