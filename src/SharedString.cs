/// <summary>
/// Names and keys that SharedString's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class SharedString
{
	public const string AFFIRM_BTN = "AFFIRM_BTN";
	public const string CANCLE_BTN = "CANCLE_BTN";
	public const string CLOSE_BTN = "CLOSE_BTN";
	public const string GENERAL_NOTICE = "GENERAL_NOTICE";
	public const string PLAYER_NAME = "PLAYER_NAME";
	public const string TITLE_LABEL = "TITLE_LABEL";
	public const string UNDER_LINE = "UNDER_LINE";
}
