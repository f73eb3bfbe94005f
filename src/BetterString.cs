/// <summary>
/// String helpers for paths built from parts.
/// </summary>
public class BetterString
{
    public static string Builder(params string[] parts)
    {
        return string.Concat(parts);
    }
}
