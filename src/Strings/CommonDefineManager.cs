// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class CommonDefineManager
{
    public static class CommonTexts
    {
        public const string advance_success = "CommonDefineManager.CommonTexts.advance_success";
    }
    public static class Instance
    {
        public static class CommonValue
        {
            public const string BrightStarSprite = "CommonDefineManager.Instance.CommonValue.BrightStarSprite";
            public const string DarkStarSprite = "CommonDefineManager.Instance.CommonValue.DarkStarSprite";
            public const string GoldRichImg = "CommonDefineManager.Instance.CommonValue.GoldRichImg";
        }
        public static class KeyIconPath
        {
            public const string OneToTwoStep = "CommonDefineManager.Instance.KeyIconPath.OneToTwoStep";
            public const string TwoToThreeStep = "CommonDefineManager.Instance.KeyIconPath.TwoToThreeStep";
            public const string ZeroToOneStep = "CommonDefineManager.Instance.KeyIconPath.ZeroToOneStep";
        }
    }
}
