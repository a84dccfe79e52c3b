/*
 * Declares the protobuf-net enums that the GameProtocol messages use for robot kinds, server
 * state, room kind, source-log reasons and ranking categories. Each ProtoEnum attribute fixes a
 * member's contract name and integer value, and a protobuf enum is carried as that integer.
 * RobotType also has members with no attribute: two take new numbers and the rest are aliases of
 * numbers already declared. There are no methods and no shared state. Other code only reads and
 * writes these values through message fields.
 */
using ProtoBuf;
namespace GameProtocol
{
	/// <summary>
	/// RobotType has six contract members numbered 0 to 5, followed by members with no ProtoEnum
	/// attribute. Because enCOMMON is 0, default(RobotType) and any unset field of this type equal
	/// enCOMMON. They also equal every alias set to enCOMMON below.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"RobotType")]
    public enum RobotType 
	{
			
		[global::ProtoBuf.ProtoEnum(Name = @"enCOMMON", Value = 0)]
		enCOMMON = 0,
			
		[global::ProtoBuf.ProtoEnum(Name = @"enPVPROBOT", Value = 1)]
		enPVPROBOT = 1,
			
		[global::ProtoBuf.ProtoEnum(Name = @"enMASTERROBOT", Value = 2)]
		enMASTERROBOT = 2,
			
		[global::ProtoBuf.ProtoEnum(Name = @"enANABASISROBOT", Value = 3)]
		enANABASISROBOT = 3,
			
		[global::ProtoBuf.ProtoEnum(Name = @"enWRESTROBOT", Value = 4)]
		enWRESTROBOT = 4,
			
		[global::ProtoBuf.ProtoEnum(Name = @"enQUALIFYING", Value = 5)]
		enQUALIFYING = 5,
		// Names the client code uses that no member above means: new values after its values.
		RobotTypeRandom = 6, RobotType_FightRank,
		// Names the client code uses for the members above (aliases; values unchanged).
		ANABASIS = enANABASISROBOT,
		/// <summary>
		/// Each alias is the same value as its target, not a separate member, so RobotType.ARENA ==
		/// RobotType.enPVPROBOT is true. A switch cannot hold case labels for both, because two
		/// labels with the same constant do not compile. ToString on a value shared by several
		/// names returns one of them, so code should not depend on which name it prints.
		/// </summary>
		ARENA = enPVPROBOT,
		FIGHT_MASTER = enMASTERROBOT,
		HeroJourneyRobot = enANABASISROBOT,
		/// <summary>
		/// Player, REAL_PLAYER, ROBOT_TYPE_NOT_ROBOT, ROBOT_TYPE_PLAYER, RT_Player and
		/// RobotType_None all equal 0, the same value as enCOMMON. A check against any of them
		/// therefore also matches a default-initialized value.
		/// </summary>
		Player = enCOMMON,
		QUALIFYING = enQUALIFYING,
		REAL_PLAYER = enCOMMON,
		ROBOT_PVP_1v1 = enPVPROBOT,
		ROBOT_TYPE_NOT_ROBOT = enCOMMON,
		ROBOT_TYPE_PLAYER = enCOMMON,
		RT_Player = enCOMMON,
		/// <summary>
		/// Rivel is used as written and equals enMASTERROBOT, value 2, the same as FIGHT_MASTER.
		/// </summary>
		Rivel = enMASTERROBOT,
		RobotType_ArenaRank = enPVPROBOT,
		RobotType_None = enCOMMON,
		RobotType_QualifyingRank = enQUALIFYING,
		/// <summary>
		/// SNATCH is the only alias of enWRESTROBOT, value 4.
		/// </summary>
		SNATCH = enWRESTROBOT,
	}
	
		
	/// <summary>
	/// STATE starts at 1 and has no member for 0. So default(STATE) and an unassigned field of this
	/// type hold 0, which matches no name here and for which Enum.IsDefined returns false.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"STATE")]
    public enum STATE 
	{
			
