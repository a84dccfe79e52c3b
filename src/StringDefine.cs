/// <summary>
/// Text constants. The text is hidden and not in the repository; each member is a stable key made
/// from its own name.
/// </summary>
public static class StringDefine
{
    /// <summary>
    /// Each value repeats its member name exactly and, as a const, is copied into callers at build
    /// time; Add holds the three letters of its name, not a plus sign.
    /// </summary>
    public const string Add = "Add";
    /// <summary>
    /// The digits belong to both the name and the key; the value is text, not a number.
    /// </summary>
    public const string Art_1234567 = "Art_1234567";
    public const string ClosePer = "ClosePer";
    public const string Common_ServerAreaCount = "Common_ServerAreaCount";
    public const string DESTROY_Skin_ItemLock = "DESTROY_Skin_ItemLock";
    /// <summary>
    /// Empty holds the five letters of its name, so it is not string.Empty:
    /// string.IsNullOrEmpty(StringDefine.Empty) is false, and it never equals "".
    /// </summary>
    public const string Empty = "Empty";
    public const string Enter = "Enter";
    public const string FightPower = "FightPower";
    public const string Icon = "Icon";
    public const string Item2 = "Item2";
    /// <summary>
    /// The JIAN_ keys come before the JIA_TIAO_ ones because N sorts before the underscore.
    /// </summary>
    public const string JIAN_FANG_YU = "JIAN_FANG_YU";
    public const string JIAN_GONG_JI = "JIAN_GONG_JI";
    public const string JIAN_SU_DU = "JIAN_SU_DU";
    public const string JIAN_XUE_LABEL = "JIAN_XUE_LABEL";
    public const string JIA_TIAO_PERCENT = "JIA_TIAO_PERCENT";
    public const string JIA_TIAO_WORD = "JIA_TIAO_WORD";
    public const string KungFu_BackPackScreen_SubItem_Not = "KungFu_BackPackScreen_SubItem_Not";
    public const string KungFu_PopAllImg1 = "KungFu_PopAllImg1";
    public const string KungFu_PopAllImg2 = "KungFu_PopAllImg2";
    /// <summary>
    /// LEFTBorder sorts before Level because members run in ordinal, case-sensitive order, where
    /// capital E comes before lowercase e.
    /// </summary>
    public const string LEFTBorder = "LEFTBorder";
    public const string Level = "Level";
    public const string Login_LoginScriptObject = "Login_LoginScriptObject";
    public const string Lv = "Lv";
    public const string OtherCharacterItem_Name = "OtherCharacterItem_Name";
    /// <summary>
    /// Percent is the word itself; no percent sign appears in the value.
    /// </summary>
    public const string Percent = "Percent";
    public const string PosyScreen_Money1 = "PosyScreen_Money1";
    public const string PosyScreen_Money2 = "PosyScreen_Money2";
    /// <summary>
    /// ProtocolHandle_ExeCreateRole is a prefix of ProtocolHandle_ExeCreateRoleResult, so only an
    /// exact comparison separates the two.
    /// </summary>
    public const string ProtocolHandle_ExeCreateRole = "ProtocolHandle_ExeCreateRole";
    public const string ProtocolHandle_ExeCreateRoleResult = "ProtocolHandle_ExeCreateRoleResult";
    public const string ProtocolHandle_ExeInitializeGuide = "ProtocolHandle_ExeInitializeGuide";
    public const string ProtocolHandle_ExeListRoleFail = "ProtocolHandle_ExeListRoleFail";
    public const string ProtocolHandle_ExeListRoleSuccess = "ProtocolHandle_ExeListRoleSuccess";
    public const string ProtocolHandle_ExeLoginServerResult = "ProtocolHandle_ExeLoginServerResult";
    public const string ProtocolHandle_GetRewardResult = "ProtocolHandle_GetRewardResult";
    public const string ProtocolHandle_NetWorkError = "ProtocolHandle_NetWorkError";
    public const string ProtocolHandle_SellItemFail = "ProtocolHandle_SellItemFail";
    public const string ProtocolHandle_SendFeedbackTip = "ProtocolHandle_SendFeedbackTip";
    public const string ProtocolHandle_UseItemFail = "ProtocolHandle_UseItemFail";
    public const string SELECTED_FRAME = "SELECTED_FRAME";
    public const string SPECIAL_UI_PLUS = "SPECIAL_UI_PLUS";
    /// <summary>
    /// Same text as PrefabPath.SPRITE, so the two keys compare equal as strings.
    /// </summary>
    public const string SPRITE = "SPRITE";
    /// <summary>
    /// Space is the five-letter word, not a blank character, so its length is 5.
    /// </summary>
    public const string Space = "Space";
    public const string StarChoseScreen_ArrowSprite = "StarChoseScreen_ArrowSprite";
    public const string TEAM_LEVEL = "TEAM_LEVEL";
    /// <summary>
    /// TransformScree_Name sorts ahead of TransformScreen_DefaultMoney because the underscore comes
    /// before n in ordinal order; keep that order when adding keys.
    /// </summary>
    public const string TransformScree_Name = "TransformScree_Name";
    public const string TransformScreen_DefaultMoney = "TransformScreen_DefaultMoney";
    public const string TransfromSceen_AddButtonName = "TransfromSceen_AddButtonName";
    public const string TransfromSceen_ChangeBtn = "TransfromSceen_ChangeBtn";
    public const string TransfromSceen_ChangeInfoName = "TransfromSceen_ChangeInfoName";
    public const string TransfromSceen_FinallyGetBtn = "TransfromSceen_FinallyGetBtn";
    public const string TransfromSceen_Icon = "TransfromSceen_Icon";
    public const string TransfromSceen_MoneyNumber = "TransfromSceen_MoneyNumber";
    public const string TransfromSceen_Name = "TransfromSceen_Name";
    public const string TransfromSceen_Panel = "TransfromSceen_Panel";
    public const string TransfromSceen_ReliveBtn = "TransfromSceen_ReliveBtn";
    public const string TransfromSceen_Sprite = "TransfromSceen_Sprite";
    public const string TransfromSceen_Table = "TransfromSceen_Table";
    public const string TransfromSceen_Title = "TransfromSceen_Title";
    /// <summary>
    /// Last member; the values are all distinct within the class.
    /// </summary>
    public const string TransfromSceen_TransformCenter = "TransfromSceen_TransformCenter";
}
