/*
 * Maps each protocol enum to the names and integers protobuf-net uses for it: ProtoContract gives
 * every type its schema name, and each ProtoEnum pairs one member with its name and number. These
 * are plain types with no methods or shared state. Some types end with alias members that reuse an
 * existing value, so they add no new number and carry no ProtoEnum of their own. Because alias and
 * original share a value, formatting that value may print either name.
 */
namespace GameProtocol
{
	using ProtoBuf;
	using ProtoBuf.Meta;
	using ProtoBuf.Serializers;
	
	/// <summary>
	/// LINK_DEFAULT is 0, so default(ACTIVITY_LINK), which is what a field never assigned holds,
	/// has a name here. Types below that start at 1 have no member for that 0.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "ACTIVITY_LINK")]
	public enum ACTIVITY_LINK
	{
		
		/// <summary>
		/// Each ProtoEnum repeats its member's name and constant; edit both together so the schema
		/// name and number stay in step with the C# member.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name = "LINK_DEFAULT", Value = 0)]
		LINK_DEFAULT = 0,
		
		[global::ProtoBuf.ProtoEnum(Name = "LINK_CHARGE", Value = 1)]
		LINK_CHARGE = 1,
		
		[global::ProtoBuf.ProtoEnum(Name = "LINK_SHOP", Value = 2)]
		LINK_SHOP = 2,
		
		[global::ProtoBuf.ProtoEnum(Name = "LINK_MYSHOP", Value = 3)]
		LINK_MYSHOP = 3,
		
		[global::ProtoBuf.ProtoEnum(Name = "LINK_PVP", Value = 4)]
		LINK_PVP = 4,
		
		[global::ProtoBuf.ProtoEnum(Name = "LINK_GROPSHOP", Value = 5)]
		LINK_GROPSHOP = 5,
		
		[global::ProtoBuf.ProtoEnum(Name = "LINK_BOSS", Value = 6)]
		LINK_BOSS = 6,
		
		[global::ProtoBuf.ProtoEnum(Name = "LINK_HYPERLINK", Value = 7)]
		LINK_HYPERLINK = 7,
		
		[global::ProtoBuf.ProtoEnum(Name = "LINK_LIMITBOSS", Value = 8)]
		LINK_LIMITBOSS = 8,
		
		[global::ProtoBuf.ProtoEnum(Name = "LINK_CHARGEBACK", Value = 9)]
		LINK_CHARGEBACK = 9,
		
		[global::ProtoBuf.ProtoEnum(Name = "LINK_CONSUMEBACK", Value = 10)]
		LINK_CONSUMEBACK = 10,
	}
	
	
	/// <summary>
	/// No member is 0, so default(ActionType) matches neither Open (1) nor Close (2), and a switch
	/// over the named members will not match it.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "ActionType")]
	public enum ActionType
	{
		
		[global::ProtoBuf.ProtoEnum(Name = "ActionType_Open", Value = 1)]
		ActionType_Open = 1,
		
		[global::ProtoBuf.ProtoEnum(Name = "ActionType_Close", Value = 2)]
		ActionType_Close = 2,
	}
	
	
	/// <summary>
	/// Numbering starts at 0, so an unassigned AddNameType reads as AddNameType_NewRole.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "AddNameType")]
	public enum AddNameType
	{
		
		[global::ProtoBuf.ProtoEnum(Name = "AddNameType_NewRole", Value = 0)]
		AddNameType_NewRole = 0,
		
		[global::ProtoBuf.ProtoEnum(Name = "AddNameType_ChangeName", Value = 1)]
		AddNameType_ChangeName = 1,
		
		[global::ProtoBuf.ProtoEnum(Name = "AddNameType_NewGuild", Value = 2)]
		AddNameType_NewGuild = 2,
	}
	
	
	/// <summary>
	/// Values run from 0 to 17 with no gaps, one number per battle form.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "AttackFormType")]
	public enum AttackFormType
	{
		
		[global::ProtoBuf.ProtoEnum(Name = "ATTACK_FORM_PVE_CROSS", Value = 0)]
		ATTACK_FORM_PVE_CROSS = 0,
		
