// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class CommonConfig
{
    public const string BLOOD_BAR = "CommonConfig.BLOOD_BAR";
    public const string FLY_WORD = "CommonConfig.FLY_WORD";
    public const string PARTY_NOT_FOUND = "CommonConfig.PARTY_NOT_FOUND";
    public const string PREFAB_CLONE_FAIL = "CommonConfig.PREFAB_CLONE_FAIL";
}
