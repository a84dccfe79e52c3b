/// <summary>
/// Names and keys that BagAllStr's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class BagAllStr
{
	public const string BAGADD = "BAGADD";
	public const string LABEL = "LABEL";
	public const string LABELTEXT = "LABELTEXT";
	public const string MARK = "MARK";
	public const string PANEL = "PANEL";
	public const string PROMPT = "PROMPT";
	public const string SELECT = "SELECT";
	public const string STRINFO = "STRINFO";
	public const string TABLE = "TABLE";
}
