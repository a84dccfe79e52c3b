/// <summary>
/// Names and keys that PrefabPath's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class PrefabPath
{
	/// <summary>
	/// Each value copies its member name letter for letter and, being const, is copied into every
	/// caller at build time, so a changed value reaches callers only after they are rebuilt.
	/// </summary>
	public const string ACTIVITY_BTN = "ACTIVITY_BTN";
	public const string ACTIVITY_MAX_SPRITE = "ACTIVITY_MAX_SPRITE";
	public const string ACTIVITY_RES_TIME = "ACTIVITY_RES_TIME";
	public const string ARCHAEOLOGYBTN = "ARCHAEOLOGYBTN";
	public const string BAG_BTN = "BAG_BTN";
	public const string BTN_FIRST_RECHARGE = "BTN_FIRST_RECHARGE";
	public const string BTN_RECHARGE_NOFIRST = "BTN_RECHARGE_NOFIRST";
	public const string BUDDY_BTN = "BUDDY_BTN";
	public const string CHAT = "CHAT";
	public const string CREDIT_BTN = "CREDIT_BTN";
	public const string DAILY_TASK_BTN = "DAILY_TASK_BTN";
	public const string ENERGY_PURCHASE_BTN = "ENERGY_PURCHASE_BTN";
	public const string EQUIP_BTN = "EQUIP_BTN";
	public const string FIGTHNUMBER = "FIGTHNUMBER";
	public const string HEAD_ICON_DECORATE = "HEAD_ICON_DECORATE";
	/// <summary>
	/// HERO_BTN, HERO_LEVEL and HERO_SKILL_BTN all start with HERO_, so a prefix match on that text
	/// picks up all three.
	/// </summary>
	public const string HERO_BTN = "HERO_BTN";
	public const string HERO_LEVEL = "HERO_LEVEL";
	public const string HERO_SKILL_BTN = "HERO_SKILL_BTN";
	public const string MASK = "MASK";
	public const string MAXSERVERTIME = "MAXSERVERTIME";
	public const string MORE_BTN = "MORE_BTN";
	public const string OPEN_BOX = "OPEN_BOX";
	public const string POSY_BTN = "POSY_BTN";
	public const string PROFESSIONAL_SKILL_BTN = "PROFESSIONAL_SKILL_BTN";
	public const string PROFILE_ICON = "PROFILE_ICON";
	public const string PVE_BTN = "PVE_BTN";
	public const string RECHARGE_BTN = "RECHARGE_BTN";
	public const string RISING_BTN = "RISING_BTN";
	public const string SHOP_BTN = "SHOP_BTN";
	/// <summary>
	/// SHOW is a prefix of SHOW_BTN, so a StartsWith or Contains test on SHOW also matches that
	/// key.
	/// </summary>
	public const string SHOW = "SHOW";
	public const string SHOW_BTN = "SHOW_BTN";
	public const string SIGNIN_BTN = "SIGNIN_BTN";
	/// <summary>
	/// Same text as StringDefine.SPRITE; once compared as plain strings, the two cannot be told
	/// apart.
	/// </summary>
	public const string SPRITE = "SPRITE";
	public const string TAILOR = "TAILOR";
	public const string TALENT = "TALENT";
	public const string TASK_ACHIEVE = "TASK_ACHIEVE";
	public const string TEAM_BTN = "TEAM_BTN";
	public const string TEMP_BTN = "TEMP_BTN";
	public const string TIME_LIMIT_HEROS_BTN = "TIME_LIMIT_HEROS_BTN";
	public const string TIME_LIMIT_TREASURE_BTN = "TIME_LIMIT_TREASURE_BTN";
	public const string TOOLBAR = "TOOLBAR";
	public const string TOP_BTNS = "TOP_BTNS";
	public const string TOP_LEFTBTNS = "TOP_LEFTBTNS";
	public const string USER_NICKNAME = "USER_NICKNAME";
	public const string USER_PORTRAIT_BG = "USER_PORTRAIT_BG";
	/// <summary>
	/// Members run in ordinal, case-sensitive order of their names: USER_PORTRAIT_BG comes before
	/// UnlockModulePreview because S sorts before n.
	/// </summary>
	public const string UnlockModulePreview = "UnlockModulePreview";
	/// <summary>
	/// Last member; the values are all distinct, so no two members name the same key.
	/// </summary>
	public const string VIP_LEVEL = "VIP_LEVEL";
}
