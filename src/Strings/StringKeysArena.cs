// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class StringKeysArena
{
    public const string DEFAULT_PORTRAIT = "StringKeysArena.DEFAULT_PORTRAIT";
    public const string TEXT_RESTNUM_3 = "StringKeysArena.TEXT_RESTNUM_3";
}
