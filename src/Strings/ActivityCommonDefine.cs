// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class ActivityCommonDefine
{
    /// <summary>
    /// Values carry the "ActivityCommonDefine." prefix, so Icon here ("ActivityCommonDefine.Icon")
    /// stays distinct from ClientConst.ICON ("ClientConst.ICON") and StringKeys.ICON ("ICON"), even
    /// under a case-insensitive compare.
    /// </summary>
    public const string AlreadyTakenReward = "ActivityCommonDefine.AlreadyTakenReward";
    public const string BtnBG = "ActivityCommonDefine.BtnBG";
    public const string GetReward = "ActivityCommonDefine.GetReward";
    public const string HaveCount = "ActivityCommonDefine.HaveCount";
    public const string Icon = "ActivityCommonDefine.Icon";
    public const string ItemDemo = "ActivityCommonDefine.ItemDemo";
    public const string ItemName = "ActivityCommonDefine.ItemName";
    public const string ItemNameBg = "ActivityCommonDefine.ItemNameBg";
    /// <summary>
    /// ItemTranNameFormat contains no braces. So string.Format with it returns the key text
    /// unchanged and ignores any arguments passed.
    /// </summary>
    public const string ItemTranNameFormat = "ActivityCommonDefine.ItemTranNameFormat";
    public const string LeftDemo = "ActivityCommonDefine.LeftDemo";
    public const string Panel = "ActivityCommonDefine.Panel";
    public const string PrefabName = "ActivityCommonDefine.PrefabName";
    public const string RewardTable = "ActivityCommonDefine.RewardTable";
    public const string RightDemo = "ActivityCommonDefine.RightDemo";
    /// <summary>
    /// "ActivityCommonDefine.RewardTable" is not a prefix of
    /// "ActivityCommonDefine.ScreenRewardTable", so a StartsWith check on RewardTable matches only
    /// RewardTable itself.
    /// </summary>
    public const string ScreenRewardTable = "ActivityCommonDefine.ScreenRewardTable";
    public const string SuitSign = "ActivityCommonDefine.SuitSign";
    public const string TextCondition = "ActivityCommonDefine.TextCondition";
    public const string TextDivide = "ActivityCommonDefine.TextDivide";
    public const string TextNormalScreenDes = "ActivityCommonDefine.TextNormalScreenDes";
    public const string TextNormalScreenTime = "ActivityCommonDefine.TextNormalScreenTime";
    public const string TextNormalScreenTitle = "ActivityCommonDefine.TextNormalScreenTitle";
    /// <summary>
    /// TextNotTake and AlreadyTakenReward, like all 26 values here, are distinct compile-time
    /// constants. So any of them can label a case in the same switch without a duplicate-label
    /// error.
    /// </summary>
    public const string TextNotTake = "ActivityCommonDefine.TextNotTake";
    public const string TextProgress = "ActivityCommonDefine.TextProgress";
    public const string TextProgressTail = "ActivityCommonDefine.TextProgressTail";
    public const string TextTimeErrotCode = "ActivityCommonDefine.TextTimeErrotCode";
    public const string TextTodayOpen = "ActivityCommonDefine.TextTodayOpen";
}
