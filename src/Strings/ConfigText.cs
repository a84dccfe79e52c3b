// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class ConfigText
{
    public const string HOURS = "ConfigText.HOURS";
    public const string MINING_START = "ConfigText.MINING_START";
}
