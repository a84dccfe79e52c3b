/// <summary>
/// Parts of the resource path of a prefab: root path, the object type's number, extension. The
/// original paths are not in the repository: each member returns a stable key made from its own name.
/// </summary>
public static class UtilTools
{
    public static string GetResourcePath()
    {
        return "UtilTools.GetResourcePath/";
    }

    public static string GetExtendPath()
    {
        return "/UtilTools.GetExtendPath/";
    }
}