		[global::ProtoBuf.ProtoEnum(Name = @"WHITELIST", Value = 1)]
		WHITELIST = 1,
			
		[global::ProtoBuf.ProtoEnum(Name = @"OPENSERVER", Value = 2)]
		OPENSERVER = 2,
			
		[global::ProtoBuf.ProtoEnum(Name = @"CLOSESERVER", Value = 3)]
		CLOSESERVER = 3,
	}
	
		
	/// <summary>
	/// RoomType has a single member, valued 1; as with STATE, its default value 0 has no name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"RoomType")]
    public enum RoomType 
	{
			
		[global::ProtoBuf.ProtoEnum(Name = @"enMineTreasure", Value = 1)]
		enMineTreasure = 1,
	}
	
		
	/// <summary>
	/// SourceLogType numbers rise from LOG_VAILED_TYPE at 0. In each member, the attribute's Value
	/// and the C# constant are the same number. Keep them equal so that the number in the contract
	/// and the number used in code agree.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"SourceLogType")]
    public enum SourceLogType 
	{
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_VAILED_TYPE", Value = 0)]
		LOG_VAILED_TYPE = 0,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_TALENT_OPEN", Value = 1)]
		LOG_TALENT_OPEN = 1,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_CHANGE_NAME", Value = 2)]
		LOG_CHANGE_NAME = 2,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_REFINE_EQUIP", Value = 3)]
		LOG_REFINE_EQUIP = 3,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_DECOMPOSE_EQUIP", Value = 4)]
		LOG_DECOMPOSE_EQUIP = 4,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_DECOMPOSE_TRINKET", Value = 5)]
		LOG_DECOMPOSE_TRINKET = 5,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_EXTRACT_HERO", Value = 6)]
		LOG_EXTRACT_HERO = 6,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_GRADEUPSKILL_HERO", Value = 7)]
		LOG_GRADEUPSKILL_HERO = 7,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_EXTRACT_SOUL", Value = 8)]
		LOG_EXTRACT_SOUL = 8,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_GRADEUP_HERO", Value = 9)]
		LOG_GRADEUP_HERO = 9,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_RECIV_HERO", Value = 10)]
		LOG_RECIV_HERO = 10,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_EMPLOY_HERO", Value = 11)]
		LOG_EMPLOY_HERO = 11,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_CHARFGE_ROLE", Value = 12)]
		LOG_CHARFGE_ROLE = 12,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_RESETCROSS", Value = 13)]
		LOG_RESETCROSS = 13,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_CLEAR_CROSSCD", Value = 14)]
		LOG_CLEAR_CROSSCD = 14,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_PVP", Value = 15)]
		LOG_PVP = 15,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_CHARGE_SYS", Value = 16)]
		LOG_CHARGE_SYS = 16,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_FIRSTCHARGE_SYS", Value = 17)]
		LOG_FIRSTCHARGE_SYS = 17,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_FETCH_REGIN", Value = 18)]
		LOG_FETCH_REGIN = 18,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_REFINE_DAY", Value = 19)]
		LOG_REFINE_DAY = 19,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_MAL_BUY", Value = 20)]
		LOG_MAL_BUY = 20,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_SHOP_BUY", Value = 21)]
		LOG_SHOP_BUY = 21,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_UPDATESHOP_BUY", Value = 22)]
		LOG_UPDATESHOP_BUY = 22,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_BLOCK_BAG", Value = 23)]
		LOG_BLOCK_BAG = 23,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_USE_THING", Value = 24)]
		LOG_USE_THING = 24,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_STREANGEEQUIP", Value = 25)]
		LOG_STREANGEEQUIP = 25,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_STRANGE_TRINKET", Value = 26)]
		LOG_STRANGE_TRINKET = 26,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_REFINE_TRINKET", Value = 27)]
		LOG_REFINE_TRINKET = 27,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_GRADE_SKILL", Value = 28)]
		LOG_GRADE_SKILL = 28,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_EXTRA_SOUL", Value = 29)]
		LOG_EXTRA_SOUL = 29,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_OPEN_MINE", Value = 30)]
		LOG_OPEN_MINE = 30,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_SPEED_MINE", Value = 31)]
		LOG_SPEED_MINE = 31,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_MINE_QUALITY", Value = 32)]
		LOG_MINE_QUALITY = 32,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_UPDATESTEP_HERO", Value = 33)]
		LOG_UPDATESTEP_HERO = 33,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_PVPSHOP", Value = 34)]
		LOG_PVPSHOP = 34,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_FRESH_MATRIAL", Value = 35)]
		LOG_FRESH_MATRIAL = 35,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_FRESH_REWARD", Value = 36)]
		LOG_FRESH_REWARD = 36,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_DOUBLE_REWARD", Value = 37)]
		LOG_DOUBLE_REWARD = 37,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_WORLD_BOSS", Value = 38)]
		LOG_WORLD_BOSS = 38,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_MINE_GOLD", Value = 39)]
		LOG_MINE_GOLD = 39,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_TRINKET_BOX", Value = 40)]
		LOG_TRINKET_BOX = 40,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_SOUL_ALTARS", Value = 41)]
		LOG_SOUL_ALTARS = 41,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_MASTER_RESULT", Value = 42)]
		LOG_MASTER_RESULT = 42,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_TREASURE", Value = 43)]
		LOG_TREASURE = 43,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_DRAGON", Value = 44)]
		LOG_DRAGON = 44,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_TOWER", Value = 45)]
		LOG_TOWER = 45,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_COURAGE", Value = 46)]
		LOG_COURAGE = 46,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_GUILD_RECORD", Value = 47)]
		LOG_GUILD_RECORD = 47,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_ACHIEVEMENT", Value = 48)]
		LOG_ACHIEVEMENT = 48,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_TASKEVERYDAY", Value = 49)]
		LOG_TASKEVERYDAY = 49,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_MELTER", Value = 50)]
		LOG_MELTER = 50,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_ENERGY_BUY", Value = 51)]
		LOG_ENERGY_BUY = 51,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_TREASURE_BUY", Value = 52)]
		LOG_TREASURE_BUY = 52,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_RESETBOSS", Value = 53)]
		LOG_RESETBOSS = 53,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_BLACKMARKET", Value = 54)]
		LOG_BLACKMARKET = 54,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_HEROCOMPSITE_RECORDE", Value = 55)]
		LOG_HEROCOMPSITE_RECORDE = 55,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_TRINKETCOMPSITE_RECORDE", Value = 56)]
		LOG_TRINKETCOMPSITE_RECORDE = 56,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_TREASURE_COUNT", Value = 57)]
		LOG_TREASURE_COUNT = 57,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_REWARD_LEVEL", Value = 58)]
		LOG_REWARD_LEVEL = 58,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_REWARD_BACK", Value = 59)]
		LOG_REWARD_BACK = 59,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_LOGIN_REWARD", Value = 60)]
		LOG_LOGIN_REWARD = 60,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_BLACKMARKET_FRESH", Value = 61)]
		LOG_BLACKMARKET_FRESH = 61,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_RESETCONQTOWER", Value = 62)]
		LOG_RESETCONQTOWER = 62,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_SWEEPCONQTOWER", Value = 63)]
		LOG_SWEEPCONQTOWER = 63,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_SWEEPCROSS", Value = 64)]
		LOG_SWEEPCROSS = 64,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_MASTER_SORCE", Value = 65)]
		LOG_MASTER_SORCE = 65,
			
