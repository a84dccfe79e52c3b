// The text of a child path or label part as the graver screens write it: the string itself.
public static class TagTextExtensions
{
    public static string IntoTagText(this string text) => text;
}
