/// <summary>
/// Scene names. Like the other scene names (Strings.EncodedStringCache) the text is hidden and not
/// in the repository; the member returns a stable key made from its own name.
/// </summary>
public static class SceneName
{
    public const string kLoadingScene = "kLoadingScene";
}
