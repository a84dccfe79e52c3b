// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class ConstString
{
    /// <summary>
    /// Being const, these 40 values can serve as case labels, attribute arguments and default
    /// parameter values. All 40 differ, so a switch over any set of them compiles.
    /// </summary>
    public const string BIG_LEVEL_LOG = "ConstString.BIG_LEVEL_LOG";
    public const string BUG_ROLE = "ConstString.BUG_ROLE";
    public const string BUG_TITLE = "ConstString.BUG_TITLE";
    public const string CANCEL_BTN = "ConstString.CANCEL_BTN";
    public const string CLOSE_MENU = "ConstString.CLOSE_MENU";
    public const string CONFIRM_BTN = "ConstString.CONFIRM_BTN";
    public const string CONQUEST_TOWER_REWARD_PREVIEW = "ConstString.CONQUEST_TOWER_REWARD_PREVIEW";
    public const string CONTENT = "ConstString.CONTENT";
    public const string COST_DIAMOND = "ConstString.COST_DIAMOND";
    public const string COST_GIVE_DATI = "ConstString.COST_GIVE_DATI";
    public const string COST_INFO = "ConstString.COST_INFO";
    public const string COST_NUMBER = "ConstString.COST_NUMBER";
    public const string COST_PROP = "ConstString.COST_PROP";
    public const string DATA_ATTACK = "ConstString.DATA_ATTACK";
    public const string DATA_VERIFICATION_FAILED = "ConstString.DATA_VERIFICATION_FAILED";
    public const string GLOD_ICON = "ConstString.GLOD_ICON";
    public const string GUILD_CONTRIBUTE = "ConstString.GUILD_CONTRIBUTE";
    public const string HERO_GROWUP_SCENE = "ConstString.HERO_GROWUP_SCENE";
    /// <summary>
    /// ITEM1 to ITEM3 share the start "ConstString.ITEM". Appending 2 to that start yields ITEM2's
    /// value, and no member exists for 0 or 4.
    /// </summary>
    public const string ITEM1 = "ConstString.ITEM1";
    public const string ITEM2 = "ConstString.ITEM2";
    public const string ITEM3 = "ConstString.ITEM3";
    public const string KNOW = "ConstString.KNOW";
    public const string LEAGUE_HONOR = "ConstString.LEAGUE_HONOR";
    public const string LEVEL_LIST_ERROR = "ConstString.LEVEL_LIST_ERROR";
    public const string LINK = "ConstString.LINK";
    public const string PALACE_CONTRIBUTE = "ConstString.PALACE_CONTRIBUTE";
    public const string PET_POINT = "ConstString.PET_POINT";
    public const string PK_POINTS = "ConstString.PK_POINTS";
    public const string POINTS_ICON = "ConstString.POINTS_ICON";
    public const string RECRUIT_SOLDIER = "ConstString.RECRUIT_SOLDIER";
    public const string REST_COUNT = "ConstString.REST_COUNT";
    public const string RES_TYPE = "ConstString.RES_TYPE";
    public const string REWARD_TYPE = "ConstString.REWARD_TYPE";
    public const string SCREEN_CONTENT = "ConstString.SCREEN_CONTENT";
    public const string SCROLL_VIEW = "ConstString.SCROLL_VIEW";
    public const string SMALL_LEVEL_GROUP_LOG = "ConstString.SMALL_LEVEL_GROUP_LOG";
    public const string TABLE = "ConstString.TABLE";
    /// <summary>
    /// TEXT here is "ConstString.TEXT", distinct from NGUIPath.COMMON.TEXT and
    /// NGUIPath.HeroJoin.TEXT despite the shared member name.
    /// </summary>
    public const string TEXT = "ConstString.TEXT";
    public const string TIP_TEXT = "ConstString.TIP_TEXT";
    /// <summary>
    /// TITLE is "ConstString.TITLE", while StringKeys.TITLE is the bare "TITLE". A dictionary keyed
    /// by one will not find the other.
    /// </summary>
    public const string TITLE = "ConstString.TITLE";
}
