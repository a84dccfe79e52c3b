// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class LANGUAGE_TYPE
{
    public const string LT_ENTER = "LANGUAGE_TYPE.LT_ENTER";
    public const string LT_NUMBER_FOMAT_6 = "LANGUAGE_TYPE.LT_NUMBER_FOMAT_6";
    public const string LT_ONE_COLON = "LANGUAGE_TYPE.LT_ONE_COLON";
    public const string LT_PERCENT = "LANGUAGE_TYPE.LT_PERCENT";
    public const string LT_SLASH = "LANGUAGE_TYPE.LT_SLASH";
}
