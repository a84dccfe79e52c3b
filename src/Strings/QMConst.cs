// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class QMConst
{
    /// <summary>
    /// DigitalNumberFormat contains no braces, so string.Format with it returns the key text
    /// unchanged. It is also the only member whose value does not start with "QMConst.NodeName_",
    /// so filtering by that start picks the other 38.
    /// </summary>
    public const string DigitalNumberFormat = "QMConst.DigitalNumberFormat";
    /// <summary>
    /// AddNBtn and AddOne are two separate keys, "QMConst.NodeName_AddNBtn" and
    /// "QMConst.NodeName_AddOne". The MinusNBtn and MinusOne pair below mirrors them.
    /// </summary>
    public const string NodeName_AddNBtn = "QMConst.NodeName_AddNBtn";
    public const string NodeName_AddOne = "QMConst.NodeName_AddOne";
    /// <summary>
    /// NodeName_BG is "QMConst.NodeName_BG" in capitals. An ordinal compare with
    /// "QMConst.NodeName_Bg" fails.
    /// </summary>
    public const string NodeName_BG = "QMConst.NodeName_BG";
    public const string NodeName_BackMask = "QMConst.NodeName_BackMask";
    public const string NodeName_BattleResult = "QMConst.NodeName_BattleResult";
    public const string NodeName_BoughtBtn = "QMConst.NodeName_BoughtBtn";
    public const string NodeName_BtnsGroup = "QMConst.NodeName_BtnsGroup";
    public const string NodeName_CanBuyBtn = "QMConst.NodeName_CanBuyBtn";
    public const string NodeName_CancelBtn = "QMConst.NodeName_CancelBtn";
    public const string NodeName_CheckBtn = "QMConst.NodeName_CheckBtn";
    public const string NodeName_CloseBtn = "QMConst.NodeName_CloseBtn";
    public const string NodeName_ConfirmBtn = "QMConst.NodeName_ConfirmBtn";
    public const string NodeName_CostLab = "QMConst.NodeName_CostLab";
    public const string NodeName_DiscountPriceLab = "QMConst.NodeName_DiscountPriceLab";
    public const string NodeName_GoodItem = "QMConst.NodeName_GoodItem";
    /// <summary>
    /// "QMConst.NodeName_HeadIcon" is a prefix of "QMConst.NodeName_HeadIconBG", so
    /// StartsWith(NodeName_HeadIcon) matches both nodes.
    /// </summary>
    public const string NodeName_HeadIcon = "QMConst.NodeName_HeadIcon";
    public const string NodeName_HeadIconBG = "QMConst.NodeName_HeadIconBG";
    public const string NodeName_ItemAmountInfosGroup = "QMConst.NodeName_ItemAmountInfosGroup";
    public const string NodeName_ItemAmountLab = "QMConst.NodeName_ItemAmountLab";
    public const string NodeName_ItemDemo = "QMConst.NodeName_ItemDemo";
    public const string NodeName_ItemNameNickLab = "QMConst.NodeName_ItemNameNickLab";
    public const string NodeName_ItemsScrollView = "QMConst.NodeName_ItemsScrollView";
    public const string NodeName_LimitBuyTipLab = "QMConst.NodeName_LimitBuyTipLab";
    public const string NodeName_Mask = "QMConst.NodeName_Mask";
    public const string NodeName_MinusNBtn = "QMConst.NodeName_MinusNBtn";
    public const string NodeName_MinusOne = "QMConst.NodeName_MinusOne";
    public const string NodeName_OccurTime = "QMConst.NodeName_OccurTime";
    /// <summary>
    /// "QMConst.NodeName_OnSaleInfosGroup" does not contain "QMConst.NodeName_SaleInfosGroup",
    /// because "On" sits between the two parts. So Contains or EndsWith on the shorter key matches
    /// only SaleInfosGroup.
    /// </summary>
    public const string NodeName_OnSaleInfosGroup = "QMConst.NodeName_OnSaleInfosGroup";
    public const string NodeName_OperGroup = "QMConst.NodeName_OperGroup";
    public const string NodeName_OriginPriceLab = "QMConst.NodeName_OriginPriceLab";
    public const string NodeName_PlayerLev = "QMConst.NodeName_PlayerLev";
    /// <summary>
    /// EndsWith(NodeName_PriceLab) matches only this key. OriginPriceLab and DiscountPriceLab end
    /// in "PriceLab" but not in "QMConst.NodeName_PriceLab".
    /// </summary>
    public const string NodeName_PriceLab = "QMConst.NodeName_PriceLab";
    public const string NodeName_QuaAndIconAttach = "QMConst.NodeName_QuaAndIconAttach";
    public const string NodeName_RestPrestigeLab = "QMConst.NodeName_RestPrestigeLab";
    public const string NodeName_RevengeBtn = "QMConst.NodeName_RevengeBtn";
    public const string NodeName_SaleInfosGroup = "QMConst.NodeName_SaleInfosGroup";
    public const string NodeName_SelectedAmountLab = "QMConst.NodeName_SelectedAmountLab";
    public const string NodeName_Tip = "QMConst.NodeName_Tip";
}
