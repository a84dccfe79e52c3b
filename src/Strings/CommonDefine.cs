// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class CommonDefine
{
    public const string DEFAULT_NAME = "CommonDefine.DEFAULT_NAME";
    public const string DEFAULT_NOTICE_TITLE = "CommonDefine.DEFAULT_NOTICE_TITLE";
}