		[global::ProtoBuf.ProtoEnum(Name = "ATTACK_FORM_TRIAL_LIFE", Value = 1)]
		ATTACK_FORM_TRIAL_LIFE = 1,
		
		[global::ProtoBuf.ProtoEnum(Name = "ATTACK_FORM_TRIAL_MAGIC", Value = 2)]
		ATTACK_FORM_TRIAL_MAGIC = 2,
		
		[global::ProtoBuf.ProtoEnum(Name = "ATTACK_FORM_TRIAL_WAR", Value = 3)]
		ATTACK_FORM_TRIAL_WAR = 3,
		
		[global::ProtoBuf.ProtoEnum(Name = "ATTACK_FORM_TRIAL_TIME", Value = 4)]
		ATTACK_FORM_TRIAL_TIME = 4,
		
		[global::ProtoBuf.ProtoEnum(Name = "ATTACK_FORM_ACT_DJJK", Value = 5)]
		ATTACK_FORM_ACT_DJJK = 5,
		
		[global::ProtoBuf.ProtoEnum(Name = "ATTACK_FORM_ACT_LHJT", Value = 6)]
		ATTACK_FORM_ACT_LHJT = 6,
		
		[global::ProtoBuf.ProtoEnum(Name = "ATTACK_FORM_ACT_SPBK", Value = 7)]
		ATTACK_FORM_ACT_SPBK = 7,
		
		[global::ProtoBuf.ProtoEnum(Name = "ATTACK_FORM_CON_TOWER", Value = 8)]
		ATTACK_FORM_CON_TOWER = 8,
		
		[global::ProtoBuf.ProtoEnum(Name = "ATTACK_FORM_MASTERFIGHT", Value = 9)]
		ATTACK_FORM_MASTERFIGHT = 9,
		
		[global::ProtoBuf.ProtoEnum(Name = "ATTACK_FORM_TRIAL", Value = 10)]
		ATTACK_FORM_TRIAL = 10,
		
		[global::ProtoBuf.ProtoEnum(Name = "ATTACK_FORM_PVP", Value = 11)]
		ATTACK_FORM_PVP = 11,
		
		[global::ProtoBuf.ProtoEnum(Name = "ATTACK_FORM_WREST", Value = 12)]
		ATTACK_FORM_WREST = 12,
		
		[global::ProtoBuf.ProtoEnum(Name = "ATTACK_FORM_JOURNEY", Value = 13)]
		ATTACK_FORM_JOURNEY = 13,
		
		[global::ProtoBuf.ProtoEnum(Name = "ATTACK_FORM_TREASURE", Value = 14)]
		ATTACK_FORM_TREASURE = 14,
		
		[global::ProtoBuf.ProtoEnum(Name = "ATTACK_FORM_QUALIFYING_DEF", Value = 15)]
		ATTACK_FORM_QUALIFYING_DEF = 15,
		
		[global::ProtoBuf.ProtoEnum(Name = "ATTACK_FORM_QUALIFYING", Value = 16)]
		ATTACK_FORM_QUALIFYING = 16,
		
		/// <summary>
		/// ATTACK_FORM_MAX is 17, one above the highest other member. Since those run from 0 to 16
		/// without gaps, 17 is also their count, so an array of that length has one slot per form,
		/// with 16 (ATTACK_FORM_QUALIFYING) as the last index.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name = "ATTACK_FORM_MAX", Value = 17)]
		ATTACK_FORM_MAX = 17,
	}
	
	
	/// <summary>
	/// Has a single wire value, 1; the member after it is only a second name for that 1.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "CLIENTEVENTTYPE")]
	public enum CLIENTEVENTTYPE
	{
		
		[global::ProtoBuf.ProtoEnum(Name = "EVENT_LOG_CHARGE", Value = 1)]
		EVENT_LOG_CHARGE = 1,
		// Names the client code uses for the members above (aliases; values unchanged).
		MONTHLYCARD_RECHARGE_ENTER_CLIK = EVENT_LOG_CHARGE,
	}
	
	
	[global::ProtoBuf.ProtoContract(Name = "CLIENTSTATE")]
	public enum CLIENTSTATE
	{
		
