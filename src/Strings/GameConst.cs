// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class GameConst
{
    public const string DATA_INFO_PATH = "GameConst.DATA_INFO_PATH";
    public const string JINGJINGCHAGN_SHENGLI = "GameConst.JINGJINGCHAGN_SHENGLI";
    public const string JINGJINGCHAGN_SHIBAI = "GameConst.JINGJINGCHAGN_SHIBAI";
    public const string LoginSceneName = "GameConst.LoginSceneName";
    public const string LoginSceneUIName = "GameConst.LoginSceneUIName";
    public const string MESSAGE_ID_EQUIPMENT_CONFIG_TYPE_NOT_MATCH = "GameConst.MESSAGE_ID_EQUIPMENT_CONFIG_TYPE_NOT_MATCH";
}
