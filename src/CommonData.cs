/// <summary>
/// Names and keys that CommonData's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class CommonData
{
	public const string DarkColor_Name = "DarkColor_Name";
}
