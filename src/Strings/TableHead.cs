// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class TableHead
{
    /// <summary>
    /// A nested group puts its own path into each key, so BASE.COMMON_GREEN_BUTTONS holds
    /// "TableHead.BASE.COMMON_GREEN_BUTTONS": the class, the group and the member joined by dots.
    /// </summary>
    public static class BASE
    {
        /// <summary>
        /// Being const, each value is copied into the code that reads it at compile time, so
        /// changing one means rebuilding its readers as well.
        /// </summary>
        public const string CHARACTHER_ICON_DEFAULT = "TableHead.BASE.CHARACTHER_ICON_DEFAULT";
        public const string COMMON_GREEN_BUTTONS = "TableHead.BASE.COMMON_GREEN_BUTTONS";
        public const string COMMON_WHITE_BUTTONS = "TableHead.BASE.COMMON_WHITE_BUTTONS";
    }
    public static class COMMON_ANIMATION
    {
        public const string HERO_CHIP = "TableHead.COMMON_ANIMATION.HERO_CHIP";
    }
    /// <summary>
    /// HEADBTN and the HEADBTN_ keys that follow are five separate strings; a shared start in their
    /// names doesn't group their values.
    /// </summary>
    public static class FIGHTDETAILLIST
    {
        public const string BONDLIST = "TableHead.FIGHTDETAILLIST.BONDLIST";
        public const string HEADBTN = "TableHead.FIGHTDETAILLIST.HEADBTN";
        public const string HEADBTN_CHARACTER = "TableHead.FIGHTDETAILLIST.HEADBTN_CHARACTER";
        public const string HEADBTN_EFFECT1 = "TableHead.FIGHTDETAILLIST.HEADBTN_EFFECT1";
        public const string HEADBTN_QUALITY = "TableHead.FIGHTDETAILLIST.HEADBTN_QUALITY";
    }
    /// <summary>
    /// Of its 23 keys, ITEM, NAME and ICON_BACK share their names with members of RAIDS.RAIDSEND,
    /// but the group path keeps the values apart: "TableHead.HEROCHIPSLIST.ITEM" is not
    /// "TableHead.RAIDS.RAIDSEND.ITEM".
    /// </summary>
    public static class HEROCHIPSLIST
    {
        public const string ATTRIBUTE_LIST = "TableHead.HEROCHIPSLIST.ATTRIBUTE_LIST";
        public const string BTN_COMPOSE = "TableHead.HEROCHIPSLIST.BTN_COMPOSE";
        public const string BTN_TEXT = "TableHead.HEROCHIPSLIST.BTN_TEXT";
        public const string CHARACTER = "TableHead.HEROCHIPSLIST.CHARACTER";
        public const string CHIP_COUNT = "TableHead.HEROCHIPSLIST.CHIP_COUNT";
        public const string CHIP_REWARD_NUM = "TableHead.HEROCHIPSLIST.CHIP_REWARD_NUM";
        public const string CHIP_TEXT = "TableHead.HEROCHIPSLIST.CHIP_TEXT";
        public const string CLICK_COMPOSE_BTN = "TableHead.HEROCHIPSLIST.CLICK_COMPOSE_BTN";
        public const string COMPOSE_BTN_STR = "TableHead.HEROCHIPSLIST.COMPOSE_BTN_STR";
        public const string HERO_NAME = "TableHead.HEROCHIPSLIST.HERO_NAME";
        public const string ICON_BACK = "TableHead.HEROCHIPSLIST.ICON_BACK";
        public const string ITEM = "TableHead.HEROCHIPSLIST.ITEM";
        public const string NAME = "TableHead.HEROCHIPSLIST.NAME";
        public const string NUM = "TableHead.HEROCHIPSLIST.NUM";
        /// <summary>
        /// OWN_NUM and OWN_NUM_CHIP are distinct keys, as are STAR and STARS further down.
        /// </summary>
        public const string OWN_NUM = "TableHead.HEROCHIPSLIST.OWN_NUM";
        public const string OWN_NUM_CHIP = "TableHead.HEROCHIPSLIST.OWN_NUM_CHIP";
        public const string PANEL = "TableHead.HEROCHIPSLIST.PANEL";
        public const string RACE_ICON = "TableHead.HEROCHIPSLIST.RACE_ICON";
        public const string RACE_PREFIX = "TableHead.HEROCHIPSLIST.RACE_PREFIX";
        public const string RACE_PREFIX_TEXT = "TableHead.HEROCHIPSLIST.RACE_PREFIX_TEXT";
        public const string STAR = "TableHead.HEROCHIPSLIST.STAR";
        public const string STARS = "TableHead.HEROCHIPSLIST.STARS";
        public const string TABLE = "TableHead.HEROCHIPSLIST.TABLE";
    }
    /// <summary>
    /// The name and value keys don't pair one to one: WITS has only a value key, OUTRANGE only a
    /// name key, and ATK's name key is spelled HERO_PROP_NAME_ATK.
    /// </summary>
    public static class PROPTABLE2
    {
        public const string HERO_PROP_HP = "TableHead.PROPTABLE2.HERO_PROP_HP";
        public const string HERO_PROP_MENTAL = "TableHead.PROPTABLE2.HERO_PROP_MENTAL";
        public const string HERO_PROP_NAME_ATK = "TableHead.PROPTABLE2.HERO_PROP_NAME_ATK";
        public const string HERO_PROP_OUTRANGE = "TableHead.PROPTABLE2.HERO_PROP_OUTRANGE";
        public const string HERO_PROP_VALUE_ATK = "TableHead.PROPTABLE2.HERO_PROP_VALUE_ATK";
        public const string HERO_PROP_VALUE_HP = "TableHead.PROPTABLE2.HERO_PROP_VALUE_HP";
        public const string HERO_PROP_VALUE_MENTAL = "TableHead.PROPTABLE2.HERO_PROP_VALUE_MENTAL";
        public const string HERO_PROP_VALUE_WITS = "TableHead.PROPTABLE2.HERO_PROP_VALUE_WITS";
    }
    /// <summary>
    /// RAIDS holds no constants of its own, only RAIDSEND, so every key under it carries both
    /// levels, as in "TableHead.RAIDS.RAIDSEND.GOLD".
    /// </summary>
    public static class RAIDS
    {
        public static class RAIDSEND
        {
            public const string AMOUNT = "TableHead.RAIDS.RAIDSEND.AMOUNT";
            public const string EXP = "TableHead.RAIDS.RAIDSEND.EXP";
            public const string GOLD = "TableHead.RAIDS.RAIDSEND.GOLD";
            public const string ICON_BACK = "TableHead.RAIDS.RAIDSEND.ICON_BACK";
            /// <summary>
            /// INFO and INFO_STR hold separate strings, one never a substring test of the other.
            /// </summary>
            public const string INFO = "TableHead.RAIDS.RAIDSEND.INFO";
            public const string INFO_STR = "TableHead.RAIDS.RAIDSEND.INFO_STR";
            public const string ITEM = "TableHead.RAIDS.RAIDSEND.ITEM";
            public const string ITEM_REWARD_LIST = "TableHead.RAIDS.RAIDSEND.ITEM_REWARD_LIST";
            public const string NAME = "TableHead.RAIDS.RAIDSEND.NAME";
        }
    }
}
