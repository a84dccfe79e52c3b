/// <summary>
/// Names and keys that TagName's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class TagName
{
	public const string BLANK = "BLANK";
	public const string BRACKETS_BEGIN = "BRACKETS_BEGIN";
	public const string BRACKETS_END = "BRACKETS_END";
	public const string BRACKETS_END_WITH_SLASH = "BRACKETS_END_WITH_SLASH";
	public const string BRACKET_BEGIN = "BRACKET_BEGIN";
}
