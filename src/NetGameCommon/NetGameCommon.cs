namespace NetGameCommon
{
    /// <summary>
    /// Declares the namespace that OilBezier names in a using.
    /// </summary>
    static class NetGameCommonNamespace
    {
    }
}