		[global::ProtoBuf.ProtoEnum(Name = "RECOMMEND_SERVER", Value = 0)]
		RECOMMEND_SERVER = 0,
		
		[global::ProtoBuf.ProtoEnum(Name = "CROWDED_SERVER", Value = 1)]
		CROWDED_SERVER = 1,
		
		[global::ProtoBuf.ProtoEnum(Name = "DEFAULT_SERVER", Value = 2)]
		DEFAULT_SERVER = 2,
	}
	
	
	/// <summary>
	/// The four values cover both sides and both results: defence win 1, defence lose 2, attack win
	/// 3, attack lose 4.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "CombatRecordType")]
	public enum CombatRecordType
	{
		
		[global::ProtoBuf.ProtoEnum(Name = "CombatRecord_DefenceWin", Value = 1)]
		CombatRecord_DefenceWin = 1,
		
		[global::ProtoBuf.ProtoEnum(Name = "CombatRecord_DefenceLose", Value = 2)]
		CombatRecord_DefenceLose = 2,
		
		[global::ProtoBuf.ProtoEnum(Name = "CombatRecord_AttackWin", Value = 3)]
		CombatRecord_AttackWin = 3,
		
		[global::ProtoBuf.ProtoEnum(Name = "CombatRecord_AttackLose", Value = 4)]
		CombatRecord_AttackLose = 4,
		// Names the client code uses for the members above (aliases; values unchanged).
		CRT_FAILED_ATTACK = CombatRecord_AttackLose,
		/// <summary>
		/// The aliases cover 4, 3 and 1, but none covers CombatRecord_DefenceLose (2). Because two
		/// names share each of those values, Enum.ToString on 3 may return either name, so compare
		/// the values themselves, not formatted text.
		/// </summary>
		CRT_VICTORIED_ATTACK = CombatRecord_AttackWin,
		CRT_VICTORIED_DEFEND = CombatRecord_DefenceWin,
	}
	
	
	[global::ProtoBuf.ProtoContract(Name = "EMSTATU")]
	public enum EMSTATU
	{
		
		[global::ProtoBuf.ProtoEnum(Name = "STATU_PERMANNET", Value = 1)]
		STATU_PERMANNET = 1,
		
		[global::ProtoBuf.ProtoEnum(Name = "STATU_COMMON", Value = 2)]
		STATU_COMMON = 2,
		
		[global::ProtoBuf.ProtoEnum(Name = "STATU_TEMPORARY", Value = 3)]
		STATU_TEMPORARY = 3,
	}
	
	
	/// <summary>
	/// No member is 0, so an unassigned field names neither draw size.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "ExtractCount")]
	public enum ExtractCount
	{
		
		[global::ProtoBuf.ProtoEnum(Name = "enExtract_One", Value = 1)]
		enExtract_One = 1,
		
		/// <summary>
		/// The value is 2, not 10: it is a code for the ten-draw option, not a count, so a ten-draw
		/// request carries 2, and arithmetic on the value would not give the number of draws.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name = "enExtract_Ten", Value = 2)]
		enExtract_Ten = 2,
		// Names the client code uses for the members above (aliases; values unchanged).
		EXTR_COUNT_1 = enExtract_One,
		/// <summary>
		/// EXTR_COUNT_1 and EXTR_COUNT_2 are the same numbers, 1 and 2, under other names.
		/// </summary>
		EXTR_COUNT_2 = enExtract_Ten,
	}
	
	
	/// <summary>
	/// Two draw kinds, 1 and 2, with no name for 0.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "ExtractType")]
	public enum ExtractType
	{
		
		[global::ProtoBuf.ProtoEnum(Name = "enOrdinary", Value = 1)]
		enOrdinary = 1,
		
