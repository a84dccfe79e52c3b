/// <summary>
/// Names and keys that UIMessageBox's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class UIMessageBox
{
	public const string sNOBUTTONNAME = "sNOBUTTONNAME";
}
