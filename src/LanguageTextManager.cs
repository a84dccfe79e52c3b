/// <summary>
/// Text by name. The texts are hidden and not in the repository: each lookup answers a stable key
/// made from the name asked for.
/// </summary>
public static class LanguageTextManager
{
    public static string GetString(string name)
    {
        return "LanguageTextManager." + name;
    }
}
