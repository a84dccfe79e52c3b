// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class QMUIConfig
{
    public static class SpriteName
    {
        public const string ButtonGreen = "QMUIConfig.SpriteName.ButtonGreen";
        public const string ButtonRed = "QMUIConfig.SpriteName.ButtonRed";
        public const string ItemStarGrey = "QMUIConfig.SpriteName.ItemStarGrey";
        public const string ItemStarYellow = "QMUIConfig.SpriteName.ItemStarYellow";
    }
}
