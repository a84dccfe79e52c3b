// Joins the given texts into one (a single text comes back as it is).
public static class StringUtility
{
    public static string Contact(params string[] parts) => string.Concat(parts);
}
