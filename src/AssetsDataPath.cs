/// <summary>
/// Asset paths under the battle resource root. The art is not in the repository, so each path is a
/// stable key made from the constant's own name.
/// </summary>
public static class AssetsDataPath
{
    public static class Combat
    {
        public const string BLOOD_BAR_INFO_PREFAB = "BLOOD_BAR_INFO_PREFAB";
    }
}
