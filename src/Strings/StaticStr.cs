// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class StaticStr
{
    public const string HALL = "StaticStr.HALL";
    public const string mCheckBox = "StaticStr.mCheckBox";
    public const string mDragBox = "StaticStr.mDragBox";
    public const string mItemDemo = "StaticStr.mItemDemo";
    public const string mPanelStr = "StaticStr.mPanelStr";
    public const string mSelectedAmount = "StaticStr.mSelectedAmount";
    public const string mSeparate = "StaticStr.mSeparate";
    public const string mTableStr = "StaticStr.mTableStr";
    public const string mTxt = "StaticStr.mTxt";
}
