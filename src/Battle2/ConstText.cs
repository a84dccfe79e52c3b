/// <summary>
/// Bone names and log texts of the battle code. Its text is not in the repository: each name is a stable key made from the member's own name.
/// </summary>
public static class ConstText
{
    public const string BONE_PARENT = "BONE_PARENT";
    public const string Not_Support_Target_Type_Error = "Not_Support_Target_Type_Error";
    public const string Prefab_Loaded_Error = "Prefab_Loaded_Error";
    public const string Prefab_Not_Exist_Error = "Prefab_Not_Exist_Error";
}
