/*
 * Lazily created singleton holding pending buddy messages keyed first by player id and then by
 * message kind, so each player has at most one message of each kind. Adding, removing or dropping
 * messages refreshes the buddy-message red-point notice. GetMessages flattens everything into one
 * sorted list, which HasAnyMessage and HasActionable build on. HasActionable also checks
 * BuddyManager's buddy count and daily get counter against the energy limit config.
 */
using System;
using System.Collections.Generic;
using GameProtocol;
using App.Smithy;
using UnityEngine;
using GameConfig;

namespace Battle2
{
	public class BuddyMessageManager
	{
		private static BuddyMessageManager m_instance = null;
		public static BuddyMessageManager Instance
		{
			get
			{
				if(m_instance == null)
				{
					m_instance = new BuddyMessageManager();
				}
				return m_instance;
			}
		}

		private Dictionary<int, Dictionary<BuddyMessage.MessageType, BuddyMessage>> mPlayerInformationList = new Dictionary<int, Dictionary<BuddyMessage.MessageType, BuddyMessage>>();

		private BuddyMessageManager ()
		{
		}

		public void Clear()
		{
			mPlayerInformationList.Clear();
		}

		public void AddMessage(int iPlayerId, BuddyMessage.MessageType type, int seconds)
		{
			// Ids of 0 or below are ignored and refresh no notice.
			if(iPlayerId <= 0)
			{
				return;
			}
			if(mPlayerInformationList.ContainsKey(iPlayerId))
			{
				if(mPlayerInformationList[iPlayerId].ContainsKey(type))
				{
					BuddyMessage message = mPlayerInformationList [iPlayerId] [type];
					// A repeat message of the same kind only updates the stored time, so it stays
					// a single entry.
					message.Seconds = seconds;
				}
				else
				{
					mPlayerInformationList[iPlayerId].Add(type, new BuddyMessage(iPlayerId, type, seconds));
				}
			}
			else
			{
				Dictionary<BuddyMessage.MessageType, BuddyMessage> playerInformationList = new Dictionary<BuddyMessage.MessageType, BuddyMessage>();
				playerInformationList.Add(type, new BuddyMessage(iPlayerId, type, seconds));
				mPlayerInformationList.Add(iPlayerId, playerInformationList);
			}

			RedPointManager.RefreshNotice(RedPointManager.NoticeType.BUDDY_MESSAGE);
		}

		public void RemoveMessage(int iPlayerId, BuddyMessage.MessageType type)
		{
			if(mPlayerInformationList.ContainsKey(iPlayerId))
			{
				if(mPlayerInformationList[iPlayerId].ContainsKey(type))
				{
					mPlayerInformationList[iPlayerId].Remove(type);
					// Emptied inner dictionaries are removed so the outer count equals the number
					// of players with at least one message.
					if(mPlayerInformationList[iPlayerId].Count == 0)
					{
						mPlayerInformationList.Remove(iPlayerId);
					}
				}
			}
			// The notice is refreshed even when nothing was removed.
			RedPointManager.RefreshNotice(RedPointManager.NoticeType.BUDDY_MESSAGE);
		}

		public void RemovePlayerMessages(int standPlayerId)
		{
			if(mPlayerInformationList.ContainsKey(standPlayerId))
			{
				mPlayerInformationList.Remove(standPlayerId);
			}
			RedPointManager.RefreshNotice(RedPointManager.NoticeType.BUDDY_MESSAGE);
		}

		public List<BuddyMessage> GetMessages()
		{
			List<BuddyMessage> playerInformationList = new List<BuddyMessage>();
			foreach(Dictionary<BuddyMessage.MessageType, BuddyMessage> messageList in mPlayerInformationList.Values)
			{
				playerInformationList.AddRange(messageList.Values);
			}
			playerInformationList.Sort(ComparePlayerMessage);
			return playerInformationList;
		}

		/// <summary>
		/// Orders by kind ascending, then newest first: an apply (1) comes before a send (2), and
		/// within one kind a time of 500 comes before 300.
		/// </summary>
		private int ComparePlayerMessage(BuddyMessage left, BuddyMessage right)
		{
			if(left.Kind < right.Kind)
			{
				return -1;
			}
			else if (left.Kind > right.Kind)
			{
				return 1;
			}

			if(left.Seconds > right.Seconds)
			{
				return -1;
			}
			else if(left.Seconds < right.Seconds)
			{
				return 1;
			}

			return 0;
		}

		public bool HasMessage(int iPlayerId, BuddyMessage.MessageType type)
		{
			if(mPlayerInformationList.ContainsKey(iPlayerId))
			{
				if(mPlayerInformationList[iPlayerId].ContainsKey(type))
				{
					return true;
				}
			}
			return false;
		}

		public bool HasAnyMessage()
		{
			bool hasSquareRed = false;

			List<BuddyMessage> messageList = GetMessages();
			if(messageList.Count > 0)
				hasSquareRed = true;

			return hasSquareRed;
		}

		public bool HasActionable()
		{
			// No players means no messages, so the config lookups are skipped.
			if(mPlayerInformationList.Count <= 0)
				return false;


			QMBuddyEnergyLimitConfig QMBuddyEnergyLimitConfig = QMConfigCenter.Instance.BuddyEnergyLimitConfigManager.GetBuddyEnergyLimitConfig();
			// Applies count only while there is room for another buddy: with a limit of 50 and 50
			// buddies they are ignored.
			if(QMBuddyEnergyLimitConfig.iMaxBuddyCount > BuddyManager.Instance.BuddyCount())
			{
				List<BuddyMessage> messageList = GetMessages();

				for(int i = 0; i < messageList.Count; ++i)
				{
					if(messageList[i].Kind == BuddyMessage.MessageType.BUDDY_APPLY)
					{
						return true;
					}
				}
			}

			QMBuddyEnergyLimitConfig QMBuddyEnergyLimitConfig2 = QMConfigCenter.Instance.BuddyEnergyLimitConfigManager.GetBuddyEnergyLimitConfig();
			// Sends count only while daily gets remain: a max of 10 with GetTimes at 10 leaves 0,
			// so sends are ignored. BUDDY_ASK messages never make this method return true.
			if(QMBuddyEnergyLimitConfig2.iGetTimesMax - BuddyManager.Instance.GetTimes > 0)
			{
				List<BuddyMessage> messageList = GetMessages();
				
				for(int i = 0; i < messageList.Count; ++i)
				{
					if(messageList[i].Kind == BuddyMessage.MessageType.BUDDY_SEND)
					{
						return true;
					}
				}
			}

			return false;
		}
	}
}
