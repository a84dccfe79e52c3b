/// <summary>
/// Names and keys that StringConstant's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class StringConstant
{
	public const string HERO_JOURNEY_CLOSE_BTN = "HERO_JOURNEY_CLOSE_BTN";
	public const string HERO_JOURNEY_OK_BTN = "HERO_JOURNEY_OK_BTN";
	public const string TIPS_BACKGROUND = "TIPS_BACKGROUND";
	public const string TIPS_CONTENT_INIT_ERROR = "TIPS_CONTENT_INIT_ERROR";
	public const string TIPS_CONTENT_PATH = "TIPS_CONTENT_PATH";
	public const string TIPS_DETAIL = "TIPS_DETAIL";
	public const string heroJourneyReturSignSpace = "heroJourneyReturSignSpace";
	public const string heroJourneyTips = "heroJourneyTips";
	public const string skillContent = "skillContent";
	public const string skillContentTip = "skillContentTip";
	public const string skillIcon = "skillIcon";
	public const string skillName = "skillName";
	public const string skillType = "skillType";
}
