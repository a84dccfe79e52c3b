// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class EMSpriteName
{
    public const string BlueBig = "EMSpriteName.BlueBig";
    public const string ButtonBlue = "EMSpriteName.ButtonBlue";
    public const string ButtonBlue_Red = "EMSpriteName.ButtonBlue_Red";
    public const string DiamondIcon1 = "EMSpriteName.DiamondIcon1";
    public const string HeadIconBg2 = "EMSpriteName.HeadIconBg2";
    public const string NoticeIcon2 = "EMSpriteName.NoticeIcon2";
}
