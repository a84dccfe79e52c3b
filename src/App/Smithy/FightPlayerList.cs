/*
 * Keeps one static, process-wide list of fight players. LoadFightInfos replaces it with PlayerInfo
 * objects copied field by field from protocol FightInfo records and sorts them by Order, while
 * HasPlayers and CopyPlayers read it. Every caller shares the list, and it lasts until the next
 * load.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;
using GameConfig;
namespace App.Smithy
{
	public class FightPlayerList
	{
		public class PlayerInfo
		{
			public int PlayerIcon {get;set;}
			public int VipLev {get;set;}
			public int TalentIndex {get;set;}
			public string SocietyName {get;set;}

			private int m_order;
			private int m_lev;
			private string m_name;
			private int m_fightValue;
			private int m_playerId;
			public int Order 
			{
				get {return m_order;}
				set {m_order = value;}
			}
			public int Lev 
			{
				get {return m_lev;}
				set {m_lev = value;}
			}
			public string Name 
			{
				get {return m_name;}
				set {m_name = value;}
			}
			public int FightValue 
			{
				get {return m_fightValue;}
				set {m_fightValue = value;}
			}
			public int PlayerId 
			{
				get {return m_playerId;}
				set {m_playerId = value;}
			}
		}

		/// <summary>
		/// Static, so every load overwrites what earlier callers saw. CopyPlayers hands out a new
		/// list, but the PlayerInfo objects inside it are shared with this one.
		/// </summary>
		private static List<PlayerInfo> m_players = new List<PlayerInfo>();

		public static bool HasPlayers()
		{
			if(m_players.Count > 0)
			{
				return true;
			}
			return false;
		}

		public static List<PlayerInfo> CopyPlayers()
		{
			List<PlayerInfo> players = new List<PlayerInfo>();
			players.AddRange(m_players);
			return players;
		}

		public static void LoadFightInfos(List<FightInfo> rankInfos)
		{
			// Clearing first means a load with an empty list leaves no players, not the previous
			// ones.
			Reset();
			foreach(FightInfo rankInfo in rankInfos)
			{
				PlayerInfo info = new PlayerInfo();
				info.Order = rankInfo.iIndex;
				info.Lev = rankInfo.iRoleLv;
				info.Name = rankInfo.strName;
				info.FightValue = rankInfo.iFightValue;
				info.PlayerId = (int)rankInfo.iRoleID;
				info.PlayerIcon = (int)rankInfo.iPicid;
				info.VipLev = rankInfo.iVipLv;
				info.TalentIndex = rankInfo.iTalian;
				info.SocietyName = rankInfo.strGuildName;
				m_players.Add(info);
			}

			m_players.Sort(ComparePlayerInfo);
		}

		private static void Reset()
		{
			m_players.Clear();
		}

		/// <summary>
		/// Puts null entries after non-null ones and orders the rest by Order ascending, so orders
		/// 3, 1, 2 come out as 1, 2, 3.
		/// </summary>
		private static int ComparePlayerInfo(PlayerInfo left,PlayerInfo right)
		{
			if(left == null && right != null)
			{
				return 1;
			}
			else if(left != null && right == null)
			{
				return -1;
			}
			else if(left == null && right == null)
			{
				return 0;
			}
			if(left.Order < right.Order)
			{
				return -1;
			}
			else
			{
				return 1;
			}
		}
	}
}
