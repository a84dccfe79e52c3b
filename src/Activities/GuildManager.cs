/*
 * Holds the client-side state of the player's guild in one lazily created instance: its own guild
 * details, member and applicant lists, worship records, guild cross levels and damage ranks, booty
 * auction rewards and guild store goods. Outgoing actions go through thin SendGuildRequest
 * wrappers. The On* handlers store server replies, stamp fetch times with
 * TimeScale.RealtimeSinceStartup and then notify whichever registered screen is active in the
 * hierarchy. A screen must pass through RegisterScreen before it can be notified. Leaving or being
 * dismissed wipes the own-guild state, and PlayerPrefs entries keyed by role id drive the shop and
 * booty red dots.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;
using GameConfig;
using Battle2;
using Display;
using App.Smithy;
using IntroBehaviours;
using Traps;
using ZoneRequests;
using Strings;

namespace Activities
{
	/// <summary>
	/// Reached through GetInstance, and several members call GetInstance() instead of using this.
	/// The constructor is public, so an object built with new keeps its own state apart from the
	/// shared instance that the handlers update.
	/// </summary>
	public class GuildManager
	{
		/// <summary>
		/// Shared instance, created on first GetInstance call and replaced wholesale by
		/// ResetInstance.
		/// </summary>
		private static GuildManager mInstance = null;

		/// <summary>
		/// Zero means no guild; together with a non-empty mSelfGuildName it decides IsInGuild.
		/// </summary>
		private int mSelfGuildID;

		private string mSelfGuildName;

		private string mSelfGuildPresidentName;

		/// <summary>
		/// Starts at -1 until OnSelfGuildInfoReceived supplies the president's talent id.
		/// </summary>
		private int mSelfGuildPresidentTalent;

		private string mSelfGuildNotice;

		private string mSelfGuildDeclare;

		/// <summary>
		/// Set from the self-info reply and recomputed as the member list length after a kick;
		/// GetGuildRedPointCount compares it with the configured member cap.
		/// </summary>
		private int mSelfGuildMemberCount;

		private int mSelfGuildFlagID;

		/// <summary>
		/// Kept in ascending event-time order by CompareEvent, both when replaced from the
		/// self-info reply and when a single event is appended.
		/// </summary>
		private List<GUILD_EVENT> mAllGuildEvents;

		private int mSelfGuildActiveValue;

		/// <summary>
		/// Stored as an int but written from SQMGuildPosType values elsewhere, for example
		/// mGuildPositionList[0] after a presidency transfer.
		/// </summary>
		private int mSelfPosition;

		private int mSelfMedalNum;

		private int mSelfActiveValue;

		/// <summary>
		/// Role ids the player has worshipped; it is replaced by the server list and grows by one
		/// id on each successful worship that has a current target.
		/// </summary>
		private List<int> mIWorshipTargetRoleIDs;

		/// <summary>
		/// Points at the entry in mAllMembers whose role id matches the player; null until a member
		/// list containing the player arrives, and cleared on leaving.
		/// </summary>
		private GUILD_MEMBER mSelfMemberInfo;

		private int mWorshipCoinCount;

		private int mWorshipBadgeCount;

		private int mWorshipTimes;

		/// <summary>
		/// The five fetch-time fields start at -1000 and are set back to -1000 on leaving, which
		/// marks the data as not fetched since that reset; real values come from
		/// TimeScale.RealtimeSinceStartup.
		/// </summary>
		private float mLastGetGuildListTime;

		private float mLastGetSelfGuildInfoTime;

		private float mLastGetAllAppliesTime;

		private float mLastGetAllMembersTime;

		private float mLastGetLevelRewardsTime;

		/// <summary>
		/// Guild list shown in the hall; each entry's iState is set to 1 on an accepted apply and
		/// back to 0 on a cancelled one.
		/// </summary>
		private List<ApplyGuildInfo> mAllGuildsList;

		/// <summary>
		/// Guilds the player has applied to; entries leave it when an apply is cancelled.
		/// </summary>
		private List<ApplyGuildInfo> mAllAppliedList;

		private List<GUILD_APPLY> mAllGuildApplys;

		private List<WORSHIPRECORD> mAllWorship;

		private List<GUILD_MEMBER> mAllMembers;

		private List<BasicPlayerSummary> mAllApplyer;

		/// <summary>
		/// Target chosen by a screen before worshipping; OnWorshipSucceeded records its role id and
		/// position changes are mirrored onto it.
		/// </summary>
		private GUILD_MEMBER mCurrentWorshipMember;

		private GuildAction mCurrentEvent;

		/// <summary>
		/// Latest count per red-point type from the server, read by GetGuildRedPointCount.
		/// </summary>
		private Dictionary<SQMRedPointType, int> mGuildRedPoints;

		/// <summary>
		/// Guild cross data keyed by iCrossId; replies merge into it, so crosses missing from a
		/// reply keep their old entry.
		/// </summary>
		private Dictionary<int, OneGuildCross> mAllGuildLevels;

		private int mCurrentSelectGuildLevel;

		/// <summary>
		/// Damage rank per cross id, stored even when the list is empty.
		/// </summary>
		private Dictionary<int, List<GuildCrossHurt>> mLevelsHurtRank;

		/// <summary>
		/// Booty keyed by its id; GetBootiesWithReward and the red-dot logic read it.
		/// </summary>
		private Dictionary<int, GuildBooty> mGuildLevelsRewardsList;

		private List<GuildBooty> mBootyAuctionRecodeList;

		/// <summary>
		/// Store goods keyed by goods id: Value1 is the price, Value2 whether it has been bought.
		/// </summary>
		private Dictionary<int, TupleStruct<int, bool>> mGoodsInfos;

		private int mStoreRefreshTimes;

		/// <summary>
		/// Screen references below are filled only by RegisterScreen; handlers check them for null
		/// and for activeInHierarchy before calling into them, with one exception in
		/// OnGuildApplyAccepted.
		/// </summary>
		private GuildMainScreen mGuildMainScreen;

		private GuildHallScreen mGuildHallScreen;

		private CreateGuildScreen mCreateGuildScreen;

		private GuildSetNoticeOrDesScreen mSetNoticeScreen;

		private GuildWorshipScreen mWorshipScreen;

		private GuildDealApplyScreen mDealApplyScreen;

		private SelfApplyListScreen mSelfApplyListScreen;

		private GuildManagerScreen mGuildManagerScreen;

		private GuildMembersListScreen mMembersScreen;

		private GuildWorshipRewardScreen mWorshipRewardScreen;

		private GuildWarningScreen mGuildWarningScreen;

		private GuildLevelsListScreen mGuildLevelsListScreen;

		private GuildAuctionScreen mGuildAuctionScreen;

		/// <summary>
		/// Filled lazily from config by GetGuildLevels.
		/// </summary>
		private List<QMGuildLevelsConfig> mGuildLevels;

		/// <summary>
		/// Position order used for stepping, for comparing appointment direction and as the value
		/// given to mSelfPosition after a transfer; index 0 is member and index 3 president.
		/// </summary>
		private List<SQMGuildPosType> mGuildPositionList;

		/// <summary>
		/// Builds an empty state: every collection exists, so handlers and getters can touch them
		/// before any server reply arrives.
		/// </summary>
		public GuildManager()
		{
			mSelfGuildName = string.Empty;
			mSelfGuildPresidentName = string.Empty;
			mSelfGuildPresidentTalent = -1;
			mSelfGuildNotice = string.Empty;
			mSelfGuildDeclare = string.Empty;
			mAllGuildEvents = new List<GUILD_EVENT>();
			mIWorshipTargetRoleIDs = new List<int>();
			mLastGetGuildListTime = -1000f;
			mLastGetSelfGuildInfoTime = -1000f;
			mLastGetAllAppliesTime = -1000f;
			mLastGetAllMembersTime = -1000f;
			mLastGetLevelRewardsTime = -1000f;
			mAllGuildsList = new List<ApplyGuildInfo>();
			mAllAppliedList = new List<ApplyGuildInfo>();
			mAllGuildApplys = new List<GUILD_APPLY>();
			mAllWorship = new List<WORSHIPRECORD>();
			mAllMembers = new List<GUILD_MEMBER>();
			mAllApplyer = new List<BasicPlayerSummary>();
			// GUILD_NOTICE is the starting current action until a screen sets another one.
			mCurrentEvent = GuildAction.GUILD_NOTICE;
			mGuildRedPoints = new Dictionary<SQMRedPointType, int>();
			mAllGuildLevels = new Dictionary<int, OneGuildCross>();
			mLevelsHurtRank = new Dictionary<int, List<GuildCrossHurt>>();
			mGuildLevelsRewardsList = new Dictionary<int, GuildBooty>();
			mBootyAuctionRecodeList = new List<GuildBooty>();
			mGoodsInfos = new Dictionary<int, TupleStruct<int, bool>>();
			mGuildLevels = new List<QMGuildLevelsConfig>();
			// The order of these four entries is relied on by GetNextGuildPosition,
			// GetPreviousGuildPosition, BuildGuildEventText and OnPresidentTransferred.
			mGuildPositionList = new List<SQMGuildPosType>
			{
				SQMGuildPosType.GUILD_POS_MEMBER,
				SQMGuildPosType.GUILD_POS_ELITE,
				SQMGuildPosType.GUILD_POS_VICEPRESIDENT,
				SQMGuildPosType.GUILD_POS_PRESIDENT
			};
		}

		public static GuildManager GetInstance()
		{
			if (mInstance == null)
			{
				mInstance = new GuildManager();
			}
			return mInstance;
		}

		/// <summary>
		/// Drops every cached value and registered screen by building a fresh instance; screens
		/// must register again afterwards to receive updates.
		/// </summary>
		public static void ResetInstance()
		{
			mInstance = null;
			mInstance = new GuildManager();
		}

		/// <summary>
		/// Needs both a non-zero id and a non-empty name, so after OnJoinedGuild sets only the id
		/// this stays false until the self-info reply fills in the name.
		/// </summary>
		public bool IsInGuild()
		{
			return GetInstance().GetSelfGuildId() != 0 && !string.IsNullOrEmpty(GetInstance().GetSelfGuildName());
		}

		public GUILD_MEMBER GetSelfMemberInfo()
		{
			return mSelfMemberInfo;
		}

		public int GetSelfGuildId()
		{
			return mSelfGuildID;
		}

		public string GetSelfGuildName()
		{
			return mSelfGuildName;
		}

		public string GetSelfGuildPresidentName()
		{
			return mSelfGuildPresidentName;
		}

		public int GetSelfGuildPresidentTalent()
		{
			return mSelfGuildPresidentTalent;
		}

		public string GetSelfGuildNotice()
		{
			return mSelfGuildNotice;
		}

		/// <summary>
		/// Only changes the local copy; the server is told through SendGuildRequestO.
		/// </summary>
		public void SetSelfGuildNotice(string notice)
		{
			mSelfGuildNotice = notice;
		}

		public string GetSelfGuildDeclare()
		{
			return mSelfGuildDeclare;
		}

		public void SetSelfGuildDeclare(string declare)
		{
			mSelfGuildDeclare = declare;
		}

		public int GetSelfGuildMemberCount()
		{
			return mSelfGuildMemberCount;
		}

		public int GetSelfGuildActiveValue()
		{
			return mSelfGuildActiveValue;
		}

		public int GetSelfMedalNum()
		{
			return mSelfMedalNum;
		}

		public int GetSelfActiveValue()
		{
			return mSelfActiveValue;
		}

		public void SetSelfPosition(int position)
		{
			mSelfPosition = position;
		}

		public int GetSelfPosition()
		{
			return mSelfPosition;
		}

		public void SetCurrentEvent(GuildAction guildAction)
		{
			mCurrentEvent = guildAction;
		}

		public GuildAction GetCurrentEvent()
		{
			return mCurrentEvent;
		}

		public List<ApplyGuildInfo> GetAllGuildsList()
		{
			return mAllGuildsList;
		}

		public List<GUILD_EVENT> GetAllGuildEvents()
		{
			return mAllGuildEvents;
		}

		public List<BasicPlayerSummary> GetAllApplyer()
		{
			return mAllApplyer;
		}

		public List<ApplyGuildInfo> GetAllAppliedList()
		{
			return mAllAppliedList;
		}

		public List<GUILD_MEMBER> GetAllMembers()
		{
			return mAllMembers;
		}

		public List<WORSHIPRECORD> GetAllWorship()
		{
			return mAllWorship;
		}

		public int GetWorshipCoinCount()
		{
			return mWorshipCoinCount;
		}

		public int GetWorshipBadgeCount()
		{
			return mWorshipBadgeCount;
		}

		public int GetWorshipTimes()
		{
			return mWorshipTimes;
		}

		public void SetCurrentWorshipMember(GUILD_MEMBER member)
		{
			mCurrentWorshipMember = member;
		}

		public GUILD_MEMBER GetCurrentWorshipMember()
		{
			return mCurrentWorshipMember;
		}

		public float GetLastGetGuildListTime()
		{
			return mLastGetGuildListTime;
		}

		/// <summary>
		/// Holds the flag id passed to SetFlagChangeCount; OnFlagChangeRequested treats any value
		/// above zero as a pending change.
		/// </summary>
		private int mCreateFlagID = 0;

		public void SetFlagChangeCount(int flagId)
		{
			mCreateFlagID = flagId;
		}

		public int GetFlagChangeCount()
		{
			return mCreateFlagID;
		}

		/// <summary>
		/// Set by OnGuildCrossKilled only when the killed cross is the level currently being
		/// played.
		/// </summary>
		private string mLastKillerName;

		private void SetLastKillerName(string value)
		{
			mLastKillerName = value;
		}

		public string GetLastKillerName()
		{
			return mLastKillerName;
		}

		public int GetSelfGuildFlagId()
		{
			return mSelfGuildFlagID;
		}

		public float GetLastGetSelfGuildInfoTime()
		{
			return mLastGetSelfGuildInfoTime;
		}

		public float GetLastGetAllAppliesTime()
		{
			return mLastGetAllAppliesTime;
		}

		public float GetLastGetAllMembersTime()
		{
			return mLastGetAllMembersTime;
		}

		public float GetLastGetLevelRewardsTime()
		{
			return mLastGetLevelRewardsTime;
		}

		public List<int> GetWorshipTargetRoleIds()
		{
			return mIWorshipTargetRoleIDs;
		}

		public void SetCurrentSelectGuildLevel(int level)
		{
			mCurrentSelectGuildLevel = level;
		}

		public int GetCurrentSelectGuildLevel()
		{
			return mCurrentSelectGuildLevel;
		}

		/// <summary>
		/// Loads all levels from config when the cache is null or empty; if config returns an empty
		/// list the lookup repeats on every call.
		/// </summary>
		public List<QMGuildLevelsConfig> GetGuildLevels()
		{
			if (mGuildLevels == null || (mGuildLevels != null && mGuildLevels.Count <= 0))
			{
				mGuildLevels = QMConfigCenter.Instance.GuildLevelsConfigManager.GetAllLevels();
			}
			return mGuildLevels;
		}

		/// <summary>
		/// Returns a new list holding only booties whose RewardNum is above zero, in dictionary
		/// value order; changing the list leaves the cache untouched.
		/// </summary>
		public List<GuildBooty> GetBootiesWithReward()
		{
			List<GuildBooty> list = new List<GuildBooty>();
			foreach (GuildBooty value in mGuildLevelsRewardsList.Values)
			{
				if (value.RewardNum > 0)
				{
					list.Add(value);
				}
			}
			return list;
		}

		/// <summary>
		/// Scans the values rather than indexing by key, and returns null when no booty has that
		/// id.
		/// </summary>
		public GuildBooty FindBootyById(int bootyId)
		{
			GuildBooty guildBooty = null;
			foreach (GuildBooty value in mGuildLevelsRewardsList.Values)
			{
				if (value.id == bootyId)
				{
					guildBooty = value;
					break;
				}
			}
			return guildBooty;
		}

		/// <summary>
		/// Returns null for a cross whose rank has not been received, so callers must check before
		/// use.
		/// </summary>
		public List<GuildCrossHurt> GetLevelHurtRank(int crossId)
		{
			if (mLevelsHurtRank.ContainsKey(crossId))
			{
				return mLevelsHurtRank[crossId];
			}
			return null;
		}

		/// <summary>
		/// Finds the position's index (0 when the position is absent), adds one and returns that
		/// entry only if it is below the last index. Traced: member gives elite, elite gives
		/// vice-president, vice-president (index 3) falls back to index 2 and stays vice-president,
		/// president (index 4) falls back to president. An unknown position gives elite.
		/// </summary>
		public SQMGuildPosType GetNextGuildPosition(SQMGuildPosType position)
		{
			int index = 0;
			for (int i = 0; i < mGuildPositionList.Count; i++)
			{
				if (mGuildPositionList[i] == position)
				{
					index = i;
					break;
				}
			}
			index++;
			if (index < mGuildPositionList.Count - 1)
			{
				return mGuildPositionList[index];
			}
			return mGuildPositionList[index - 1];
		}

		/// <summary>
		/// Finds the position's index (0 when absent), subtracts one and falls back to the same
		/// entry when that goes negative. Traced: president gives vice-president, vice-president
		/// gives elite, elite gives member, and member or an unknown position gives member.
		/// </summary>
		public SQMGuildPosType GetPreviousGuildPosition(SQMGuildPosType position)
		{
			int index = 0;
			for (int i = 0; i < mGuildPositionList.Count; i++)
			{
				if (mGuildPositionList[i] == position)
				{
					index = i;
					break;
				}
			}
			index--;
			if (index >= 0)
			{
				return mGuildPositionList[index];
			}
			return mGuildPositionList[index + 1];
		}

		/// <summary>
		/// Keeps one reference per screen type, and a later registration of the same type replaces
		/// the earlier one. The first matching type test in the chain wins, and screens of other
		/// types are ignored.
		/// </summary>
		public void RegisterScreen(BaseUI screen)
		{
			if (screen is GuildHallScreen)
			{
				mGuildHallScreen = (screen as GuildHallScreen);
			}
			else if (screen is CreateGuildScreen)
			{
				mCreateGuildScreen = (screen as CreateGuildScreen);
			}
			else if (screen is GuildSetNoticeOrDesScreen)
			{
				mSetNoticeScreen = (screen as GuildSetNoticeOrDesScreen);
			}
			else if (screen is GuildWorshipScreen)
			{
				mWorshipScreen = (screen as GuildWorshipScreen);
			}
			else if (screen is GuildMainScreen)
			{
				mGuildMainScreen = (screen as GuildMainScreen);
			}
			else if (screen is GuildDealApplyScreen)
			{
				mDealApplyScreen = (screen as GuildDealApplyScreen);
			}
			else if (screen is SelfApplyListScreen)
			{
				mSelfApplyListScreen = (screen as SelfApplyListScreen);
			}
			else if (screen is GuildManagerScreen)
			{
				mGuildManagerScreen = (screen as GuildManagerScreen);
			}
			else if (screen is GuildMembersListScreen)
			{
				mMembersScreen = (screen as GuildMembersListScreen);
			}
			else if (screen is GuildWorshipRewardScreen)
			{
				mWorshipRewardScreen = (screen as GuildWorshipRewardScreen);
			}
			else if (screen is GuildWarningScreen)
			{
				mGuildWarningScreen = (screen as GuildWarningScreen);
			}
			else if (screen is GuildLevelsListScreen)
			{
				mGuildLevelsListScreen = (screen as GuildLevelsListScreen);
			}
			else if (screen is GuildAuctionScreen)
			{
				mGuildAuctionScreen = (screen as GuildAuctionScreen);
			}
		}

		public bool HasNoRedPoint(int type)
		{
			return false;
		}

		/// <summary>
		/// Looks up the rights row for the acting position and returns false when it is missing or
		/// the action has no case. Flag-style rights are true only when the config value is exactly
		/// 1.
		/// </summary>
		public bool CanPerformGuildAction(GuildAction guildAction, int positionId, int targetPosition)
		{
			QMGuildPositionConfig positionConfigByID = QMConfigCenter.Instance.GuildPositionConfigManager.GetPositionConfigByID(positionId);
			if (positionConfigByID != null)
			{
				switch (guildAction)
				{
				case GuildAction.GUILD_UPDATE_SCREEN:
					return positionConfigByID.iChangeGuildInfomation == 1 ? true : false;
				case GuildAction.GUILD_NOTICE:
					return positionConfigByID.iChangeGuildNotice == 1 ? true : false;
				case GuildAction.GUILD_KICKOUT:
				{
					// The config value's decimal digits are reread as a binary string: for example
					// iKickPersion 110 becomes 6 and a target position of 10 becomes 2, and 6 & 2
					// = 2 is non-zero, so the kick is allowed. Convert.ToInt32 throws
					// FormatException if either number has a digit other than 0 or 1.
					int kickMask = Convert.ToInt32(positionConfigByID.iKickPersion.ToString(), 2);
					int targetMask = Convert.ToInt32(targetPosition.ToString(), 2);
					int result = kickMask & targetMask;
					if (result != 0)
					{
						return true;
					}
					return false;
				}
				case GuildAction.GUILD_OPEN_LEVEL:
					return positionConfigByID.iLevelOpen == 1 ? true : false;
				case GuildAction.GUILD_TOGGLE_AUTOAPPLY:
					return positionConfigByID.iApplyCheck == 1 ? true : false;
				case GuildAction.GUILD_APPOINT:
				{
					// Same binary-digit mask test as kicking, but against the appointment rights
					// column.
					int appointMask = Convert.ToInt32(positionConfigByID.iSetPositionV.ToString(), 2);
					int targetMask = Convert.ToInt32(targetPosition.ToString(), 2);
					int result = appointMask & targetMask;
					if (result != 0)
					{
						return true;
					}
					return false;
				}
				// Transfer and depose share one rights flag.
				case GuildAction.GUILD_TRANSFER:
				case GuildAction.GUILD_DEPOSE:
					return positionConfigByID.iGuildTransfer == 1 ? true : false;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the stored count only while the configured member cap is above the guild's
		/// member count; a full guild, or a type never reported, gives -1.
		/// </summary>
		public int GetGuildRedPointCount(SQMRedPointType redPointType)
		{
			if (QMConfigCenter.Instance.GuildConfigManager.GetGuildMaxMembersCount > GetInstance().GetSelfGuildMemberCount())
			{
				if (mGuildRedPoints.ContainsKey(redPointType))
				{
					return mGuildRedPoints[redPointType];
				}
				return -1;
			}
			return -1;
		}

		/// <summary>
		/// This and the following SendGuildRequest methods only forward their arguments to one
		/// request type's static Send; they keep no state of their own, except the contribution
		/// check in SendGuildRequestZ.
		/// </summary>
		public void SendGuildRequestI()
		{
			GuildListRequest.Send();
		}

		public void SendGuildRequestK()
		{
			FetchGuildRequest.Send();
		}

		public void SendGuildRequestT()
		{
			GuildMemberListRequest.Send();
		}

		public void SendGuildRequestU()
		{
			WorshipInfoRequest.Send();
		}

		public void SendGuildRequestL(string guildName)
		{
			SearchGuildRequest.Send(guildName);
		}

		public void SendGuildRequestM(string guildName, int flagId)
		{
			CreateGuildRequest.Send(guildName, flagId);
		}

		public void SendGuildRequestN(string declaration)
		{
			EditDeclarationRequest.Send(declaration);
		}

		public void SendGuildRequestO(string notice)
		{
			EditNoticeRequest.Send(notice);
		}

		public void SendGuildRequestP(int guildId)
		{
			ApplyGuildRequest.Send(guildId);
		}

		public void SendGuildRequestT2()
		{
			GuildApplyListRequest.Send();
		}

		public void SendGuildRequestS(int guildId)
		{
			CancelGuildApplyRequest.Send(guildId);
		}

		public void SendGuildRequestO2(int roleId, int guildId, int dealType)
		{
			DealGuildApplyRequest.Send(roleId, guildId, dealType);
		}

		public void SendGuildRequestO3(int roleId, int guildId, int oldPosition, int newPosition)
		{
			EditPositionRequest.Send(roleId, guildId, oldPosition, newPosition);
		}

		public void SendGuildRequestP2(int roleId, int guildId)
		{
			KickoutGuildRequest.Send(roleId, guildId);
		}

		public void SendGuildRequestQ(int firstValue, int secondValue)
		{
			QuitGuildRequest.Send(firstValue, secondValue);
		}

		public void SendGuildRequestR(int roleId, int guildId)
		{
			TransferPresidentRequest.Send(roleId, guildId);
		}

		public void SendGuildRequestR2(int roleId, int guildId, int worshipType)
		{
			GuildWorshipRequest.Send(roleId, guildId, worshipType);
		}

		public void SendGuildRequestS2()
		{
			GetGuildWorshipRequest.Send();
		}

		public void SendGuildRequestU2()
		{
			GuildApplyPlayerListRequest.Send();
		}

		public void SendGuildRequestV()
		{
			DismissGuildRequest.Send();
		}

		public void SendGuildRequestV2(int flagId)
		{
			GuildChangeFlagRequest.Send(flagId);
		}

		public void SendGuildRequestW(int dealType)
		{
			GuildDealAllApplyRequest.Send(dealType);
		}

		public void SendGuildRequestW2()
		{
			GuildCrossRequest.Send();
		}

		public void SendGuildRequestX(int crossId)
		{
			OpenGuildCrossRequest.Send(crossId);
		}

		public void SendGuildRequestY(int crossId)
		{
			GuildCrossHurtRankRequest.Send(crossId);
		}

		public void SendGuildRequestY2()
		{
			GuildBootyListRequest.Send();
		}

		public void SendGuildRequestZ(int bootyId, int count, int price)
		{
			// The bid goes out only when the player's guild contribution resource covers the
			// price; otherwise a notice pops and nothing is sent.
			if (GameContext.GetInstance().GetPlayerData().GetResourceCount(ECONOMY_RESOURCE_TYPE.ERT_GUILD_CONTRIBUTE_VALUE) >= price)
			{
				GuildAuctionRequest.Send(bootyId, count, price);
			}
			else
			{
				NoticeManager.Instance.PopNotice(string.Empty, 136140, ColorTag.Tone1, NoticeStyle.DefaultParam);
			}
		}

		/// <summary>
		/// Replaces the hall list in place, so references handed out by GetAllGuildsList stay
		/// valid. A null reply keeps the old list but still stamps the fetch time and refreshes an
		/// active hall screen.
		/// </summary>
		public void OnBootiesReceived(List<ApplyGuildInfo> guilds)
		{
			if (guilds != null)
			{
				mAllGuildsList.Clear();
				for (int i = 0; i < guilds.Count; i++)
				{
					mAllGuildsList.Add(guilds[i]);
				}
			}
			mLastGetGuildListTime = TimeScale.RealtimeSinceStartup();
			if (mGuildHallScreen != null && mGuildHallScreen.gameObject.activeInHierarchy)
			{
				mGuildHallScreen.ShowScreen();
			}
		}

		/// <summary>
		/// A null reply is ignored completely, fetch time included. Otherwise every own-guild field
		/// is overwritten before the main screen is told.
		/// </summary>
		public void OnSelfGuildInfoReceived(Zone_FetchGuildInfo_Response response)
		{
			if (response != null)
			{
				mLastGetSelfGuildInfoTime = TimeScale.RealtimeSinceStartup();
				mSelfGuildID = response.iGuildId;
				mSelfGuildName = response.strGuildName;
				mSelfGuildPresidentName = response.strPresidentName;
				mSelfGuildPresidentTalent = response.iPresidentTalentId;
				mSelfGuildNotice = response.strNotice;
				mSelfGuildMemberCount = response.iMemberNum;
				// The events and worship-target lists become the reply's own list objects, and the
				// sort reorders that list in place.
				mAllGuildEvents = response.strEvtList;
				mAllGuildEvents.Sort(CompareEvent);
				mSelfGuildActiveValue = response.iActiveVal;
				mSelfActiveValue = response.iSelfActiveVal;
				mSelfPosition = response.iSelfPosition;
				mSelfMedalNum = response.iSelfMedalNum;
				mSelfGuildDeclare = response.strDeclaration;
				mIWorshipTargetRoleIDs = response.iWorshipRoldIds;
				mSelfGuildFlagID = response.iFlag;
				if (mGuildMainScreen != null && mGuildMainScreen.gameObject.activeInHierarchy)
				{
					mGuildMainScreen.ResponeGetSelfInfo();
				}
				// Clearing the goods makes GetGoodsPrice return -1 and IsGoodsBought return false
				// until OnStoreGoodsReceived fills the store again.
				mGoodsInfos.Clear();
			}
		}

		/// <summary>
		/// Takes the reply list itself as the member cache and sorts it with CompareMembers, so the
		/// player comes first.
		/// </summary>
		public void OnBootiesReceived(List<GUILD_MEMBER> members)
		{
			mAllMembers = members;
			mAllMembers.Sort(CompareMembers);
			mLastGetAllMembersTime = TimeScale.RealtimeSinceStartup();
			if (mMembersScreen != null && mMembersScreen.gameObject.activeInHierarchy)
			{
				mMembersScreen.ResponeGetAllMembers();
			}
			// Runs after the screen is notified. If the player is not in the list, mSelfMemberInfo
			// keeps whatever it held before.
			for (int i = 0; i < mAllMembers.Count; i++)
			{
				if (mAllMembers[i] != null && mAllMembers[i].iRoleId == (long)GameContext.GetInstance().GetRoleId())
				{
					mSelfMemberInfo = mAllMembers[i];
					break;
				}
			}
		}

		/// <summary>
		/// Stores the applicant list as given; a null list is stored too.
		/// </summary>
		public void OnBootiesReceived(List<BasicPlayerSummary> applyers)
		{
			mLastGetAllAppliesTime = TimeScale.RealtimeSinceStartup();
			mAllApplyer = applyers;
			if (mDealApplyScreen != null && mDealApplyScreen.gameObject.activeInHierarchy)
			{
				mDealApplyScreen.ResponeGetAllApplies();
			}
		}

		/// <summary>
		/// Sets only the guild id, so IsInGuild stays false until the name arrives. It hides the
		/// hall and create screens and then switches to the guild main screen.
		/// </summary>
		public void OnJoinedGuild(int guildId)
		{
			NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(17394), NoticeStyle.DefaultParam);
			mSelfGuildID = guildId;
			if (mGuildHallScreen != null)
			{
				mGuildHallScreen.gameObject.SetActive(false);
			}
			if (mCreateGuildScreen != null)
			{
				mCreateGuildScreen.gameObject.SetActive(false);
			}
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_GUILD_HALL);
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_CREATE_GUILD);
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NULL_PAGE, SCREEN_TYPE.SCREEN_GUILD_MAIN);
		}

		/// <summary>
		/// Notifies the notice editor, main and manager screens; OnNoticeChangedByManager does the
		/// same but leaves the main screen out.
		/// </summary>
		public void OnNoticeChanged()
		{
			if (mSetNoticeScreen != null && mSetNoticeScreen.gameObject.activeInHierarchy)
			{
				mSetNoticeScreen.SetSuccess();
			}
			if (mGuildMainScreen != null && mGuildMainScreen.gameObject.activeInHierarchy)
			{
				mGuildMainScreen.ResponeNoticeChange();
			}
			if (mGuildManagerScreen != null && mGuildManagerScreen.gameObject.activeInHierarchy)
			{
				mGuildManagerScreen.ResponeNoticeChange();
			}
		}

		/// <summary>
		/// Updates every cached member whose role id and old position both match; memberIndex ends
		/// as the last such index, or -1 when none matched, and is handed to the members screen as
		/// is.
		/// </summary>
		public void OnMemberPositionChanged(int roleId, int guildId, int oldPosition, int newPosition)
		{
			int memberIndex = -1;
			for (int i = 0; i < mAllMembers.Count; i++)
			{
				if (mAllMembers[i].iRoleId == roleId && mAllMembers[i].iPosition == oldPosition)
				{
					mAllMembers[i].iPosition = newPosition;
					memberIndex = i;
				}
			}
			// Keeps the worship target's position in step with the member list when it is the same
			// role.
			if (mCurrentWorshipMember != null && mCurrentWorshipMember.iRoleId == roleId)
			{
				mCurrentWorshipMember.iPosition = newPosition;
			}
			if (mGuildWarningScreen != null && mGuildWarningScreen.gameObject.activeInHierarchy)
			{
				mGuildWarningScreen.ResponeSetPositionSuccess(newPosition);
			}
			if (mMembersScreen != null && mMembersScreen.gameObject.activeInHierarchy)
			{
				mMembersScreen.ResponeSetPositionSuccess(memberIndex, roleId, newPosition);
			}
		}

		public void OnNoticeChangedByManager()
		{
			if (mSetNoticeScreen != null && mSetNoticeScreen.gameObject.activeInHierarchy)
			{
				mSetNoticeScreen.SetSuccess();
			}
			if (mGuildManagerScreen != null && mGuildManagerScreen.gameObject.activeInHierarchy)
			{
				mGuildManagerScreen.ResponeNoticeChange();
			}
		}

		/// <summary>
		/// The counter rises even without a current target, but the target list grows only when one
		/// is set.
		/// </summary>
		public void OnWorshipSucceeded()
		{
			mWorshipTimes++;
			if (mCurrentWorshipMember != null)
			{
				mIWorshipTargetRoleIDs.Add(mCurrentWorshipMember.iRoleId);
			}
			if (mMembersScreen != null && mMembersScreen.gameObject.activeInHierarchy)
			{
				mMembersScreen.ResponeWorshipSuccess();
			}
			if (mWorshipScreen != null && mWorshipScreen.gameObject.activeInHierarchy)
			{
				mWorshipScreen.WorshipSuccess();
			}
		}

		/// <summary>
		/// Marks the guild as applied (iState 1) in the hall list and tells the hall screen
		/// directly, without the null or active checks used elsewhere.
		/// </summary>
		public void OnGuildApplyAccepted(int guildId)
		{
			for (int i = 0; i < mAllGuildsList.Count; i++)
			{
				if (mAllGuildsList[i].iId == guildId)
				{
					mAllGuildsList[i].iState = 1;
					break;
				}
			}
			mGuildHallScreen.ApplyRespone(guildId);
		}

		/// <summary>
		/// Removes the first matching applied entry and resets the matching hall entry to iState 0,
		/// so both lists agree that the apply is gone.
		/// </summary>
		public void OnGuildApplyCancelled(int guildId)
		{
			for (int i = 0; i < mAllAppliedList.Count; i++)
			{
				if (guildId == mAllAppliedList[i].iId)
				{
					mAllAppliedList.RemoveAt(i);
					break;
				}
			}
			for (int j = 0; j < mAllGuildsList.Count; j++)
			{
				if (mAllGuildsList[j].iId == guildId)
				{
					mAllGuildsList[j].iState = 0;
					break;
				}
			}
			if (mSelfApplyListScreen != null && mSelfApplyListScreen.gameObject.activeInHierarchy)
			{
				mSelfApplyListScreen.ResponeCancelApply();
			}
		}

		/// <summary>
		/// The reaction depends on where the player is. In the Sidebar play state the fight is
		/// resumed, every soldier revived and the fight ended as invalid, with a message box whose
		/// callback exits the fight, and the hall is queued to open on the main UI. On the main
		/// screen all screens but the hall close after a notice. Anywhere else only the notice
		/// appears.
		/// </summary>
		public void OnGuildDisbanded()
		{
			if (GameContext.GetInstance().GetPlayState() == ElementType.Sidebar)
			{
				RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.SCREEN_GUILD_HALL;
				FightController.GetInstance().ResumeFight();
				WorldBossMode.GetTopMargin().ReviveAllSoldiers();
				FightController.GetInstance().EndFight(PVERESULT.PVERESULT_INVAILD);
				MessageBox.ShowMessage(26013, FightController.GetInstance().ExitFight);
			}
			else if (RootUIManager.Instance.GetIsPageOpen(SCREEN_TYPE.SCREEN_MAIN))
			{
				NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(26013), NoticeStyle.DefaultParam);
				RootUIManager.Instance.CloseAllScreenButOne(SCREEN_TYPE.SCREEN_GUILD_HALL);
			}
			else
			{
				NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(26013), NoticeStyle.DefaultParam);
			}
		}

		/// <summary>
		/// Pops a notice with the kicked member's name coloured by talent, removes the first entry
		/// with that role id, and then sets the member count to the list length.
		/// </summary>
		public void OnMemberKicked(int roleId, int guildId)
		{
			for (int i = 0; i < mAllMembers.Count; i++)
			{
				if (mAllMembers[i].iRoleId == roleId)
				{
					ColorTag talentColor = TalentDisplay.GetTalentColorType((int)mAllMembers[i].iTalent);
					NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(TextFormatter.FormatParams(new LocalizedText2(17405).GetText(), new object[] { new LocalizedText2(mAllMembers[i].strName, talentColor).GetText() })), NoticeStyle.DefaultParam);
					mAllMembers.RemoveAt(i);
					break;
				}
			}
			mSelfGuildMemberCount = mAllMembers.Count;
			if (mMembersScreen != null && mMembersScreen.gameObject.activeInHierarchy)
			{
				mMembersScreen.ResponeKickoutSomeone();
			}
			// Requests fresh guild info after the local removal.
			GetInstance().SendGuildRequestK();
		}

		/// <summary>
		/// Shows a notice naming the guild before the name is cleared, switches the guild screens,
		/// and then resets the own-guild state. The guild list, applied list, cross data, booty
		/// rewards, store refresh count and booty fetch time are left as they are.
		/// </summary>
		public void OnLeftGuild()
		{
			string text = TextFormatter.FormatParams(new LocalizedText2(17376).GetText(), new object[] { mSelfGuildName });
			NoticeManager.Instance.PopNotice(string.Empty, text, ColorTag.Tone1, NoticeStyle.DefaultParam);
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_GUILD_MANAGER);
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_GUILD_LEVELS);
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_GUILD_STORE);
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_GUILD_AUCTION);
			mSelfGuildID = 0;
			mSelfGuildName = string.Empty;
			mSelfGuildPresidentName = string.Empty;
			mSelfGuildNotice = string.Empty;
			mSelfGuildDeclare = string.Empty;
			mSelfGuildMemberCount = 0;
			mAllGuildEvents.Clear();
			mSelfGuildActiveValue = 0;
			mSelfPosition = 0;
			mSelfMedalNum = 0;
			mSelfActiveValue = 0;
			mIWorshipTargetRoleIDs.Clear();
			mSelfMemberInfo = null;
			mWorshipCoinCount = 0;
			mWorshipBadgeCount = 0;
			mWorshipTimes = 0;
			mLastGetGuildListTime = -1000f;
			mLastGetSelfGuildInfoTime = -1000f;
			mLastGetAllAppliesTime = -1000f;
			mLastGetAllMembersTime = -1000f;
			// New list objects are created here rather than cleared, so lists handed out earlier
			// keep their old contents.
			mAllMembers = new List<GUILD_MEMBER>();
			mCurrentWorshipMember = null;
			mAllApplyer = new List<BasicPlayerSummary>();
			mGoodsInfos.Clear();
		}

		/// <summary>
		/// The new president gets position 1 and any other member holding 1 is set to 1000; the
		/// president name is copied from the matching member.
		/// </summary>
		public void OnPresidentTransferred(int roleId, int guildId)
		{
			for (int i = 0; i < mAllMembers.Count; i++)
			{
				if (mAllMembers[i].iRoleId == roleId)
				{
					mSelfGuildPresidentName = mAllMembers[i].strName;
					mAllMembers[i].iPosition = 1;
				}
				else if (mAllMembers[i].iPosition == 1)
				{
					mAllMembers[i].iPosition = 1000;
				}
			}
			// The player's own position becomes the first entry of mGuildPositionList.
			mSelfPosition = (int)mGuildPositionList[0];
			mCurrentWorshipMember.iPosition = 1;
			NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(17404), NoticeStyle.DefaultParam);
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_GUILD_MANAGER);
			if (mMembersScreen != null && mMembersScreen.gameObject.activeInHierarchy)
			{
				mMembersScreen.ResponeTransfer();
			}
			if (mGuildMainScreen != null && mGuildMainScreen.gameObject.activeInHierarchy)
			{
				mGuildMainScreen.ResponeGetSelfInfo();
			}
		}

		public void OnApplyDealt()
		{
			if (mDealApplyScreen != null && mDealApplyScreen.gameObject.activeInHierarchy)
			{
				mDealApplyScreen.ResponeDealApply();
			}
		}

		public void OnAllAppliesDealt(int dealType)
		{
			if (mDealApplyScreen != null && mDealApplyScreen.gameObject.activeInHierarchy)
			{
				mDealApplyScreen.ResponeDealAllApply();
			}
		}

		/// <summary>
		/// Replaces the applied list with the given list object.
		/// </summary>
		public void OnAppliedListReceived(List<ApplyGuildInfo> appliedList)
		{
			mAllAppliedList = appliedList;
			if (mSelfApplyListScreen != null && mSelfApplyListScreen.gameObject.activeInHierarchy)
			{
				mSelfApplyListScreen.ResponeAppliedList();
			}
		}

		/// <summary>
		/// Overwrites the worship records, count and rewards with the server values.
		/// </summary>
		public void OnWorshipInfoReceived(int coinCount, int badgeCount, int worshipTimes, List<WORSHIPRECORD> records)
		{
			mAllWorship = records;
			mWorshipTimes = worshipTimes;
			mWorshipCoinCount = coinCount;
			mWorshipBadgeCount = badgeCount;
			if (mWorshipRewardScreen != null && mWorshipRewardScreen.gameObject.activeInHierarchy)
			{
				mWorshipRewardScreen.ResponeGetWorshipInfo();
			}
		}

		/// <summary>
		/// Zeroes both pending worship rewards once they are collected.
		/// </summary>
		public void OnWorshipCoinReceived()
		{
			mWorshipCoinCount = 0;
			mWorshipBadgeCount = 0;
			if (mWorshipRewardScreen != null && mWorshipRewardScreen.gameObject.activeInHierarchy)
			{
				mWorshipRewardScreen.ResponeGetWorshipCoin();
			}
		}

		/// <summary>
		/// Handles removal by the server. Unlike OnLeftGuild it also clears a pending storehouse
		/// open, closes more screens, ends the loading popup and exits an active fight in the
		/// Sidebar state before resetting the same fields.
		/// </summary>
		public void OnDismissedFromGuild()
		{
			NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(17377) + new LocalizedText2(mSelfGuildName, ColorTag.Tone7), NoticeStyle.DefaultParam);
			if (RootUIManager.Instance.LoadMainUINeedOpen == SCREEN_TYPE.SCREEN_STOREHOUSE)
			{
				RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.SCREEN_NULL_PAGE;
			}
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_GUILD_MANAGER);
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_GUILD_LEVELS);
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_GUILD_STORE);
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_STOREHOUSE);
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_ACTIVITY_MAIN);
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_GUILD_LEVELS_RANKING);
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_GUILD_AUCTION);
			RootUIManager.Instance.EndPopLoading();
			if (GameContext.GetInstance().GetPlayState() == ElementType.Sidebar)
			{
				FightController.GetInstance().ResumeFight();
				FightController.GetInstance().ExitFight();
			}
			mSelfGuildID = 0;
			mSelfGuildName = string.Empty;
			mSelfGuildPresidentName = string.Empty;
			mSelfGuildNotice = string.Empty;
			mSelfGuildDeclare = string.Empty;
			mSelfGuildMemberCount = 0;
			mAllGuildEvents.Clear();
			mSelfGuildActiveValue = 0;
			mSelfPosition = 0;
			mSelfMedalNum = 0;
			mSelfActiveValue = 0;
			mIWorshipTargetRoleIDs.Clear();
			mSelfMemberInfo = null;
			mWorshipCoinCount = 0;
			mWorshipBadgeCount = 0;
			mWorshipTimes = 0;
			mLastGetGuildListTime = -1000f;
			mLastGetSelfGuildInfoTime = -1000f;
			mLastGetAllAppliesTime = -1000f;
			mLastGetAllMembersTime = -1000f;
			mAllMembers = new List<GUILD_MEMBER>();
			mCurrentWorshipMember = null;
			mAllApplyer = new List<BasicPlayerSummary>();
			mGoodsInfos.Clear();
		}

		/// <summary>
		/// Passes search results straight to an active hall screen without caching them.
		/// </summary>
		public void OnBootyAuctionUpdated(List<ApplyGuildInfo> foundGuilds)
		{
			if (mGuildHallScreen != null && mGuildHallScreen.gameObject.activeInHierarchy)
			{
				mGuildHallScreen.ResponeFindGuilds(foundGuilds);
			}
		}

		/// <summary>
		/// Updates the flag id first, then picks the notice text by whether the player is already
		/// in a guild.
		/// </summary>
		public void OnGuildFlagChanged(int flagId)
		{
			mSelfGuildFlagID = flagId;
			if (IsInGuild())
			{
				NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(17393), NoticeStyle.DefaultParam);
			}
			else
			{
				NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(17392), NoticeStyle.DefaultParam);
			}
			if (mGuildMainScreen != null && mGuildMainScreen.gameObject.activeInHierarchy)
			{
				mGuildMainScreen.ResponeChangeFlags();
			}
			if (mGuildManagerScreen != null && mGuildManagerScreen.gameObject.activeInHierarchy)
			{
				mGuildManagerScreen.ResponeChangeFlag();
			}
		}

		/// <summary>
		/// Stores the count, then refreshes the notice of every type held in the dictionary that
		/// has a case here, not only the type that changed.
		/// </summary>
		public void OnRedPointChanged(int type, int count)
		{
			SQMRedPointType key = (SQMRedPointType)type;
			mGuildRedPoints[key] = count;
			foreach (KeyValuePair<SQMRedPointType, int> guildRedPoint in mGuildRedPoints)
			{
				switch (guildRedPoint.Key)
				{
				case SQMRedPointType.RPT_GUILDAPPLY:
					RedPointManager.RefreshNotice(RedPointManager.NoticeType.GUILD_APPLY);
					break;
				case SQMRedPointType.RPT_GUILDWORSHIPBONUS:
					RedPointManager.RefreshNotice(RedPointManager.NoticeType.GUILD_WORSHIP_REWARD);
					break;
				case SQMRedPointType.RPT_GUILDAPPLYED:
					RedPointManager.RefreshNotice(RedPointManager.NoticeType.GUILD_SELF_ENTER_GUILD);
					break;
				}
			}
		}

		/// <summary>
		/// Upserts each cross by id; removing the old key before Add keeps Add from throwing on a
		/// duplicate id.
		/// </summary>
		public void OnBootiesReceived(List<OneGuildCross> guildCrosses)
		{
			if (guildCrosses != null)
			{
				for (int i = 0; i < guildCrosses.Count; i++)
				{
					if (mAllGuildLevels.ContainsKey(guildCrosses[i].iCrossId))
					{
						mAllGuildLevels.Remove(guildCrosses[i].iCrossId);
					}
					mAllGuildLevels.Add(guildCrosses[i].iCrossId, guildCrosses[i]);
				}
			}
			if (mGuildLevelsListScreen != null && mGuildLevelsListScreen.gameObject.activeInHierarchy)
			{
				mGuildLevelsListScreen.ResponeGetServerLevels();
			}
		}

		/// <summary>
		/// Acts only when the killed cross is the level currently being played, recording its
		/// killer's name.
		/// </summary>
		public void OnGuildCrossKilled(OneGuildCross guildCross)
		{
			if (guildCross != null && guildCross.iCrossId == GameContext.GetInstance().GetLevelId())
			{
				SetLastKillerName(guildCross.strKiller);
				if (GameContext.GetInstance().GetPlayState() == ElementType.Sidebar && Application.loadedLevelName.Equals(EncodedStringCache.GetMainSceneName()))
				{
					WorldBossMode.GetTopMargin().GetSelectedSoldierId();
				}
			}
		}

		public void OnGuildNoticeShown(int noticeId)
		{
			NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202001), ColorTag.Tone1, NoticeStyle.DefaultParam);
		}

		/// <summary>
		/// Updates only the active value, not the rest of the guild info, before refreshing the
		/// main screen.
		/// </summary>
		public void OnGuildActiveValueChanged(int guildId, int activeValue)
		{
			mSelfGuildActiveValue = activeValue;
			if (mGuildMainScreen != null && mGuildMainScreen.gameObject.activeInHierarchy)
			{
				mGuildMainScreen.ResponeGetSelfInfo();
			}
		}

		/// <summary>
		/// The rank is cached even when empty; a non-empty rank opens the ranking screen, and an
		/// empty one pops a notice.
		/// </summary>
		public void OnLevelHurtRankReceived(int crossId, List<GuildCrossHurt> hurtRank)
		{
			mLevelsHurtRank[crossId] = hurtRank;
			if (hurtRank.Count > 0)
			{
				RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NULL_PAGE, SCREEN_TYPE.SCREEN_GUILD_LEVELS_RANKING);
			}
			else
			{
				NoticeManager.Instance.PopNotice(EncodedStringCache.GetNoRankTitle(), LocalizedText2.GetTextById(136145), ColorTag.Tone1, NoticeStyle.DefaultParam);
			}
		}

		/// <summary>
		/// Rebuilds the reward cache from the reply, stamping the fetch time first.
		/// </summary>
		public void OnBootiesReceived(List<GuildBooty> booties)
		{
			mGuildLevelsRewardsList.Clear();
			mLastGetLevelRewardsTime = TimeScale.RealtimeSinceStartup();
			// The red dot is raised only when the count differs from the count saved in
			// PlayerPrefs for this role. For example 3 booties against a saved 2 saves 3, sets the
			// has-reward flag to 1 and refreshes the notice; a second reply of 3 changes nothing.
			if (booties.Count > 0 && booties.Count != PlayerPrefs.GetInt(GameContext.GetInstance().GetPlayerData().GetRoleId().ToString() + EncodedStringCache.GetRewardCountKey(), 0))
			{
				PlayerPrefs.SetInt(GameContext.GetInstance().GetPlayerData().GetRoleId().ToString() + EncodedStringCache.GetRewardCountKey(), booties.Count);
				PlayerPrefs.SetInt(GameContext.GetInstance().GetPlayerData().GetRoleId().ToString() + EncodedStringCache.GetHasRewardKey(), 1);
				RedPointManager.RefreshNotice(RedPointManager.NoticeType.GUILD_BOOTY);
			}
			// Entries are keyed by booty id, so a repeated id keeps the last one.
			for (int i = 0; i < booties.Count; i++)
			{
				mGuildLevelsRewardsList[booties[i].id] = booties[i];
			}
		}

		/// <summary>
		/// The old list is cleared before the reference is replaced with the given list.
		/// </summary>
		public void OnAppliedListReceived(List<GuildBooty> records)
		{
			mBootyAuctionRecodeList.Clear();
			mBootyAuctionRecodeList = records;
		}

		public List<GuildBooty> GetBootyAuctionRecords()
		{
			return mBootyAuctionRecodeList;
		}

		/// <summary>
		/// Applies a partial update: a booty with a positive id and reward is upserted, and any
		/// other id is removed.
		/// </summary>
		public void OnBootyAuctionUpdated(List<GuildBooty> booties)
		{
			List<int> list = new List<int>();
			for (int i = 0; i < booties.Count; i++)
			{
				if (booties[i].id > 0 && booties[i].RewardNum > 0)
				{
					mGuildLevelsRewardsList[booties[i].id] = booties[i];
				}
				else
				{
					mGuildLevelsRewardsList.Remove(booties[i].id);
				}
				// Every id in the update, kept or removed, goes to the auction screen for
				// refreshing.
				list.Add(booties[i].id);
			}
			// Unlike the full list handler, this saves the remaining count and raises the
			// has-reward flag on every update, whatever the count.
			PlayerPrefs.SetInt(GameContext.GetInstance().GetPlayerData().GetRoleId().ToString() + EncodedStringCache.GetRewardCountKey(), mGuildLevelsRewardsList.Count);
			PlayerPrefs.SetInt(GameContext.GetInstance().GetPlayerData().GetRoleId().ToString() + EncodedStringCache.GetHasRewardKey(), 1);
			RedPointManager.RefreshNotice(RedPointManager.NoticeType.GUILD_BOOTY);
			if (mGuildAuctionScreen != null && mGuildAuctionScreen.gameObject.activeInHierarchy)
			{
				mGuildAuctionScreen.RefreshBooty(list);
			}
		}

		/// <summary>
		/// Adds the bid to the cached offer price; an unknown booty id is ignored.
		/// </summary>
		public void AddBootyOfferPrice(int bootyId, int price)
		{
			if (mGuildLevelsRewardsList.ContainsKey(bootyId))
			{
				mGuildLevelsRewardsList[bootyId].iOfferPrice += price;
			}
		}

		public void OnFlagChangeRequested()
		{
			if (GetFlagChangeCount() > 0 && mCreateGuildScreen != null && mCreateGuildScreen.gameObject.activeInHierarchy)
			{
				mCreateGuildScreen.ResponeOnChangeFlag();
			}
		}

		private bool HasTargetGuildInApplys(int targetGuildID)
		{
			for (int i = 0; i < mAllAppliedList.Count; i++)
			{
				if (mAllAppliedList[i].iId == targetGuildID)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Logs each event type, decides per type whether guild info or members need refreshing,
		/// then appends the event and keeps the list sorted.
		/// </summary>
		public void OnGuildEventReceived(GUILD_EVENT guildEvent)
		{
			SQMGuildEvtType iEvtType = (SQMGuildEvtType)guildEvent.m_iEvtType;
			UnityMiddleWare.LogError(EncodedStringCache.GetGuildEventLogPrefix() + iEvtType);
			bool refreshGuildInfo = false;
			bool refreshMembers = false;
			switch (iEvtType)
			{
			case SQMGuildEvtType.GUILDEVTYAPPOINT:
				// Events caused by the player do not set either flag.
				if (guildEvent.m_iRoleId != (long)GameContext.GetInstance().GetRoleId())
				{
					refreshMembers = true;
				}
				// Guild info is refetched only when someone else appointed the player.
				if (guildEvent.m_iRoleId != (long)GameContext.GetInstance().GetRoleId() && guildEvent.m_iTargetRoleId == (long)GameContext.GetInstance().GetRoleId())
				{
					refreshGuildInfo = true;
				}
				break;
			case SQMGuildEvtType.GUILDEVTYDEPOSE:
				break;
			case SQMGuildEvtType.GUILDEVTYELITE:
				if (guildEvent.m_iRoleId != (long)GameContext.GetInstance().GetRoleId())
				{
					refreshGuildInfo = true;
				}
				break;
			case SQMGuildEvtType.GUILDEVTYPRESIDENT:
				if (guildEvent.m_iRoleId != (long)GameContext.GetInstance().GetRoleId())
				{
					refreshGuildInfo = true;
				}
				break;
			case SQMGuildEvtType.GUILDEVTYQUIT:
				if (guildEvent.m_iRoleId != (long)GameContext.GetInstance().GetRoleId())
				{
					refreshMembers = true;
				}
				break;
			case SQMGuildEvtType.GUILDEVTYTRANSFER:
				break;
			case SQMGuildEvtType.GUILDEVTYBUILD:
				if (guildEvent.m_iRoleId != (long)GameContext.GetInstance().GetRoleId())
				{
					refreshMembers = true;
				}
				break;
			case SQMGuildEvtType.GUILDEVTYKICKOUT:
				if (guildEvent.m_iRoleId != (long)GameContext.GetInstance().GetRoleId())
				{
					refreshMembers = true;
				}
				if (guildEvent.m_iRoleId != (long)GameContext.GetInstance().GetRoleId())
				{
					refreshGuildInfo = true;
				}
				break;
			case SQMGuildEvtType.GUILDEVTYCROSS:
				break;
			case SQMGuildEvtType.GUILDEVTYEXPEL:
				break;
			}
			// Appended and re-sorted before the main screen is told, so the screen reads the
			// events in time order.
			mAllGuildEvents.Add(guildEvent);
			mAllGuildEvents.Sort(CompareEvent);
			if (mGuildMainScreen != null && mGuildMainScreen.gameObject.activeInHierarchy)
			{
				mGuildMainScreen.ResponeNewEvent();
			}
			// Guild info is requested at once, whereas members are only marked stale by resetting
			// their fetch time to -1000.
			if (refreshGuildInfo)
			{
				SendGuildRequestK();
			}
			if (refreshMembers)
			{
				mLastGetAllMembersTime = -1000f;
			}
		}

		/// <summary>
		/// Returns null for cross events and for types without a case. Names are coloured by the
		/// actor's or target's talent and the fixed parts by ColorTag.Tone7.
		/// </summary>
		public string BuildGuildEventText(GUILD_EVENT guildEvent)
		{
			string text = null;
			SQMGuildEvtType iEvtType = (SQMGuildEvtType)guildEvent.m_iEvtType;
			switch (iEvtType)
			{
			case SQMGuildEvtType.GUILDEVTYAPPOINT:
			{
				QMGuildPositionConfig positionConfig = QMConfigCenter.Instance.GuildPositionConfigManager.GetPositionConfigByID(guildEvent.m_iEvtParamB);
				// Parameter A is the old position and B the new one; IndexOf gives -1 for a value
				// not in mGuildPositionList.
				int oldIndex = mGuildPositionList.IndexOf((SQMGuildPosType)guildEvent.m_iEvtParamA);
				int newIndex = mGuildPositionList.IndexOf((SQMGuildPosType)guildEvent.m_iEvtParamB);
				ColorTag talentColor = TalentDisplay.GetTalentColorType(guildEvent.m_iTalentId);
				ColorTag targetTalentColor = TalentDisplay.GetTalentColorType(guildEvent.m_iTargetTalentId);
				if (positionConfig != null)
				{
					// A new position later in mGuildPositionList than the old one picks text
					// 200037, an earlier or equal one picks 200038; both end with the new
					// position's name.
					if (newIndex > oldIndex)
					{
						text = LocalizedText2.ApplyColor(guildEvent.m_strName, talentColor) + LocalizedText2.GetTextByIdColoredFormat(200037, ColorTag.Tone7, new object[] { LocalizedText2.ApplyColor(guildEvent.m_strTargetName, targetTalentColor) }) + GetPositionDisplayName(guildEvent.m_iEvtParamB).GetText();
					}
					else
					{
						text = LocalizedText2.ApplyColor(guildEvent.m_strName, talentColor) + LocalizedText2.GetTextByIdColoredFormat(200038, ColorTag.Tone7, new object[] { LocalizedText2.ApplyColor(guildEvent.m_strTargetName, targetTalentColor) }) + GetPositionDisplayName(guildEvent.m_iEvtParamB).GetText();
					}
				}
				else
				{
					// Without a config row for the new position a fixed text is used.
					text = LocalizedText2.GetTextById(200039);
				}
				break;
			}
			case SQMGuildEvtType.GUILDEVTYDEPOSE:
			{
				ColorTag talentColor = TalentDisplay.GetTalentColorType(guildEvent.m_iTalentId);
				ColorTag targetTalentColor = TalentDisplay.GetTalentColorType(guildEvent.m_iTargetTalentId);
				text = LocalizedText2.ApplyColor(guildEvent.m_strName, talentColor) + LocalizedText2.GetTextByIdColoredFormat(17378, ColorTag.Tone7, new object[] { LocalizedText2.ApplyColor(guildEvent.m_strTargetName, targetTalentColor) });
				break;
			}
			case SQMGuildEvtType.GUILDEVTYELITE:
			{
				ColorTag talentColor = TalentDisplay.GetTalentColorType(guildEvent.m_iTalentId);
				text = LocalizedText2.ApplyColor(guildEvent.m_strName, talentColor) + LocalizedText2.GetTextByIdColored(17379, ColorTag.Tone7);
				break;
			}
			case SQMGuildEvtType.GUILDEVTYPRESIDENT:
			{
				ColorTag talentColor = TalentDisplay.GetTalentColorType(guildEvent.m_iTalentId);
				text = LocalizedText2.ApplyColor(guildEvent.m_strName, talentColor) + LocalizedText2.GetTextByIdColored(17380, ColorTag.Tone7);
				break;
			}
			case SQMGuildEvtType.GUILDEVTYQUIT:
			{
				ColorTag talentColor = TalentDisplay.GetTalentColorType(guildEvent.m_iTalentId);
				ColorTag targetTalentColor = TalentDisplay.GetTalentColorType(guildEvent.m_iTargetTalentId);
				// For quit events the target name leads and the actor name is formatted into the
				// text.
				text = LocalizedText2.ApplyColor(guildEvent.m_strTargetName, targetTalentColor) + LocalizedText2.GetTextByIdColoredFormat(17381, ColorTag.Tone7, new object[] { LocalizedText2.ApplyColor(guildEvent.m_strName, talentColor) });
				break;
			}
			case SQMGuildEvtType.GUILDEVTYTRANSFER:
				text = LocalizedText2.GetTextByIdColored(17382, ColorTag.Tone7);
				break;
			case SQMGuildEvtType.GUILDEVTYBUILD:
			{
				ColorTag talentColor = TalentDisplay.GetTalentColorType(guildEvent.m_iTalentId);
				text = LocalizedText2.ApplyColor(guildEvent.m_strName, talentColor) + LocalizedText2.GetTextByIdColored(17383, ColorTag.Tone7);
				break;
			}
			case SQMGuildEvtType.GUILDEVTYKICKOUT:
			{
				ColorTag talentColor = TalentDisplay.GetTalentColorType(guildEvent.m_iTalentId);
				ColorTag targetTalentColor = TalentDisplay.GetTalentColorType(guildEvent.m_iTargetTalentId);
				text = LocalizedText2.ApplyColor(guildEvent.m_strName, talentColor) + LocalizedText2.GetTextByIdColored(17384, ColorTag.Tone7) + LocalizedText2.ApplyColor(guildEvent.m_strTargetName, targetTalentColor);
				break;
			}
			case SQMGuildEvtType.GUILDEVTYCROSS:
				break;
			case SQMGuildEvtType.GUILDEVTYEXPEL:
			{
				ColorTag talentColor = TalentDisplay.GetTalentColorType(guildEvent.m_iTalentId);
				ColorTag targetTalentColor = TalentDisplay.GetTalentColorType(guildEvent.m_iTargetTalentId);
				text = LocalizedText2.GetTextByIdFormat(173544, new object[] { LocalizedText2.ApplyColor(guildEvent.m_strName, talentColor), LocalizedText2.ApplyColor(guildEvent.m_strTargetName, targetTalentColor) });
				break;
			}
			}
			return text;
		}

		/// <summary>
		/// A worship type without config leaves the type name empty, so the text ends after the
		/// fixed phrase.
		/// </summary>
		public string BuildWorshipRecordText(WORSHIPRECORD record)
		{
			string text = string.Empty;
			string worshipTypeName = string.Empty;
			QMGuildWorshipConfig worshipConfigByType = QMConfigCenter.Instance.GuildWorshipConfigManager.GetWorshipConfigByType(record.iWorshipType);
			if (worshipConfigByType != null)
			{
				worshipTypeName = LocalizedText2.GetTextByIdColored(worshipConfigByType.iWorshipTypeName, ColorTag.Tone6);
			}
			ColorTag talentColor = TalentDisplay.GetTalentColorType(record.iTalentId);
			string name = LocalizedText2.ApplyColor(record.strName, talentColor);
			text = name + LocalizedText2.GetTextByIdColored(17385, ColorTag.Tone7) + worshipTypeName;
			return text;
		}

		/// <summary>
		/// Describes how long ago a server timestamp was. From elapsed seconds: under a day,
		/// non-zero hours show hours; otherwise more than one minute shows minutes, and one minute
		/// or less shows the just-now text. A day or more rounds up, so 90000 s gives 2 days.
		/// </summary>
		public string FormatRemainingTime(int time)
		{
			string value = string.Empty;
			int elapsed = GameUtility.GetServerTimestamp() - time;
			float days = elapsed * 1f / 3600f / 24f;
			if (days < 1f)
			{
				// The hours are taken modulo 24, for example 5400 s gives floor(1.5) = 1 hour, and
				// 180 s gives 0 hours and then 3 minutes.
				int hours = Mathf.FloorToInt(elapsed * 1f / 3600f % 24f);
				if (hours == 0)
				{
					int minutes = Mathf.FloorToInt(elapsed * 1f / 60f % 60f);
					if (minutes > 1)
					{
						value = minutes.ToString() + LocalizedText2.GetTextById(15231);
					}
					else
					{
						value = EncodedStringCache.GetJustNowText() + LocalizedText2.GetTextById(15231);
					}
				}
				else
				{
					value = hours.ToString() + LocalizedText2.GetTextById(15230);
				}
			}
			else
			{
				int dayCount = Mathf.CeilToInt(elapsed * 1f / 3600f / 24f);
				value = dayCount.ToString() + LocalizedText2.GetTextById(15234);
			}
			LocalizedText2 timeText = new LocalizedText2(LocalizedText2.GetTextById(202004) + value, ColorTag.Tone33);
			return timeText.GetText();
		}

		/// <summary>
		/// Same bucketing as FormatRemainingTime, but applied to a duration passed in, with the
		/// caller's prefix and no colour.
		/// </summary>
		public string FormatTimeWithPrefix(int seconds, string prefix)
		{
			string value = string.Empty;
			int total = seconds;
			float days = total * 1f / 3600f / 24f;
			if (days < 1f)
			{
				int hours = Mathf.FloorToInt(total * 1f / 3600f % 24f);
				if (hours == 0)
				{
					int minutes = Mathf.FloorToInt(total * 1f / 60f % 60f);
					if (minutes > 1)
					{
						value = minutes.ToString() + LocalizedText2.GetTextById(15231);
					}
					else
					{
						value = EncodedStringCache.GetJustNowText() + LocalizedText2.GetTextById(15231);
					}
				}
				else
				{
					value = hours.ToString() + LocalizedText2.GetTextById(15230);
				}
			}
			else
			{
				int dayCount = Mathf.CeilToInt(total * 1f / 3600f / 24f);
				value = dayCount.ToString() + LocalizedText2.GetTextById(15234);
			}
			LocalizedText2 timeText = new LocalizedText2(prefix + value);
			return timeText.GetText();
		}

		/// <summary>
		/// Colours the configured position name by rank group; positions outside the four types
		/// keep Tone1. It relies on a config row existing for the position.
		/// </summary>
		public LocalizedText2 GetPositionDisplayName(int position)
		{
			ColorTag color = ColorTag.Tone1;
			SQMGuildPosType posType = (SQMGuildPosType)position;
			switch (posType)
			{
			case SQMGuildPosType.GUILD_POS_MEMBER:
				color = ColorTag.Tone23;
				break;
			case SQMGuildPosType.GUILD_POS_ELITE:
				color = ColorTag.Tone28;
				break;
			case SQMGuildPosType.GUILD_POS_PRESIDENT:
			case SQMGuildPosType.GUILD_POS_VICEPRESIDENT:
				color = ColorTag.Tone30;
				break;
			}
			LocalizedText2 positionName = new LocalizedText2(QMConfigCenter.Instance.GuildPositionConfigManager.GetPositionConfigByID(position).iPositionName, color);
			return positionName;
		}

		/// <summary>
		/// Uses equipment quality colours: green for members, blue for elite and violet for both
		/// leader ranks; any other value returns default(Color32).
		/// </summary>
		public Color32 GetPositionColor(int position)
		{
			Color32 result = default(Color32);
			SQMGuildPosType posType = (SQMGuildPosType)position;
			switch (posType)
			{
			case SQMGuildPosType.GUILD_POS_MEMBER:
				result = QMNGUITools.GetEquipQualityEffectColor(ITEM_QUALITY.ITEM_QUALITY_GREEN);
				break;
			case SQMGuildPosType.GUILD_POS_ELITE:
				result = QMNGUITools.GetEquipQualityEffectColor(ITEM_QUALITY.ITEM_QUALITY_BLUE);
				break;
			case SQMGuildPosType.GUILD_POS_PRESIDENT:
			case SQMGuildPosType.GUILD_POS_VICEPRESIDENT:
				result = QMNGUITools.GetEquipQualityEffectColor(ITEM_QUALITY.ITEM_QUALITY_VIOLET);
				break;
			}
			return result;
		}

		/// <summary>
		/// Returns null for a cross id that has not been received yet.
		/// </summary>
		public OneGuildCross GetGuildLevelById(int crossId)
		{
			if (mAllGuildLevels.ContainsKey(crossId))
			{
				return mAllGuildLevels[crossId];
			}
			return null;
		}

		/// <summary>
		/// Sorts in ascending time order, oldest first. Equal times return 0, and the result is
		/// also 0 when either event is null.
		/// </summary>
		private int CompareEvent(GUILD_EVENT a, GUILD_EVENT b)
		{
			if (a != null && b != null)
			{
				if (a.m_iEvtTime > b.m_iEvtTime)
				{
					return 1;
				}
				if (a.m_iEvtTime == b.m_iEvtTime)
				{
					return 0;
				}
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Order: the player first, then online members (iLastLogOutTime at or below 0) before
		/// offline ones. Offline members come by latest logout first, and online ones by lower
		/// iPosition and then by higher iRoleLevel.
		/// </summary>
		private int CompareMembers(GUILD_MEMBER a, GUILD_MEMBER b)
		{
			int roleId = (int)GameContext.GetInstance().GetRoleId();
			if (a.iRoleId == roleId && b.iRoleId != roleId)
			{
				return -1;
			}
			if (a.iRoleId != roleId && b.iRoleId == roleId)
			{
				return 1;
			}
			// Only one of the two is offline here, and the offline one sorts later.
			if (a.iLastLogOutTime > 0 && b.iLastLogOutTime <= 0)
			{
				return 1;
			}
			if (a.iLastLogOutTime <= 0 && b.iLastLogOutTime > 0)
			{
				return -1;
			}
			if (a.iLastLogOutTime > 0 && b.iLastLogOutTime > 0)
			{
				if (a.iLastLogOutTime > b.iLastLogOutTime)
				{
					return -1;
				}
				return 1;
			}
			if (a.iLastLogOutTime <= 0 && b.iLastLogOutTime <= 0)
			{
				if (a.iPosition < b.iPosition)
				{
					return -1;
				}
				if (a.iPosition > b.iPosition)
				{
					return 1;
				}
				if (a.iRoleLevel > b.iRoleLevel)
				{
					return -1;
				}
				return 1;
			}
			return 0;
		}

		public bool IsValidGuildName(string name)
		{
			return GameUtility.ContainsForbiddenChars(name);
		}

		/// <summary>
		/// Returns a new list of the current goods ids, empty until store goods arrive.
		/// </summary>
		public List<int> GetGoodsIds()
		{
			List<int> list = new List<int>();
			list.AddRange(mGoodsInfos.Keys);
			return list;
		}

		public int GetStoreRefreshTimes()
		{
			return mStoreRefreshTimes;
		}

		/// <summary>
		/// A null goods list logs an error and keeps the previous goods and refresh count.
		/// </summary>
		public void OnStoreGoodsReceived(List<TupleStruct<int, int, bool>> goods, int refreshTimes)
		{
			if (goods != null)
			{
				mGoodsInfos.Clear();
				mStoreRefreshTimes = refreshTimes;
				for (int i = 0; i < goods.Count; i++)
				{
					TupleStruct<int, int, bool> tupleStruct = goods[i];
					// Each tuple is split into key Value1 and stored (price, bought) pair; a
					// repeated goods id keeps the last tuple.
					mGoodsInfos[goods[i].Value1] = new TupleStruct<int, bool>(tupleStruct.Value2, tupleStruct.Value3);
				}
			}
			else
			{
				UnityMiddleWare.LogError(EncodedStringCache.GetGoodsListNullMessage());
			}
		}

		/// <summary>
		/// An unknown goods id logs an error and counts as not bought.
		/// </summary>
		public bool IsGoodsBought(int goodsId)
		{
			bool result = false;
			if (mGoodsInfos.ContainsKey(goodsId))
			{
				result = mGoodsInfos[goodsId].Value2;
			}
			else
			{
				UnityMiddleWare.LogError(EncodedStringCache.GetGoodsNotFoundMessage() + goodsId);
			}
			return result;
		}

		/// <summary>
		/// Rebuilds the entry with the same price and the bought flag set; an unknown id is
		/// ignored.
		/// </summary>
		public void MarkGoodsBought(int goodsId)
		{
			if (mGoodsInfos.ContainsKey(goodsId))
			{
				mGoodsInfos[goodsId] = new TupleStruct<int, bool>(mGoodsInfos[goodsId].Value1, true);
			}
		}

		public int GetGoodsPrice(int goodsId)
		{
			if (mGoodsInfos.ContainsKey(goodsId))
			{
				return mGoodsInfos[goodsId].Value1;
			}
			return -1;
		}

		/// <summary>
		/// True when in a guild and any configured level has received cross data whose iHurt is
		/// still below iBlood, and whose cross group has dare attempts left.
		/// </summary>
		public bool HasUnlockableGuildCross()
		{
			if (GetInstance().IsInGuild())
			{
				for (int i = 0; i < GetGuildLevels().Count; i++)
				{
					if (GetGuildLevelById(GetGuildLevels()[i].iCrossID) != null && GetGuildLevelById(GetGuildLevels()[i].iCrossID).iHurt < GetGuildLevelById(GetGuildLevels()[i].iCrossID).iBlood && GameContext.GetInstance().GetPlayerData().GetLevelProgress().GetRemainingDareCount(QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(GetGuildLevels()[i].iCrossID).iICrossGroupID) > 0)
					{
						return true;
					}
				}
			}
			return false;
		}

		public bool ShouldShowGuildRedDot()
		{
			if (GetInstance().IsInGuild())
			{
				// A missing shop key defaults to 1, so the shop dot shows until the key is set to
				// 0.
				return PlayerPrefs.GetInt(GameContext.GetInstance().GetPlayerData().GetRoleId().ToString() + EncodedStringCache.GetShopRedPointKey(), 1) != 0;
			}
			return false;
		}

		/// <summary>
		/// Reads the has-reward flag for this role. When the key is missing, the dot shows only if
		/// reward booties are cached.
		/// </summary>
		public bool ShouldShowBootyRedDot()
		{
			if (GetInstance().IsInGuild())
			{
				if (PlayerPrefs.HasKey(GameContext.GetInstance().GetPlayerData().GetRoleId().ToString() + EncodedStringCache.GetHasRewardKey()))
				{
					return PlayerPrefs.GetInt(GameContext.GetInstance().GetPlayerData().GetRoleId().ToString() + EncodedStringCache.GetHasRewardKey(), 0) != 0;
				}
				if (mGuildLevelsRewardsList.Count > 0)
				{
					return PlayerPrefs.GetInt(GameContext.GetInstance().GetPlayerData().GetRoleId().ToString() + EncodedStringCache.GetHasRewardKey(), 1) != 0;
				}
				return PlayerPrefs.GetInt(GameContext.GetInstance().GetPlayerData().GetRoleId().ToString() + EncodedStringCache.GetHasRewardKey(), 0) != 0;
			}
			return false;
		}

		/// <summary>
		/// Raises the shop red dot once per trigger window from a schedule's daily trigger times.
		/// The saved scan point holds the next trigger's absolute time, and the dot is raised only
		/// after the server time passes it. It relies on at least one trigger being configured.
		/// </summary>
		public void ScheduleGuildShopNotice(int scheduleId)
		{
			QMScheduleConfig config = QMConfigCenter.Instance.ScheduleConfigMgr.GetConfig(scheduleId);
			if (config != null)
			{
				int iTriggerAmount = config.iTriggerAmount;
				// Trigger times become seconds since midnight, for example 06:00, 12:00 and 18:00
				// give 21600, 43200 and 64800.
				int lastDaySeconds = GetDaySeconds(config.astTriggerTimeList[iTriggerAmount - 1].szTrigTime);
				for (int i = 0; i < iTriggerAmount; i++)
				{
					int daySeconds = GetDaySeconds(config.astTriggerTimeList[i].szTrigTime);
					if (i < iTriggerAmount - 1)
					{
						// A non-last trigger matches when now is strictly between it and the next
						// trigger. At 13:00 (46800) the second window matches, and the scan point
						// becomes today's midnight plus 64800.
						if (GameUtility.GetServerTimestamp() > PlayerPrefs.GetInt(GameContext.GetInstance().GetPlayerData().GetRoleId().ToString() + EncodedStringCache.GetShopScanPointKey(), 0) && GameUtility.GetServerSecondOfDay() > daySeconds && GameUtility.GetServerSecondOfDay() < GetDaySeconds(config.astTriggerTimeList[i + 1].szTrigTime))
						{
							PlayerPrefs.SetInt(GameContext.GetInstance().GetPlayerData().GetRoleId().ToString() + EncodedStringCache.GetShopScanPointKey(), GetSeconds(GetDaySeconds(config.astTriggerTimeList[i + 1].szTrigTime)));
							PlayerPrefs.SetInt(GameContext.GetInstance().GetPlayerData().GetRoleId().ToString() + EncodedStringCache.GetShopRedPointKey(), 1);
							RedPointManager.RefreshNotice(RedPointManager.NoticeType.GUILD_SHOP);
							break;
						}
					}
					// Once the last trigger has passed, the scan point moves to tomorrow's first
					// trigger: at 19:00 it becomes midnight plus 86400 plus 21600.
					if (i == iTriggerAmount - 1 && GameUtility.GetServerSecondOfDay() > lastDaySeconds && GameUtility.GetServerTimestamp() > PlayerPrefs.GetInt(GameContext.GetInstance().GetPlayerData().GetRoleId().ToString() + EncodedStringCache.GetShopScanPointKey(), 0))
					{
						PlayerPrefs.SetInt(GameContext.GetInstance().GetPlayerData().GetRoleId().ToString() + EncodedStringCache.GetShopScanPointKey(), GetSeconds(86400 + GetDaySeconds(config.astTriggerTimeList[0].szTrigTime)));
						PlayerPrefs.SetInt(GameContext.GetInstance().GetPlayerData().GetRoleId().ToString() + EncodedStringCache.GetShopRedPointKey(), 1);
						RedPointManager.RefreshNotice(RedPointManager.NoticeType.GUILD_SHOP);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Server timestamp minus seconds already elapsed today gives today's midnight, to which
		/// the offset is added.
		/// </summary>
		private int GetSeconds(int seconds)
		{
			return GameUtility.GetServerTimestamp() - GameUtility.GetServerSecondOfDay() + seconds;
		}

		/// <summary>
		/// Parses the bytes as a date-time string and keeps only the time of day, for example
		/// 10:30:15 gives 37815; an unparsable string makes Convert.ToDateTime throw
		/// FormatException.
		/// </summary>
		private int GetDaySeconds(byte[] bytes)
		{
			DateTime dateTime = Convert.ToDateTime(CommonTools.GetStringFromByteArr(bytes));
			return dateTime.Hour * 3600 + dateTime.Minute * 60 + dateTime.Second;
		}
	}
}
