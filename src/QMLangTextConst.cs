/// <summary>
/// Names and keys that QMLangTextConst's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class QMLangTextConst
{
	public const string DLANG_MAIN_UI_SERVER_TIME = "DLANG_MAIN_UI_SERVER_TIME";
}
