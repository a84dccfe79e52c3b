/*
 * Caches full player details (hero formations and equipment) built from server summaries, and
 * coordinates fetching them asynchronously. Callers ask through Load or Reload. A cached entry is
 * handed back at once, with a refresh request sent if it is stale; otherwise a pending load item
 * collects callbacks and a QueryPlayerWithWorldRequest is sent. When the reply arrives, Store
 * builds a PlayerDetailInfo, replaces the cache entry, then fires and drops the pending callbacks.
 * Every lookup and store uses world key 0 whatever world id is passed, so entries are in effect
 * keyed by player id alone.
 */
namespace Battle2
{
	using System;
	using System.Collections.Generic;
	using UnityEngine;
	using Hero = global::Traps.Hero;
	using System.Linq;
	using GameUtility = global::Display.GameUtility;
	using QueryPlayerWithWorldRequest = global::ProgressRequests.QueryPlayerWithWorldRequest;
	/// <summary>
	/// Wraps a PlayerData together with the player's power, online flag and the server time it was
	/// built. LoadInWorld uses that time to judge whether the entry is stale.
	/// </summary>
	public class PlayerDetailInfo
	{
		private global::Traps.PlayerData mSummary;
		private int mWorldId;
		private int mPlayerId;
		private int mLastUpdateTime;
		private int mPower;
		private bool mIsOnline;
		/// <summary>
		/// Defaults isOnline to true; Store uses this overload for the local player.
		/// </summary>
		public PlayerDetailInfo(GameProtocol.BasicPlayerSummary summary, int power, List<GameProtocol.HeroSummaryInfo> heroes, global::Traps.PlayerData playerData) : this(summary, power, heroes, playerData, true)
		{
		}
		private Dictionary<int, Hero> m_soldier_list = new Dictionary<int, Hero>();
		/// <summary>
		/// Only online players' basic summaries are also pushed into PlayerSimpleInfoCache, which
		/// keeps the simple cache in step with detail fetches.
		/// </summary>
		public PlayerDetailInfo(GameProtocol.BasicPlayerSummary summary, int power, List<GameProtocol.HeroSummaryInfo> heroes, global::Traps.PlayerData playerData, bool isOnline)
		{
			int playerId = (int)summary.iRoleId;
			int currentWorldId = (int)GameContext.GetInstance().GetWorldId();
			if (isOnline)
			{
				global::Battle2.PlayerSimpleInfoCache.Instance().StoreSummary(summary);
			}
			this.PlayerId(playerId);
			this.Power(power);
			this.Summary(playerData);
			// Stamps the current server time; LoadInWorld compares the age of this stamp with
			// REMOVE_TIME to decide whether to send a refresh.
			this.LastUpdateTime(GameUtility.GetServerTimestamp());
			this.IsOnline(isOnline);
		}
		public global::Traps.PlayerData Summary()
		{
			return this.mSummary;
		}
		public void Summary(global::Traps.PlayerData value)
		{
			this.mSummary = value;
		}
		public int WorldId()
		{
			return this.mWorldId;
		}
		public void WorldId(int value)
		{
			this.mWorldId = value;
		}
		public void PlayerId(int value)
		{
			this.mPlayerId = value;
		}
		public int PlayerId()
		{
			return this.mPlayerId;
		}
		public int LastUpdateTime()
		{
			return this.mLastUpdateTime;
		}
		public void LastUpdateTime(int value)
		{
			this.mLastUpdateTime = value;
		}
		public int Power()
		{
			return this.mPower;
		}
		public void Power(int value)
		{
			this.mPower = value;
		}
		public bool IsOnline()
		{
			return this.mIsOnline;
		}
		public void IsOnline(bool value)
		{
			this.mIsOnline = value;
		}
		/// <summary>
		/// Passes the call to the wrapped PlayerData, so it depends on Summary having been set.
		/// </summary>
		public List<Hero> GetHeroes(FIGHT_LIST_TYPE type)
		{
			return this.Summary().GetFightHeroes(type);
		}
	}
	public class PlayerDetailInfoCache
	{
		private const int CHECK_TIME = 30;
		/// <summary>
		/// Age, in GetServerTimestamp units, after which loading a cached entry also sends a
		/// refresh request.
		/// </summary>
		private const int REMOVE_TIME = 300;
		private int mCheckTime;
		/// <summary>
		/// Maps world key to player id to details; in practice only key 0 is used.
		/// </summary>
		private Dictionary<int, Dictionary<int, PlayerDetailInfo>> mPlayerDetailInfoList = new Dictionary<int, Dictionary<int, PlayerDetailInfo>>();
		/// <summary>
		/// Pending fetches by world, then by player. Each one holds the callbacks waiting for that
		/// player's Store.
		/// </summary>
		private Dictionary<int, Dictionary<int, PlayerDetailInfoLoadItem>> mLoadItemList = new Dictionary<int, Dictionary<int, PlayerDetailInfoLoadItem>>();
		private PlayerDetailInfoCache()
		{
		}
		private static PlayerDetailInfoCache m_instance = null;
		public static PlayerDetailInfoCache Instance()
		{
			if (m_instance == null)
			{
				m_instance = new PlayerDetailInfoCache();
			}
			return m_instance;
		}
		/// <summary>
		/// Dropping the load items discards any waiting callbacks, so a reply that arrives later
		/// only fills the cache.
		/// </summary>
		public void ClearAll()
		{
			mPlayerDetailInfoList.Clear();
			mLoadItemList.Clear();
		}
		/// <summary>
		/// Ignores replies with no basic summary. The local player's details reuse the live self
		/// PlayerData, while any other player gets a fresh PlayerData from BuildSummary. The new
		/// object replaces any existing entry rather than merging with it.
		/// </summary>
		public void Store(GameProtocol.PlayerSummaryInfo info, bool isOnline)
		{
			if (info.stBasicPlySummary == null)
			{
				return;
			}
			int playerId = (int)info.stBasicPlySummary.iRoleId;
			int worldId = 0;
			int power = info.stHeroFormSummary.iPower;
			PlayerDetailInfo detailInfo;
			if (playerId == (long)GameContext.GetInstance().GetSelfPlayerData().GetPlayerId())
			{
				detailInfo = new PlayerDetailInfo(info.stBasicPlySummary, power, info.stHeroFormSummary.stHerosSummary, GameContext.GetInstance().GetSelfPlayerData());
			}
			else
			{
				detailInfo = new PlayerDetailInfo(info.stBasicPlySummary, power, info.stHeroFormSummary.stHerosSummary, this.BuildSummary(info), isOnline);
			}
			if (mPlayerDetailInfoList.ContainsKey(worldId))
			{
				if (mPlayerDetailInfoList[worldId].ContainsKey(playerId))
				{
					mPlayerDetailInfoList[worldId][playerId] = detailInfo;
				}
				else
				{
					mPlayerDetailInfoList[worldId].Add(playerId, detailInfo);
				}
			}
			else
			{
				Dictionary<int, PlayerDetailInfo> worldList = new Dictionary<int, PlayerDetailInfo>();
				worldList.Add(playerId, detailInfo);
				mPlayerDetailInfoList.Add(worldId, worldList);
			}
			// Callbacks run with the new details before the pending item is removed. The entry is
			// already cached at that point, so a Load made from inside a callback gets it directly
			// and does not queue again.
			if (mLoadItemList.ContainsKey(worldId) && mLoadItemList[worldId].ContainsKey(playerId))
			{
				if (mLoadItemList[worldId][playerId].OnLoadOver != null)
				{
					mLoadItemList[worldId][playerId].OnLoadOver(detailInfo);
				}
				mLoadItemList[worldId].Remove(playerId);
			}
		}
		/// <summary>
		/// Rebuilds another player's PlayerData from a summary: identity, heroes, equipment and
		/// posy slot layouts, fight soldier order, formation index lists and team talent.
		/// </summary>
		public global::Traps.PlayerData BuildSummary(GameProtocol.PlayerSummaryInfo info)
		{
			global::Traps.PlayerData playerData = new global::Traps.PlayerData();
			playerData.SetPlayerId(info.stBasicPlySummary.iRoleId);
			playerData.SetLevel((int)info.stBasicPlySummary.iRoleLevel);
			playerData.SetNick(info.stBasicPlySummary.strNickName);
			List<int> heroIndexes = new List<int>();
			Dictionary<int, List<int>> equipSlots = new Dictionary<int, List<int>>();
			Dictionary<int, List<int>> posySlots = new Dictionary<int, List<int>>();
			for (int i = 0; i < info.stHeroFormSummary.stHerosSummary.Count; i++)
			{
				// Every index, including -1, is recorded so SetFightSoldiers keeps the original
				// positions. Entries of -1 and heroes with no config produce no Hero.
				int heroIndex = info.stHeroFormSummary.stHerosSummary[i].iHeroIndex;
				heroIndexes.Add(heroIndex);
				if (heroIndex == -1)
				{
					continue;
				}
				int heroId = info.stHeroFormSummary.stHerosSummary[i].iHeroId;
				if (QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(heroId) == null)
				{
					continue;
				}
				List<GameProtocol.HeroSkill> skills = info.stHeroFormSummary.stHerosSummary[i].stSkills;
				int fosterLevel = info.stHeroFormSummary.stHerosSummary[i].iHeroFosterLv;
				int stepLevel = info.stHeroFormSummary.stHerosSummary[i].iHeroStepLv;
				int starLevel = info.stHeroFormSummary.stHerosSummary[i].iStarLv;
				Hero hero = new Hero(heroIndex, heroId, skills, fosterLevel, stepLevel, starLevel, playerData);
				// iBlood is treated as a percentage: 150 becomes a rate of 1.5.
				hero.SetAttackBonusRate(info.stHeroFormSummary.stHerosSummary[i].iBlood * 1f / 100f);
				playerData.AddHero(hero);
				if (info.stHeroFormSummary.stHerosSummary[i].stEquips != null && info.stHeroFormSummary.stHerosSummary[i].stEquips.stItems != null)
				{
					for (int j = 0; j < info.stHeroFormSummary.stHerosSummary[i].stEquips.stItems.Count; j++)
					{
						GameProtocol.ItemInfo item = info.stHeroFormSummary.stHerosSummary[i].stEquips.stItems[j];
						if (item != null && item.stDetail != null && item.stDetail.stEquipDetail != null)
						{
							// Equipment is grouped by iEquipFormIdx into six-entry slot lists that
							// start filled with -1. Each item's slot id goes at the position
							// returned by the equipment's ItemCount(), which must be 0 to 5 or the
							// list index throws.
							int formIndex = item.stDetail.stEquipDetail.iEquipFormIdx;
							int slot = (int)item.iSlot;
							// The item is put into playerData first so that GetItemBySlotId can
							// return it as EquipmentBase. Items that are not EquipmentBase are
							// stored but not placed in a layout.
							playerData.UpdateItem((int)item.iSlot, item);
							global::IntroBehaviours.EquipmentBase equipment = null;
							equipment = playerData.GetItemBySlotId(slot) as global::IntroBehaviours.EquipmentBase;
							if (equipment != null)
							{
								int position = equipment.ItemCount();
								if (equipSlots.ContainsKey(formIndex))
								{
									equipSlots[formIndex][position] = slot;
								}
								else
								{
									List<int> slots = new List<int>();
									for (int n = 0; n < 6; n++)
									{
										slots.Add(-1);
									}
									slots[position] = slot;
									equipSlots[formIndex] = slots;
								}
							}
						}
					}
				}
				// Posy layouts are keyed by the hero's position i in the summary list, with the
				// posy position k as the index, so more than six posies would throw.
				if (info.stHeroFormSummary.stHerosSummary[i].stEquips != null && info.stHeroFormSummary.stHerosSummary[i].stEquips.stPosys != null)
				{
					for (int k = 0; k < info.stHeroFormSummary.stHerosSummary[i].stEquips.stPosys.Count; k++)
					{
						GameProtocol.ItemInfo posy = info.stHeroFormSummary.stHerosSummary[i].stEquips.stPosys[k];
						if (posy != null)
						{
							int itemId = posy.iItemID;
							// An item id of 0 marks an empty posy position. It becomes -1, or
							// creates an all -1 list for the hero when none exists yet.
							if (itemId != 0)
							{
								int slot = (int)posy.iSlot;
								playerData.UpdateItem((int)posy.iSlot, posy);
								if (posySlots.ContainsKey(i))
								{
									posySlots[i][k] = slot;
								}
								else
								{
									List<int> slots = new List<int>();
									for (int n = 0; n < 6; n++)
									{
										slots.Add(-1);
									}
									slots[k] = slot;
									posySlots[i] = slots;
								}
							}
							else if (posySlots.ContainsKey(i))
							{
								posySlots[i][k] = -1;
							}
							else
							{
								List<int> emptySlots = new List<int>();
								for (int n = 0; n < 6; n++)
								{
									emptySlots.Add(-1);
								}
								posySlots[i] = emptySlots;
							}
						}
					}
				}
			}
			// The layouts are applied only after every hero's items have been added to playerData.
			foreach (KeyValuePair<int, List<int>> pair in equipSlots)
			{
				playerData.ReloadFightEquipment(pair.Key, pair.Value);
			}
			foreach (KeyValuePair<int, List<int>> pair in posySlots)
			{
				playerData.ReloadFightPosies(pair.Key, pair.Value);
			}
			playerData.SetFightSoldiers(heroIndexes);
			List<int> formIndexes = new List<int>();
			// The loop stops at once when stForms is null, which leaves an empty STAGE list.
			for (int i = 0; info.stHeroFormSummary.stForms != null && i < info.stHeroFormSummary.stForms.iFormIndex.Count; i++)
			{
				int formIndex = info.stHeroFormSummary.stForms.iFormIndex[i];
				// A -1 is always kept. A repeated index is logged and replaced by -1, so [3, 5, 3,
				// -1] becomes [3, 5, -1, -1].
				if (formIndex == -1 || formIndex != -1 && !formIndexes.Contains(formIndex))
				{
					formIndexes.Add(formIndex);
				}
				else
				{
					UnityMiddleWare.LogError(global::Strings.EncodedStringCache.UI() + formIndex);
					formIndexes.Add(-1);
				}
			}
			playerData.SetFightIndexList(FIGHT_LIST_TYPE.STAGE, formIndexes);
			GameProtocol.HeroFormGame forms = info.stHeroFormSummary.stForms;
			if (forms != null && forms.stAttackForms != null)
			{
				for (int i = 0; i < forms.stAttackForms.Count; i++)
				{
					GameProtocol.AttackFormGame attackForm = forms.stAttackForms[i];
					// The attack form's list position is cast to FIGHT_LIST_TYPE, so position i
					// fills the list for the enum value i.
					playerData.SetFightIndexList((FIGHT_LIST_TYPE)i, attackForm.iAttackFormIndex);
				}
			}
			playerData.SetTeamTalentIndex((int)info.stBasicPlySummary.iTalent);
			return playerData;
		}
		/// <summary>
		/// Get, Has, Load and Reload pass in the current world id, but each method they call
		/// overwrites it with 0.
		/// </summary>
		public PlayerDetailInfo Get(int playerId)
		{
			return this.Find((int)GameContext.GetInstance().GetWorldId(), playerId);
		}
		public PlayerDetailInfo Find(int worldId, int playerId)
		{
			worldId = 0;
			if (mPlayerDetailInfoList.ContainsKey(worldId) && mPlayerDetailInfoList[worldId].ContainsKey(playerId))
			{
				return mPlayerDetailInfoList[worldId][playerId];
			}
			return null;
		}
		public bool Has(int playerId)
		{
			return this.IsDetailReady((int)GameContext.GetInstance().GetWorldId(), playerId);
		}
		/// <summary>
		/// Needs the entry to exist and be online. Offline entries are still returned by Find but
		/// count as not ready.
		/// </summary>
		public bool IsDetailReady(int worldId, int playerId)
		{
			worldId = 0;
			if (mPlayerDetailInfoList.ContainsKey(worldId) && mPlayerDetailInfoList[worldId].ContainsKey(playerId) && mPlayerDetailInfoList[worldId][playerId].IsOnline())
			{
				return true;
			}
			return false;
		}
		public void Load(int playerId, PlayerDetailInfoLoadOver onLoadOver, global::GameProtocol.RobotType robotType)
		{
			this.LoadInWorld((int)GameContext.GetInstance().GetWorldId(), playerId, onLoadOver, robotType);
		}
		/// <summary>
		/// A cached entry is passed to onLoadOver synchronously. If it is at least REMOVE_TIME old,
		/// a query is also sent, and its reply replaces the entry through Store. Without a cache
		/// hit, a second load for a player already pending only chains its callback, so one query
		/// serves all waiters.
		/// </summary>
		public void LoadInWorld(int worldId, int playerId, PlayerDetailInfoLoadOver onLoadOver, global::GameProtocol.RobotType robotType)
		{
			worldId = 0;
			if (mPlayerDetailInfoList.ContainsKey(worldId) && mPlayerDetailInfoList[worldId].ContainsKey(playerId))
			{
				// For an entry built at time 1000, a load at 1300 or later sends a refresh, and a
				// load at 1299 does not.
				if (GameUtility.GetServerTimestamp() - mPlayerDetailInfoList[worldId][playerId].LastUpdateTime() >= REMOVE_TIME)
				{
					QueryPlayerWithWorldRequest.Send(worldId, playerId, robotType);
				}
				if (onLoadOver != null)
				{
					onLoadOver(mPlayerDetailInfoList[worldId][playerId]);
				}
				return;
			}
			if (mLoadItemList.ContainsKey(worldId))
			{
				if (mLoadItemList[worldId].ContainsKey(playerId))
				{
					mLoadItemList[worldId][playerId].OnLoadOver += onLoadOver;
					return;
				}
				mLoadItemList[worldId].Add(playerId, new PlayerDetailInfoLoadItem(worldId, playerId, onLoadOver));
			}
			else
			{
				Dictionary<int, PlayerDetailInfoLoadItem> loadItems = new Dictionary<int, PlayerDetailInfoLoadItem>();
				loadItems.Add(playerId, new PlayerDetailInfoLoadItem(worldId, playerId, onLoadOver));
				mLoadItemList.Add(worldId, loadItems);
			}
			QueryPlayerWithWorldRequest.Send(worldId, playerId, robotType);
		}
		public void Reload(int playerId, PlayerDetailInfoLoadOver onLoadOver, global::GameProtocol.RobotType robotType)
		{
			this.ReloadInWorld((int)GameContext.GetInstance().GetWorldId(), playerId, onLoadOver, robotType);
		}
		/// <summary>
		/// The cached entry is removed only when a callback is given, which makes LoadInWorld queue
		/// the request and query the server. With a null callback the cached entry stays and is
		/// served as usual.
		/// </summary>
		public void ReloadInWorld(int worldId, int playerId, PlayerDetailInfoLoadOver onLoadOver, global::GameProtocol.RobotType robotType)
		{
			worldId = 0;
			if (mPlayerDetailInfoList.ContainsKey(worldId) && mPlayerDetailInfoList[worldId].ContainsKey(playerId) && onLoadOver != null)
			{
				mPlayerDetailInfoList[worldId].Remove(playerId);
			}
			this.LoadInWorld(worldId, playerId, onLoadOver, robotType);
		}
		public void ClearLoadItems()
		{
			mLoadItemList.Clear();
		}
		/// <summary>
		/// One pending fetch. OnLoadOver is a multicast delegate that grows as duplicate loads
		/// arrive.
		/// </summary>
		public class PlayerDetailInfoLoadItem
		{
			public PlayerDetailInfoLoadItem(int worldId, int playerId, PlayerDetailInfoLoadOver psilo)
			{
				WorldId = worldId;
				PlayerId = playerId;
				OnLoadOver += psilo;
			}
			public PlayerDetailInfoLoadOver OnLoadOver
			{
				get;
				set;
			}
			public int PlayerId
			{
				get;
				private set;
			}
			public int WorldId
			{
				get;
				private set;
			}
		}
		public delegate void PlayerDetailInfoLoadOver(PlayerDetailInfo psi);
	}
}