		/// <summary>
		/// The sequence skips 66: LOG_MASTER_SORCE is 65 and LOG_MASTER_RANK is 67, so casting 66
		/// to SourceLogType gives an unnamed value. Every member here has an explicit number, so a
		/// member placed in the gap would need 66 written in both the attribute and the constant.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_MASTER_RANK", Value = 67)]
		LOG_MASTER_RANK = 67,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_TREASURE_RESULT", Value = 68)]
		LOG_TREASURE_RESULT = 68,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_TREASURE_CHIPS", Value = 69)]
		LOG_TREASURE_CHIPS = 69,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_TREASURE_CHIPSEXCHANGE", Value = 70)]
		LOG_TREASURE_CHIPSEXCHANGE = 70,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_MASTER_ADD", Value = 71)]
		LOG_MASTER_ADD = 71,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_GROP_PLAN", Value = 72)]
		LOG_GROP_PLAN = 72,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_GROP_GETREWARD", Value = 73)]
		LOG_GROP_GETREWARD = 73,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_ACTEXCHANGE", Value = 74)]
		LOG_ACTEXCHANGE = 74,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_ARCHFUNC", Value = 75)]
		LOG_ARCHFUNC = 75,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_EXTRACTBESTHERO_ONE", Value = 76)]
		LOG_EXTRACTBESTHERO_ONE = 76,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_RechargeFeedBack", Value = 77)]
		LOG_RechargeFeedBack = 77,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_CostFeedBack", Value = 78)]
		LOG_CostFeedBack = 78,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_EXTRACTBESTHERO_TEN", Value = 79)]
		LOG_EXTRACTBESTHERO_TEN = 79,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_PINSTANCE_STARREWARD", Value = 80)]
		LOG_PINSTANCE_STARREWARD = 80,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_HERO_STEPUP", Value = 81)]
		LOG_HERO_STEPUP = 81,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_GETREWARD_TAILOR", Value = 82)]
		LOG_GETREWARD_TAILOR = 82,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_GETREWARD_MAIL", Value = 83)]
		LOG_GETREWARD_MAIL = 83,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_LIMIT_BUY", Value = 84)]
		LOG_LIMIT_BUY = 84,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_CHEESE_BUY", Value = 85)]
		LOG_CHEESE_BUY = 85,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_FIGHT_CHEAT", Value = 86)]
		LOG_FIGHT_CHEAT = 86,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_BUY_QUALIFYINGTIMES", Value = 87)]
		LOG_BUY_QUALIFYINGTIMES = 87,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_POSY_SYSTEM_Common", Value = 88)]
		LOG_POSY_SYSTEM_Common = 88,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_POSY_SYSTEM_Diamond", Value = 89)]
		LOG_POSY_SYSTEM_Diamond = 89,
			
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_POSY_SYSTEM_Compose", Value = 90)]
		LOG_POSY_SYSTEM_Compose = 90,
			
