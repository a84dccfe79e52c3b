/// <summary>
/// Object names the soldier behaviours look up in the fight scene. Its text is not in the repository: each name is a stable key made from the member's own name.
/// </summary>
public static class Consts
{
    public const string BATTLE_RES_ROOT = "BATTLE_RES_ROOT";
    public const string CAMERA = "CAMERA";
    public const string EFFECTS = "EFFECTS";
    public const string MESH_AND_SKELETON = "MESH_AND_SKELETON";
    public const string SHADOW = "SHADOW";
    public const string SOLDIER_PIVOT = "SOLDIER_PIVOT";
}
