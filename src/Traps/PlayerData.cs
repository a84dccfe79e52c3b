/*
 * Holds one player's game state: level and experience, currencies and counters, heroes, the lineup
 * and per-mode formations, bag items, store and mysterious-store records, recharge cards and
 * profile icons. Server data comes in through setters and the Update methods (UpdateItem,
 * UpdateHero, UpdateShopInfo, UpdateRechargeInfo, SetResource). Many setters also refresh
 * red-point notices, analytics or UI. Side effects such as analytics, bag updates, formation
 * repair and server notices run only when this object's player id matches the current player's id
 * in GameContext. Lineup changes repair formations, recalculate fight power and notify the server
 * only after SetFightSettled(true). Most one-line members further down forward to a core getter
 * under another name.
 */
using System;
using System.Collections.Generic;
using GameConfig;
using GameProtocol;
using UnityEngine;
using Activities;
using App.Smithy;
using Battle2;
using Buffs;
using Display;
using Game.Requests;
using GameRequests;
using IntroBehaviours;
using ProgressRequests;
using Strings;

namespace Traps
{
	public partial class PlayerData
	{
		/// <summary>
		/// Compared with the current player's id in GameContext to decide whether analytics, UI
		/// refreshes and server requests run for this object.
		/// </summary>
		uint m_player_id;

		string m_nick;

		int mProfileIconID;

		/// <summary>
		/// Holds the level in the form produced by GenuineGuard.XorInt, not the plain number; only
		/// SetLevel writes it and only GetLevel reverses it.
		/// </summary>
		int m_level;

		int m_current_exp;

		int m_current_gold;

		int m_current_energy;

		int m_current_talent;

		int m_current_diamond;

		int m_vip_level;

		/// <summary>
		/// Written by SetAlchemyCount, which also refreshes the ALCHEMY notice. SetResource's
		/// alchemy-count type does not touch this field.
		/// </summary>
		int m_alchemy_count;
		/// <summary>
		/// Soul jade amount, written by SetSoulJade and by SetResource for E_RESOURCE_SOUL_JADE.
		/// </summary>
		int m_current_soul_jade;
		/// <summary>
		/// Equipment jade amount, written by SetSoulJadeEquip, which SetResource also uses for
		/// E_RESOURCE_JADE_EQUIP.
		/// </summary>
		int m_current_soul_jade_equip;

		/// <summary>
		/// Written by SetHonour and by SetResource for E_RESOURCE_HONOUR. Init and Reset leave it
		/// as it is.
		/// </summary>
		int m_current_honour;
		/// <summary>
		/// Written only by SetResource for E_JOURNEY_COIN; read by GetJourneyCoin, HasResource and
		/// GetResourceValue.
		/// </summary>
		private int m_journey_coin;
		int m_cost_energy_purchase_times;
		/// <summary>
		/// The lunch, dinner and night counters each refresh the GET_ENERGY_ON_TAG notice when set.
		/// </summary>
		int m_lunch_get_energy;
		int m_dinner_get_energy;
		int m_night_get_energy;
		/// <summary>
		/// Init and Reset set this back to 0 along with the diamond recruit count.
		/// </summary>
		int m_medal_recruit_count;

		int m_diamond_recruit_count;
		int m_current_guildcoin;
		int m_current_graver_lv;
		int m_upgrade_posy_count;
		int m_qualifycoin;
		int m_current_extract_soul_count;

		/// <summary>
		/// Set from outside through SetMaxEnergy; SetEnergy does not compare against it.
		/// </summary>
		int m_max_energy;

		/// <summary>
		/// Every owned hero keyed by its uid. AddHero will not replace an existing uid, and
		/// UpdateHero only replaces uids already present.
		/// </summary>
		Dictionary<int,Hero> m_soldier_list = new Dictionary<int, Hero>();
		/// <summary>
		/// The lineup: hero uids in fight-index order, so the position in this list is the
		/// FIGHT_EQUIP_INDEX. An entry of -1 marks an empty position.
		/// </summary>
		List<int> m_fight_soldiers = new List<int>();
		/// <summary>
		/// One FightEquipment per FIGHT_EQUIP_INDEX except UNKNOWN. Init and Reset clear and
		/// rebuild it.
		/// </summary>
		Dictionary<FIGHT_EQUIP_INDEX,FightEquipment> m_fight_equip_list = new Dictionary<FIGHT_EQUIP_INDEX, FightEquipment>();

		/// <summary>
		/// For each formation type, maps formation slots 0 to 8 to a fight index in the lineup.
		/// Neither Init nor Reset clears it.
		/// </summary>
		Dictionary<FIGHT_LIST_TYPE,Dictionary<FormationSlot,FIGHT_EQUIP_INDEX>> m_fight_index_list = new Dictionary<FIGHT_LIST_TYPE, Dictionary<FormationSlot, FIGHT_EQUIP_INDEX>>();
		/// <summary>
		/// Hero uids of the friend lineup. Fight power recalculation passes them to each hero.
		/// </summary>
		List<int> m_friends_soldiers = new List<int>();
		/// <summary>
		/// Stage progress. Init replaces it with a new object; Reset keeps it.
		/// </summary>
		private LevelProgress m_pve_info;
		/// <summary>
		/// Every bag item keyed by its slot id. UpdateItem adds, changes and removes entries.
		/// </summary>
		Dictionary<int,ItemBase> m_items_data = new Dictionary<int, ItemBase>();
		/// <summary>
		/// Cache of the normal equipment in m_items_data. Only UpdateEquipListFromBag rebuilds it,
		/// so GetEquipBySlotId sees whatever the last rebuild stored.
		/// </summary>
		List<NormalEquipment> m_equips_data = new List<NormalEquipment>();
	    private RewardSet m_reward_info;

		private BagManager m_bag_manager;
		/// <summary>
		/// Fight power in transformed form. FightPowerValue writes it and FightPower reads it back.
		/// </summary>
		int m_fight_power;
		bool m_grow_activity;
		int m_atheletic_rank_num;
		int m_level_rank_num;
		int m_copy_rank_num;
		int m_power_rank_num;
		int m_login_days;

		/// <summary>
		/// Starts at 1; Init and Reset do not change the tailor level or experience.
		/// </summary>
		int m_tailorLevel	    = 1;
		int m_tailorExperience  = 0;
		/// <summary>
		/// Purchase records keyed by goods id, filled by UpdateStoreInfo.
		/// </summary>
		System.Collections.Generic.Dictionary<int, PurchaseRecord> m_storeInfoDic = new System.Collections.Generic.Dictionary<int, PurchaseRecord>();
		/// <summary>
		/// Init sets this to LimitStatus(0,0,0); Reset leaves it.
		/// </summary>
		public LimitStatus PvpRecord = default(LimitStatus);

		public int StarLevel;	// arena store refresh count, read by ArenaStoreScreen

		int m_scroll_hero_count;

		int m_ten_scroll_hero_count;

		int m_recharge_amount;

		int m_pvp_index;

		int m_function_flags;

		int m_res_rank;

		int m_achievement_point_rank;

		/// <summary>
		/// Recharge records keyed by recharge item id. UpdateRechargeInfo replaces the entry for an
		/// id. Cards and the recharge VIP level are read from here.
		/// </summary>
		Dictionary<int,RechargeTrigger> mServerRechargeList = new Dictionary<int, RechargeTrigger>();
		List<int> mHandBookHeroList = new List<int>();
		List<int> mHandBookEquipList = new List<int>();
		List<int> mActivityGrowPlanList = new List<int>();

		/// <summary>
		/// Icons the server reports as owned. GetProfileIcons adds the config-granted icons on top
		/// of these.
		/// </summary>
		List<int> mProfileIcons = new List<int>();
		/// <summary>
		/// Starts at int.MaxValue so the first positive order passed to UpdateBestPvpOrder is
		/// taken.
		/// </summary>
		int mBestPvpOrder = int.MaxValue;

		int m_restPvpChallengeCount;
		/// <summary>
		/// Set through SetRestSnatchCount, which also refreshes the SNATH_ON_TAG notice.
		/// </summary>
		int mRestSnatchCount;
		/// <summary>
		/// SetResource rounds the deadline before storing it; SetSnatchProtectDeadline stores the
		/// value as given.
		/// </summary>
		int mSnatchProtectDeadline;
		/// <summary>
		/// Stays null until the first SetTeamTalentIndex call creates it.
		/// </summary>
		TeamTalentData m_team_talent_info;

		/// <summary>
		/// Daily buy counts per function type, from shop info. A type never set reads as 0.
		/// </summary>
		Dictionary<GameConfig.QMFuncType,int> mFuncBuyCountList = new Dictionary<GameConfig.QMFuncType, int>();

		/// <summary>
		/// The login and tip board flags start as true, and Init does not reset them.
		/// </summary>
		bool mIsShowLoginBoard = true;
		bool mIsShowTipBoard = true;
		int mIsOrNotGetFirstRecharge;
		int mFirstTag;
		/// <summary>
		/// Replaced as a whole by SetMysteriousStoreRefreshCount.
		/// </summary>
		PurchaseSnapshot m_mysteriousStoreRefreshCountInfo;

		/// <summary>
		/// Hero and equipment mysterious-store goods, each keyed by the goods' position in the
		/// server list.
		/// </summary>
		Dictionary<int, MysteriousStoreItem> m_slotIDAndMysteriousStoreGoodsDicHero = new Dictionary<int, MysteriousStoreItem>();
		Dictionary<int, MysteriousStoreItem> m_slotIDAndMysteriousStoreGoodsDicEquip = new Dictionary<int, MysteriousStoreItem>();

		int m_store_state;
		/// <summary>
		/// Init gives a fresh QualifyingData. SetResource writes rank and points into it for the
		/// reward-point types.
		/// </summary>
		QualifyingData m_qualifying_data;
		int m_journey_resource;
		int m_journey_rank_score;
		int m_gold_recruit_time;
		int m_used_free_recruit_count;
		int m_free_recruit_time;
		int m_diamond_recruit_time;
		int m_diamond_recruit_used_count;
		/// <summary>
		/// Set by SetExpAndLevel when a real level change happens, and cleared by Init and Reset.
		/// </summary>
		bool m_is_level_up;

		/// <summary>
		/// The fight-equipment map and every collection are ready as soon as the object exists,
		/// because Init runs here.
		/// </summary>
		public PlayerData()
		{
			Init();
		}

		/// <summary>
		/// Returns the live dictionary, so callers see later updates and can change it.
		/// </summary>
		public Dictionary<int, PurchaseRecord> GetStoreInfos()
		{
			return m_storeInfoDic;
		}

		public int GetStoreState()
		{
			return m_store_state;
		}

		public void SetStoreState(int value)
		{
			m_store_state = value;
		}

		/// <summary>
		/// The snapshot holds the hero and equipment coin refresh counts and the free refresh count
		/// from the last mysterious-store update.
		/// </summary>
		public PurchaseSnapshot GetMysteriousStoreRefreshCountInfo()
		{
			return m_mysteriousStoreRefreshCountInfo;
		}

		/// <summary>
		/// Live dictionaries keyed by the goods' position in the server list.
		/// </summary>
		public Dictionary<int, MysteriousStoreItem> GetMysteriousHeroGoods()
		{
			return m_slotIDAndMysteriousStoreGoodsDicHero;
		}

		public Dictionary<int, MysteriousStoreItem> GetMysteriousEquipGoods()
		{
			return m_slotIDAndMysteriousStoreGoodsDicEquip;
		}

		/// <summary>
		/// Brings every counter, currency and collection back to the starting state, including
		/// heroes, items, PVE progress, rewards and the bag manager. It is safe to call on an
		/// object that already holds data.
		/// </summary>
		public void Init()
		{
			// Clears the level-up flag first, so the SetLevel(0) call below starts from a clean
			// state.
			SetLevelUp(false);
			m_player_id = 0;
			m_nick = null;
			mProfileIconID = 0;
			// Goes through SetLevel so the stored value is in transformed form. The player id is
			// already 0 here, so SetLevel's side effects run only if the current player's id is
			// also 0.
			SetLevel(0);
			m_current_exp = 0;
			m_current_gold = 0;
			m_current_energy = 0;
			m_current_talent = 0;
			m_current_diamond = 0;
			m_vip_level = 0;
			m_alchemy_count = 0;
			m_cost_energy_purchase_times = 0;
			m_lunch_get_energy = 0;
			m_dinner_get_energy = 0;
			m_current_extract_soul_count = 0;
			m_max_energy = 0;
			m_soldier_list.Clear();
			m_fight_soldiers.Clear();
			m_friends_soldiers.Clear();
			// PVE progress, the reward set and the bag manager are replaced with new objects, not
			// cleared, so older references keep the old data.
			m_pve_info = new LevelProgress();
			m_items_data.Clear();
			m_equips_data.Clear();
		    m_reward_info = new RewardSet();
		    m_bag_manager = new BagManager();
			m_storeInfoDic.Clear();
			mFuncBuyCountList.Clear();

			m_medal_recruit_count = 0;
			m_diamond_recruit_count = 0;
			// Stores 0 through the transforming setter, so FightPower() reads back 0.
			FightPowerValue = 0;
			// Until SetFightSettled(true), SetFightSoldiers and SetFightIndexList only store data
			// and send nothing.
			SetFightSettled(false);
			SetFirstTag(0);
			// Must be cleared before the loop below, because Dictionary.Add throws on a key that
			// already exists.
			m_fight_equip_list.Clear();

			mServerRechargeList.Clear();
			PvpRecord = new LimitStatus(0,0,0);
			m_upgrade_posy_count = 0;

			m_current_graver_lv = 0;

			// A new QualifyingData, so SetResource's rank and point writes land on an object that
			// exists.
			SetQualifyingData(new QualifyingData());
			// One FightEquipment is created per fight index except UNKNOWN. Reset rebuilds them
			// the same way.
			Array enumValues = Enum.GetValues(typeof(FIGHT_EQUIP_INDEX));
			for (int i = 0; i < enumValues.Length; i++)
			{
				// Enum.GetValues returns boxed enum values, which are unboxed to int and cast back
				// to the enum.
				FIGHT_EQUIP_INDEX enumValue = (FIGHT_EQUIP_INDEX)(int)enumValues.GetValue(i);
				if (enumValue != FIGHT_EQUIP_INDEX.UNKNOWN)
				{
					// Each FightEquipment is given this PlayerData as its owner.
					FightEquipment fight_equip_slot = new FightEquipment((FIGHT_EQUIP_INDEX)(int)enumValues.GetValue(i), this);
					// Keyed by the index the slot reports, which is the value passed to its
					// constructor.
					m_fight_equip_list.Add(fight_equip_slot.FightIndex(),fight_equip_slot);
				}
			}
		}

		/// <summary>
		/// Unlike Init, Reset keeps the hero list, items, equipment list, PVE progress, reward set,
		/// bag manager and qualifying data.
		/// </summary>
		public void Reset()
		{
			// The scalar fields are zeroed in the same order as Init.
			SetLevelUp(false);
			m_player_id = 0;
			m_nick = null;
			mProfileIconID = 0;
			SetLevel(0);
			m_current_exp = 0;
			m_current_gold = 0;
			m_current_energy = 0;
			m_current_talent = 0;
			m_current_diamond = 0;
			m_vip_level = 0;
			m_alchemy_count = 0;
			m_cost_energy_purchase_times = 0;
			m_lunch_get_energy = 0;
			m_dinner_get_energy = 0;
			m_current_extract_soul_count = 0;
			m_max_energy = 0;
			// The lineup and friend lineup are emptied even though the hero list itself is kept.
			m_fight_soldiers.Clear();
			m_friends_soldiers.Clear();
			m_storeInfoDic.Clear();
			mFuncBuyCountList.Clear();

			m_medal_recruit_count = 0;
			m_diamond_recruit_count = 0;
			m_fight_power = 0;
			SetFightSettled(false);
			// Cleared before the rebuild below for the same reason as in Init: Add throws on
			// duplicate keys.
			m_fight_equip_list.Clear();

			mServerRechargeList.Clear();

			m_upgrade_posy_count = 0;
			m_current_graver_lv = 0;

			// Rebuilds one FightEquipment per non-UNKNOWN index, as Init does, so saved equipment
			// slots start empty again.
			Array enumValues = Enum.GetValues(typeof(FIGHT_EQUIP_INDEX));
			for (int i = 0; i < enumValues.Length; i++)
			{
				FIGHT_EQUIP_INDEX enumValue = (FIGHT_EQUIP_INDEX)(int)enumValues.GetValue(i);
				if (enumValue != FIGHT_EQUIP_INDEX.UNKNOWN)
				{
					FightEquipment fight_equip_slot = new FightEquipment((FIGHT_EQUIP_INDEX)(int)enumValues.GetValue(i), this);
					m_fight_equip_list.Add(fight_equip_slot.FightIndex(),fight_equip_slot);
				}
			}
		}

		/// <summary>
		/// Returns 0 until SetPlayerId is called, because Init and Reset set it to 0.
		/// </summary>
		public uint GetPlayerId()
		{
			return m_player_id;
		}

		public void SetPlayerId(uint value)
		{
			m_player_id = value;
		}
		public int GetGraverLevel()
		{
			return m_current_graver_lv;
		}

		/// <summary>
		/// Also reachable as SetPosyLevel.
		/// </summary>
		public void SetGraverLevel(int value)
		{
			m_current_graver_lv = value;
		}

		/// <summary>
		/// Init and Reset set the upgrade count back to 0.
		/// </summary>
		public int GetUpgradePosyCount()
		{
			return m_upgrade_posy_count;
		}

		public void SetUpgradePosyCount(int value)
		{
			m_upgrade_posy_count = value;
		}

		public bool IsShowLoginBoard()
		{
			return mIsShowLoginBoard;
		}

		public void SetShowLoginBoard(bool value)
		{
			mIsShowLoginBoard = value;
		}

		/// <summary>
		/// Returns the current RewardSet, which Init replaces with a new one.
		/// </summary>
		public RewardSet GetRewardInfo()
		{
			return m_reward_info;
		}

		public void SetRewardInfo(RewardSet value)
		{
			m_reward_info = value;
		}

		/// <summary>
		/// Never null after construction, since Init always creates one.
		/// </summary>
		public LevelProgress GetPveInfo()
		{
			return m_pve_info;
		}

		// The same data under the names its callers use.
		public LevelProgress GetLevelProgress() { return GetPveInfo(); }

		public uint GetRoleId() { return GetPlayerId(); }

		public string GetRoleName() { return GetNick(); }

		/// <summary>
		/// All item-count aliases sum the counts of every bag slot that holds this item id.
		/// </summary>
		public int GetItemCount(int itemId) { return CountItemById(itemId); }

		public int GetPropCount(int itemId) { return CountItemById(itemId); }

		public int GetItemNumInPack(int itemId) { return CountItemById(itemId); }

		public Hero GetHeroInfo(int heroIndex) { return GetHero(heroIndex); }

