/// <summary>
/// Names and keys that NAMENICKNAMESCREEN_KEY's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class NAMENICKNAMESCREEN_KEY
{
	public const string HIDE_TIP = "HIDE_TIP";
}
