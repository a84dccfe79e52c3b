/// <summary>
/// Names and keys that UsefulWordsConst's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class UsefulWordsConst
{
	public const string kstrLevel = "kstrLevel";
	public const string kstrSlash = "kstrSlash";
	public const string kstrVipLv = "kstrVipLv";
}
