/// <summary>
/// Names and keys that EMTableFiledName's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class EMTableFiledName
{
	/// <summary>
	/// Each value equals its member name, so a key can be found by searching for either. tLabel and
	/// t_label are separate keys. Being const, these strings are copied into callers at compile
	/// time, so changing one means rebuilding its callers.
	/// </summary>
	public const string affirmBtn = "affirmBtn";
	public const string applyTran = "applyTran";
	public const string btnBg = "btnBg";
	public const string cancel = "cancel";
	public const string commonBtnTran = "commonBtnTran";
	public const string conditionLabel = "conditionLabel";
	public const string current = "current";
	public const string diamondLabel = "diamondLabel";
	public const string flower = "flower";
	public const string fromLabel = "fromLabel";
	public const string getRongLiangNumber = "getRongLiangNumber";
	public const string getRongLiangTran = "getRongLiangTran";
	public const string headIconBgTran = "headIconBgTran";
	public const string icon = "icon";
	public const string iconBg = "iconBg";
	public const string invitationNumber = "invitationNumber";
	public const string isHave = "isHave";
	public const string item = "item";
	public const string label = "label";
	public const string mask1 = "mask1";
	public const string mask2 = "mask2";
	public const string message = "message";
	public const string name = "name";
	public const string panel = "panel";
	public const string personLevelTran = "personLevelTran";
	public const string price = "price";
	public const string profile = "profile";
	public const string profileIcons = "profileIcons";
	public const string rest = "rest";
	public const string tLabel = "tLabel";
	public const string t_label = "t_label";
	public const string table = "table";
	public const string time = "time";
	public const string transSprite = "transSprite";
}
