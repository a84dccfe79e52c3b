// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class NewbieGuideConfig
{
    public const string BOSS_BACKGROUND = "NewbieGuideConfig.BOSS_BACKGROUND";
    public const string BOSS_BAR = "NewbieGuideConfig.BOSS_BAR";
    public const string BOSS_FOREGROUND = "NewbieGuideConfig.BOSS_FOREGROUND";
    public const string BOSS_NAME = "NewbieGuideConfig.BOSS_NAME";
    public const string BOSS_OLD_BLOOD = "NewbieGuideConfig.BOSS_OLD_BLOOD";
    public const string BOSS_SLIDER = "NewbieGuideConfig.BOSS_SLIDER";
    public const string IMAGE_BOSS_BACK1 = "NewbieGuideConfig.IMAGE_BOSS_BACK1";
    public const string IMAGE_BOSS_GREEN = "NewbieGuideConfig.IMAGE_BOSS_GREEN";
    public const string IMAGE_BOSS_RED = "NewbieGuideConfig.IMAGE_BOSS_RED";
    public const string IMAGE_BOSS_YELLOW = "NewbieGuideConfig.IMAGE_BOSS_YELLOW";
}
