// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class TipTitles
{
    public const string Tip = "TipTitles.Tip";
}
