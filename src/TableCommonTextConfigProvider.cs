/// <summary>
/// Names and keys that TableCommonTextConfigProvider's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class TableCommonTextConfigProvider
{
	public const string societyNameSpecialPostfix = "societyNameSpecialPostfix";
	public const string societyNameSpecialPrefix = "societyNameSpecialPrefix";
}