		/// <summary>
		/// LOG_POSY_SYSTEM_Change holds the highest number, 91. A member added after it would get
		/// 92 from the implicit increment, but its ProtoEnum attribute would still need Value = 92
		/// written out to match.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name = @"LOG_POSY_SYSTEM_Change", Value = 91)]
		LOG_POSY_SYSTEM_Change = 91,
	}
	
		
	/// <summary>
	/// RankType runs from 1 to 5 with no zero member, so its default value has no name, as with
	/// STATE and RoomType.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name = @"RankType")]
    public enum RankType 
	{
			
		[global::ProtoBuf.ProtoEnum(Name = @"enRankType_LEVEL", Value = 1)]
		enRankType_LEVEL = 1,
			
		[global::ProtoBuf.ProtoEnum(Name = @"enRankType_FIGHTVALUE", Value = 2)]
		enRankType_FIGHTVALUE = 2,
			
		[global::ProtoBuf.ProtoEnum(Name = @"enRankType_PVECROSS", Value = 3)]
		enRankType_PVECROSS = 3,
			
		/// <summary>
		/// enRankType_QUALIFYING (4) and enRankType_QUALIFYING_ALL (5) are separate values, unlike
		/// the RobotType aliases, so comparisons and switch labels treat them as distinct.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name = @"enRankType_QUALIFYING", Value = 4)]
		enRankType_QUALIFYING = 4,
			
		[global::ProtoBuf.ProtoEnum(Name = @"enRankType_QUALIFYING_ALL", Value = 5)]
		enRankType_QUALIFYING_ALL = 5,
	}
}
