/// <summary>
/// Names and keys that TableText's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class TableText
{
	public const string Text_Mopupscreen = "Text_Mopupscreen";
	public const string Text_Vip = "Text_Vip";
}
