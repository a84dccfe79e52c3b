// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class Macro
{
    public const string TAG_MAXUI_WIDGET_PERFECT = "Macro.TAG_MAXUI_WIDGET_PERFECT";
    public const string TALENT_URL = "Macro.TALENT_URL";
}
