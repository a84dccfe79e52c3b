/// <summary>
/// Names and keys that ColorMst's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class ColorMst
{
	public const string TAG_END = "TAG_END";
}
