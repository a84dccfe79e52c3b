/// <summary>
/// Node and image names the fight and its end screens look up. The names are not in the repository: each is a stable key made from the constant's own name.
/// </summary>
public static class StrConfig
{
    public const string BULLET_NODE = "BULLET_NODE";
    public const string SOLDIER_FORWARD = "SOLDIER_FORWARD";
}
