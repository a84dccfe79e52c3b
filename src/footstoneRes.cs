/// <summary>
/// Names and keys that footstoneRes's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class footstoneRes
{
	public const string N1 = "N1";
	public const string N9 = "N9";
}
