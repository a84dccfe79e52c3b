/// <summary>
/// Names and keys that SortPanelStr's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class SortPanelStr
{
	public const string BLUE_CHECKBOX = "BLUE_CHECKBOX";
	public const string BLUE_ICON = "BLUE_ICON";
	public const string BLUE_LABEL = "BLUE_LABEL";
	public const string CANCEL = "CANCEL";
	public const string DEFAULT_CHECKBOX = "DEFAULT_CHECKBOX";
	public const string DEFAULT_ICON = "DEFAULT_ICON";
	public const string DEFAULT_LABEL = "DEFAULT_LABEL";
	public const string GREEN_CHECKBOX = "GREEN_CHECKBOX";
	public const string GREEN_ICON = "GREEN_ICON";
	public const string GREEN_LABEL = "GREEN_LABEL";
	public const string IMP = "IMP";
	public const string PURPLE_CHECKBOX = "PURPLE_CHECKBOX";
	public const string PURPLE_ICON = "PURPLE_ICON";
	public const string PURPLE_LABEL = "PURPLE_LABEL";
	public const string SELECT = "SELECT";
	public const string SURE = "SURE";
	public const string TIME_CHECKBOX = "TIME_CHECKBOX";
	public const string TIME_ICON = "TIME_ICON";
	public const string TIME_LABEL = "TIME_LABEL";
	public const string TITLE = "TITLE";
	public const string WHILE_CHECKBOX = "WHILE_CHECKBOX";
	public const string WHILE_ICON = "WHILE_ICON";
	public const string WHILE_LABEL = "WHILE_LABEL";
}
