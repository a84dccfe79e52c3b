/// <summary>
/// Shared constants. The logon scene is the login scene that the rest of the code loads.
/// </summary>
public static class GlobalDefine
{
    public const int SecondsPerHour = 3600;
    public const int SecondsPerMin = 60;
    public static readonly string kLogOnSceneName = Strings.EncodedStringCache.GetString39();
    public const string kResetContentError = "kResetContentError";
}
