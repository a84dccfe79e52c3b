/// <summary>
/// Kinds of loaded prefab; the number is a folder in the resource path that UtilTools builds.
/// </summary>
public enum GAMEOBJECT_TYPE
{
    PARTICULAR_EFFECT,
}
