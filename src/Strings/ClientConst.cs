// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class ClientConst
{
    /// <summary>
    /// Values are "ClientConst." followed by the member name. For example, TABLE is
    /// "ClientConst.TABLE", which differs from ConstString.TABLE ("ConstString.TABLE").
    /// </summary>
    public const string ACHIEVEMENT_CELL = "ClientConst.ACHIEVEMENT_CELL";
    public const string BACK_BTN = "ClientConst.BACK_BTN";
    public const string BTN_BATTLE_BTN_1_DOWN = "ClientConst.BTN_BATTLE_BTN_1_DOWN";
    public const string BTN_BATTLE_BTN_2_UP = "ClientConst.BTN_BATTLE_BTN_2_UP";
    public const string BUTTON_BACK_GROUND = "ClientConst.BUTTON_BACK_GROUND";
    public const string BUTTON_TEXT = "ClientConst.BUTTON_TEXT";
    public const string DESC = "ClientConst.DESC";
    public const string DONE_BTN = "ClientConst.DONE_BTN";
    public const string GET_REWARD_BTN = "ClientConst.GET_REWARD_BTN";
    public const string HIGHLIGHT = "ClientConst.HIGHLIGHT";
    public const string ICON = "ClientConst.ICON";
    public const string IMG = "ClientConst.IMG";
    public const string LABEL_NAME = "ClientConst.LABEL_NAME";
    public const string LABEL_NUMBER = "ClientConst.LABEL_NUMBER";
    public const string NAME = "ClientConst.NAME";
    public const string NORMOL = "ClientConst.NORMOL";
    public const string PANEL = "ClientConst.PANEL";
    public const string PANEL_PROGRESS = "ClientConst.PANEL_PROGRESS";
    public const string PROGRESS_SLIDER = "ClientConst.PROGRESS_SLIDER";
    public const string REWARD_COUNT = "ClientConst.REWARD_COUNT";
    public const string REWARD_ICON_BG = "ClientConst.REWARD_ICON_BG";
    public const string REWARD_NAME = "ClientConst.REWARD_NAME";
    public const string REWARD_NAME_LABEL = "ClientConst.REWARD_NAME_LABEL";
    public const string REWARD_SUIT_MARK = "ClientConst.REWARD_SUIT_MARK";
    /// <summary>
    /// SLASH holds the key text "ClientConst.SLASH", not a slash character. So 3 + SLASH + 5 gives
    /// "3ClientConst.SLASH5".
    /// </summary>
    public const string SLASH = "ClientConst.SLASH";
    public const string SUBMIT_TEXT = "ClientConst.SUBMIT_TEXT";
    public const string TAB = "ClientConst.TAB";
    public const string TABLE = "ClientConst.TABLE";
    /// <summary>
    /// TAB_TAG_BUTTON_1 ("ClientConst.TAB_TAG_BUTTON_1") and TAG_BUTTON_1
    /// ("ClientConst.TAG_BUTTON_1") are separate keys that never compare equal.
    /// </summary>
    public const string TAB_TAG_BUTTON_1 = "ClientConst.TAB_TAG_BUTTON_1";
    /// <summary>
    /// TAB_TAG_PREFIX's value is a full key of its own, "ClientConst.TAB_TAG_PREFIX". It is not the
    /// leading text of TAB_TAG_BUTTON_1's value.
    /// </summary>
    public const string TAB_TAG_PREFIX = "ClientConst.TAB_TAG_PREFIX";
    /// <summary>
    /// The TAG_BUTTON_n values follow one pattern: "ClientConst.TAG_BUTTON_" + 3 gives
    /// "ClientConst.TAG_BUTTON_3", equal to TAG_BUTTON_3. Only n from 1 to 4 has a member.
    /// </summary>
    public const string TAG_BUTTON_1 = "ClientConst.TAG_BUTTON_1";
    public const string TAG_BUTTON_2 = "ClientConst.TAG_BUTTON_2";
    public const string TAG_BUTTON_3 = "ClientConst.TAG_BUTTON_3";
    public const string TAG_BUTTON_4 = "ClientConst.TAG_BUTTON_4";
    /// <summary>
    /// TAG_HIGHLIGHT_LABEL_n and TAG_NORMAL_LABEL_n pair up only through the trailing number n.
    /// Their values share no text beyond the "ClientConst.TAG_" start.
    /// </summary>
    public const string TAG_HIGHLIGHT_LABEL_1 = "ClientConst.TAG_HIGHLIGHT_LABEL_1";
    public const string TAG_HIGHLIGHT_LABEL_2 = "ClientConst.TAG_HIGHLIGHT_LABEL_2";
    public const string TAG_HIGHLIGHT_LABEL_3 = "ClientConst.TAG_HIGHLIGHT_LABEL_3";
    public const string TAG_HIGHLIGHT_LABEL_4 = "ClientConst.TAG_HIGHLIGHT_LABEL_4";
    public const string TAG_NORMAL_LABEL_1 = "ClientConst.TAG_NORMAL_LABEL_1";
    public const string TAG_NORMAL_LABEL_2 = "ClientConst.TAG_NORMAL_LABEL_2";
    public const string TAG_NORMAL_LABEL_3 = "ClientConst.TAG_NORMAL_LABEL_3";
    public const string TAG_NORMAL_LABEL_4 = "ClientConst.TAG_NORMAL_LABEL_4";
    public const string TAG_ZHUXIAN = "ClientConst.TAG_ZHUXIAN";
}
