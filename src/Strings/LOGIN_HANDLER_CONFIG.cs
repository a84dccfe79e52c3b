// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class LOGIN_HANDLER_CONFIG
{
    public const string ContentsFileName = "LOGIN_HANDLER_CONFIG.ContentsFileName";
    public const string VersionFileName = "LOGIN_HANDLER_CONFIG.VersionFileName";
}