		public ItemBase GetItemBySlot(int slotId) { return GetItemBySlotId(slotId); }

		/// <summary>
		/// Looks up the formation slot, then the lineup position it points to, then the hero with
		/// that uid.
		/// </summary>
		public Hero GetHero(FIGHT_LIST_TYPE listType, FormationSlot slot) { return GetFightHero(listType, slot); }

		public List<int> FightHeroUids() { return GetFightSoldiers(); }

		/// <summary>
		/// Despite the name, this goes through UpdateItem, so an ItemInfo with id or count 0
		/// removes the slot.
		/// </summary>
		public void AddItem(int slotId, ItemInfo itemInfo) { UpdateItem(slotId, itemInfo); }

		public void SetName(string value) { SetNick(value); }

		public void SetTalentIndex(int talentIndex) { SetTeamTalentIndex(talentIndex); }

		public void SetHeroSlots(List<int> soldiers) { SetFightSoldiers(soldiers); }

		/// <summary>
		/// Replaces the saved equipment of the FightEquipment at that fight index. An unknown index
		/// is logged.
		/// </summary>
		public void SetHeroEquipSlots(int fightIndex, List<int> equips) { ReloadFightEquipment(fightIndex, equips); }

		public void SetFightList(FIGHT_LIST_TYPE listType, List<int> indexes) { SetFightIndexList(listType, indexes); }

		public void SetFriendships(List<int> soldiers) { SetFriendSoldiers(soldiers); }

		/// <summary>
		/// The city-attack formation is the ATTACK_FORM_PVP list.
		/// </summary>
		public List<int> GetFightIndexsAsCityAttack() { return GetFightIndexList(FIGHT_LIST_TYPE.ATTACK_FORM_PVP); }

		/// <summary>
		/// Returns the remaining free diamond-and-manual recruits, never below 0.
		/// </summary>
		public int GetArtifactFreeExtractTimes() { return GetFreeRecruitCount(); }

		public int GetNextFreeMedalTime() { return GetFreeRecruitTime(); }

		public Hero GetSoldier(FIGHT_EQUIP_INDEX fightIndex) { return GetFightHero(fightIndex); }

		public Hero GetSoldier(FIGHT_LIST_TYPE listType, FormationSlot slot) { return GetFightHero(listType, slot); }

		public Hero GetSoldierInfoAsFightIndex(FIGHT_EQUIP_INDEX fightIndex) { return GetFightHero(fightIndex); }

		public Hero GetSoldierInfo(FIGHT_EQUIP_INDEX fightIndex) { return GetFightHero(fightIndex); }

		public Hero GetSoldierInfoAsPvpIndex(FIGHT_LIST_TYPE listType, FormationSlot slot) { return GetFightHero(listType, slot); }

		public FIGHT_EQUIP_INDEX GetFightIndexsAsPvpIndex(FIGHT_LIST_TYPE listType, FormationSlot slot) { return GetFightEquipIndex(listType, slot); }

		public List<int> GetFightIndexs(FIGHT_LIST_TYPE listType) { return GetFightIndexList(listType); }

		public List<Hero> GetAllSoldier(FIGHT_LIST_TYPE listType) { return GetFightHeroes(listType); }

		/// <summary>
		/// Sets fightIndex to the lineup position when the hero is found; see IsInLineUp.
		/// </summary>
		public bool GetFightListinFightListIndex(Hero hero, ref FIGHT_EQUIP_INDEX fightIndex) { return IsInLineUp(hero, ref fightIndex); }

		public FightEquipment GetFightTeam(FIGHT_EQUIP_INDEX fightIndex) { return GetFightEquipment(fightIndex); }

		/// <summary>
		/// Returns the posy bag entries that may go into this slot of this fight index.
		/// </summary>
		public List<BagSlot> GetPosyBag(FIGHT_EQUIP_INDEX fightIndex, QM_POSY_INDEX_IN_HERO_TEAM posyIndex) { return GetAvailablePosies(fightIndex, posyIndex); }

		public List<int> GetPlayerFightSoldiers() { return GetFightSoldiers(); }

		/// <summary>
		/// Returns the lineup uids, not equipment.
		/// </summary>
		public List<int> GetFightEquipList() { return GetFightSoldiers(); }

		/// <summary>
		/// Reads back the transformed fight power.
		/// </summary>
		public int GetFightPower() { return FightPower(); }

		public BagManager GetBagModule() { return GetBagManager(); }

		public BagManager GetBag() { return GetBagManager(); }

		/// <summary>
		/// Returns the tailor level.
		/// </summary>
		public int GetGraph() { return GetTailorLevel(); }

		/// <summary>
		/// Returns the higher of the stored VIP level and the recharge-granted level.
		/// </summary>
		public int GetEffectiveVipLevel() { return GetDisplayVipLevel(); }

		public int GetVipType() { return GetVipLevel(); }

		public int VipLevel() { return GetVipLevel(); }

		public int getLevel() { return GetLevel(); }

		public int GetCurrPlayerLevel() { return GetLevel(); }

		public LevelProgress GetDataModel() { return GetLevelProgress(); }

		public LevelProgress GetCrossModel() { return GetLevelProgress(); }

		public LevelProgress GetCopyInfo() { return GetLevelProgress(); }

		public LevelProgress GetDupApplyInfoMgr() { return GetLevelProgress(); }

		public int GetAttachVipLevel() { return GetDisplayVipLevel(); }

		/// <summary>
		/// Returns the honour amount.
		/// </summary>
		public int AthleticsPoint() { return GetHonour(); }

		/// <summary>
		/// True when the hero's uid is in the lineup.
		/// </summary>
		public bool IsComposeCardUse(Hero hero) { return IsInLineUp(hero); }

		public List<int> ArenaDefenceSoldiers() { return GetFightSoldiers(); }

		public LevelProgress GetChallengeTimes() { return GetLevelProgress(); }

		public LevelProgress GetSmallLevelProgress() { return GetLevelProgress(); }

		public LevelProgress SmallLevelGroups { get { return GetLevelProgress(); } }

		public int GetSoulJadeNum() { return GetSoulJade(); }

		public int GetEquipJadeNum() { return GetSoulJadeEquip(); }

		public RewardSet GetRewardRecords() { return GetRewardInfo(); }

		public RewardSet GetRewardSet() { return GetRewardInfo(); }

		public int GetChipCount(int itemId) { return CountItemById(itemId); }

		public ItemBase GetPropBySlotId(int slotId) { return GetItemBySlotId(slotId); }

		public string GetPlayerName() { return GetNick(); }

		/// <summary>
		/// True when the reward of the first recharge record of this type was taken during the
		/// current reset day.
		/// </summary>
		public bool IsCardRewardTaken(RECHARGE_TYPE rechargeType) { return IsRechargeRewardTakenToday(rechargeType); }

		/// <summary>
		/// Whole days left on the first recharge record of this type, rounded up.
		/// </summary>
		public int GetCardRemainDays(RECHARGE_TYPE rechargeType) { return GetRechargeLeftDays(rechargeType); }

		public Dictionary<int, MysteriousStoreItem> GetHeroSlotList() { return GetMysteriousHeroGoods(); }

		public Dictionary<int, MysteriousStoreItem> GetEquipSlotList() { return GetMysteriousEquipGoods(); }

		public Dictionary<int, ItemBase> GetItemList() { return GetItems(); }

		/// <summary>
		/// Returns 1 while no icon has been set.
		/// </summary>
		public int GetIconId() { return ProfileIconOrDefault(); }

		public int GetNextFreeDiamondTime() { return GetDiamondRecruitTime(); }

		/// <summary>
		/// Both resource aliases read the current player's values through GetResourceCount.
		/// </summary>
		public int GetAsset(ECONOMY_RESOURCE_TYPE resourceType) { return GetResourceCount(resourceType); }

		public int GetResource(ECONOMY_RESOURCE_TYPE resourceType) { return GetResourceCount(resourceType); }

		/// <summary>
		/// Unhandled types count as 0, so they pass only when value is 0 or less.
		/// </summary>
		public bool IsEnoughResourceOfType(ECONOMY_RESOURCE_TYPE resourceType, int value) { return HasEnoughResource(resourceType, value); }

		public bool IsResourceEnough(ECONOMY_RESOURCE_TYPE resourceType, int value) { return HasEnoughResource(resourceType, value); }

		/// <summary>
		/// Opens a screen to get more of the resource. Only diamonds, soul jade and equipment jade
		/// are handled; other types return false.
		/// </summary>
		public bool TryGuideToResource(ECONOMY_RESOURCE_TYPE resourceType) { return OpenResourceSource(resourceType); }

		public bool JumpToRecharge(ECONOMY_RESOURCE_TYPE resourceType) { return OpenResourceSource(resourceType); }

		public int GetPackCount(int itemId) { return CountItemById(itemId); }

		public int GetGoodsCount(int itemId) { return CountItemById(itemId); }

		public int GetItemThisCount(int itemId) { return CountItemById(itemId); }

		public int GetPropCountByConfigId(int itemId) { return CountItemById(itemId); }

		public int GetPropNumByRecord(int itemId) { return CountItemById(itemId); }

		public int GetItemCountTypeID(int itemId) { return CountItemById(itemId); }

		/// <summary>
		/// Returns every bag item with both this item type and this id.
		/// </summary>
		public List<ItemBase> GetItemListbyID(enItemType itemType, int itemId) { return GetItemsByTypeAndId(itemType, itemId); }

		public ItemBase GetBagItemByIdx(int slotId) { return GetItemBySlotId(slotId); }

		public Dictionary<int, ItemBase> GetItemMap() { return GetItems(); }

		public Dictionary<int, ItemBase> GetPropsInfoMap() { return GetItems(); }

		/// <summary>
		/// Despite the name, this returns the bag item dictionary.
		/// </summary>
		public Dictionary<int, ItemBase> GetHeroListInfo() { return GetItems(); }

		public BagManager GetBagDataManager() { return GetBagManager(); }

		public BagManager GetPackage() { return GetBagManager(); }
		// Owned amount of a goods entry: an entry with an item id counts that item in the bag, else the currency.
		public int CountByTypeAndId(ECONOMY_RESOURCE_TYPE type, int id) { return id > 0 ? CountItemById(id) : GetResourceCount(type); }
		/// <summary>
		/// Both sprite-name aliases return GetMoneyIconName's result for the type.
		/// </summary>
		public string GetResourcePicName(ECONOMY_RESOURCE_TYPE moneyType) { return GetMoneyIconName(moneyType); }
		public string GetResourceSpriteName(ECONOMY_RESOURCE_TYPE moneyType) { return GetMoneyIconName(moneyType); }
		/// <summary>
		/// Returns the id of the last big level in PVE progress.
		/// </summary>
		public int GetCurrentWorldId() { return BigLevelId(); }
		/// <summary>
		/// Same result as IsRechargeRewardTakenToday for this recharge type.
		/// </summary>
		public bool IsNeedSilver(RECHARGE_TYPE rechargeType) { return IsRechargeRewardTakenToday(rechargeType); }
		/// <summary>
		/// Same result as GetRechargeLeftDays for this recharge type.
		/// </summary>
		public int GetStatusResource(RECHARGE_TYPE rechargeType) { return GetRechargeLeftDays(rechargeType); }
		/// <summary>
		/// Counts jewelry among the EQUIP_ARMOR items, building the whole list to do so.
		/// </summary>
		public int GetJewel() { return GetJewelryList().Count; }
		// The VIP level that the active recharge cards grant.
		public int GetCardVipLevelLimit() { return GetRechargeVipLevel(); }
		/// <summary>
		/// The daily buy count stored for the additional-refresh function type, 0 if none.
		/// </summary>
		public int GetVipCardRefreshCount() { return GetFuncBuyCount(QMFuncType.FUNCTION_ADDITIONAL_REFRESH_NUM); }
		// Arena reset state bits; no message of this client sets them.
		public int GetResetState() { return m_reset_state; }
		/// <summary>
		/// Starts at 0 and is not written anywhere in this class.
		/// </summary>
		private int m_reset_state;
		// Bullet accessories unlocked: no message of this client fills them, so the storage stays empty.
		public PlayerData GetBulletStorage() { return this; }
		/// <summary>
		/// The count is fixed at 0.
		/// </summary>
		public int GetBulletDictCount() { return 0; }
		// Free slots left in the prop bag.
		public int GetFreeBagSpace() { BagContainer bag = GetBagManager().GetBag(QMBagType.EN_BAG_TYPE_PROP); return bag == null ? 0 : bag.Capacity() - bag.Items().Count; }
		// Hero indexes picked as degree material on the degree screen.
		public List<int> GetChoosedDegreeItemList() { return m_choosed_degree_items; }
		/// <summary>
		/// A live list: callers add and remove indexes directly, and Init does not clear it.
		/// </summary>
		private List<int> m_choosed_degree_items = new List<int>();

		public BagManager GetBags() { return GetBagManager(); }

		public BagManager GetPackageMgr() { return GetBagManager(); }

		public BagManager GetPlayerBag() { return GetBagManager(); }

		public BagManager UserBags() { return GetBagManager(); }

		/// <summary>
		/// Every bag-manager alias returns the same object as GetBagManager.
		/// </summary>
		public BagManager BagManager() { return GetBagManager(); }

		public BagManager GetBagData() { return GetBagManager(); }

		public BagManager GetBagHandler() { return GetBagManager(); }

		public BagManager BagController() { return GetBagManager(); }

		/// <summary>
		/// Property form of GetBagManager.
		/// </summary>
		public BagManager Bag { get { return GetBagManager(); } }

		public int GetMoney() { return GetGold(); }

		public int GetCurrentMoney() { return GetGold(); }

		/// <summary>
		/// The money, silver and current-money aliases all return gold.
		/// </summary>
		public int GetSilver() { return GetGold(); }

		public int GetTotalDiamond() { return GetDiamond(); }

		public int GetDiamondCoin() { return GetDiamond(); }

		/// <summary>
		/// The diamond aliases return the same diamond amount.
		/// </summary>
		public int GetYuanBao() { return GetDiamond(); }

		public int GetJade() { return GetSoulJade(); }

		public int GetEquipJade() { return GetSoulJadeEquip(); }

		/// <summary>
		/// Returns the journey coin.
		/// </summary>
		public int AnabasisCoin() { return GetJourneyCoin(); }

		/// <summary>
		/// Returns the guild coin.
		/// </summary>
		public int GuildShopCurrency() { return GetGuildCoin(); }

		/// <summary>
		/// Returns the honour amount.
		/// </summary>
		public int GetTotalCoupon() { return GetHonour(); }

		public int GetPhyForce() { return GetEnergy(); }

		/// <summary>
		/// Both energy aliases return the current energy.
		/// </summary>
		public int getActionPower() { return GetEnergy(); }

		public int Level() { return GetLevel(); }

		public int MemberLevel() { return GetLevel(); }

		/// <summary>
		/// All level aliases go through GetLevel, so they return the plain level.
		/// </summary>
		public int GetMainRoleLevel() { return GetLevel(); }

		public int PlayerLevel() { return GetLevel(); }

		public int VIPLevel() { return GetVipLevel(); }

		public int GetVip() { return GetVipLevel(); }

		public int GetCurrentVipLevel() { return GetVipLevel(); }

		/// <summary>
		/// All id aliases return the player id.
		/// </summary>
		public uint RoleId() { return GetPlayerId(); }

		public uint GetUid() { return GetPlayerId(); }

		public uint GetUin() { return GetPlayerId(); }

		/// <summary>
		/// The rank aliases return the stored athletic, level, power and copy ranks.
		/// </summary>
		public int MemberArenaRank() { return GetAthleticRank(); }

		public int MemberLevelRank() { return GetLevelRank(); }

		public int MemberPowerRank() { return GetPowerRank(); }

		public int MemberFightRoundRank() { return GetCopyRank(); }

		/// <summary>
		/// The qualifying data object set by Init or SetQualifyingData.
		/// </summary>
		public QualifyingData QualifyingData() { return GetQualifyingData(); }

		public List<Hero> GetHeroesList() { return GetAllHeroes(); }

		/// <summary>
		/// A new list of every owned hero, so the caller may change it freely.
		/// </summary>
		public List<Hero> GetSoldierSeverList() { return GetAllHeroes(); }

		/// <summary>
		/// All of these build a new list of the heroes in the given formation.
		/// </summary>
		public List<Hero> GetHeroList(FIGHT_LIST_TYPE listType) { return GetFightHeroes(listType); }

		public List<Hero> GetHeroes(FIGHT_LIST_TYPE listType) { return GetFightHeroes(listType); }

		public List<Hero> GetFigureList(FIGHT_LIST_TYPE listType) { return GetFightHeroes(listType); }

		public List<Hero> GetAllFightList(FIGHT_LIST_TYPE listType) { return GetFightHeroes(listType); }

		public List<Hero> GetAllSoldiers(FIGHT_LIST_TYPE listType) { return GetFightHeroes(listType); }

		/// <summary>
		/// Returns the live lineup list, not a copy.
		/// </summary>
		public List<int> GetAllSoldierIds() { return GetFightSoldiers(); }

		public Hero GetSoldierAtPos(FIGHT_LIST_TYPE listType, FormationSlot slot) { return GetFightHero(listType, slot); }

		/// <summary>
		/// True when the hero's uid is in the lineup.
		/// </summary>
		public bool IsInBattle(Hero hero) { return IsInLineUp(hero); }

		/// <summary>
		/// Friend-lineup heroes whose uids are in the hero list.
		/// </summary>
		public List<Hero> GetHelperList() { return GetFriendHeroes(); }

		public Hero Get_Hero(int heroIndex) { return GetHero(heroIndex); }

		public Hero GetSoldierByID(FIGHT_EQUIP_INDEX fightIndex) { return GetFightHero(fightIndex); }

		/// <summary>
		/// This overload takes a hero uid; the one above takes a lineup position.
		/// </summary>
		public Hero GetSoldierByID(int heroIndex) { return GetHero(heroIndex); }

		public string GetName() { return GetNick(); }

		public int GetResourceNum(int itemId) { return CountItemById(itemId); }

		/// <summary>
		/// Property form of GetGold.
		/// </summary>
		public int Money { get { return GetGold(); } }

		public Hero GetSoldierByIndex(FIGHT_EQUIP_INDEX fightIndex) { return GetFightHero(fightIndex); }

		public Hero GetEquipHero(FIGHT_EQUIP_INDEX fightIndex) { return GetFightHero(fightIndex); }

		public Hero GetHeroByFightIndex(FIGHT_EQUIP_INDEX fightIndex) { return GetFightHero(fightIndex); }

		public Hero GetHeroByID(FIGHT_EQUIP_INDEX fightIndex) { return GetFightHero(fightIndex); }

		public Hero GetCurrentTeamFightSoldier(FIGHT_EQUIP_INDEX fightIndex) { return GetFightHero(fightIndex); }

