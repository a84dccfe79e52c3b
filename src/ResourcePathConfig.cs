/// <summary>
/// Resource paths. The original paths are not in the repository: each member holds a stable key made from its own name.
/// </summary>
public static class ResourcePathConfig
{
    public const string EFF_HP_WORDS_PATH = "ResourcePathConfig.EFF_HP_WORDS_PATH";
}
