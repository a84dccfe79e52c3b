// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class QMCommonUITextureConfig
{
    public const string TextureName_NewWhiteBg = "QMCommonUITextureConfig.TextureName_NewWhiteBg";
    public const string TextureName_NewWhiteTitleBg = "QMCommonUITextureConfig.TextureName_NewWhiteTitleBg";
    public const string TextureName_OrangeBtn = "QMCommonUITextureConfig.TextureName_OrangeBtn";
    public const string TextureName_WhiteBtn = "QMCommonUITextureConfig.TextureName_WhiteBtn";
}