		/// <summary>
		/// Every owned hero whose config id matches, in a new list.
		/// </summary>
		public List<Hero> GetSoldierByResID(int configId) { return GetHeroesByConfigId(configId); }

		public List<Hero> SearchAllHave(int configId) { return GetHeroesByConfigId(configId); }

		public List<Hero> GetHeroBysoldierId(int configId) { return GetHeroesByConfigId(configId); }

		public bool IsUseSoldier(Hero hero) { return IsInLineUp(hero); }

		public bool IsSoldierInFight(Hero hero) { return IsInLineUp(hero); }

		/// <summary>
		/// True when the hero's uid is in the friend lineup.
		/// </summary>
		public bool IsSoldierInHelpList(Hero hero) { return IsInFriendsLineUp(hero); }

		public List<int> GetFightIds() { return GetFightSoldiers(); }

		/// <summary>
		/// Returns the live lineup list.
		/// </summary>
		public List<int> GetCachedTeam() { return GetFightSoldiers(); }

		/// <summary>
		/// All three return the live friend-lineup list.
		/// </summary>
		public List<int> GetFriendIds() { return GetFriendSoldiers(); }

		public List<int> GetFriendSoldiersID() { return GetFriendSoldiers(); }

		public List<int> GetFriendsHerosList() { return GetFriendSoldiers(); }

		/// <summary>
		/// Slot-ordered fight indexes for the formation type.
		/// </summary>
		public List<int> GetFightListByType(FIGHT_LIST_TYPE listType) { return GetFightIndexList(listType); }

		public int GetPlayerProfileIconID() { return ProfileIconOrDefault(); }

		public int GetProfileIconPicId() { return ProfileIconOrDefault(); }

		/// <summary>
		/// Returns the profile icon id, with 0 mapped to 1.
		/// </summary>
		public int SelfSid() { return ProfileIconOrDefault(); }

		/// <summary>
		/// Card state from GetCardState: 1, 2 or -1.
		/// </summary>
		public int GetCardStatus(int cardKind) { return GetCardState(cardKind); }

		public int GetFirstRecharge() { return GetFirstRechargeState(); }

		public void SetFirstRecharge(int value) { SetFirstRechargeState(value); }

		/// <summary>
		/// The first recharge config of this type in config order, or null.
		/// </summary>
		public GameConfig.QMClientRechargeConfig GetQMClientRechargeConfig(RECHARGE_TYPE rechargeType) { return GetRechargeConfigByType(rechargeType); }

		public int GetRemainDays(RECHARGE_TYPE rechargeType) { return GetRechargeLeftDays(rechargeType); }

		/// <summary>
		/// The count stored on the recharge record for this id, 0 if none.
		/// </summary>
		public int GetChargedItemNums(int rechargeId) { return GetRechargeCount(rechargeId); }

		public int GetPlayerFunBoughtCount(GameConfig.QMFuncType funcType) { return GetFuncBuyCount(funcType); }

		/// <summary>
		/// The posy level reads and writes the graver level.
		/// </summary>
		public int GetPosyLevel() { return GetGraverLevel(); }

		public void SetPosyLevel(int value) { SetGraverLevel(value); }

		/// <summary>
		/// Both return the grow-activity flag.
		/// </summary>
		public bool IsGrowthValue() { return IsGrowActivity(); }

		public bool HaveBuyActGrowthPlan() { return IsGrowActivity(); }

		/// <summary>
		/// Returns the live grow-plan list.
		/// </summary>
		public List<int> GetHaveGetGrowRewardList() { return GetActivityGrowPlanList(); }

		/// <summary>
		/// The illustration aliases return the live handbook lists.
		/// </summary>
		public List<int> GetHeroIllustrations() { return GetHandBookHeroList(); }

		public List<int> GetEquipIllustrations() { return GetHandBookEquipList(); }

		/// <summary>
		/// Returns the diamond recruit count.
		/// </summary>
		public int GetQuestHeroCount() { return GetDiamondRecruitCount(); }

		/// <summary>
		/// Returns the alchemy count.
		/// </summary>
		public int GetRefineGoldTimes() { return GetAlchemyCount(); }

		/// <summary>
		/// Property form of GetStoreInfos, also live.
		/// </summary>
		public Dictionary<int, PurchaseRecord> Dic_StoreBuyCountInfos { get { return GetStoreInfos(); } }

		/// <summary>
		/// Daily buy count of a goods id from the store records, 0 if none.
		/// </summary>
		public int GetBoughtCount(int goodsId) { return GetStoreDailyBuyCount(goodsId); }

		/// <summary>
		/// Lunch, dinner and night energy counters.
		/// </summary>
		public int GetEnergy_Lunch() { return GetLunchEnergy(); }

		public int GetEnergy_Dinner() { return GetDinnerEnergy(); }

		public int GetEnergy_Night() { return GetNightEnergy(); }

		/// <summary>
		/// These three properties return the same lunch, dinner and night counters.
		/// </summary>
		public int AmCatchCount { get { return GetLunchEnergy(); } }

		public int PmCatchCount { get { return GetDinnerEnergy(); } }

		public int NightCatchCount { get { return GetNightEnergy(); } }

		public int GetDailyEnergyMorningGoTimes() { return GetLunchEnergy(); }

		public int GetDailyEnergyNoonGoTimes() { return GetDinnerEnergy(); }

		public int GetDailyEnergyEveningGoTimes() { return GetNightEnergy(); }

		public RewardSet GetRewardList() { return GetRewardInfo(); }

		/// <summary>
		/// Init and Reset do not reset the scroll counts or the recharge amount below.
		/// </summary>
		public int GetDailyScrollUseCount() { return m_scroll_hero_count; }

		public void SetScrollHeroCount(int value) { m_scroll_hero_count = value; }

		public int GetDailyTenScrollUseCount() { return m_ten_scroll_hero_count; }

		public void SetTenScrollHeroCount(int value) { m_ten_scroll_hero_count = value; }

		public int GetRechargeAmount() { return m_recharge_amount; }

		public void SetRechargeAmount(int value) { m_recharge_amount = value; }

		public void SetPvpIndex(int value) { m_pvp_index = value; }

		/// <summary>
		/// The function flags are stored and returned as a raw int.
		/// </summary>
		public int GetFunctionFlags() { return m_function_flags; }

		public void SetFunctionFlags(int value) { m_function_flags = value; }

		public void SetResRank(int value) { m_res_rank = value; }

		public void SetAchievementPointRank(int value) { m_achievement_point_rank = value; }

		/// <summary>
		/// Replaces the bag manager. Init also replaces it, so callers holding the old one keep
		/// stale data.
		/// </summary>
		public void SetBagManager(BagManager value)
		{
			m_bag_manager = value;
		}

		public BagManager GetBagManager()
		{
			return m_bag_manager;
		}

		// The bags hold the player's equipment and its stat hash (GenuineGuard's equipment check).
		public BagManager GetEquipmentManager() { return GetBagManager(); }

		/// <summary>
		/// Null until SetTeamTalentIndex has been called once.
		/// </summary>
		public TeamTalentData GetTeamTalentInfo()
		{
			return m_team_talent_info;
		}

		/// <summary>
		/// Stored and returned as given; GetFirstRecharge and SetFirstRecharge forward here.
		/// </summary>
		public void SetFirstRechargeState(int value)
		{
			mIsOrNotGetFirstRecharge = value;
		}

		public int GetFirstRechargeState()
		{
			return mIsOrNotGetFirstRecharge;
		}

		public void SetShowTipBoard(bool value)
		{
			mIsShowTipBoard = value;
		}

		public bool IsShowTipBoard()
		{
			return mIsShowTipBoard;
		}

		/// <summary>
		/// Init sets the first tag to 0.
		/// </summary>
		public void SetFirstTag(int value)
		{
			mFirstTag = value;
		}

		public int GetFirstTag()
		{
			return mFirstTag;
		}

		/// <summary>
		/// Init and Reset set the max energy to 0.
		/// </summary>
		public int GetMaxEnergy()
		{
			return m_max_energy;
		}

		public void SetMaxEnergy(int value)
		{
			m_max_energy = value;
		}

		/// <summary>
		/// Null after Init or Reset until SetNick is called.
		/// </summary>
		public string GetNick()
		{
			return m_nick;
		}

		public void SetNick(string value)
		{
			m_nick = value;
		}

		public int GetTalent()
		{
			return m_current_talent;
		}

		int Talent
		{
			set
			{
				m_current_talent = value;
			}
		}

		/// <summary>
		/// Init and Reset set the extract-soul count to 0.
		/// </summary>
		public void SetExtractSoulCount(int value)
		{
			m_current_extract_soul_count = value;
		}

		public int GetExtractSoulCount()
		{
			return m_current_extract_soul_count;
		}

		/// <summary>
		/// Starts at 1 and is changed only by SetTailorLevel.
		/// </summary>
		public int GetTailorLevel()
		{
			return m_tailorLevel;
		}

		public void SetTailorLevel(int value)
		{
			m_tailorLevel = value;
		}

		public int GetTailorExperience()
		{
			return m_tailorExperience;
		}

		public void SetTailorExperience(int value)
		{
			m_tailorExperience = value;
		}

		/// <summary>
		/// Never null after Init, which sets a new QualifyingData.
		/// </summary>
		public QualifyingData GetQualifyingData()
		{
			return m_qualifying_data;
		}

		public void SetQualifyingData(QualifyingData value)
		{
			m_qualifying_data = value;
		}

		/// <summary>
		/// Reverses the stored transform; reading m_level directly does not give the level.
		/// </summary>
		public int GetLevel()
		{
			return GenuineGuard.XorIntWithKey(m_level);
		}

		public void SetLevel(int value)
		{
			// The level is stored transformed by GenuineGuard.XorInt and read back through
			// XorIntWithKey. Always go through SetLevel and GetLevel, never the field directly.
			m_level = GenuineGuard.XorInt(value);
			// The side effects below run only when this object is the current player.
			if (GameContext.Instance().GetCurPlayer() != null && GameContext.Instance().GetCurPlayer().GetPlayerId() == GetPlayerId())
			{
				// Reports the new plain level to analytics.
				AnalyticsManager.Instance().ReportCounter(value);
				// The open-server reward info is requested at level 1 and at every multiple of 5,
				// and only once login data is ready.
				if (value % 5 == 0 || value == 1)
				{
					if (GameContext.Instance().IsLoginDataReady())
					{
						// For example, reaching level 5, 10 or 15 requests the info, and level 7
						// does not.
						global::A.GameRuntime.RequestOpenServerRewardInfo(value);
					}
				}
				// Every red-point notice is refreshed after a level change, since unlocks depend
				// on level.
				RedPointManager.RefreshAllNotices();
				// The unlock preview is refreshed only when the main UI page exists and is active
				// in the hierarchy.
				GameObject mainUI = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.MAIN_UI);
				if (mainUI != null && mainUI.activeInHierarchy)
				{
					MainUIScreen mainUIscreen = mainUI.GetComponent<MainUIScreen>();
					if (mainUIscreen != null)
					{
						mainUIscreen.RefreshUnlockModulePreview();
					}
				}

			}
		}

		public int GetEnergy()
		{
			return m_current_energy;
		}

		/// <summary>
		/// A plain store with no notice; SetResource uses it for E_RESOURCE_ENERGY.
		/// </summary>
		public void SetEnergy(int value)
		{
			m_current_energy = value;
		}

		public int GetJourneyResource()
		{
			return m_journey_resource;
		}

		public void SetJourneyResource(int value)
		{
			m_journey_resource = value;
		}

		public int GetDiamond()
		{
			return m_current_diamond;
		}

		/// <summary>
		/// The grow-plan notice is refreshed on every diamond change.
		/// </summary>
		public void SetDiamond(int value)
		{
			m_current_diamond = value;
			RedPointManager.RefreshNotice(RedPointManager.NoticeType.GROW_PLAN);
		}

		public int GetSoulJade()
		{
			return m_current_soul_jade;
		}

		/// <summary>
		/// A plain store. SetResource writes the soul jade field directly and does not call this.
		/// </summary>
		public void SetSoulJade(int value)
		{
			m_current_soul_jade = value;
		}

		public int GetSoulJadeEquip()
		{
			return m_current_soul_jade_equip;
		}
		public void SetSoulJadeEquip(int value)
		{
			m_current_soul_jade_equip = value;
		}

		public int GetHonour()
		{
			return m_current_honour;
		}

		/// <summary>
		/// Set only through SetResource's E_JOURNEY_COIN case.
		/// </summary>
		public int GetJourneyCoin()
		{
			return m_journey_coin;
		}

		/// <summary>
		/// SetResource's E_CURRENT_JOURNEY_RANK_SCORE case forwards here.
		/// </summary>
		public void SetJourneyRankScore(int value)
		{
			m_journey_rank_score = value;
		}

		public int GetJourneyRankScore()
		{
			return m_journey_rank_score;
		}

		/// <summary>
		/// The stored VIP level only, without the recharge-granted level; see GetDisplayVipLevel.
		/// </summary>
		public int GetVipLevel()
		{
			return m_vip_level;
		}

		public void SetVipLevel(int value)
		{
			// The analytics report runs before the field changes, so it receives the old and the
			// new level.
			AnalyticsManager.Instance().ReportKeyValue(m_vip_level,value);
			m_vip_level = value;
			// The grow-plan notice is refreshed after the level is stored.
			RedPointManager.RefreshNotice(RedPointManager.NoticeType.GROW_PLAN);
		}

		public int GetDisplayVipLevel()
		{
			// The shown VIP level is the higher of the stored level and the level granted by
			// active recharges.
			int max = UnityEngine.Mathf.Max(GetVipLevel(), GetRechargeVipLevel());
			// With a stored level of 2 and recharges granting 5, the result is 5. With no active
			// recharge the recharge level is -1, so the stored level is used.
			return max;
		}

		/// <summary>
		/// Returns -1 when no recharge is active. A recharge is active while its count is positive
		/// and the server time is before its Reward time. Only recharge types 1, 4 and 5
		/// contribute, and the highest iVIPSuper among them wins.
		/// </summary>
		public int GetRechargeVipLevel()
		{
			// Starts at -1 so that any configured iVIPSuper of 0 or more replaces it.
			int vipNextLevel = -1;
			QMClientRechargeConfig rechargeConfig = null;

			foreach(RechargeTrigger recharge in mServerRechargeList.Values)
			{
				// Skips records with no count left or whose Reward time has been reached by the
				// server clock.
				if (recharge.Count <= 0 || GameUtility.GetServerTimestamp() >= recharge.Reward)
					continue;
				else
				{
					// A recharge id with no config is skipped.
					rechargeConfig = QMConfigCenter.Instance.RechargeMallMgr.GetRechargeConfig(recharge.RechargeId);
					if (rechargeConfig != null)
					{
						if(rechargeConfig.iRechargeType == 1 ||rechargeConfig.iRechargeType == 4 || rechargeConfig.iRechargeType == 5)
						{
							// For example, active type 1 and type 4 cards granting 3 and 5 give 5.
							if (vipNextLevel < rechargeConfig.iVIPSuper)
							{
								vipNextLevel = rechargeConfig.iVIPSuper;
							}
						}
					}
				}
			}

			return vipNextLevel;
		}

		/// <summary>
		/// Init and Reset set the medal recruit count to 0.
		/// </summary>
		public int GetMedalRecruitCount()
		{
			return m_medal_recruit_count;
		}

		public void SetMedalRecruitCount(int value)
		{
			m_medal_recruit_count = value;
		}

		public int GetDiamondRecruitCount()
		{
			return m_diamond_recruit_count;
		}

		public void SetDiamondRecruitCount(int value)
		{
			m_diamond_recruit_count = value;
		}

		public int GetAthleticRank()
		{
			return m_atheletic_rank_num;
		}

		public void SetAthleticRank(int value)
		{
			m_atheletic_rank_num = value;
		}

		public int GetLevelRank()
		{
			return m_level_rank_num;
		}

		public void SetLevelRank(int value)
		{
			m_level_rank_num = value;
		}

		public int GetPowerRank()
		{
			return m_power_rank_num;
		}

		public void SetPowerRank(int value)
		{
			m_power_rank_num = value;
		}

		public int GetCopyRank()
		{
			return m_copy_rank_num;
		}

		public void SetCopyRank(int value)
		{
			m_copy_rank_num = value;
		}

		/// <summary>
		/// Returns the live list; AddHandBookHero appends to it directly.
		/// </summary>
		public List<int> GetHandBookHeroList()
		{
			return mHandBookHeroList;
		}

		/// <summary>
		/// Copies the contents, so later changes to the caller's list do not affect this one.
		/// </summary>
		public void SetHandBookHeroList(List<int> list)
		{
			mHandBookHeroList.Clear();
			mHandBookHeroList.AddRange(list);
		}

		public List<int> GetHandBookEquipList()
		{
			return mHandBookEquipList;
		}

		/// <summary>
		/// Copies the contents in the same way as SetHandBookHeroList.
		/// </summary>
		public void SetHandBookEquipList(List<int> list)
		{
			mHandBookEquipList.Clear();
			mHandBookEquipList.AddRange(list);
		}

		public List<int> GetActivityGrowPlanList()
		{
			return mActivityGrowPlanList;
		}

		/// <summary>
		/// Copies the contents in the same way; GetHaveGetGrowRewardList reads the result.
		/// </summary>
		public void SetActivityGrowPlanList(List<int> list)
		{
			mActivityGrowPlanList.Clear();
			mActivityGrowPlanList.AddRange(list);
		}

		public int GetLoginDays()
		{
			return m_login_days;
		}

		/// <summary>
		/// SetResource's E_LOGIN_DAYS case also goes through here.
		/// </summary>
		public void SetLoginDays(int value)
		{
			m_login_days = value;
		}

		public int GetAlchemyCount()
		{
			return m_alchemy_count;
		}

		public void SetAlchemyCount(int value)
		{
			m_alchemy_count = value;
			// Refreshes the alchemy notice after every change.
			RedPointManager.RefreshNotice(RedPointManager.NoticeType.ALCHEMY);
		}

		public int GetEnergyPurchaseTimes()
		{
			return m_cost_energy_purchase_times;
		}

		/// <summary>
		/// Init and Reset set the purchase count to 0.
		/// </summary>
		public void SetEnergyPurchaseTimes(int value)
		{
			m_cost_energy_purchase_times = value;
		}

		public int GetLunchEnergy()
		{
			return m_lunch_get_energy;
		}

		public void SetLunchEnergy(int value)
		{
			m_lunch_get_energy = value;
			// Each of the three energy counters refreshes the same GET_ENERGY_ON_TAG notice.
			RedPointManager.RefreshNotice(RedPointManager.NoticeType.GET_ENERGY_ON_TAG);
		}

		public int GetDinnerEnergy()
		{
			return m_dinner_get_energy;
		}

		public void SetDinnerEnergy(int value)
		{
			m_dinner_get_energy = value;
			RedPointManager.RefreshNotice(RedPointManager.NoticeType.GET_ENERGY_ON_TAG);
		}

