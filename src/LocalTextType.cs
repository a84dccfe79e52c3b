/// <summary>
/// Names and keys that LocalTextType's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class LocalTextType
{
	public const string Notice = "Notice";
	public const string NoticeTile = "NoticeTile";
	public const string Notice_Prompt = "Notice_Prompt";
}
