/// <summary>
/// Names and keys that UI_ITEM_NAME's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class UI_ITEM_NAME
{
	public const string AFTER_HIGHBUTTON = "AFTER_HIGHBUTTON";
	public const string ALL_FIGHT_LIST = "ALL_FIGHT_LIST";
	public const string ATTACK_COUNT = "ATTACK_COUNT";
	public const string ATTACK_COUNT_ZH = "ATTACK_COUNT_ZH";
	public const string CLOSE_BUTTON = "CLOSE_BUTTON";
	public const string CURRENT_FIGHT_LIST = "CURRENT_FIGHT_LIST";
	public const string ITEM = "ITEM";
	public const string LABEL = "LABEL";
	public const string TITLE_EN = "TITLE_EN";
}