		public int GetNightEnergy()
		{
			return m_night_get_energy;
		}

		public void SetNightEnergy(int value)
		{
			m_night_get_energy = value;
			RedPointManager.RefreshNotice(RedPointManager.NoticeType.GET_ENERGY_ON_TAG);
		}

		public int GetGoldRecruitTime()
		{
			return m_gold_recruit_time;
		}

		/// <summary>
		/// The gold recruit time is stored as given.
		/// </summary>
		public void SetGoldRecruitTime(int value)
		{
			m_gold_recruit_time = value;
		}

	    public int GetFreeRecruitCount()
	    {
	        // Reads the diamond-and-manual recruit config to get the number of free recruits.
	        QMRecruitHeroConfig recruitConfig = QMConfigCenter.Instance.RecruitHeroConfigManager.GetRecruitHeroConfigByType(QMExtractHeroType.DIAMOND_AND_MANUAL);
	        // The result is clamped at 0 once the used count exceeds the configured free times.
	        int result = recruitConfig.iFreeTimes - GetUsedFreeRecruitCount();
	        // With 3 free times and 1 used, 2 remain; with 5 used the result would be -2 and
	        // becomes 0.
	        if(result < 0)
	        {
	            result = 0;
	        }
	        return result;
	    }

		public int GetUsedFreeRecruitCount()
		{
			return m_used_free_recruit_count;
		}

		/// <summary>
		/// GetFreeRecruitCount subtracts this value from the configured free times.
		/// </summary>
		public void SetUsedFreeRecruitCount(int value)
		{
			m_used_free_recruit_count = value;
		}

		/// <summary>
		/// Compared with the server timestamp in HasFreeRecruit.
		/// </summary>
		public int GetFreeRecruitTime()
		{
			return m_free_recruit_time;
		}

		public void SetFreeRecruitTime(int value)
		{
			m_free_recruit_time = value;
		}

		public int GetDiamondRecruitTime()
		{
			return m_diamond_recruit_time;
		}

		public void SetDiamondRecruitTime(int value)
		{
			m_diamond_recruit_time = value;
		}

		public int GetDiamondRecruitUsedCount()
		{
			return m_diamond_recruit_used_count;
		}

		public void SetDiamondRecruitUsedCount(int value)
		{
			m_diamond_recruit_used_count = value;
		}

		public bool IsGrowActivity()
		{
			return m_grow_activity;
		}

		/// <summary>
		/// Both IsGrowthValue and HaveBuyActGrowthPlan read this flag.
		/// </summary>
		public void SetGrowActivity(bool value)
		{
			m_grow_activity = value;
		}

		public bool HasFreeRecruit()
		{
			// The server timestamp is read once and used for the time check below.
			int now_Time = GameUtility.GetServerTimestamp();
			// A free recruit is available if free uses remain or the free recruit time has been
			// reached. It also counts as available when the diamond-and-manual config's consume
			// type is 210 and enough of the consume item is held.
			bool medalRecruitReach = GameContext.Instance().GetCurPlayer().GetFreeRecruitCount() > 0 || !(now_Time < GetFreeRecruitTime());
			bool diamondReachManual = false;
			QMRecruitHeroConfig recruitConfig = QMConfigCenter.Instance.RecruitHeroConfigManager.GetRecruitHeroConfigByType(QMExtractHeroType.DIAMOND_AND_MANUAL);
			// A missing config leaves the manual path false; the free-count path above still
			// applies.
			if(recruitConfig != null)
			{
				if(recruitConfig.iConsume_type == 210)
				{
					int currentCount = GameContext.Instance().GetCurPlayer().CountItemById(recruitConfig.iConsume_id);
					if(currentCount >= recruitConfig.iConsume_Count)
					{
						diamondReachManual = true;
					}
				}
			}
		    // Either path alone makes a free recruit available.
		    return diamondReachManual || medalRecruitReach;
		}

		/// <summary>
		/// Rebuilds the equipment cache from the bag items on every call before returning it.
		/// </summary>
		public List<NormalEquipment> GetEquipList()
		{
			UpdateEquipListFromBag();
			return m_equips_data;
		}

		/// <summary>
		/// Builds a new list each call from the EQUIP_ARMOR items that are JewelryItem2 objects.
		/// </summary>
		public List<JewelryItem2> GetJewelryList()
		{
			List<JewelryItem2> jewelList = new List<JewelryItem2>();
			List<ItemBase> itemList = GetItemInfosByItemType(enItemType.EQUIP_ARMOR);
			int count = itemList.Count;
			for (int i = 0; i < count; i++)
			{
				ItemBase item = itemList[i];
				if (item is JewelryItem2)
				{
					jewelList.Add((JewelryItem2)item);
				}
			}
			return jewelList;
		}

		/// <summary>
		/// Scans the records for a matching GoodsId and returns its daily count; no match gives 0.
		/// </summary>
		public int GetStoreDailyBuyCount(int goodsId)
		{
			foreach (var key in GetStoreInfos().Keys)
			{
				if (GetStoreInfos()[key].GoodsId == goodsId)
				{
					return GetStoreInfos()[key].DailyBuyCount;
				}
			}

			return 0;
		}

		/// <summary>
		/// Searches a fresh jewelry list and returns the first item with this slot id, or null.
		/// </summary>
		public JewelryItem2 GetJewelryBySlotId(int slotId)
		{
			JewelryItem2 wantedJew = null;
			List<JewelryItem2> jewList = GetJewelryList();
			for (int i = 0; i < jewList.Count; i++ )
			{
				JewelryItem2 jew = jewList[i];

                if (jew.SlotId() == slotId)
				{
					wantedJew = jew;
					break;
				}
			}
			return wantedJew;
		}

		/// <summary>
		/// Returns the live item dictionary keyed by slot id.
		/// </summary>
		public Dictionary<int,ItemBase> GetItems()
		{
			return m_items_data;
		}

		/// <summary>
		/// Merges the shop data into the existing records without clearing them first, so goods or
		/// function types missing from the message keep their old counts.
		/// </summary>
		public void UpdateShopInfo(GameProtocol.SHOPINFO shopInfo)
		{
			List<GameProtocol.MALLITEMBUYRECORD> mallItemList = shopInfo.stMallItemBuyRecords;
			if (mallItemList != null)
			{
				for (int i = 0; i < mallItemList.Count; i++)
				{
					GameProtocol.MALLITEMBUYRECORD mallItem = mallItemList[i];
					// Each mall record updates or adds its goods entry; see UpdateStoreInfo.
					UpdateStoreInfo(mallItem.iShopItemId, mallItem.iDailyBuyAmt, mallItem.iBuyAmt);
				}
			}
			List<GameProtocol.FUNCBUYRECORD> funcBuyList = shopInfo.stFuncBuyRecord;
			if (funcBuyList != null)
			{
				for (int i = 0; i < funcBuyList.Count; i++)
				{
					GameProtocol.FUNCBUYRECORD funcBuyInfo = funcBuyList[i];
					// The server's function type number is cast straight to QMFuncType.
					GameConfig.QMFuncType funcType = (GameConfig.QMFuncType)funcBuyInfo.iFuncType;
					int funcCount = funcBuyInfo.iDailyBuyAmt;

					SetFuncBuyCount(funcType, funcCount);
				}
			}
		}

		/// <summary>
		/// Nothing changes unless both the hero shop and the equipment shop are present.
		/// </summary>
		public void UpdateMysteriousStore(MYSTERIOUS_SHOP heroShop, MYSTERIOUS_SHOP equipShop)
		{
			if (heroShop != null && equipShop != null)
			{
                // The free refresh count is taken from the equipment shop only.
                SetMysteriousStoreRefreshCount(heroShop.iHasCoinUpdatedTimes, equipShop.iHasCoinUpdatedTimes, equipShop.iCanFreeUpdateTimes);
				SetMysteriousHeroGoods(heroShop.stShopItems);
				SetMysteriousEquipGoods(equipShop.stShopItems);
			}
		}

		/// <summary>
		/// Appends without checking for duplicates.
		/// </summary>
		public void AddHandBookHero(int heroId)
		{
			GetHandBookHeroList().Add(heroId);
		}

		public void AddHandBookEquip(int equipId)
		{
			GetHandBookEquipList().Add(equipId);
		}

		public void SetMysteriousStoreRefreshCount(int heroCoinUpdatedTimes, int equipCoinUpdatedTimes, int freeUpdateTimes)
		{
			// Replaces the snapshot and refreshes the mysterious-store notice.
			m_mysteriousStoreRefreshCountInfo = new PurchaseSnapshot(heroCoinUpdatedTimes, equipCoinUpdatedTimes, freeUpdateTimes);
			RedPointManager.RefreshNotice(RedPointManager.NoticeType.MYSTERIOUS_STORE);
		}

		public void SetMysteriousHeroGoods(List<MYSTERIOUS_SHOPITEM> mDatas)
		{
			// The old goods are cleared, so the dictionary ends up holding exactly the server's
			// list.
			m_slotIDAndMysteriousStoreGoodsDicHero.Clear();
			for (int i = 0; i < mDatas.Count; i++)
			{
				// The key is the item's position in the server list.
				MysteriousStoreItem goodsInfo = new MysteriousStoreItem(i,mDatas[i].iShopItemId, mDatas[i].iBuyTimes);

                if (!m_slotIDAndMysteriousStoreGoodsDicHero.ContainsKey(i))
				{
					m_slotIDAndMysteriousStoreGoodsDicHero.Add(i, goodsInfo);
				}
			}
		}

		public void SetMysteriousEquipGoods(List<MYSTERIOUS_SHOPITEM> mDatas)
		{
			// Keys are list positions, as for the hero goods.
			m_slotIDAndMysteriousStoreGoodsDicEquip.Clear();
			for(int i = 0; i < mDatas.Count; i++)
			{
				MysteriousStoreItem goodsInfo = new MysteriousStoreItem(i,mDatas[i].iShopItemId, mDatas[i].iBuyTimes);

                if (!m_slotIDAndMysteriousStoreGoodsDicEquip.ContainsKey(i))
				{
					m_slotIDAndMysteriousStoreGoodsDicEquip.Add(i, goodsInfo);
				}
			}
		}

		public void DecreaseMysteriousHeroGoods(int slotId)
		{
		    // A slot that is not in the dictionary is ignored.
		    if (m_slotIDAndMysteriousStoreGoodsDicHero.ContainsKey(slotId))
			{
				MysteriousStoreItem oldInfo = m_slotIDAndMysteriousStoreGoodsDicHero[slotId];
				MysteriousStoreItem newInfo = new MysteriousStoreItem(oldInfo.GoodsId, oldInfo.StoreId, oldInfo.PurchaseLimit -= 1);
				m_slotIDAndMysteriousStoreGoodsDicHero[slotId] = newInfo;
			}
		}

		public void DecreaseMysteriousEquipGoods(int slotId)
		{
		    // A slot that is not in the dictionary is ignored.
		    if (m_slotIDAndMysteriousStoreGoodsDicEquip.ContainsKey(slotId))
			{
				MysteriousStoreItem oldInfo = m_slotIDAndMysteriousStoreGoodsDicEquip[slotId];
				MysteriousStoreItem newInfo = new MysteriousStoreItem(oldInfo.GoodsId, oldInfo.StoreId, oldInfo.PurchaseLimit -= 1);
				m_slotIDAndMysteriousStoreGoodsDicEquip[slotId] = newInfo;
			}
		}

		/// <summary>
		/// Keyed by goods id. An existing record's counts are overwritten in place; otherwise a new
		/// record is added.
		/// </summary>
		public void UpdateStoreInfo(int goodsId, int dailyBuyCount, int totalBuyCount)
		{
			int key = goodsId;
            if (m_storeInfoDic.ContainsKey(key))
			{
			    m_storeInfoDic[key].DailyBuyCount = dailyBuyCount;
				m_storeInfoDic[key].TotalBuyCount = totalBuyCount;
			}
			else
			{
                PurchaseRecord info = new PurchaseRecord(goodsId, dailyBuyCount, totalBuyCount);
                m_storeInfoDic.Add(info.GoodsId, info);
			}
			// The normal-store notice is refreshed on every update.
			RedPointManager.RefreshNotice(RedPointManager.NoticeType.NORMAL_STORE);
		}

		/// <summary>
		/// Passed status is looked up by world id in the PVE progress, then by level id inside that
		/// world.
		/// </summary>
		public bool IsSmallLevelPassed(uint worldId,int levelId)
		{
			LevelProgress.BigLevelInfo bigLevelInfo = GetPveInfo().GetBigLevelInfo(worldId);
			if (bigLevelInfo != null)
			{
				return bigLevelInfo.IsSmallLevelPassed(levelId);
			}
			else
			{
				// A missing world is logged and treated as not passed.
				UnityMiddleWare.LogError(EncodedStringCache.GetMissingBigLevelMessage() + worldId);
				return false;
			}
		}

		public void UpdateItem(int slotId,ItemInfo itemInfo)
		{
			// Must run before the slot is removed below. For a removal the incoming id is 0, and
			// the item type is then read from the stored item.
			bool isHeroMedal = IsHeroMedal(slotId,itemInfo);
		    // Holds the affected item so the bag update and analytics can use it, including a
		    // removed one.
		    ItemBase item = null;
			bool isNewAdd = false;
			int addNum = 0;
			// A slot already held is either emptied or updated in place; an unseen slot creates a
			// new item below.
			if (m_items_data.ContainsKey(slotId))
			{
				// An item id or count of 0 means the slot was emptied. The reported amount is the
				// whole count that was held.
				if (itemInfo.iItemID == 0 || itemInfo.iItemNum == 0)
				{
					// The item is kept after removal so the bag and analytics still receive the
					// removed object.
					item = m_items_data[slotId];
					m_items_data.Remove(slotId);
					isNewAdd = false;
					// If the slot held 7, the removal is reported as 7 with isNewAdd false.
					addNum = item.ItemCount();
				}
				else
				{
					// The old count is read before LoadItemInfo overwrites the item's data.
					int old_count = m_items_data[slotId].ItemCount();
					m_items_data[slotId].LoadItemInfo(itemInfo);
					item = m_items_data[slotId];
					int new_count = item.ItemCount();
					// A change from 3 to 5 reports 2 added; a change from 5 to 2 reports 3
					// removed.
					if (new_count > old_count)
					{
						isNewAdd = true;
						addNum = new_count - old_count;
					}
					else 
					{
						isNewAdd = false;
						addNum = old_count - new_count;
					}
					// An unchanged count returns early, so no bag or analytics update is raised.
					if (old_count == new_count)
					{
						return;
					}
				}
			}
			else
			{
				// The item class is chosen by item type; equipment is further split by its config
				// class.
				switch (itemInfo.eType)
				{
					case enItemType.EQUIP_ARMOR:
                        // The equipment config decides whether the item becomes a NormalEquipment
                        // or a JewelryItem2.
                        EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(itemInfo.iItemID);
                        if (equipConfig is NormalEquipConfig)
                        {
                            item = new NormalEquipment(slotId, itemInfo);
                        }
                        else  if(equipConfig is JewelryConfig)
                        {
                            item = new JewelryItem2(slotId, itemInfo);
                        }
						// Equipment whose config is neither normal nor jewelry is not stored, and
						// the method returns below.
						if (item != null)
						{
							m_items_data.Add(slotId, item);
						}
						break;
					case enItemType.ITEM_NORMAL:
						item = new PropItem(slotId, itemInfo);
						m_items_data.Add(slotId, item);
						break;
					case enItemType.ITEM_MEDAL:
						item = new InscriptionItem(slotId, itemInfo);
						m_items_data.Add(slotId, item);
						break;
					default:
					    // An unknown type is only logged; item stays null and the method returns
					    // below.
					    UnityMiddleWare.Log(EncodedStringCache.GetUnknownItemTypePrefix() + itemInfo.eType + EncodedStringCache.GetSlotIdLabel() + slotId + EncodedStringCache.GetItemIdLabel() + itemInfo.iItemID);
						break;
				}
				// Returns before any bag, analytics or medal notice work when no item was created.
				if (item == null)
				{
					return;
				}
				// A new slot always counts as an addition of its whole count.
				isNewAdd = true;
				addNum = item.ItemCount();
			}
			// Bag updates and item analytics apply only to the current player's data.
			if (GetPlayerId() == GameContext.Instance().GetCurPlayer().GetPlayerId())
			{
				
				// Prop items are reported with messageCanClose set to false; all other item kinds
				// with true.
				bool messageCanClose = !(item is PropItem);
				// The bag manager is notified before the analytics report.
				this.GetBagManager().OnItemChanged(item);
				AnalyticsManager.Instance().ReportItemEvent(messageCanClose, item.ItemId(), addNum, isNewAdd);
			}
			
			// The check result was taken before the slot changed, so removing the recruit consume
			// item still refreshes the notice.
			if(isHeroMedal)
			{
				RedPointManager.RefreshNotice(RedPointManager.NoticeType.DRUNKERY);
			}
		}
		
		/// <summary>
		/// An item counts here only when it is a normal item whose id matches the consume item of
		/// the diamond-and-manual recruit config with consume type 210.
		/// </summary>
		bool IsHeroMedal(int slotID,ItemInfo item)
		{
			bool isHeroMedal = false;
			enItemType itemType = enItemType.INVALID;
			int itemID = 0;
			// A non-zero incoming id is used as is; an id of 0 falls back to the item stored in
			// the slot.
			if(item.iItemID != 0)
			{
				itemType = item.eType;
				itemID = item.iItemID;
			}
			else if(m_items_data.ContainsKey(slotID))
			{
				ItemBase itemInfo = m_items_data[slotID];
				itemType = itemInfo.ItemType();
				itemID = itemInfo.ItemId();
			}
			// If neither source gives a type, it stays INVALID and the result is false.
			if(itemType == enItemType.ITEM_NORMAL)
			{
				QMRecruitHeroConfig recruitHeroConfig = QMConfigCenter.Instance.RecruitHeroConfigManager.GetRecruitHeroConfigByType(QMExtractHeroType.DIAMOND_AND_MANUAL);
				if(recruitHeroConfig != null)
				{
					if(recruitHeroConfig.iConsume_type == 210 && recruitHeroConfig.iConsume_id == itemID)
					{
						isHeroMedal = true;
					}
				}
			}
			return isHeroMedal;
		}

