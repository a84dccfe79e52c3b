// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class QMResPath
{
    public const string DIAMOND_SELL_TO = "QMResPath.DIAMOND_SELL_TO";
    public const string UIBUTTON_CURRENCY_DIAMOND = "QMResPath.UIBUTTON_CURRENCY_DIAMOND";
    public const string UIBUTTON_CURRENCY_GOLD = "QMResPath.UIBUTTON_CURRENCY_GOLD";
    public const string UIBUTTON_ITEM_BG4 = "QMResPath.UIBUTTON_ITEM_BG4";
}
