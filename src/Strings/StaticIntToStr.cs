// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class StaticIntToStr
{
    public const string ONCE = "StaticIntToStr.ONCE";
    public const string TEN = "StaticIntToStr.TEN";
}
