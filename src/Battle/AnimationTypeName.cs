/// <summary>
/// Names of the buff animations a soldier plays. The names are not in the repository: each is a stable key made from the constant's own name.
/// </summary>
public static class AnimationTypeName
{
    public const string ANIMATION_NAME_CONFUSION = "ANIMATION_NAME_CONFUSION";
}
