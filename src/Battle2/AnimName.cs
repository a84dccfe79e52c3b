/// <summary>
/// Animation clip names of the talent monsters. Its text is not in the repository: each name is a stable key made from the member's own name.
/// </summary>
public static class AnimName
{
    public const string WALK = "WALK";
    public const string WIN = "WIN";
}
