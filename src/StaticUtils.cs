/// <summary>
/// Shared log messages. The original text is not in the repository: each member returns a stable key made from its own name.
/// </summary>
public static class StaticUtils
{
    public static string UnLawfulArgument()
    {
        return "StaticUtils.UnLawfulArgument";
    }
}