		/// <summary>
		/// Returns null for a slot that holds nothing.
		/// </summary>
		public ItemBase GetItemBySlotId(int slotId)
		{
			if (m_items_data.ContainsKey(slotId))
			{
				return m_items_data[slotId];
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// The values are copied to a list before scanning.
		/// </summary>
		public int CountItemById(int itemId)
		{
			int result = 0;
			List<ItemBase> items_dataValues = new List<ItemBase>();
			items_dataValues.AddRange(m_items_data.Values);
            // If slot 3 holds 10 of item 500 and slot 8 holds 4, the count for 500 is 14; an
            // unknown id gives 0.
            for(int i = 0; i < items_dataValues.Count; i++)
			{
                ItemBase item = items_dataValues[i];
				if (item.ItemId() == itemId)
				{
					result += item.ItemCount();
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the first item with this id in dictionary enumeration order, or null.
		/// </summary>
		public ItemBase FindItemById(int itemId)
		{
			List<ItemBase> items_dataValues = new List<ItemBase>();
			items_dataValues.AddRange(m_items_data.Values);

			for (int i = 0; i < items_dataValues.Count ; i++)
			{
				ItemBase item = items_dataValues[i];
				if (item != null && item.ItemId() == itemId)
				{
					return item;
				}
			}

			return null;
		}

		public List<ItemBase> GetItemsByTypeAndId(enItemType itemType, int itemId)
		{
			// A new list every call; it is empty when nothing matches.
			List<ItemBase> result = new List<ItemBase>();
			List<ItemBase> items_dataValues = new List<ItemBase>();
			items_dataValues.AddRange(m_items_data.Values);
			for (int i = 0; i < items_dataValues.Count; i++)
			{
				ItemBase item = items_dataValues[i];
				if (item.ItemType() == itemType && item != null && item.ItemId() == itemId)
				{
					result.Add(item);
				}
			}
			return result;
		}

		/// <summary>
		/// Collects every bag item of one item type into a new list.
		/// </summary>
		private List<ItemBase> GetItemInfosByItemType(enItemType itemType)
		{

			List<ItemBase> itemList = new List<ItemBase>();
			List<ItemBase> items_dataValues = new List<ItemBase>();
			items_dataValues.AddRange(m_items_data.Values);

			for (int i = 0; i < items_dataValues.Count; i++)
			{
				ItemBase itemInfo = items_dataValues[i];
				if (itemInfo.ItemType() == itemType)
				{
					itemList.Add(itemInfo);
				}
			}
			return itemList;
		}

		/// <summary>
		/// Clears the cache and refills it with the EQUIP_ARMOR items that are NormalEquipment.
		/// </summary>
		public void UpdateEquipListFromBag()
		{
			m_equips_data.Clear();
			List<ItemBase> equipList = GetItemInfosByItemType(enItemType.EQUIP_ARMOR);
			foreach (ItemBase item in equipList)
			{
				if (item is NormalEquipment)
				{
					m_equips_data.Add((NormalEquipment)item);
				}
			}
		}
		//获取阵上武将
		public Hero GetFightHero(FIGHT_LIST_TYPE listType, FormationSlot slot)//根据阵形位置获取阵容武将
		{
			// Both the formation type and the slot must be present, or the result is null.
			if (m_fight_index_list.ContainsKey(listType) && m_fight_index_list[listType].ContainsKey(slot))
			{
				return GetFightHero(m_fight_index_list[listType][slot]);
			}
			return null;
		}

		public Hero GetFightHero(FIGHT_EQUIP_INDEX fightIndex)//下标获取阵容武将
		{
			int temp_index = (int)fightIndex;
			// The index must fall inside the lineup list. An entry of -1 marks an empty lineup
			// position.
			if (m_fight_soldiers.Count > 0 && m_fight_soldiers.Count > temp_index && (temp_index >= 0))
			{
				// The value at this lineup position is a hero uid, resolved through GetHero.
				int heroIndex = m_fight_soldiers[temp_index];
				if (heroIndex != -1)
				{
					return GetHero(heroIndex);
				}
				else
				{
					return null;
				}
				
			}
			else
			{
				return null;
			}
		}

		public List<Hero> GetFightHeroes(FIGHT_LIST_TYPE listType)
		{
			List<Hero> list = new List<Hero>();
			// A list type of -1 means every fight index, whatever formation it belongs to.
			if ((int)listType == -1)
			{
				// Every FIGHT_EQUIP_INDEX value is tried, and positions with no hero give null and
				// are skipped.
				foreach (FIGHT_EQUIP_INDEX i in Enum.GetValues(typeof(FIGHT_EQUIP_INDEX)))
				{
					Hero gInfo = GetFightHero(i);
					if (gInfo != null)
					{
						list.Add(gInfo);
					}
				}
			}
			else if (m_fight_index_list.ContainsKey(listType))
			{
				// Heroes come in the order of the formation's slot values, one per slot that
				// resolves to a hero.
				foreach (FIGHT_EQUIP_INDEX j in m_fight_index_list[listType].Values)
				{
					Hero gInfo = GetFightHero(j);
					if (gInfo != null)
					{
						list.Add(gInfo);
					}
				}
			}
			return list;
		}

		public List<int> GetFightSoldiers()
		{
			return m_fight_soldiers;
		}

		public List<int> GetFriendSoldiers()
		{
			return m_friends_soldiers;
		}

		/// <summary>
		/// Builds a new list, skipping friend uids that match no owned hero.
		/// </summary>
		public List<Hero> GetFriendHeroes()
		{
			List<Hero> list = new List<Hero>();
			foreach (int index in m_friends_soldiers)
			{
				Hero soldier = GetHero(index);
				if (soldier != null)
				{
					list.Add(soldier);
				}
			}
			return list;
		}
		//根据servID获取武将
		public Hero GetHero(int heroIndex)
		{
			// Null for a uid that is not in the hero list.
			if (HasHero(heroIndex))
			{
				return m_soldier_list[heroIndex];
			}
			return null;
		}

		/// <summary>
		/// Searches the equipment cache, which changes only when UpdateEquipListFromBag runs.
		/// </summary>
		public NormalEquipment GetEquipBySlotId(int slotId)
		{
			foreach (NormalEquipment item in m_equips_data)
			{
				if (item.SlotId() == slotId)
				{
					return item;
				}
			}
			return null;
		}

		/// <summary>
		/// Reads the jewel bag and casts every entry to JewelryItem2. There is no break, so the
		/// last match wins.
		/// </summary>
		public JewelryItem2 GetJewelryFromBag(int slotId)
		{
			JewelryItem2 result = null;
			BagContainer jewelBag = GetBagManager().GetBag(GameConfig.QMBagType.JEWEL);
			List<BagSlot> jewList = jewelBag.Items();
			for (int i = 0; i < jewList.Count; i++)
			{
				JewelryItem2 jewelItem = (JewelryItem2)jewList[i].Item();
				if (jewelItem.SlotId() == slotId)
				{
					result = jewelItem;
				}
			}
			return result;
		}

		public Hero FindHeroByConfigId(int configId)//根据模板ID获取武将数据
		{
			// Returns the first hero with this config id in dictionary enumeration order.
			foreach (Hero soldier in m_soldier_list.Values)
			{
				if (soldier.ConfigId() == configId)
					return soldier;
			}
			// The error is logged whenever no hero has this config id.
			UnityMiddleWare.LogError(EncodedStringCache.GetMissingHeroMessage() + configId);
			return null;
		}

		/// <summary>
		/// Counts owned heroes that share one config id.
		/// </summary>
		public int CountHeroByConfigId(int configId)//同一武将重复数量
		{
			int count = 0;
			foreach (Hero soldier in m_soldier_list.Values)
			{
				if (soldier.ConfigId() == configId)
					count++;
			}
			return count;
		}

		public List<Hero> GetHeroesByConfigId(int configId)
		{
			List<Hero> result = new List<Hero>();
			foreach (Hero soldier in m_soldier_list.Values)
			{
				if (soldier.ConfigId() == configId)
					result.Add(soldier);
			}
			return result;
		}

		/// <summary>
		/// Compares the SoldierID in each hero's config, not its config id.
		/// </summary>
		public bool HasHeroBySoldierId(int soldierId)
		{
			foreach (Hero soldier in m_soldier_list.Values)
			{
				if (soldier.Config().SoldierID == soldierId)
					return true;
			}
			return false;
		}

		public bool HasHero(int heroIndex)//ServID武将是否存在
		{
			// Lookup by uid in the hero dictionary.
			if (m_soldier_list.ContainsKey(heroIndex))
				return true;
			else
				return false;
		}

		public void AddHero(Hero hero)
		{
			// A duplicate uid is not replaced. It is logged, and reported only for the current
			// player.
			if (!HasHero(hero.Uid()))
				m_soldier_list.Add(hero.Uid(), hero);
			else
			{
				UnityMiddleWare.LogError(EncodedStringCache.GetDuplicateHeroMessage() + hero.Uid());
				if (GetPlayerId() == GameContext.Instance().GetCurPlayer().GetPlayerId())
				{
					// The error report carries the role id and the current level, then the
					// duplicated hero uid.
					uint rogueID = GameContext.Instance().GetRoleId();
					uint mainPlayerLevel = (uint)GameContext.Instance().SelfPlayer().GetLevel();
					string prefix = rogueID.ToString() + EncodedStringCache.GetReportSeparator() + mainPlayerLevel.ToString() + EncodedStringCache.GetReportTitleEnd();
					string suffix = EncodedStringCache.GetHeroIndexLabel() + hero.Uid().ToString();
					AnalyticsManager.Instance().ReportErrorEvent(prefix, suffix);
				}
			}
		}

		public void UpdateHeroBlood(List<AnabasisInfo> infos)
		{
			// Entries whose uid matches no owned hero are skipped.
			for (int i = 0; i < infos.Count; i++)
			{
				if (HasHero(infos[i].iHeroIdx))
				{
					// The stored blood is a percentage; 80 becomes a rate of 0.8.
					m_soldier_list[infos[i].iHeroIdx].SetAttackBonusRate(infos[i].iHeroBlood / 100f);
				}
			}
		}

		/// <summary>
		/// A uid that is not present is ignored.
		/// </summary>
		public void RemoveHero(int heroIndex)
		{
			if (m_soldier_list.ContainsKey(heroIndex))
				m_soldier_list.Remove(heroIndex);
		}

		public void UpdateHero(OneHeroInfo heroInfo)
		{
			if (m_soldier_list.ContainsKey(heroInfo.iHeroIndex))
			{
				// The fields of the server record are unpacked into the new Hero's constructor
				// arguments.
				int index = heroInfo.iHeroIndex;
				int id = (int)heroInfo.uHeroID;
				int star = (int)heroInfo.uStarGrade;
				List<HeroSkill> skills = heroInfo.stSkills;
				int foster = heroInfo.iFosterLevel;
			    int step = heroInfo.iStep;
				// The hero is rebuilt from the server record rather than updated in place, so
				// references to the previous Hero object become stale.
				Hero new_soldier = new Hero(index, id, skills, foster, step, star, this);
				// iBlood is divided by 100, so 80 becomes 0.8.
				new_soldier.SetAttackBonusRate(heroInfo.iBlood * 1f / 100);
				// iMineBlood is passed on without scaling.
				new_soldier.SetDefenseBonusRate(heroInfo.iMineBlood);
				m_soldier_list[heroInfo.iHeroIndex] = new_soldier;
			}
			else
			{
				// An unknown uid is only logged; the hero is not added.
				UnityMiddleWare.LogError(EncodedStringCache.GetMissingHeroIndexMessage() + heroInfo.iHeroIndex);
			}
		}

		public List<Hero> GetAllHeroes()
		{
			List<Hero> result = new List<Hero>();
			// Returns a copy of the values, so adding or removing on the result does not change
			// the hero list.
			result.AddRange(m_soldier_list.Values);
			return result;
		}

		public void SetFightSoldiers(List<int> soldiers)
		{
			// The comparison ignores order. When the new lineup holds the same heroes as the
			// current one, nothing is recalculated or sent.
			if (soldiers.Count == m_fight_soldiers.Count)
			{
				bool isSame = true;
				for (int i = 0; i < soldiers.Count; i++)
				{
					// For example, the current lineup [4,7,9] and a new [9,4,7] count as the same,
					// and the method returns.
					if (!m_fight_soldiers.Contains(soldiers[i]) || !soldiers.Contains(m_fight_soldiers[i]))
					{
						isSame = false;
						break;
					}
				}
				if (isSame)
				{
					UnityMiddleWare.Log(EncodedStringCache.GetSameFightSoldiersMessage());
					return;
				}
			}
			// The old lineup is copied before clearing, so heroes that left the lineup can be told
			// their attributes changed.
			List<int> oldSoldersIndexs = new List<int>();
			oldSoldersIndexs.AddRange(m_fight_soldiers);
			m_fight_soldiers.Clear();

			// The new list's contents are copied in, so later changes to the caller's list do not
			// affect the lineup.
			m_fight_soldiers.AddRange(soldiers);
			// Formation repair, power recalculation and server notices run only for the current
			// player, and only after SetFightSettled(true). Before that, the lineup is just
			// stored.
			if (GetPlayerId() == GameContext.Instance().GetCurPlayer().GetPlayerId() && IsFightSettled())
			{
                // Formations are repaired first, so the power recalculation and notice below see
                // the repaired state.
                UpdateHeroPVPFightList();
                // RecalculateFightPower refreshes each hero from the formation.
                // NoticeFightPowerChange then sums power again and sends it.
                RecalculateFightPower();
				NoticeFightPowerChange();
				for (int i = 0; i < oldSoldersIndexs.Count; i++)
				{
					int index = oldSoldersIndexs[i];
					Hero soldier = GetHero(index);
					if (soldier != null && !m_fight_soldiers.Contains(index))
					{
						// Only heroes that left the lineup are notified; heroes that stayed are
						// not.
						soldier.NotifyAttributeChanged();
					}
				}
			}
		}

        public void UpdateHeroPVPFightList()
        {
            // Formations are checked and sent only once login data is ready.
            if(GameContext.Instance().IsLoginDataReady())
            {

                // Each formation type is checked in turn, and each may send its own request.
                CheckOnePvpFightList(FIGHT_LIST_TYPE.PVP);
                CheckOnePvpFightList(FIGHT_LIST_TYPE.PVE);
                CheckOnePvpFightList(FIGHT_LIST_TYPE.PVP_3V3);
                CheckOnePvpFightList(FIGHT_LIST_TYPE.PVP_FIVE);
                CheckOnePvpFightList(FIGHT_LIST_TYPE.PVP_POKEMON);
                CheckOnePvpFightList(FIGHT_LIST_TYPE.CHALLENGEBOSS);
                CheckOnePvpFightList(FIGHT_LIST_TYPE.CHALLENGEBEAUTY);
                CheckOnePvpFightList(FIGHT_LIST_TYPE.TAKESECRET);

                // The mine formations are sent each time, whether or not any formation needed a
                // repair.
                MineTreasureManager.SendFightFormations();
            }
        }

	    /// <summary>
	    /// Repairs one saved formation so each hero sits inside its stance band. The server is sent
	    /// an update only when at least one slot had to change.
	    /// </summary>
	    void CheckOnePvpFightList(FIGHT_LIST_TYPE fightListType)
	    {
            if (m_fight_index_list.ContainsKey(fightListType))
            {
                Dictionary<FormationSlot, FIGHT_EQUIP_INDEX> fightEquipList = m_fight_index_list[fightListType];
                List<FormationSlot> invalidIndexList = new List<FormationSlot>();
                // Slots 0 to 8 are checked; a slot missing from the map or holding UNKNOWN is
                // skipped.
                for (int index = 0; index <= 8; index++)
                {
                    if (fightEquipList.ContainsKey((FormationSlot)index))
                    {
                        FIGHT_EQUIP_INDEX equipIndex = fightEquipList[(FormationSlot)index];
                        if (equipIndex != FIGHT_EQUIP_INDEX.UNKNOWN)
                        {
                            // The slot's fight index is resolved through the lineup to a hero,
                            // which may be null.
                            Hero hero = GetFightHero(equipIndex);
                            if (hero != null)
                            {
                                // Slots 0 to 8 form three bands of three. A hero with PvpStance s
                                // may only stand in slots (s-1)*3 to s*3-1; for example, stance 2
                                // allows slots 3 to 5. Any hero standing outside its band is
                                // collected here.
                                if (index < (hero.Config().PvpStance - 1) * 3 || index >= hero.Config().PvpStance * 3)
                                {
                                    invalidIndexList.Add((FormationSlot)index);
                                }
                            }
                        }
                    }
                }
                // Nothing is sent when every hero already stands in its band.
                if (invalidIndexList.Count > 0)
                {
                    // showIndexs is indexed by slot number. It relies on GetFightIndexList
                    // returning one entry per slot in slot order, and SetFightIndexList always
                    // fills slots 0 to 8.
                    List<int> showIndexs = GetFightIndexList(fightListType);
                    for (int i = 0; i < invalidIndexList.Count; i++)
                    {
                        // The fight index is read from the stored map, which is never changed
                        // here. Later overwrites in showIndexs therefore do not lose which hero an
                        // invalid slot held.
                        FIGHT_EQUIP_INDEX orindex = fightEquipList[invalidIndexList[i]];
                        Hero curHero = GetFightHero(orindex);
                        if (curHero == null)
                        {
                            // A slot whose hero no longer resolves is cleared.
                            showIndexs[(int)invalidIndexList[i]] = -1;
                        }
                        else
                        {
                            if ((int)invalidIndexList[i] < (curHero.Config().PvpStance - 1) * 3 || (int)invalidIndexList[i] >= curHero.Config().PvpStance * 3)
                            {
                                showIndexs[(int)invalidIndexList[i]] = -1;
                                // Moves the hero into the first slot of its own band that is
                                // empty, or that is itself being vacated in this pass. If neither
                                // exists, the hero is only removed from its old slot.
                                for (int j = (curHero.Config().PvpStance - 1) * 3; j < curHero.Config().PvpStance * 3; j++)
                                {
                                    // For a stance 1 hero found in slot 5, with slots 0 and 1 held
                                    // by valid heroes and slot 2 empty, slot 5 becomes -1 and slot
                                    // 2 gets its fight index.
                                    if (showIndexs[j] == -1)
                                    {
                                        showIndexs[j] = (int)orindex;
                                        break;
                                    }
                                    else if(showIndexs[j] != -1 && invalidIndexList.Contains((FormationSlot)j))
                                    {
                                        // An invalid slot in the band is overwritten; its own hero
                                        // is moved when its entry is visited, since the fight
                                        // index is read from the stored map.
                                        showIndexs[j] = (int)orindex;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // The PVP formation is sent together with the lineup through its own request.
                    // Every other list type uses the attack-form request.
                    if (fightListType == FIGHT_LIST_TYPE.PVP)
                    {
                        // Only the repaired list is sent here. m_fight_index_list itself is not
                        // updated by this method.
                        SetFightFormRequest.SendSetFightForm(showIndexs, m_fight_soldiers);
                    }
                    else
                    {
                        // The repaired list goes out with the formation type.
                        SetAttackFormRequest.Send(fightListType, showIndexs);
                    }
                }
            }
	    }

		public void SetFightIndexList(FIGHT_LIST_TYPE listType, List<int> indexes)
		{
			if (m_fight_index_list.ContainsKey(listType))
			{
				// The existing map for this formation is cleared and refilled, so other references
				// to it see the new slots.
				m_fight_index_list[listType].Clear();
				// Always stores exactly nine slots, 0 to 8. Slots beyond the given list become
				// UNKNOWN, and entries past the ninth are ignored.
				for (int index = 0; index <= 8; index++)
				{
					FIGHT_EQUIP_INDEX fightEquipIndex = FIGHT_EQUIP_INDEX.UNKNOWN;
					if(index < indexes.Count)
					{
						// Each int is cast straight to FIGHT_EQUIP_INDEX; a -1 from the server is
						// stored as that cast value.
						fightEquipIndex = (FIGHT_EQUIP_INDEX)indexes[index];
					}
					m_fight_index_list[listType].Add((FormationSlot)index, fightEquipIndex);
				}
			}
			else
			{
				Dictionary<FormationSlot,FIGHT_EQUIP_INDEX> fightEquipList = new Dictionary<FormationSlot, FIGHT_EQUIP_INDEX>();
				for (int index = 0; index <= 8; index++)
				{
					FIGHT_EQUIP_INDEX fightEquipIndex = FIGHT_EQUIP_INDEX.UNKNOWN;
					if (index < indexes.Count)
					{
						fightEquipIndex = (FIGHT_EQUIP_INDEX)indexes[index];
					}
			  		fightEquipList.Add((FormationSlot)index, fightEquipIndex);
				}
				// A formation type seen for the first time gets its own new map.
				m_fight_index_list.Add(listType, fightEquipList);
			}
			// Only the PVP list triggers a power notice, and only for the settled current player.
			if (listType == FIGHT_LIST_TYPE.PVP && GameContext.Instance().GetCurPlayer().GetPlayerId() == m_player_id && IsFightSettled())
			{
				NoticeFightPowerChange();
			}
		}

		/// <summary>
		/// Copies the contents, so later changes to the caller's list do not affect the friend
		/// lineup.
		/// </summary>
		public void SetFriendSoldiers(List<int> soldiers)
		{
			m_friends_soldiers.Clear();
			m_friends_soldiers.AddRange(soldiers);
		}

		public void ReloadFightEquipment(int fightIndex,List<int> equips)
		{
            // The int is cast to the enum; an index with no FightEquipment, such as UNKNOWN, is
            // only logged.
            FIGHT_EQUIP_INDEX index = (FIGHT_EQUIP_INDEX)fightIndex;
			if (m_fight_equip_list.ContainsKey(index))
			{
				m_fight_equip_list[index].ReloadEquipment(equips);
			}
			else
			{
				UnityMiddleWare.LogError(EncodedStringCache.GetMissingFightEquipMessage()+index);
			}
		}

		/// <summary>
		/// Works like ReloadFightEquipment but reloads the posies of the fight index.
		/// </summary>
		public void ReloadFightPosies(int fightIndex, List<int> posies)
		{
			FIGHT_EQUIP_INDEX index = (FIGHT_EQUIP_INDEX)fightIndex;
			if (m_fight_equip_list.ContainsKey(index))
			{
				m_fight_equip_list[index].ReloadPosies(posies);
			}
			else
			{
				UnityMiddleWare.LogError(EncodedStringCache.GetMissingFightEquipMessage()+index);
			}
		}

		/// <summary>
		/// A uid of -1 never counts as in the lineup, even though -1 entries mark empty positions.
		/// </summary>
		public bool IsInLineUp(Hero hero)
		{
			bool isInLineUp = false;
			for (int i = 0; i < m_fight_soldiers.Count; i++)
			{
				if (m_fight_soldiers[i] == hero.Uid() && hero.Uid() != -1)
				{
					isInLineUp = true;
					break;
				}
			}
			return isInLineUp;
		}
		
		public bool IsInLineUp(Hero hero, ref FIGHT_EQUIP_INDEX fightIndex)
		{
		    // A null hero gives UNKNOWN and false.
		    if(hero == null)
		    {
		        fightIndex = FIGHT_EQUIP_INDEX.UNKNOWN;
                return false;
            }
            
            // When the hero is not found, fightIndex keeps the value the caller passed in.
            bool isInLineUp = false;
			for (int i = 0; i < m_fight_soldiers.Count; i++)
			{
				if (m_fight_soldiers[i] == hero.Uid() && hero.Uid() != -1)
				{
					isInLineUp = true;
					// The lineup position becomes the fight index.
					fightIndex = (FIGHT_EQUIP_INDEX)i;
					break;
				}
			}
			return isInLineUp;
		}

		/// <summary>
		/// Unlike the lineup check, a uid of -1 is not excluded here.
		/// </summary>
		public bool IsInFriendsLineUp(Hero hero)
		{
			bool isInFirendsLineUp = false;
			foreach (int i in m_friends_soldiers)
			{
				if (i == hero.Uid())
				{
					isInFirendsLineUp = true;
					break;
				}
			}
			return isInFirendsLineUp;
		}

		public FightEquipment GetFightEquipment(FIGHT_EQUIP_INDEX fightIndex)
		{
			// Null for UNKNOWN or any index with no FightEquipment.
			if (m_fight_equip_list.ContainsKey(fightIndex))
			{
				return m_fight_equip_list[fightIndex];
			}
			return null;
		}

		public FormationSlot GetFormationSlot(Hero hero, FIGHT_LIST_TYPE listType)
		{
			FIGHT_EQUIP_INDEX index = FIGHT_EQUIP_INDEX.UNKNOWN;
			for (int i = 0; i < m_fight_soldiers.Count; i++)
			{
				// No break here, so if the uid appears more than once the last position wins.
				if (m_fight_soldiers[i] == hero.Uid() && hero.Uid() != -1)
				{
					index = (FIGHT_EQUIP_INDEX)i;
				}
			}
			if (index != FIGHT_EQUIP_INDEX.UNKNOWN && m_fight_index_list.ContainsKey(listType))
			{
				// Returns the first slot in dictionary enumeration order that points at the hero's
				// lineup position.
				foreach (KeyValuePair<FormationSlot, FIGHT_EQUIP_INDEX> item in m_fight_index_list[listType])
				{
					if (item.Value == index)
					{
						return item.Key;
					}
				}
			}
            // NONE when the hero is not in the lineup or the formation type is unknown.
            return FormationSlot.NONE;
		}

		public FIGHT_EQUIP_INDEX GetFightEquipIndex(FIGHT_LIST_TYPE listType, FormationSlot slot)
		{
			// UNKNOWN when the formation type or the slot is missing.
			if (m_fight_index_list.ContainsKey(listType) && m_fight_index_list[listType].ContainsKey(slot))
			{
				return m_fight_index_list[listType][slot];
			}
			return FIGHT_EQUIP_INDEX.UNKNOWN;
		}

		public List<int> GetFightIndexList(FIGHT_LIST_TYPE listType)
		{
			// A new list each call, so CheckOnePvpFightList can change it without touching the
			// stored formation.
			List<int> result = new List<int>();
			System.Array pos = Enum.GetValues(typeof(FormationSlot));
			// Slots are visited in the order Enum.GetValues returns them, and only slots stored
			// for the type are added; an unknown type gives an empty list.
			for (int i = 0; i < pos.Length; i++)
			{
				FormationSlot slot = (FormationSlot)(int)pos.GetValue(i);
				if (m_fight_index_list.ContainsKey(listType) && m_fight_index_list[listType].ContainsKey(slot))
				{
					result.Add((int)m_fight_index_list[listType][slot]);
				}
			}
			return result;
		}
		
		public int GetExp()
		{
			return m_current_exp;
		}

		/// <summary>
		/// A plain store; SetExpAndLevel also writes the exp field directly.
		/// </summary>
		public void SetExp(int value)
		{
			m_current_exp = value;
		}

		public int GetGold()
		{
			return m_current_gold;
		}

		/// <summary>
		/// A plain store; SetResource writes the gold field directly.
		/// </summary>
		public void SetGold(int value)
		{
			m_current_gold = value;
		}

		public int GetGuildCoin()
		{
			return m_current_guildcoin;
		}

		/// <summary>
		/// Written by SetResource for E_RESOURCE_GUILD as well.
		/// </summary>
		public void SetGuildCoin(int value)
		{
			m_current_guildcoin = value;
		}

		public int GetQualifyCoin()
		{
			return m_qualifycoin;
		}

		/// <summary>
		/// Written by SetResource for E_CONTEST_COIN as well.
		/// </summary>
		public void SetQualifyCoin(int value)
		{
			m_qualifycoin = value;
		}

		/// <summary>
		/// Routes a server resource value to its storage, which may be a field, a setter with
		/// notices, or another manager, then tells EconomyNotifier the new and previous values.
		/// </summary>
		public void SetResource(ECONOMY_RESOURCE_TYPE resourceType, int value)
		{
			// Stays 0 for types that track no previous value.
			int last_at = 0;
			switch (resourceType)
			{
				// Gold is written directly, with no notice beyond the final EconomyNotifier call.
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_GOLD:
					last_at = m_current_gold;
					m_current_gold = value;
					break;
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_ENERGY:
					last_at = this.GetEnergy();
					SetEnergy(value);
					break;
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_DIAMONDS:
					last_at = m_current_diamond;
					m_current_diamond = value;
					break;
				// The E_RESOURCE_LEVEL type writes the talent field, not the player level.
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_LEVEL:
					last_at = m_current_talent;
					m_current_talent = value;
					break;
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_SOUL_JADE:
					last_at = m_current_soul_jade;
					m_current_soul_jade = value;
					break;
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_HONOUR:
					last_at = m_current_honour;
					m_current_honour = value;
					break;
			    case ECONOMY_RESOURCE_TYPE.E_JOURNEY_COIN:
					last_at = m_journey_coin;
					m_journey_coin = value;
					break;
				// Vitality lives in DailyTaskManager's task integral, read and then written.
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_VITALITY:
					last_at = DailyTaskManager.Instance().TaskIntegral();
					DailyTaskManager.Instance().TaskIntegral(value);
					break;
				// Goes through the setter so the snatch notice refreshes.
				case ECONOMY_RESOURCE_TYPE.E_ROB_TIMES:
					last_at = mRestSnatchCount;
					SetRestSnatchCount(value);
					break;
				case ECONOMY_RESOURCE_TYPE.E_ROB_FINAL_TIME:
					last_at = mSnatchProtectDeadline;
					// The remaining time is measured against the server timestamp.
					int curTime = value;
					int dis = curTime - GameUtility.GetServerTimestamp();
					// A deadline already in the past gives a gap of 0, so it is stored unchanged.
					if (dis < 0)
						dis = 0;
					// Rounds the deadline so the remaining time is a multiple of 10 seconds,
					// rounding halves up. With now at 1000 and a value of 1017, the gap is 17, the
					// remainder 7 is at least 5, and the deadline becomes 1020. A value of 1013
					// becomes 1010 instead.
					if (dis % 10 != 0)
					{
						if (dis % 10 >= 5)
						{
							curTime += 10 - (dis % 10);
						}
						else
						{
							curTime -= dis % 10;
						}
					}
					// The rounded deadline is stored; SetSnatchProtectDeadline elsewhere stores
					// values without rounding.
					mSnatchProtectDeadline = curTime;
					break;
				// SetVipLevel reports and refreshes the grow-plan notice; the profile icon
				// refreshes when the main UI instance exists.
				case ECONOMY_RESOURCE_TYPE.E_VIP_LEVEL:
					last_at = GetVipLevel();
					SetVipLevel(value);
					if (MainUIScreen.Instance != null)
					{
						MainUIScreen.Instance.RefreshProfileIcon();
					}
					break;
				case ECONOMY_RESOURCE_TYPE.E_PRIVATE_SEND_MESSAGE_COUNT:
					QMChatParamsConfig chatConfigData = QMConfigCenter.Instance.ChatParamsConfigMgr.GetConfig(GameConfig.QMChatChannalType.PRIVATE);
					// The chat sequence is synced to the configured free count minus the value
					// received.
					ChatHistory.SyncSequence(chatConfigData.iFreeCount - value);
					break;
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_JADE_EQUIP:
					last_at = GetSoulJadeEquip();
					SetSoulJadeEquip(value);
					break;
				// This type writes prestige into FightMasterState; m_alchemy_count is not changed.
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_ALCHEMY_COUNT:
					FightMasterState.SetPrestige(value);
					break;
				// This type sets the remaining arena challenge count, which refreshes the arena
				// notice.
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_ARMY_COIN2:
					SetRestPvpChallengeCount(value);
					break;
				case ECONOMY_RESOURCE_TYPE.E_LOGIN_DAYS:
					SetLoginDays(value);
					// The open-service reward notice depends on login days, so it is refreshed
					// here.
					RedPointManager.RefreshNotice(RedPointManager.NoticeType.OPEN_SERVICE_REWARD);
					break;
			    case ECONOMY_RESOURCE_TYPE.E_ITEM_EXCHANGE_SCORE:
			        FightMasterState.SetRestChallengeCount(value);
			        break;
                case ECONOMY_RESOURCE_TYPE.E_CURRENT_JOURNEY_RANK_SCORE:
			        SetJourneyRankScore(value);
			        break;
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_JOURNEY:
					last_at = GetJourneyResource();
					SetJourneyResource(value);
					break;
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_GUILD:

					last_at = m_current_guildcoin;
					m_current_guildcoin = value; 
					break;
				case ECONOMY_RESOURCE_TYPE.E_ARENA_BUY_TIMES:
					// Each of the next three types reads and writes a value held by
					// MineTreasureManager.
					last_at = MineTreasureManager.RestCheese(); 
					MineTreasureManager.RestCheese(value);
					break;
				case ECONOMY_RESOURCE_TYPE.E_ARENA_REWARD_TIMES:
					last_at = MineTreasureManager.SelectedMineIdx; 
					MineTreasureManager.SelectedMineIdx = value;
					break;
				case ECONOMY_RESOURCE_TYPE.E_ARENA_REWARD_CD:
					last_at = MineTreasureManager.PendingRefreshCount; 
					// The value is converted to a DateTime and back to server seconds before it is
					// stored.
					MineTreasureManager.PendingRefreshCount = GameUtility.ToServerSeconds(GameUtility.ToDateTimeFromSeconds(value));
					break;
				case ECONOMY_RESOURCE_TYPE.E_CONTEST_COIN:
					last_at = m_qualifycoin;
					m_qualifycoin = value;
					break;
				// The reward-point type sets the qualifying rank, and the used-reward-point type
				// sets its points.
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_REWARD_POINT:
					last_at = GetQualifyingData().Rank();
					GetQualifyingData().SetRank(value);
					break;
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_USED_REWARD_POINT:
					last_at = GetQualifyingData().Points();
					GetQualifyingData().SetPoints(value);
					break;
				// Other types change nothing, but the notifier below still runs.
				default:
					break;
			}
			// Listeners are notified for every type, including unhandled ones. Types that track no
			// previous value report 0 as the old value.
			EconomyNotifier.GetInstance().Notify(resourceType, value, last_at);
		}

		/// <summary>
		/// Types not listed, such as soul jade, always give false.
		/// </summary>
		public bool HasResource(ECONOMY_RESOURCE_TYPE resourceType, int value)
		{
			//资源类型1:钻石；2：金币; 3:成就(新的人物等级)
			bool isEnough = false;
			switch (resourceType)
			{
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_GOLD:
					isEnough = m_current_gold >= value;
					break;
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_ENERGY:
					isEnough = m_current_energy >= value;
					break;
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_DIAMONDS:
					isEnough = m_current_diamond >= value;
					break;
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_LEVEL:
					isEnough = m_current_talent >= value;
					break;
				case ECONOMY_RESOURCE_TYPE.E_JOURNEY_COIN:
					isEnough = m_journey_coin >= value;
					break;
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_GUILD:
					isEnough = m_current_guildcoin >= value;
					break;
				case ECONOMY_RESOURCE_TYPE.E_CONTEST_COIN:
					isEnough = m_qualifycoin >= value;
					break;
			}
			return isEnough;
		}

		/// <summary>
		/// Returns the amount as a float; types not listed give 0.
		/// </summary>
		public float GetResourceValue(ECONOMY_RESOURCE_TYPE resourceType)
		{
			float result = 0;
			//资源类型 1:钻石；2：金币; 3:成就(新的人物等级) 24：魂玉
			switch (resourceType)
			{
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_GOLD:
					result = m_current_gold;
					break;
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_ENERGY:
					result = m_current_energy;
					break;
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_DIAMONDS:
					result = m_current_diamond;
					break;
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_LEVEL:
					result = m_current_talent;
					break;
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_SOUL_JADE:
					result = m_current_soul_jade;
					break;
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_HONOUR:
					result = m_current_honour;
					break;
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_JADE_EQUIP:
					result = GetSoulJadeEquip();
					break;
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_ALCHEMY_COUNT:
					result = FightMasterState.GetPrestige();
					break;
				case ECONOMY_RESOURCE_TYPE.E_JOURNEY_COIN:
					result = m_journey_coin;
					break;
				case ECONOMY_RESOURCE_TYPE.E_RESOURCE_GUILD:
					result = m_current_guildcoin;
					break;
				case ECONOMY_RESOURCE_TYPE.E_CONTEST_COIN:
					result = m_qualifycoin;
					break;
			}
			return result;
		}

		public void SetExpAndLevel(int exp, int level)
		{
			// The level before the change is recorded first, before anything else in this method
			// changes.
			ModuleUnlockManager.GetInstance().RecordLevelBeforeFight();

			// The level-up page is queued only when a real previous level of 1 or more changes, so
			// setting the level from 0 at load does not show it. It is never queued twice.
			if (this.GetLevel() >= 1 && this.GetLevel() != level)
			{
				// The flag stays set until SetLevelUp(false), Init or Reset clears it.
				SetLevelUp(true);

                if (!PageManager.GetInstance().HasPage(SCREEN_TYPE.PLAYER_LEVEL_UP))
				{
					PageManager.GetInstance().EnqueuePage(SCREEN_TYPE.PLAYER_LEVEL_UP, BeautyGiftManager.GetInstance().GetProtocolContext());
				}
			}
			
			// Exp is stored before SetLevel, so listeners triggered by the level change already
			// see the new exp.
			m_current_exp = exp;
			// SetLevel's analytics, open-server request and UI refreshes run here for the current
			// player.
			SetLevel(level);
			// The root UI is told about the level change after the new value is stored.
			RootUIManager.Instance.NoticePlayerLevelChange();
		}

		public bool IsLevelUp()
		{
			return m_is_level_up;
		}

		public void SetLevelUp(bool value)
		{
			m_is_level_up = value;
		}

		public void SetRestPvpChallengeCount(int value)
		{
			m_restPvpChallengeCount = value;
		    // The arena notice is refreshed with every change.
		    RedPointManager.RefreshNotice(RedPointManager.NoticeType.ARENA_ON_TAG);
		}

		public int RestPvpChallengeCount()
		{
			return m_restPvpChallengeCount;
		}

		/// <summary>
		/// SetResource's honour case writes the field directly instead of calling this.
		/// </summary>
		public void SetHonour(int value)//设置声望
		{
			m_current_honour = value;
		}

		public void SetFuncBuyCount(GameConfig.QMFuncType funcType, int count)
		{
			// Updates an existing count or adds a new one; see GetFuncBuyCount for the 0 default.
			if (mFuncBuyCountList.ContainsKey(funcType))
			{
				mFuncBuyCountList[funcType] = count;
			}
			else
			{
				mFuncBuyCountList.Add(funcType, count);
			}
		}

		public int GetFuncBuyCount(GameConfig.QMFuncType funcType)
		{
			if (mFuncBuyCountList.ContainsKey(funcType))
			{
				return mFuncBuyCountList[funcType];
			}
			else
			{
				return 0;
			}
		}

		public int FightPower()
		{
			// Reverses the transform applied by FightPowerValue.
			return GenuineGuard.XorIntWithKey(m_fight_power);
		}

		int FightPowerValue
		{
			set
			{
				// Fight power is stored in the same transformed form as the level; FightPower()
				// reads it back.
				m_fight_power = GenuineGuard.XorInt(value);
			}
		}

		/// <summary>
		/// True only while RecalculateFightPower is running its loop.
		/// </summary>
		public bool IsFightPowerCalculating()
		{
			return m_is_calculating_soldier_fight_power;
		}

		bool m_is_calculating_soldier_fight_power = false;

		bool IsCalculatingSoldierFightPower
		{
			set
			{
				m_is_calculating_soldier_fight_power = value;
			}
		}

		public void RecalculateFightPower()
		{
			int count = 0;
			// The flag stays set while heroes recompute from the formation, so
			// IsFightPowerCalculating reports true during the loop.
			IsCalculatingSoldierFightPower = true;
			// Uids in the lineup that match no hero, including -1 entries, add nothing.
			for (int i = 0; i < m_fight_soldiers.Count; i++)
			{
				int index = m_fight_soldiers[i];
				Hero soldier = GetHero(index);
				if (soldier != null)
				{
					// Each hero first refreshes its values from the lineup and the friend lineup,
					// then its power is summed.
					soldier.UpdateFromFormation(m_fight_soldiers, GetFriendSoldiers());
					count += soldier.Power();
				}
			}
			// The sum is stored in transformed form.
			FightPowerValue = count;
			IsCalculatingSoldierFightPower = false;
		}

		/// <summary>
		/// Sums the power heroes already hold, without refreshing them from the formation first.
		/// </summary>
		private void CalculateHavedFightPower()
		{
			int count = 0;
			// Reads each hero's current Power() without refreshing it from the formation first.
			for (int i = 0; i < m_fight_soldiers.Count; i++)
			{
				int index = m_fight_soldiers[i];
				Hero soldier = GetHero(index);
				if (soldier != null)
				{
					count += soldier.Power();
				}
			}
			FightPowerValue = count;
		}

		public void NoticeFightPowerChange()
		{
			// Recomputes the total, shows it in the UI and sends the total, the best five heroes'
			// power and the PVP defence power to the server.
			CalculateHavedFightPower();
			// The UI is given the plain value read back through FightPower().
			RootUIManager.Instance.NoticeFightPowerChange(FightPower());
			// The server is sent the total, the top-five sum and the defence formation's sum.
			FightValueNotifyRequest.Send(FightPower(),GetMaxFiveSoldierPower(),GetDefendFightPower());
		}
		
		/// <summary>
		/// Sorts the fight heroes by power, highest first, and sums at most the top five.
		/// </summary>
		private int GetMaxFiveSoldierPower()
		{
		    // Uses the heroes returned for FIGHT_LIST_TYPE.NONE; the list is new, so sorting it
		    // changes nothing stored.
		    List<Hero> soldiers = GetFightHeroes(FIGHT_LIST_TYPE.NONE);
            soldiers.Sort(ComporeSoldier);
            int maxPower = 0;
            // With powers 900, 800, 700, 600, 500 and 400, the top five give 3500; fewer than five
            // heroes are all summed.
            for (int i = 0; i < soldiers.Count; i++)
            {
                if (i < 5)
                {
                    maxPower += soldiers[i].Power();
                }
                else
                {
                    break;
                }
            }
            return maxPower;
        }
		
		private int GetDefendFightPower()
		{
		    // The sum over the heroes in the PVP formation.
		    List<Hero> soldiers = GetFightHeroes(FIGHT_LIST_TYPE.PVP);
		    int power = 0;
		    for (int i = 0; i < soldiers.Count; i++)
		    {
                power += soldiers[i].Power();
		    }
		    return power;
		}

        /// <summary>
        /// Orders heroes by power in descending order, so that a sort puts the strongest first.
        /// </summary>
        private int ComporeSoldier(Hero left, Hero right)
        {
            // Returns -1 when left is stronger, so a List.Sort puts it earlier.
            if (left.Power() > right.Power())
            {
                return -1;
            }
            else if (left.Power() < right.Power())
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

		/// <summary>
		/// Gates lineup and PVP formation follow-up work; until it is true, those setters only
		/// store data.
		/// </summary>
		bool m_is_fight_settled = false;

		public bool IsFightSettled()
		{
			return m_is_fight_settled;
		}

		/// <summary>
		/// Init and Reset set the flag to false.
		/// </summary>
		public void SetFightSettled(bool value)
		{
			m_is_fight_settled = value;
		}

		public int ProfileIconOrDefault()
		{
			// An icon id of 0 falls back to icon 1, the same mapping SetProfileIconId applies.
			return mProfileIconID == 0 ? 1 : mProfileIconID;
		}

		public void UpdateRechargeInfo(GameProtocol.ONERECHARGE_INFO oneRechargeInfo)
		{
			// The new record replaces any old one for the same item id.
			RechargeTrigger rechargeInfo = new RechargeTrigger (oneRechargeInfo.iItemId, oneRechargeInfo.iItemAmt, oneRechargeInfo.iEndTime,oneRechargeInfo.iLastGetTime);
			mServerRechargeList[oneRechargeInfo.iItemId] = rechargeInfo;
			// The daily-task notice is refreshed on every recharge update.
			RedPointManager.RefreshNotice(RedPointManager.NoticeType.DAILY_TASK);
		}

		public int GetRechargeCount(int rechargeId)
		{
			int result = 0;
			// 0 for a recharge id with no record.
			if (mServerRechargeList.ContainsKey(rechargeId))
			{
				result = mServerRechargeList[rechargeId].Count;
			}

			return result;
		}

		public int GetCardState(int cardKind)
		{
			int result = -1;
			// Card kind 1 looks for an active recharge of type 4 and returns 1. Kind 2 looks for
			// type 1 and returns 2. Anything else, or no match, gives -1.
			if (cardKind == 1)
			{
				foreach (RechargeTrigger recharge in mServerRechargeList.Values)
				{
					// Expired or empty records are skipped, as in GetRechargeVipLevel.
					if (recharge.Count <= 0 || GameUtility.GetServerTimestamp() >= recharge.Reward)
						continue;
					else
					{
						QMClientRechargeConfig rechargeConfig = QMConfigCenter.Instance.RechargeMallMgr.GetRechargeConfig(recharge.RechargeId);
						if (rechargeConfig != null && rechargeConfig.iRechargeType == 4)
						{
							result = 1;
							break;
						}
					}
				}
			}
			else if (cardKind == 2)
			{
				foreach (RechargeTrigger recharge in mServerRechargeList.Values)
				{
					if (recharge.Count <= 0 || GameUtility.GetServerTimestamp() >= recharge.Reward)
						continue;
					else
					{
						QMClientRechargeConfig rechargeConfig = QMConfigCenter.Instance.RechargeMallMgr.GetRechargeConfig(recharge.RechargeId);
						if (rechargeConfig != null && rechargeConfig.iRechargeType == 1)
						{
							result = 2;
							break;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Time left on an active type 1 recharge; a zero TimeSpan when none is active.
		/// </summary>
		public System.TimeSpan RechargeTimeSpan()
		{
			QMClientRechargeConfig rechargeConfig = null;
			System.TimeSpan result = new System.TimeSpan();
			foreach (RechargeTrigger recharge in mServerRechargeList.Values)
			{
				if (recharge.Count <= 0 || GameUtility.GetServerTimestamp() >= recharge.Reward)
					continue;
				else
				{
					rechargeConfig = QMConfigCenter.Instance.RechargeMallMgr.GetRechargeConfig(recharge.RechargeId);
					if(rechargeConfig != null && rechargeConfig.iRechargeType == 1)
					{
						// If several active records match, the last one iterated sets the result.
						result = GameUtility.GetTimeSpanBetween(GameUtility.GetServerTimestamp().ToString(),recharge.Reward.ToString());
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Same as RechargeTimeSpan but for active type 4 recharges.
		/// </summary>
		public System.TimeSpan ProfileIconRechargeTime()
		{
			QMClientRechargeConfig rechargeConfig = null;
			System.TimeSpan result = new System.TimeSpan();
			foreach (RechargeTrigger recharge in mServerRechargeList.Values)
			{
				if (recharge.Count <= 0 || GameUtility.GetServerTimestamp() >= recharge.Reward)
					continue;
				else
				{
					rechargeConfig = QMConfigCenter.Instance.RechargeMallMgr.GetRechargeConfig(recharge.RechargeId);
					if(rechargeConfig != null && rechargeConfig.iRechargeType == 4)
					{
						result = GameUtility.GetTimeSpanBetween(GameUtility.GetServerTimestamp().ToString(),recharge.Reward.ToString());
					}
				}
			}
			return result;
		}

		public RechargeTrigger GetRechargeInfo(int rechargeId)
		{
			// Null for a recharge id with no record.
			RechargeTrigger rechargeInfo = null;
			if (mServerRechargeList.ContainsKey(rechargeId))
			{
				rechargeInfo = mServerRechargeList[rechargeId];
			}
			return rechargeInfo;
		}

		public int GetRechargeLeftDays(RECHARGE_TYPE rechargeType)
		{
			int leftDays = 0;
			// UNKNOWN gives 0 without looking at any record.
			if (rechargeType != RECHARGE_TYPE.UNKNOWN)
			{
				foreach (RechargeTrigger rechargeInfo in mServerRechargeList.Values)
				{
					// Null records and records without config or of another type are skipped
					// before the first match.
					if (rechargeInfo == null)
					{
						continue;
					}
					QMClientRechargeConfig rechargeConfig = QMConfigCenter.Instance.RechargeMallMgr.GetRechargeConfig(rechargeInfo.RechargeId);
					if (rechargeConfig == null)
						continue;
					if (rechargeConfig.iRechargeType != (int)rechargeType)
						continue;
					// The end time is shifted by the local UTC offset so it can be compared with
					// the server time measured from 1970 in the same frame.
					int deathLineTimeStamp = (rechargeInfo.Reward + GameUtility.GetLocalUtcOffset());
					// The current server time in seconds since 1970, from GetServerTime.
					int localCurTimeStamp = (int)(GameUtility.GetServerTime() - new DateTime(1970, 1, 1, 0, 0, 0)).TotalSeconds;
					int dis = deathLineTimeStamp - localCurTimeStamp;
					if (dis > 0)
					{
						// Converts the remaining seconds to days and rounds any part day up. 90000
						// seconds gives t = 1 with 3600 seconds left over, so 2 days. Exactly
						// 86400 seconds gives 1 day.
						int t = dis / (60 * 60 * 24);
						leftDays = (dis % (60 * 60 * 24) == 0) ? t : t + 1;
					}
					// Only the first recharge record of the requested type is looked at. An
					// expired one gives 0 days even if a later record would not.
					break;

				}
			}
			return leftDays;
		}

		public bool IsRechargeRewardTakenToday(RECHARGE_TYPE rechargeType)
		{
			bool result = false;
			if (rechargeType != RECHARGE_TYPE.UNKNOWN)
			{
				foreach (RechargeTrigger rechargeInfo in mServerRechargeList.Values)
				{
					if (rechargeInfo == null)
					{
						continue;
					}
					QMClientRechargeConfig rechargeConfig = QMConfigCenter.Instance.RechargeMallMgr.GetRechargeConfig(rechargeInfo.RechargeId);
					if (rechargeConfig == null)
						continue;
					if (rechargeConfig.iRechargeType != (int)rechargeType)
						continue;

					// A record whose trigger module is UNKNOWN ends the search with false.
					if (rechargeInfo.TriggerFunc == GameConfig.QMTrigFuncType.UNKNOWN_TRIGGER_FUNC)
					{
                        break;
					}
						
					DateTime dt_now = GameUtility.GetServerTime();
					// The record's Bonus is read as the time the reward was last taken.
					DateTime dt_last = GameUtility.ToDateTimeFromSeconds(rechargeInfo.Bonus);
					List<int> resetTimes = QMConfigCenter.Instance.ModuleResetTimeMagager.GetResetTimeSeconds(rechargeInfo.TriggerFunc);
					// Only the first reset time is used, and the configured list must hold at
					// least one entry.
					int standardTimeDelta = resetTimes[0];
					// Both times are shifted back by the module's reset offset, so a day starts at
					// the reset time rather than at midnight. The reward counts as taken today
					// when both shifted times fall on the same calendar date.
					dt_now = dt_now.AddSeconds(0 - standardTimeDelta);
					dt_last = dt_last.AddSeconds(0 - standardTimeDelta);
					// With a reset offset of 18000 seconds, now at 03:00 on day 2 becomes 22:00 on
					// day 1, and a last take at 06:00 on day 1 becomes 01:00 on day 1, so both
					// fall on day 1 and the result is true.
					if(dt_now.Year == dt_last.Year && dt_now.Month == dt_last.Month && dt_now.Day == dt_last.Day)
					{
						result = true;
					}
					// Stops after the first record of the requested type, whether or not it
					// matched.
					break;
				}
			}
			return result;
		}

		public GameConfig.QMClientRechargeConfig GetRechargeConfigByType(RECHARGE_TYPE rechargeType)
		{
			GameConfig.QMClientRechargeConfig result = null;
			if (rechargeType != RECHARGE_TYPE.UNKNOWN)
			{
				// Returns the first config of the type in the order GetAllGoods gives them, or
				// null.
				List<GameConfig.QMClientRechargeConfig> allGoods = QMConfigCenter.Instance.RechargeMallMgr.GetAllGoods();

				for (int i = 0; i < allGoods.Count; i++)
				{
					if (allGoods[i].iRechargeType == (int)rechargeType)
					{
						result = allGoods[i];
						break;
					}
				}
			}
			return result;
		}

		public void SetProfileIconId(int iconId)
		{
			// An icon id of 0 is stored as 1, the same mapping ProfileIconOrDefault applies.
			mProfileIconID = iconId == 0 ? 1 : iconId;
		}


		public List<int> GetProfileIcons()
		{
			// A new list each call; an icon both owned and granted by config appears twice.
			List<int> result = new List<int>();
			result.AddRange(mProfileIcons);
			// Returns the owned icons followed by icons that config grants for the current level
			// and displayed VIP level.
			result.AddRange(QMConfigCenter.Instance.ProfileIconMgr.GetIconsFilteredByClient(this.GetLevel(), GetDisplayVipLevel()));
			return result;
		}

		public void SetProfileIcons(List<int> icons)
		{
			// Copies the contents.
			mProfileIcons.Clear();
			mProfileIcons.AddRange(icons);
		}

		public void AddProfileIcon(int iconId)
		{
			// Appends without checking for duplicates.
			mProfileIcons.Add(iconId);
		}

		public int BestPvpOrder()
		{
			return mBestPvpOrder;
		}

		public int BigLevelId()
		{
			// Takes the last big level recorded in PVE progress and casts its id to int.
			return (int)m_pve_info.GetLastBigLevelInfo().BigLevelID;
		}

		public void UpdateBestPvpOrder(int order)
		{
			// Lower orders are better. Only improvements are kept, and 0 or negative orders are
			// ignored. The field starts at int.MaxValue, so the first positive order is always
			// taken.
			if (order < mBestPvpOrder && order > 0)
			{
				mBestPvpOrder = order;
			}
		}

		public void SetRestSnatchCount(int value)
		{
			// The snatch notice is refreshed on every change.
			mRestSnatchCount = value;
		    RedPointManager.RefreshNotice(RedPointManager.NoticeType.SNATH_ON_TAG);
		}

		public int RestSnatchCount()
		{
			return mRestSnatchCount;
		}

		public void SetSnatchProtectDeadline(int value)
		{
			// Stored as given, without the rounding SetResource applies.
			mSnatchProtectDeadline = value;
		}

		public int SnatchProtectDeadline()
		{
			return mSnatchProtectDeadline;
		}

		public void SetTeamTalentIndex(int talentIndex)
		{
		    // The first call only creates the talent data; no star refresh or power recalculation
		    // happens then.
		    if(m_team_talent_info == null)
		    {
		        m_team_talent_info = new TeamTalentData(talentIndex);
		    }
		    else
		    {
		        m_team_talent_info.TalentIndex = talentIndex;
		        // The stars are refreshed before power is recalculated, so the new talent's effect
		        // is counted.
		        m_team_talent_info.RefreshStars();
				if (GetPlayerId() == GameContext.Instance().GetCurPlayer().GetPlayerId() && GameContext.Instance().IsLoginDataReady())
				{
					// Power is recalculated and sent only for the current player once login data
					// is ready.
					RecalculateFightPower();
					NoticeFightPowerChange();
				}
		    }
		}

        public bool HasHeroLevelUpRedPoint(int heroIndex)
        {
            bool isOrNotRed = false;
            // The hint looks two train levels ahead.
            int levelsCount = 2;
            // Needs the hero power-up module to be unlocked and the player level gate below to
            // pass.
            if (RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.HERO_POWER_UP,false)
                && CheckHeroLevelsUpRedPointsShow()
                )
            {
                Hero soldier = GetHero(heroIndex);
                if(soldier != null)
                {
                    // For a train level of 28 and a player level of 30, 28 + 2 <= 30, so the cost
                    // check runs; at 29 it does not.
                    int currentLevel = soldier.TrainLevel();
                    // Hints show only when the hero's train level is at least two below the
                    // player's level.
                    if(currentLevel + levelsCount <= GameContext.Instance().GetCurPlayer().GetLevel())
                    {
                        Dictionary<int, int> canUpLevelItemIDAndCountList = new Dictionary<int, int>();
                        // Adds up the first consume item of the next two train levels by id. If
                        // both need the same id, 5 and 7, then 12 must be held.
                        for(int i = 0; i < levelsCount; i++)
                        {
                            // A train level with no config adds no cost.
                            QMHeroTrainConfig heroTrainConfig = QMConfigCenter.Instance.HeroTrainConfigManager.GetHeroTrainConfig(currentLevel + i);
                            if (heroTrainConfig == null)
                                continue;
                            // Only the first consume item of each train config is counted.
                            int currentID = heroTrainConfig.astConsumeItemList[0].iId;
                            int currentCount = heroTrainConfig.astConsumeItemList[0].iCount;
                            if(!canUpLevelItemIDAndCountList.ContainsKey(currentID))
                            {
                                canUpLevelItemIDAndCountList.Add(currentID,currentCount);
                            }
                            else
                            {
                                canUpLevelItemIDAndCountList[currentID] += currentCount;
                            }
                        }
                        // Starts true. If neither train config exists, the dictionary stays empty
                        // and the result stays true.
                        isOrNotRed = true;
                        foreach(int id in canUpLevelItemIDAndCountList.Keys)
                        {
                            // Item counts come from the current player in GameContext.
                            int itemCountNow = GameContext.Instance().GetCurPlayer().CountItemById(id);
                            if(itemCountNow < canUpLevelItemIDAndCountList[id])
                            {
                                isOrNotRed = false;
                                break;
                            }
                        }
                    }
                }
            }

            return isOrNotRed;
        }

        public bool HasHeroDegreeRedPoint(int heroIndex)
        {
            bool isOrNotRed = false;

			// Needs the hero talent module to be unlocked and the shared level gate to pass.
			if (RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.HERO_TALENT, false) && CheckHeroLevelsUpRedPointsShow())
                {
                Hero soldier = GetHero(heroIndex);
                if(soldier != null)
                {
                    // The hero's degree limit comes from its unlock config; at or above that limit
                    // there is no hint.
                    int unlock_limit = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(soldier.ConfigId()).iHero_degree_limit;
                    if(soldier.DegreeStage() < unlock_limit)
                    {
                        SOLDIER_RACE race = soldier.Config().Race;
                        int currentLevel = soldier.DegreeStage();
                        // The degree config is chosen by the hero's race and current degree stage.
                        GameConfig.QMHeroDegreeElevationConfig heroDegreeElevationConfig = QMConfigCenter.Instance.HeroDegreeElevationConfigManager.GetDegreeElevationConfig(race,currentLevel);
                        List<GameConfig.ConsumeItem> itemConfigList = new List<GameConfig.ConsumeItem>();
                        itemConfigList.AddRange(heroDegreeElevationConfig.astConsumeItemList);
                        // The hero must meet the config's train level limit and be able to pay the
                        // consume items.
                        if(soldier.TrainLevel() >= heroDegreeElevationConfig.iHero_level_limit && ConsumeChecker.CanAffordConsume(soldier,itemConfigList))
                        {
                            isOrNotRed = true;
                        }
                    }
                }
            }

            return isOrNotRed;
        }

        bool CheckHeroLevelsUpRedPointsShow()
        {
            GameConfig.QMModuleOpenConfig moduleOpenConfig = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(GameConfig.QMModuleType.HERO_POWER_UP);
            // The open levels of the power-up and talent modules are both read from the module
            // unlock config.
            int heroLevelOpenCondition = moduleOpenConfig.iIModuleOpenLevel;

            GameConfig.QMModuleOpenConfig talentModuleOpenConfig = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(GameConfig.QMModuleType.HERO_TALENT);
            int heroTalentOpenCondition = talentModuleOpenConfig.iIModuleOpenLevel;

            int maxOpenCondition = Mathf.Max(heroLevelOpenCondition, heroTalentOpenCondition);

            maxOpenCondition++;

            // Hints need a level one above the later of the two modules' unlock levels. Unlock
            // levels 10 and 15 require level 16.
            return GameContext.Instance().GetCurPlayer().GetLevel() >= maxOpenCondition;
        }

        public bool HasHeroStarRedPoint(int heroIndex)
        {
            bool isOrNotRed = false;

            Hero soldier = GetHero(heroIndex);
            if (soldier != null)
            {
                // Heroes already at their config's max star get no hint.
                if (soldier.Star() < soldier.Config().MaxStar)
                {
                    // The star config is chosen by the hero's aptitude and current star.
                    GameConfig.QMHeroStarsConfig heroStarsConfig = QMConfigCenter.Instance.HeroStarsConfigManager.GetHeroStarsConfig(soldier.Config().IAptitude, soldier.Star());
                    if (heroStarsConfig != null)
                    {
                        List<GameConfig.ConsumeItem> itemConfigList = new List<GameConfig.ConsumeItem>();
                        itemConfigList.AddRange(heroStarsConfig.astConsumeItemList);
                        // The hint shows when the hero can pay every consume item in the star
                        // config.
                        if (ConsumeChecker.CanAffordConsume(soldier, itemConfigList))
                        {
                            isOrNotRed = true;
                        }
                    }
                }
            }


            return isOrNotRed;
        }

        public bool HasHeroOrangeRedPoint(int heroIndex)
        {
            bool isOrNotRed = false;

            // The hero is read from the current player in GameContext, not from this object.
            Hero soldier = GameContext.Instance().GetCurPlayer().GetHero(heroIndex);
            if (soldier != null)
            {
                // The hero must be allowed to reach orange and hold at least the minimum star for
                // it.
                if (QMConfigCenter.Instance.HerosUpToOrangeConfigManager.CouldUpToOrange(soldier.ConfigId()) && soldier.Star() >= QMConfigCenter.Instance.HerosUpToOrangeConfigManager.GetMinStarLevel(soldier.ConfigId()))
                {
                    GameConfig.QMHerosUpToOrangeConfig heroUpToOrangeConfig = QMConfigCenter.Instance.HerosUpToOrangeConfigManager.GetConfig(soldier.ConfigId(),soldier.Star());
                    if (heroUpToOrangeConfig != null)
                    {
                        List<GameConfig.ConsumeItem> itemConfigList = new List<GameConfig.ConsumeItem>();
                        // Only the first iCostResourcesNumber entries are counted as costs.
                        for (int i = 0;i<heroUpToOrangeConfig.iCostResourcesNumber;++i)
                        {
                            itemConfigList.Add(heroUpToOrangeConfig.astCostResourcesList[i]);
                        }
                        // The hint shows when every counted cost can be paid.
                        if (ConsumeChecker.CanAffordConsume(soldier, itemConfigList))
                        {
                            isOrNotRed = true;
                        }
                    }
                }
            }

            return isOrNotRed;
        }

        public bool HasEquipRedPoint(int heroIndex)
        {
            // Only heroes in the lineup can get this hint.
            if (m_fight_soldiers.Contains(heroIndex))
            {
                List<enHeroEquipType> heroEquipedList = new List<GameProtocol.enHeroEquipType>();

                // The hero's lineup position is used as its fight index.
                int sequenceIndex = m_fight_soldiers.IndexOf(heroIndex);

                FIGHT_EQUIP_INDEX index = (FIGHT_EQUIP_INDEX)sequenceIndex;

                Hero soldier = GetHero(heroIndex);
                FightEquipment fightEquipSlot = GetFightEquipment(index);
                Array enumValues = Enum.GetValues(typeof(enHeroEquipType));

                // Collects each equip type, other than jewelry, that has no saved equipment at
                // this fight index.
                for (int i = 0; i < enumValues.Length; i++)
                {
                    enHeroEquipType enumValue = (enHeroEquipType)(int)enumValues.GetValue(i);
                    // Jewelry slots are left out of the empty-slot check.
                    if (enumValue == enHeroEquipType.EN_Hero_Equip_Jewelry)
                    {
                        continue;
                    }
                    EquipmentBase heroAndEquipItemData = fightEquipSlot.GetSavedEquip(enumValue);
                    if (heroAndEquipItemData == null)
                    {
                        heroEquipedList.Add(enumValue);
                    }
                }

                // A hero with every non-jewelry slot filled gets no hint.
                if (heroEquipedList.Count <= 0)
                {
                    return false;
                }

                // The equipment and jewel bags are read from the current player.
                BagContainer equipBag = GameContext.Instance().GetCurPlayer().GetBagManager().GetBag(QMBagType.EQUIP);
                BagContainer jewBag = GameContext.Instance().GetCurPlayer().GetBagManager().GetBag(QMBagType.JEWEL);

                Dictionary<enHeroEquipType,List<EquipmentBase>> bagEquipList = new Dictionary<enHeroEquipType, List<EquipmentBase>>();

                // Only bag equipment whose FightIndex is -1 is grouped.
                for (int index5 = 0; index5 < equipBag.Items().Count; index5++)
                {
                    BagSlot singleEquipBag = equipBag.Items()[index5];
                    if (singleEquipBag != null)
                    {
                        ItemBase singleEquipItem = singleEquipBag.Item();
                        if(singleEquipItem is NormalEquipment && ((EquipmentBase)(NormalEquipment)singleEquipItem).FightIndex == -1)
                        {
                            if (bagEquipList.ContainsKey(((EquipmentBase)(NormalEquipment)singleEquipItem).ItemCount))
                            {
                                bagEquipList[((EquipmentBase)(NormalEquipment)singleEquipItem).ItemCount].Add((EquipmentBase)(NormalEquipment)singleEquipItem);
                            }
                            else
                            {
                                List<EquipmentBase> subList = new List<EquipmentBase>();
                                subList.Add((EquipmentBase)(NormalEquipment)singleEquipItem);
                                bagEquipList.Add(((EquipmentBase)(NormalEquipment)singleEquipItem).ItemCount, subList);
                            }
                        }
                    }
                }
                // Jewelry is grouped in the same way when its FightIndex is -1 and its ItemType()
                // is false.
                for (int index6 = 0; index6 < jewBag.Items().Count; index6++)
                {
                    BagSlot singleJewBag = jewBag.Items()[index6];
                    if (singleJewBag != null)
                    {
                        ItemBase singleJewItem = singleJewBag.Item();
                        if (singleJewItem is JewelryItem2 && ((EquipmentBase)(JewelryItem2)singleJewItem).FightIndex == -1 && ((JewelryItem2)singleJewItem).ItemType() == false)
                        {
                            if (bagEquipList.ContainsKey(((EquipmentBase)(JewelryItem2)singleJewItem).ItemCount))
                            {
                                bagEquipList[((EquipmentBase)(JewelryItem2)singleJewItem).ItemCount].Add((EquipmentBase)(JewelryItem2)singleJewItem);
                            }
                            else
                            {
                                List<EquipmentBase> subList = new List<EquipmentBase>();
                                subList.Add((EquipmentBase)(JewelryItem2)singleJewItem);
                                bagEquipList.Add(((EquipmentBase)(JewelryItem2)singleJewItem).ItemCount, subList);
                            }
                        }
                    }
                }

                // No matching bag equipment means no hint.
                if (bagEquipList.Count == 0)
                {
                    return false;
                }

                // True as soon as one empty equip type has a matching bag group.
                for (int i = 0; i < heroEquipedList.Count; i++)
                {
                    if (bagEquipList.ContainsKey(heroEquipedList[i]))
                    {
                        return true;
                    }
                }

                return false;
            }

            return false;
        }

        public int GetResourceCount(ECONOMY_RESOURCE_TYPE resourceType)
        {
            int result = 0;
            // Every case reads the current player in GameContext, not this object.
            switch (resourceType)
            {
                case ECONOMY_RESOURCE_TYPE.E_RESOURCE_GOLD:
                    result = GameContext.Instance().GetCurPlayer().GetGold();
                    break;
                case ECONOMY_RESOURCE_TYPE.E_RESOURCE_DIAMONDS:
                    result = GameContext.Instance().GetCurPlayer().GetDiamond();
                    break;
                case ECONOMY_RESOURCE_TYPE.E_RESOURCE_SOUL_JADE:
                    result = GameContext.Instance().GetCurPlayer().GetSoulJade();
                    break;
                case ECONOMY_RESOURCE_TYPE.E_RESOURCE_JADE_EQUIP:
                    result = GameContext.Instance().GetCurPlayer().GetSoulJadeEquip();
                    break;
                case ECONOMY_RESOURCE_TYPE.E_RESOURCE_HONOUR:
                    result = GameContext.Instance().GetCurPlayer().GetHonour();
                    break;
                case ECONOMY_RESOURCE_TYPE.E_RESOURCE_ALCHEMY_COUNT:
                    result = FightMasterState.GetPrestige();
                    break;
                default:
                    // Unhandled types, energy among them, are logged and give 0.
                    UnityMiddleWare.LogError(EncodedStringCache.GetUnknownResourceMessage() + resourceType);
                    break;

            }
            return result;
        }
        
        public bool HasEnoughResource(ECONOMY_RESOURCE_TYPE resourceType, int value)
        {
            // An unhandled type counts as 0, so a value of 10 gives false and a value of 0 gives
            // true.
            return this.GetResourceCount(resourceType) >= value;
        }
        
        public string GetResourceName(ECONOMY_RESOURCE_TYPE resourceType)
        {
            // Null for types with no name.
            string str = null;
            switch (resourceType)
            {
                case ECONOMY_RESOURCE_TYPE.E_RESOURCE_GOLD:
                    str = EncodedStringCache.GetGoldName();
                    break;
                case ECONOMY_RESOURCE_TYPE.E_RESOURCE_DIAMONDS:
                    str = EncodedStringCache.GetDiamondName();
                    break;
                case ECONOMY_RESOURCE_TYPE.E_RESOURCE_SOUL_JADE:
                    str = EncodedStringCache.GetSoulJadeName();
                    break;
                case ECONOMY_RESOURCE_TYPE.E_RESOURCE_JADE_EQUIP:
                    str = EncodedStringCache.GetSoulJadeEquipName();
                    break;
                case ECONOMY_RESOURCE_TYPE.E_RESOURCE_HONOUR:
                    str = EncodedStringCache.GetHonourName();
                    break;
                case ECONOMY_RESOURCE_TYPE.E_RESOURCE_ALCHEMY_COUNT:
                    str = EncodedStringCache.GetAlchemyName();
                    break;
                case ECONOMY_RESOURCE_TYPE.E_JOURNEY_COIN:
                    str = EncodedStringCache.GetJourneyCoinName();
                    break;
                case ECONOMY_RESOURCE_TYPE.E_RESOURCE_GUILD:
                    str = EncodedStringCache.GetGuildCoinName();
                    break;
                case ECONOMY_RESOURCE_TYPE.E_CONTEST_COIN:
                    str = EncodedStringCache.GetContestCoinName();
                    break;
                default:
                    UnityMiddleWare.LogError(EncodedStringCache.GetUnknownResourceMessage() + resourceType);
                    break;

            }
            return str;
        }

        public bool OpenResourceSource(ECONOMY_RESOURCE_TYPE resourceType)
        {
            bool isOrNotSuccess = true;
            // Diamonds open the diamond mall screen.
            if (resourceType == ECONOMY_RESOURCE_TYPE.E_RESOURCE_DIAMONDS)
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UNKNOWN, SCREEN_TYPE.DIAMOND_MALL_SCREEN);
            }
            else if (resourceType == ECONOMY_RESOURCE_TYPE.E_RESOURCE_SOUL_JADE)
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UNKNOWN, SCREEN_TYPE.PROMPTTOWARDSFUNCTION);
                    // The prompt page is fetched right after the switch and set up with the GUARD
                    // module and the jade target.
                    GameObject canvarObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PROMPTTOWARDSFUNCTION);
                    PromptTowardFunctionScreen promptFunctionScreen = canvarObj.GetComponent<PromptTowardFunctionScreen>();
                    promptFunctionScreen.Init(GameConfig.QMModuleType.GUARD, PromptTarget.AddJade);
            }
            else if(resourceType == ECONOMY_RESOURCE_TYPE.E_RESOURCE_JADE_EQUIP)
            {
                 RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UNKNOWN, SCREEN_TYPE.PROMPTTOWARDSFUNCTION);
                 GameObject canvarObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PROMPTTOWARDSFUNCTION);
                 PromptTowardFunctionScreen promptFunctionScreen = canvarObj.GetComponent<PromptTowardFunctionScreen>();
                 // Equipment jade uses the same prompt page with its own target.
                 promptFunctionScreen.Init(GameConfig.QMModuleType.GUARD, PromptTarget.AddJadeEquip);
            }
            else
            {
                // Every other type opens nothing and returns false.
                isOrNotSuccess = false;
            }
            return isOrNotSuccess;
        }

		public List<BagSlot> GetAvailablePosies(FIGHT_EQUIP_INDEX fightIndex, QM_POSY_INDEX_IN_HERO_TEAM posyIndex)
        {
            // An empty list when the posy bag or the fight index's equipment is missing.
            BagContainer posyBag = GameContext.Instance().GetCurPlayer().GetBagManager().GetBag(QMBagType.POSY);
            if (posyBag == null)
            {
                return new List<BagSlot>();
            }

			FightEquipment fightEquipSlot = GameContext.Instance().GetCurPlayer().GetFightEquipment(fightIndex);
            if(fightEquipSlot == null)
            {
                return new List<BagSlot>();
            }

            
			// Counts the posies already equipped at this fight index by posy type.
			List<InscriptionItem> posyList = fightEquipSlot.SortedPosies();
			Dictionary<int,int> posyTypeAndCountList = new Dictionary<int, int>();
			int i;
			for (i = 0; i < posyList.Count; i++)
			{
				int curPosyType = posyList[i].ItemCount().iPosytype;
				if (posyTypeAndCountList.ContainsKey(curPosyType))
				{
					posyTypeAndCountList[curPosyType]++;
				}
				else
				{
					posyTypeAndCountList.Add(curPosyType, 1);
				}
			}
            List<int> invalidIDList = new List<int>();
            foreach (int curTypeID in posyTypeAndCountList.Keys)
			{
				GameConfig.QMPosyTypeConfig posyTypeConfig = QMConfigCenter.Instance.PosyTypeConfigManager.GetConfig(curTypeID);
				if (posyTypeConfig != null )
				{
					// Posy types the hero already holds at or above their limit are hidden.
					if(posyTypeAndCountList[curTypeID] >= posyTypeConfig.iLimitcount)
					{
						invalidIDList.Add(curTypeID);
					}
				}
			}
			// Stays -1 when the target slot holds no posy.
			int curUpgradeSlotItemID = -1;
			InscriptionItem curUpgradeSlotInfo = fightEquipSlot.GetPosy(posyIndex);
			if (curUpgradeSlotInfo != null)
			{
				curUpgradeSlotItemID = curUpgradeSlotInfo.ItemId();
			}
			List<BagSlot> listInBagShow = posyBag.GetSortedItems();
			// Iterates backwards so RemoveAt does not shift entries still to be visited.
			for(i = listInBagShow.Count - 1; i >= 0;i--)
			{
				// Every bag entry is cast to InscriptionItem, so the posy bag is expected to hold
				// only those.
				InscriptionItem posyInfoInBag = (InscriptionItem)listInBagShow[i].Item();
				if (invalidIDList.Contains(posyInfoInBag.ItemCount().iPosytype))
				{
                    listInBagShow.RemoveAt(i);
				}
				else if (posyInfoInBag.ItemId() == curUpgradeSlotItemID)
				{
					listInBagShow.RemoveAt(i);
				}
			}
			return listInBagShow;
        }
	}
}
