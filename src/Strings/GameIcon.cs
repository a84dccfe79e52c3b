// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class GameIcon
{
    public static class Instance
    {
        public static class SmithyCenter
        {
            public const string EquipAndAcc_0 = "GameIcon.Instance.SmithyCenter.EquipAndAcc_0";
            public const string EquipAndAcc_1 = "GameIcon.Instance.SmithyCenter.EquipAndAcc_1";
            public const string EquipAndAcc_2 = "GameIcon.Instance.SmithyCenter.EquipAndAcc_2";
            public const string EquipAndAcc_3 = "GameIcon.Instance.SmithyCenter.EquipAndAcc_3";
            public const string EquipAndAcc_4 = "GameIcon.Instance.SmithyCenter.EquipAndAcc_4";
            public const string EquipAndAcc_5 = "GameIcon.Instance.SmithyCenter.EquipAndAcc_5";
        }
    }
}
