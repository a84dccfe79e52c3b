// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class UiPathConfig
{
    /// <summary>
    /// The prefix in each value is spelled UiPathConfig with a lowercase i, exactly as the class is
    /// named, so ActBigLevelPath holds "UiPathConfig.ActBigLevelPath".
    /// </summary>
    public const string ActBigLevelPath = "UiPathConfig.ActBigLevelPath";
    public const string LoadMainCameraPath = "UiPathConfig.LoadMainCameraPath";
    public const string PATH_BIGLEV_BG = "UiPathConfig.PATH_BIGLEV_BG";
    public const string PATH_BIGLEV_BTNTITLE = "UiPathConfig.PATH_BIGLEV_BTNTITLE";
    public const string PATH_BIGLEV_COMMON = "UiPathConfig.PATH_BIGLEV_COMMON";
    public const string PATH_BIGLEV_COUNT = "UiPathConfig.PATH_BIGLEV_COUNT";
    public const string PATH_BIGLEV_DIFF = "UiPathConfig.PATH_BIGLEV_DIFF";
    public const string PATH_BIGLEV_ENASY = "UiPathConfig.PATH_BIGLEV_ENASY";
    public const string PATH_BIGLEV_GOLD = "UiPathConfig.PATH_BIGLEV_GOLD";
    public const string PATH_BIGLEV_HELL = "UiPathConfig.PATH_BIGLEV_HELL";
    public const string PATH_BIGLEV_ONLINE = "UiPathConfig.PATH_BIGLEV_ONLINE";
    public const string PATH_BIGLEV_POINT = "UiPathConfig.PATH_BIGLEV_POINT";
    public const string PATH_BIGLEV_VIPMSG = "UiPathConfig.PATH_BIGLEV_VIPMSG";
    public const string PATH_BIGLEV_VIPSHOW = "UiPathConfig.PATH_BIGLEV_VIPSHOW";
    public const string PATH_Buy_Count = "UiPathConfig.PATH_Buy_Count";
    /// <summary>
    /// ViewCameraPath and LoadMainCameraPath hold separate keys.
    /// </summary>
    public const string ViewCameraPath = "UiPathConfig.ViewCameraPath";
}
