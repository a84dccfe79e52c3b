/// <summary>
/// Names and keys that AnimationName's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class AnimationName
{
	public const string IDLE = "IDLE";
	public const string RUN = "RUN";
}
