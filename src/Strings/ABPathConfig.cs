// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class ABPathConfig
{
    public const string ICON_ATLAS_PATH = "ABPathConfig.ICON_ATLAS_PATH";
}
