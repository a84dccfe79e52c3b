/// <summary>
/// Names and keys that ShaderDefine's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class ShaderDefine
{
	public const string UILock = "UILock";
	public const string UIOpen = "UIOpen";
}