		[global::ProtoBuf.ProtoEnum(Name = "enAdvanced", Value = 2)]
		enAdvanced = 2,
		// Names the client code uses for the members above (aliases; values unchanged).
		EXTR_1 = enOrdinary,
		/// <summary>
		/// EXTR_1 and EXTR_2 equal enOrdinary (1) and enAdvanced (2), so both names of a pair send
		/// the same number.
		/// </summary>
		EXTR_2 = enAdvanced,
	}
	
	
	/// <summary>
	/// Picks which key a lookup uses to find a role: its id (1), ROLE_UIN (2) or its name (3).
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "FETCHTYPE")]
	public enum FETCHTYPE
	{
		
		[global::ProtoBuf.ProtoEnum(Name = "ROLE_ID", Value = 1)]
		ROLE_ID = 1,
		
		[global::ProtoBuf.ProtoEnum(Name = "ROLE_UIN", Value = 2)]
		ROLE_UIN = 2,
		
		[global::ProtoBuf.ProtoEnum(Name = "ROLE_NAME", Value = 3)]
		ROLE_NAME = 3,
	}
	
	
	/// <summary>
	/// Each value is a distinct power of two, from 1 up to 64, so several tags fit in one integer
	/// and each can be tested with a bitwise AND; for example 1 | 8 = 9 holds both
	/// FITRST_BUY_MYS_SHOPITEM and FITRST_EXTRACTDIAMOND.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "FIRST_TAG")]
	public enum FIRST_TAG
	{
		
		[global::ProtoBuf.ProtoEnum(Name = "FITRST_BUY_MYS_SHOPITEM", Value = 1)]
		FITRST_BUY_MYS_SHOPITEM = 1,
		
		[global::ProtoBuf.ProtoEnum(Name = "FITRST_RESET_PVPCD", Value = 2)]
		FITRST_RESET_PVPCD = 2,
		
		/// <summary>
		/// The value jumps from 2 to 4 because 3 would be bits 1 and 2 set together.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name = "FITRST_OPEN_ACHIIEVEMENT", Value = 4)]
		FITRST_OPEN_ACHIIEVEMENT = 4,
		
		[global::ProtoBuf.ProtoEnum(Name = "FITRST_EXTRACTDIAMOND", Value = 8)]
		FITRST_EXTRACTDIAMOND = 8,
		
		[global::ProtoBuf.ProtoEnum(Name = "FITRST_EXTRACTDIAMOND10", Value = 16)]
		FITRST_EXTRACTDIAMOND10 = 16,
		
		[global::ProtoBuf.ProtoEnum(Name = "FITRST_EXTRACTSCROLL", Value = 32)]
		FITRST_EXTRACTSCROLL = 32,
		
		[global::ProtoBuf.ProtoEnum(Name = "FITRST_EXTRACTSCROLL10", Value = 64)]
		FITRST_EXTRACTSCROLL10 = 64,
	}
	
	
	[global::ProtoBuf.ProtoContract(Name = "FetchType")]
	public enum FetchType
	{
		
		[global::ProtoBuf.ProtoEnum(Name = "FetchType_QueryCdk", Value = 1)]
		FetchType_QueryCdk = 1,
		
		[global::ProtoBuf.ProtoEnum(Name = "FetchType_UseCdk", Value = 2)]
		FetchType_UseCdk = 2,
	}
	
	
	/// <summary>
	/// One numbering spans friend actions (1–6), guild membership actions (7–11) and adding a
	/// combat record (12).
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "FriendFetchType")]
	public enum FriendFetchType
	{
		
		[global::ProtoBuf.ProtoEnum(Name = "FriendFetchType_Self", Value = 1)]
		FriendFetchType_Self = 1,
		
		[global::ProtoBuf.ProtoEnum(Name = "FriendFetchType_AddReq", Value = 2)]
		FriendFetchType_AddReq = 2,
		
		[global::ProtoBuf.ProtoEnum(Name = "FriendFetchType_Add", Value = 3)]
		FriendFetchType_Add = 3,
		
		[global::ProtoBuf.ProtoEnum(Name = "FriendFetchType_Del", Value = 4)]
		FriendFetchType_Del = 4,
		
		[global::ProtoBuf.ProtoEnum(Name = "FriendFetchType_Send", Value = 5)]
		FriendFetchType_Send = 5,
		
		[global::ProtoBuf.ProtoEnum(Name = "FriendFetchType_Ask", Value = 6)]
		FriendFetchType_Ask = 6,
		
		[global::ProtoBuf.ProtoEnum(Name = "FriendFetchType_AddGuild", Value = 7)]
		FriendFetchType_AddGuild = 7,
		
		[global::ProtoBuf.ProtoEnum(Name = "FriendFetchType_RefuseGuild", Value = 8)]
		FriendFetchType_RefuseGuild = 8,
		
		[global::ProtoBuf.ProtoEnum(Name = "FriendFetchType_KickGuild", Value = 9)]
		FriendFetchType_KickGuild = 9,
		
		[global::ProtoBuf.ProtoEnum(Name = "FriendFetchType_AllAddGuild", Value = 10)]
		FriendFetchType_AllAddGuild = 10,
		
		[global::ProtoBuf.ProtoEnum(Name = "FriendFetchType_AllRefuseGuild", Value = 11)]
		FriendFetchType_AllRefuseGuild = 11,
		
		[global::ProtoBuf.ProtoEnum(Name = "FriendFetchType_AddCombatRecord", Value = 12)]
		FriendFetchType_AddCombatRecord = 12,
	}
	
	
	[global::ProtoBuf.ProtoContract(Name = "GMEVENT")]
	public enum GMEVENT
	{
		
		[global::ProtoBuf.ProtoEnum(Name = "GMEVENT_ALL", Value = 1)]
		GMEVENT_ALL = 1,
		
		[global::ProtoBuf.ProtoEnum(Name = "GMEVENT_PVE", Value = 2)]
		GMEVENT_PVE = 2,
	}
	
	
	/// <summary>
	/// LABLE_DEFAULT is 0, so an unassigned label reads as the default, neither new nor hot.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "LABLE")]
	public enum LABLE
	{
		
		[global::ProtoBuf.ProtoEnum(Name = "LABLE_DEFAULT", Value = 0)]
		LABLE_DEFAULT = 0,
		
		[global::ProtoBuf.ProtoEnum(Name = "LABLE_NEW", Value = 1)]
		LABLE_NEW = 1,
		
		[global::ProtoBuf.ProtoEnum(Name = "LABLE_HOT", Value = 2)]
		LABLE_HOT = 2,
	}
	
	
	/// <summary>
	/// These values are not bit flags: 1 | 2 is 3, which is already MailDB_UpdateDelTag, so
	/// updating every part uses its own value, 4.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "MailDBUpdateType")]
	public enum MailDBUpdateType
	{
		
		[global::ProtoBuf.ProtoEnum(Name = "MailDB_UpdateAttachmentTag", Value = 1)]
		MailDB_UpdateAttachmentTag = 1,
		
		[global::ProtoBuf.ProtoEnum(Name = "MailDB_UpdateReadTag", Value = 2)]
		MailDB_UpdateReadTag = 2,
		
		[global::ProtoBuf.ProtoEnum(Name = "MailDB_UpdateDelTag", Value = 3)]
		MailDB_UpdateDelTag = 3,
		
		[global::ProtoBuf.ProtoEnum(Name = "MailDB_UpdateAll", Value = 4)]
		MailDB_UpdateAll = 4,
	}
	
	
	/// <summary>
	/// Values 1 to 4 widen the recipients step by step: self, a given list, everyone online, then
	/// all.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = "MailSendType")]
	public enum MailSendType
	{
		
		[global::ProtoBuf.ProtoEnum(Name = "enSendMailToSelf", Value = 1)]
		enSendMailToSelf = 1,
		
		[global::ProtoBuf.ProtoEnum(Name = "enSendMailToList", Value = 2)]
		enSendMailToList = 2,
		
		[global::ProtoBuf.ProtoEnum(Name = "enSendMailToOnline", Value = 3)]
		enSendMailToOnline = 3,
		
		[global::ProtoBuf.ProtoEnum(Name = "enSendMailToAll", Value = 4)]
		enSendMailToAll = 4,
	}
}
