// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class ResourceConfigManager
{
    public const string MARK_STAR_OFF = "ResourceConfigManager.MARK_STAR_OFF";
    public const string MARK_STAR_ON = "ResourceConfigManager.MARK_STAR_ON";
}
