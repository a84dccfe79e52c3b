/// <summary>
/// Names and keys that UITextureName's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class UITextureName
{
	public const string Icon_Star = "Icon_Star";
	public const string Icon_Star_Lock = "Icon_Star_Lock";
}
