/*
 * Caches basic player summaries as PlayerData objects and coordinates fetching them
 * asynchronously, in the same way as the detail cache. Load returns a cached entry at once,
 * sending a QueryBasicPlayerRequest when it is stale, or queues callbacks behind a single request.
 * StoreSummary fills the entry, then fires and clears the waiting callbacks. All entries sit under
 * world key 0.
 */
namespace Battle2
{
	using System.Collections.Generic;
	using UnityEngine;
	using GameUtility = global::Display.GameUtility;
	using QueryBasicPlayerRequest = global::ProgressRequests.QueryBasicPlayerRequest;
	public class PlayerSimpleInfoCache
	{
		private const int CHECK_TIME = 30;
		private const int REMOVE_TIME = 300;
		private int mCheckTime;
		/// <summary>
		/// Maps world key to player id to data. Only key 0 is used, because every method either
		/// overwrites worldId with 0 or fixes it at 0.
		/// </summary>
		private Dictionary<int, Dictionary<int, PlayerData>> mPlayerSimpleInfoList = new Dictionary<int, Dictionary<int, PlayerData>>();
		private Dictionary<int, Dictionary<int, PlayerSimpleInfoLoadItem>> mLoadItemList = new Dictionary<int, Dictionary<int, PlayerSimpleInfoLoadItem>>();
		private PlayerSimpleInfoCache()
		{
		}
		private static PlayerSimpleInfoCache m_instance = null;
		public static PlayerSimpleInfoCache Instance()
		{
			if (m_instance == null)
			{
				m_instance = new PlayerSimpleInfoCache();
			}
			return m_instance;
		}
		public void ClearAll()
		{
			mPlayerSimpleInfoList.Clear();
			mLoadItemList.Clear();
		}
		/// <summary>
		/// Creates an entry if needed, then copies the summary into it only when the stored Honor
		/// is not greater than the incoming iTalent, so an existing entry with higher Honor keeps
		/// its fields. Pending callbacks fire either way, with the entry as it stands.
		/// </summary>
		public void StoreSummary(GameProtocol.BasicPlayerSummary summary)
		{
			if (summary == null)
			{
				return;
			}
			int playerId = (int)summary.iRoleId;
			int worldId = 0;
			PlayerData info = null;
			if (mPlayerSimpleInfoList.ContainsKey(worldId))
			{
				if (mPlayerSimpleInfoList[worldId].ContainsKey(playerId))
				{
					info = mPlayerSimpleInfoList[worldId][playerId];
				}
				else
				{
					info = new PlayerData();
					mPlayerSimpleInfoList[worldId].Add(playerId, info);
				}
			}
			else
			{
				Dictionary<int, PlayerData> worldList = new Dictionary<int, PlayerData>();
				info = new PlayerData();
				worldList.Add(playerId, info);
				mPlayerSimpleInfoList.Add(worldId, worldList);
			}
			if (info.Honor <= (int)summary.iTalent)
			{
				// Summary fields are written into PlayerData properties whose names differ from
				// the source fields, so readers must use this mapping. Rank receives the server
				// time and serves as the entry's age in LoadInWorld.
				info.VipLevel = playerId;
				info.Level = worldId;
				info.FightValue = (int)summary.iRoleLevel;
				info.Gold = (int)summary.iCrossStars;
				info.Guild = summary.strNickName;
				info.Diamond = (int)summary.iHeadImgId;
				info.Rank = GameUtility.GetServerTimestamp();
				info.LastLogoutTime = (int)summary.iLastLogOutTime;
				info.Stamina = summary.iViplv;
				info.IsOnline = summary.iIsOnLine == 0 ? false : true;
				info.Energy = (int)summary.iFightValue;
				info.Prestige = (int)summary.iMaxCrossID;
				info.Honor = (int)summary.iTalent;
				info.Signature = summary.strGuildName;
				info.Exp = summary.iQualifyingScore;
			}
			if (mLoadItemList.ContainsKey(worldId) && mLoadItemList[worldId].ContainsKey(playerId))
			{
				if (mLoadItemList[worldId][playerId].OnLoadOver != null)
				{
					mLoadItemList[worldId][playerId].OnLoadOver(info);
				}
				mLoadItemList[worldId].Remove(playerId);
			}
		}
		public PlayerData Get(int playerId)
		{
			return this.Find((int)GameContext.GetInstance().GetWorldId(), playerId);
		}
		public PlayerData Find(int worldId, int playerId)
		{
			worldId = 0;
			if (mPlayerSimpleInfoList.ContainsKey(worldId) && mPlayerSimpleInfoList[worldId].ContainsKey(playerId))
			{
				return mPlayerSimpleInfoList[worldId][playerId];
			}
			return null;
		}
		public void Load(int playerId, PlayerSimpleInfoLoadOver onLoadOver)
		{
			this.LoadInWorld((int)GameContext.GetInstance().GetWorldId(), playerId, onLoadOver);
		}
		/// <summary>
		/// Returns a cached entry synchronously and sends a refresh request when Rank is at least
		/// REMOVE_TIME old; for example, an entry stored at 500 is refreshed by a load at 800. A
		/// miss when the world table exists is logged, then falls through to the queued fetch.
		/// </summary>
		public void LoadInWorld(int worldId, int playerId, PlayerSimpleInfoLoadOver onLoadOver)
		{
			worldId = 0;
			if (mPlayerSimpleInfoList.ContainsKey(worldId))
			{
				if (mPlayerSimpleInfoList[worldId].ContainsKey(playerId))
				{
					if (GameUtility.GetServerTimestamp() - mPlayerSimpleInfoList[worldId][playerId].Rank >= REMOVE_TIME)
					{
						QueryBasicPlayerRequest.Send(playerId);
					}
					if (onLoadOver != null)
					{
						onLoadOver(mPlayerSimpleInfoList[worldId][playerId]);
					}
					return;
				}
				UnityMiddleWare.LogError(global::Strings.EncodedStringCache.Uh());
			}
			if (mLoadItemList.ContainsKey(worldId))
			{
				if (mLoadItemList[worldId].ContainsKey(playerId))
				{
					// A fetch is already pending, so only the callback is chained and no second
					// request is sent.
					mLoadItemList[worldId][playerId].OnLoadOver += onLoadOver;
					return;
				}
				mLoadItemList[worldId].Add(playerId, new PlayerSimpleInfoLoadItem(worldId, playerId, onLoadOver));
			}
			else
			{
				Dictionary<int, PlayerSimpleInfoLoadItem> loadItems = new Dictionary<int, PlayerSimpleInfoLoadItem>();
				loadItems.Add(playerId, new PlayerSimpleInfoLoadItem(worldId, playerId, onLoadOver));
				mLoadItemList.Add(worldId, loadItems);
			}
			QueryBasicPlayerRequest.Send(playerId);
		}
		public void ClearLoadItems()
		{
			mLoadItemList.Clear();
		}
		public class PlayerSimpleInfoLoadItem
		{
			public PlayerSimpleInfoLoadItem(int worldId, int playerId, PlayerSimpleInfoLoadOver psilo)
			{
				PlayerId = playerId;
				// OnLoadOver starts out null, so += leaves it holding just psilo.
				OnLoadOver += psilo;
				WorldId = worldId;
			}
			public PlayerSimpleInfoLoadOver OnLoadOver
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
		public delegate void PlayerSimpleInfoLoadOver(PlayerData psi);
	}
}
