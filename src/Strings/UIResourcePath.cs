// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class UIResourcePath
{
    public const string ButtonGray = "UIResourcePath.ButtonGray";
    public const string ButtonYellow = "UIResourcePath.ButtonYellow";
}
