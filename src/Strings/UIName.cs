// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class UIName
{
    public const string CN_Icon02_mijade = "UIName.CN_Icon02_mijade";
    public const string CN_Icon04_zuanshi_HuangSe = "UIName.CN_Icon04_zuanshi_HuangSe";
    /// <summary>
    /// CN_icon01_JinBi precedes CN_icon01_bijiou for the same reason: capital J sorts before
    /// lowercase b.
    /// </summary>
    public const string CN_icon01_JinBi = "UIName.CN_icon01_JinBi";
    public const string CN_icon01_bijiou = "UIName.CN_icon01_bijiou";
    /// <summary>
    /// Each value is "UIName." followed by the member name, so mBg2 holds "UIName.mBg2".
    /// </summary>
    public const string mBg2 = "UIName.mBg2";
    public const string mBtns = "UIName.mBtns";
    public const string mCloseBtn = "UIName.mCloseBtn";
    public const string mConfirmBtn = "UIName.mConfirmBtn";
    public const string mForeverOpenNeedVIP = "UIName.mForeverOpenNeedVIP";
    public const string mForeverOpenTip = "UIName.mForeverOpenTip";
    public const string mGoodsRoot = "UIName.mGoodsRoot";
    public const string mGrid = "UIName.mGrid";
    public const string mHallo = "UIName.mHallo";
    public const string mIcon = "UIName.mIcon";
    public const string mItemAmount = "UIName.mItemAmount";
    public const string mItemsGroupDemo = "UIName.mItemsGroupDemo";
    public const string mMoneyNumber = "UIName.mMoneyNumber";
    public const string mPrice = "UIName.mPrice";
    public const string mPriceIcon = "UIName.mPriceIcon";
    public const string mQuaAndIcon = "UIName.mQuaAndIcon";
    public const string mRefreshBtn = "UIName.mRefreshBtn";
    /// <summary>
    /// mRefreshMoney and mRefreshMoneyIcon are two separate keys even though one name begins with
    /// the other.
    /// </summary>
    public const string mRefreshMoney = "UIName.mRefreshMoney";
    public const string mRefreshMoneyIcon = "UIName.mRefreshMoneyIcon";
    /// <summary>
    /// mRestDiamond, mRestEquipJade and mRestJade each hold their own key; being const they can
    /// also serve as switch case labels.
    /// </summary>
    public const string mRestDiamond = "UIName.mRestDiamond";
    public const string mRestEquipJade = "UIName.mRestEquipJade";
    public const string mRestJade = "UIName.mRestJade";
    public const string mRestStayTime = "UIName.mRestStayTime";
    public const string mRoleName = "UIName.mRoleName";
    public const string mScrollView = "UIName.mScrollView";
    public const string mSelOut = "UIName.mSelOut";
    public const string mSmithy = "UIName.mSmithy";
    public const string mStreamLight = "UIName.mStreamLight";
    public const string mTip = "UIName.mTip";
    public const string mTitleBg = "UIName.mTitleBg";
    public const string mTitleContent = "UIName.mTitleContent";
}
