/// <summary>
/// Names and keys that EngineUtility's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class EngineUtility
{
	public const string CircleUIShaderName = "CircleUIShaderName";
	public const string DefaultUIShaderName = "DefaultUIShaderName";
}
