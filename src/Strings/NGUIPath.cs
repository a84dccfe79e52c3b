// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class NGUIPath
{
    /// <summary>
    /// COMMON nests inside NGUIPath, and its values repeat both class names. So the key text
    /// mirrors the NGUIPath.COMMON.X path used in code.
    /// </summary>
    public static class COMMON
    {
        /// <summary>
        /// DETAIL_TITLE exists in both nested classes with different values:
        /// "NGUIPath.COMMON.DETAIL_TITLE" and "NGUIPath.HeroJoin.DETAIL_TITLE".
        /// </summary>
        public const string DETAIL_TITLE = "NGUIPath.COMMON.DETAIL_TITLE";
        public const string TEXT = "NGUIPath.COMMON.TEXT";
        /// <summary>
        /// TOP_ICON_DIAMOND, TOP_ICON_HONOR and TOP_ICON_SCROLL share the start
        /// "NGUIPath.COMMON.TOP_ICON_" and differ only in the last word.
        /// </summary>
        public const string TOP_ICON_DIAMOND = "NGUIPath.COMMON.TOP_ICON_DIAMOND";
        public const string TOP_ICON_HONOR = "NGUIPath.COMMON.TOP_ICON_HONOR";
        public const string TOP_ICON_SCROLL = "NGUIPath.COMMON.TOP_ICON_SCROLL";
    }
    /// <summary>
    /// HeroJoin and COMMON both define TEXT and DETAIL_TITLE. A file that imports both with using
    /// static cannot use those bare names, because the compiler reports them as ambiguous; qualify
    /// them with the class name.
    /// </summary>
    public static class HeroJoin
    {
        public const string BOTTOM_POSITION = "NGUIPath.HeroJoin.BOTTOM_POSITION";
        public const string BUTTONS = "NGUIPath.HeroJoin.BUTTONS";
        public const string COST_TITLE = "NGUIPath.HeroJoin.COST_TITLE";
        public const string DETAIL_BUTTON = "NGUIPath.HeroJoin.DETAIL_BUTTON";
        public const string DETAIL_TITLE = "NGUIPath.HeroJoin.DETAIL_TITLE";
        public const string DIA_MESSAGE = "NGUIPath.HeroJoin.DIA_MESSAGE";
        public const string DIS_BUTTON = "NGUIPath.HeroJoin.DIS_BUTTON";
        public const string HERO_LIST = "NGUIPath.HeroJoin.HERO_LIST";
        public const string HERO_NAME = "NGUIPath.HeroJoin.HERO_NAME";
        /// <summary>
        /// "NGUIPath.HeroJoin.HERO_STAR" is a prefix of HERO_STAR_ITEM's value, so
        /// StartsWith(HERO_STAR) matches both keys while == matches one.
        /// </summary>
        public const string HERO_STAR = "NGUIPath.HeroJoin.HERO_STAR";
        public const string HERO_STAR_ITEM = "NGUIPath.HeroJoin.HERO_STAR_ITEM";
        public const string HERO_TYPE_TITLE = "NGUIPath.HeroJoin.HERO_TYPE_TITLE";
        public const string HIGH_BUTTON = "NGUIPath.HeroJoin.HIGH_BUTTON";
        public const string HIGH_COST = "NGUIPath.HeroJoin.HIGH_COST";
        public const string HIGH_MESSAGE = "NGUIPath.HeroJoin.HIGH_MESSAGE";
        public const string ICON_MEDAL = "NGUIPath.HeroJoin.ICON_MEDAL";
        public const string LABEL = "NGUIPath.HeroJoin.LABEL";
        public const string LABEL_HAVE = "NGUIPath.HeroJoin.LABEL_HAVE";
        public const string LABEL_MEDAL = "NGUIPath.HeroJoin.LABEL_MEDAL";
        public const string LV_TITLE = "NGUIPath.HeroJoin.LV_TITLE";
        public const string MEDIUM_BUTTON = "NGUIPath.HeroJoin.MEDIUM_BUTTON";
        public const string MEDIUM_MESSAGE = "NGUIPath.HeroJoin.MEDIUM_MESSAGE";
        public const string MESSAGE = "NGUIPath.HeroJoin.MESSAGE";
        /// <summary>
        /// MESSAGE_TIME_LIMIT_HEROS and TIME_LIMIT_HEROS_MESSAGE hold the same words in a different
        /// order. They are two different keys, and neither equals the other.
        /// </summary>
        public const string MESSAGE_TIME_LIMIT_HEROS = "NGUIPath.HeroJoin.MESSAGE_TIME_LIMIT_HEROS";
        public const string MODEL_PATH = "NGUIPath.HeroJoin.MODEL_PATH";
        public const string MODEL_ROOT_TRAN = "NGUIPath.HeroJoin.MODEL_ROOT_TRAN";
        public const string SMOOTHMOVES = "NGUIPath.HeroJoin.SMOOTHMOVES";
        public const string TAB_MESSAGE = "NGUIPath.HeroJoin.TAB_MESSAGE";
        /// <summary>
        /// TEXT and TITLE here carry the "NGUIPath.HeroJoin." prefix, so they stay distinct from
        /// the same-named members of COMMON and ConstString.
        /// </summary>
        public const string TEXT = "NGUIPath.HeroJoin.TEXT";
        public const string TIME_LIMIT_HEROS_MESSAGE = "NGUIPath.HeroJoin.TIME_LIMIT_HEROS_MESSAGE";
        public const string TITLE = "NGUIPath.HeroJoin.TITLE";
    }
}
