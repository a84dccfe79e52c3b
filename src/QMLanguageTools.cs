/// <summary>
/// Shown names of game systems. The names are hidden text not in the repository: each is a stable
/// key made from the system's own name.
/// </summary>
public static class QMLanguageTools
{
    public static string GetGameSystemName(System.Enum system)
    {
        return system.GetType().Name + "." + system;
    }
}
