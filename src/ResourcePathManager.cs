/// <summary>
/// Resource name parts. The original text is not in the repository: each member holds a stable key made from its own name.
/// </summary>
public static class ResourcePathManager
{
    public const string ResourceSuffix_PNG = "ResourcePathManager.ResourceSuffix_PNG";
}
