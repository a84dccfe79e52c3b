// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class ActivityDataManager
{
    /// <summary>
    /// Groups the keys for one nested scope, and each value is the full dotted path of its own
    /// constant. Member names in a class are unique, so no two constants here can share a value.
    /// </summary>
    public static class ActivityConstHandle
    {
        /// <summary>
        /// These are compile-time constants, so C# copies each value into any code that reads it.
        /// Changing a value therefore means rebuilding the callers as well as this class.
        /// </summary>
        public const string BackContent = "ActivityDataManager.ActivityConstHandle.BackContent";
        public const string BtnSprite = "ActivityDataManager.ActivityConstHandle.BtnSprite";
        public const string ClickEndFlag = "ActivityDataManager.ActivityConstHandle.ClickEndFlag";
        public const string ConditionLabel = "ActivityDataManager.ActivityConstHandle.ConditionLabel";
        public const string ConvertBtn = "ActivityDataManager.ActivityConstHandle.ConvertBtn";
        public const string GreenSprite = "ActivityDataManager.ActivityConstHandle.GreenSprite";
        public const string GreySprite = "ActivityDataManager.ActivityConstHandle.GreySprite";
        public const string IconSprite = "ActivityDataManager.ActivityConstHandle.IconSprite";
        public const string ItemPrefix = "ActivityDataManager.ActivityConstHandle.ItemPrefix";
        public const string ItemTable = "ActivityDataManager.ActivityConstHandle.ItemTable";
        public const string LabelName = "ActivityDataManager.ActivityConstHandle.LabelName";
        /// <summary>
        /// The key text repeats the member name exactly, including its casing, so code should refer
        /// to the constant rather than retype the string.
        /// </summary>
        public const string LocalDaySpecial = "ActivityDataManager.ActivityConstHandle.LocalDaySpecial";
        public const string NumSeparateSymbol = "ActivityDataManager.ActivityConstHandle.NumSeparateSymbol";
        public const string Panel = "ActivityDataManager.ActivityConstHandle.Panel";
        public const string RewardCount = "ActivityDataManager.ActivityConstHandle.RewardCount";
        public const string RewardName = "ActivityDataManager.ActivityConstHandle.RewardName";
        public const string RuleLabel = "ActivityDataManager.ActivityConstHandle.RuleLabel";
        public const string SeqFormat = "ActivityDataManager.ActivityConstHandle.SeqFormat";
        public const string SuitFlag = "ActivityDataManager.ActivityConstHandle.SuitFlag";
        public const string Table = "ActivityDataManager.ActivityConstHandle.Table";
        public const string TimeLabel = "ActivityDataManager.ActivityConstHandle.TimeLabel";
        /// <summary>
        /// For example, TitleLabel yields "ActivityDataManager.ActivityConstHandle.TitleLabel",
        /// which is the class path, a dot, then the member name. A new key added here keeps that
        /// form.
        /// </summary>
        public const string TitleLabel = "ActivityDataManager.ActivityConstHandle.TitleLabel";
    }
}
