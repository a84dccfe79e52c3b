/// <summary>
/// Colour codes put before label text. The original codes are not in the repository: each member
/// returns a stable key made from its own name.
/// </summary>
public static class ColorCommonUtils
{
    public static string GetContentColor()
    {
        return "ColorCommonUtils.GetContentColor";
    }
}
