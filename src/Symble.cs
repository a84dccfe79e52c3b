/// <summary>
/// Symbols put before amounts. The original text is not in the repository: each member holds a stable key made from its own name.
/// </summary>
public static class Symble
{
    public const string GOLD_HIGHT_SYMBLE = "Symble.GOLD_HIGHT_SYMBLE";
}
