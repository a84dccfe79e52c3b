/// <summary>
/// Keys for object names, sprites and preference entries. The original text is not in the
/// repository: each member holds a stable key made from its own name.
/// </summary>
public static class StringKeysWapper
{
	/// <summary>
	/// Every member is const, so callers compile the literal into their own code. Changing a value
	/// here takes effect only in code that is rebuilt afterwards.
	/// </summary>
	public const string kSTR_ActivityBtn = "kSTR_ActivityBtn";
	/// <summary>
	/// These values are the bare member names with no class prefix, unlike the "Class.Member" keys
	/// in the other holders. So "kSTR_Icon" here never compares equal to "ClientConst.ICON" or to
	/// StringKeys.ICON ("ICON").
	/// </summary>
	public const string kSTR_ActivityBtnBg = "kSTR_ActivityBtnBg";
	public const string kSTR_Backpack = "kSTR_Backpack";
	public const string kSTR_BasicPart = "kSTR_BasicPart";
	public const string kSTR_Bg = "kSTR_Bg";
	public const string kSTR_Border = "kSTR_Border";
	public const string kSTR_Bulletin = "kSTR_Bulletin";
	public const string kSTR_ButtonTable = "kSTR_ButtonTable";
	public const string kSTR_Default_Texture = "kSTR_Default_Texture";
	public const string kSTR_Equip_Level = "kSTR_Equip_Level";
	public const string kSTR_Gift_Exchange = "kSTR_Gift_Exchange";
	public const string kSTR_HandBook = "kSTR_HandBook";
	public const string kSTR_HeroPart = "kSTR_HeroPart";
	public const string kSTR_Hero_Level = "kSTR_Hero_Level";
	public const string kSTR_Icon = "kSTR_Icon";
	public const string kSTR_ItemDemo = "kSTR_ItemDemo";
	public const string kSTR_Label = "kSTR_Label";
	public const string kSTR_LocalPushType = "kSTR_LocalPushType";
	public const string kSTR_Lock = "kSTR_Lock";
	public const string kSTR_Mask = "kSTR_Mask";
	public const string kSTR_MusicBtn = "kSTR_MusicBtn";
	public const string kSTR_MusicText = "kSTR_MusicText";
	/// <summary>
	/// kSTR_NULL holds the non-empty text "kSTR_NULL", not null. So string.IsNullOrEmpty on it is
	/// false, and it passes any null or empty guard like every other key.
	/// </summary>
	public const string kSTR_NULL = "kSTR_NULL";
	public const string kSTR_PUSH_LossOfEnergy = "kSTR_PUSH_LossOfEnergy";
	public const string kSTR_Panel = "kSTR_Panel";
	public const string kSTR_PlayerAdventure = "kSTR_PlayerAdventure";
	public const string kSTR_PlayerInfo = "kSTR_PlayerInfo";
	public const string kSTR_PushItemClose = "kSTR_PushItemClose";
	public const string kSTR_PushItemOpen = "kSTR_PushItemOpen";
	public const string kSTR_PushType = "kSTR_PushType";
	public const string kSTR_Push_FriendRequest = "kSTR_Push_FriendRequest";
	public const string kSTR_Push_GiveEnergy = "kSTR_Push_GiveEnergy";
	public const string kSTR_Push_LeaveOffline = "kSTR_Push_LeaveOffline";
	public const string kSTR_Push_MorningExcercie = "kSTR_Push_MorningExcercie";
	public const string kSTR_Push_NanBazhuShuaxin = "kSTR_Push_NanBazhuShuaxin";
	public const string kSTR_ServerName_Value = "kSTR_ServerName_Value";
	public const string kSTR_Setting = "kSTR_Setting";
	public const string kSTR_SettingShow = "kSTR_SettingShow";
	public const string kSTR_Slider_Value = "kSTR_Slider_Value";
	public const string kSTR_SoundBtn = "kSTR_SoundBtn";
	public const string kSTR_SoundText = "kSTR_SoundText";
	public const string kSTR_Table = "kSTR_Table";
	public const string kSTR_UserCenter = "kSTR_UserCenter";
	public const string kSTR_Value = "kSTR_Value";
	public const string kSTR_Vip = "kSTR_Vip";
	/// <summary>
	/// kSTR_music starts with a lowercase m after the prefix. String == compares ordinally, so the
	/// text "kSTR_Music" would not match this key.
	/// </summary>
	public const string kSTR_music = "kSTR_music";
}
