/*
 * Keeps the chat history in memory as three static lists, one each for the world, private and
 * society channels. AddTalkInfos turns each TalkInfo from the server into a ChatMessage and files
 * it by channel. A private message is kept only when the local player sent or received it. After
 * each batch, every list is cut from the front down to its configured history limit. Readers get
 * copies through GetMessagesByChannel. The send checks compare a per-player integer from
 * PlayerPrefs with the send time of the newest private or society message.
 */
using System.Collections.Generic;
using App.Smithy;
using Battle2;
using Display;
using UnityEngine;
using GameProtocol;
using Strings;
using GameConfig;
namespace Activities
{
	public class ChatHistory
	{
		/// <summary>
		/// Read and written only through the two SyncSequence overloads; ClearAllMessages sets it
		/// back to 0.
		/// </summary>
		private static int mNotReadCount;
		/// <summary>
		/// Each list is in arrival order with the oldest message at index 0, which is what the
		/// trimming in AddTalkInfos and the newest-message lookups depend on.
		/// </summary>
		private static List<ChatMessage> mAllChatMsgs_World = new List<ChatMessage>();
		private static List<ChatMessage> mAllChatMsgs_Private = new List<ChatMessage>();
		private static List<ChatMessage> mAllChatMsgs_Society = new List<ChatMessage>();

		public static int SyncSequence() { return mNotReadCount; }
		public static void SyncSequence(int value) { mNotReadCount = value; }

		/// <summary>
		/// A TalkInfo whose channel is none of the three cases is converted and then dropped.
		/// </summary>
		public static void AddTalkInfos(List<TalkInfo> infos)
		{
			for (int index = 0; index < infos.Count; index++)
			{
				TalkInfo info = infos[index]; 
				ChatMessage msg = new ChatMessage(info);
				switch (msg.Channel)
				{
					case QMChatChannalType.World:
						mAllChatMsgs_World.Add(msg);
						break;
					case QMChatChannalType.Privet:
						int pid = (int)GameContext.GetInstance().GetSelfPlayerData().GetPlayerId();
						// Private messages between two other players are discarded, so this list
						// only ever holds the local player's own conversations.
						if (msg.SenderId() == pid || msg.ReceiverId == pid)
						{
							mAllChatMsgs_Private.Add(msg);
						}
						break;
					case QMChatChannalType.Society:
						mAllChatMsgs_Society.Add(msg);
						break;
				}
			}
			// Trimming runs once, after the whole batch is added. For example, with a limit of 50
			// and 53 world messages, len is 3 and the three oldest are removed.
			QMChatParamsConfig param = QMConfigCenter.Instance.ChatParamsConfigMgr.GetConfig(QMChatChannalType.World);
			if (mAllChatMsgs_World.Count > param.iChatHistoryLimit)
			{
				var len = mAllChatMsgs_World.Count - param.iChatHistoryLimit;
				// len is computed before the loop, so removing items inside the loop does not
				// change how many are removed.
				for (int index = 0; index < len; index++)
				{
					mAllChatMsgs_World.RemoveAt(0);
				}
			}
			param = QMConfigCenter.Instance.ChatParamsConfigMgr.GetConfig(QMChatChannalType.Privet);
			if (mAllChatMsgs_Private.Count > param.iChatHistoryLimit)
			{
				var len = mAllChatMsgs_Private.Count - param.iChatHistoryLimit;
				for (int index = 0; index < len; index++)
				{
					mAllChatMsgs_Private.RemoveAt(0);
				}
			}
			param = QMConfigCenter.Instance.ChatParamsConfigMgr.GetConfig(QMChatChannalType.Society);
			if (mAllChatMsgs_Society.Count > param.iChatHistoryLimit)
			{
				var len = mAllChatMsgs_Society.Count - param.iChatHistoryLimit;
				for (int index = 0; index < len; index++)
				{
					mAllChatMsgs_Society.RemoveAt(0);
				}
			}
		}

		/// <summary>
		/// 刷新聊天红点
		/// </summary>
		public static void ShowTalkRewardNotice()
		{
			// The talk red point is refreshed only while the notice screen is open and the chat
			// screen is not.
			if (RootUIManager.Instance.GetIsPageOpen(SCREEN_TYPE.SCREEN_NOTICE) && !RootUIManager.Instance.GetIsPageOpen(SCREEN_TYPE.SCREEN_CHAT))
			{
				RedPointManager.RefreshNotice(RedPointManager.NoticeType.TALK_REWORD);
			}
		}

		/// <summary>
		/// Returns a new list, so a caller can change it without touching the history. The
		/// ChatMessage objects themselves are shared. A channel outside the three cases gives an
		/// empty list.
		/// </summary>
		public static List<ChatMessage> GetMessagesByChannel(QMChatChannalType iban)
		{
			List<ChatMessage> ret = new List<ChatMessage>();
			switch (iban)
			{
				case QMChatChannalType.World:
					ret.AddRange(mAllChatMsgs_World);
					break;
				case QMChatChannalType.Privet:
					ret.AddRange(mAllChatMsgs_Private);
					break;
				case QMChatChannalType.Society:
					ret.AddRange(mAllChatMsgs_Society);
					break;
			}
			return ret;
		}

		public static void ClearSocietyMessages()
		{
			mAllChatMsgs_Society.Clear();
		}

		/// <summary>
		/// Casts each raw iChannal to the channel enum and stops at the first match; an empty list
		/// gives false.
		/// </summary>
		public static bool ContainsChannel(List<TalkInfo> infs, QMChatChannalType iban)
		{
			bool ret = false;
			for (int i = 0; i < infs.Count; i++)
			{
				var type = (QMChatChannalType)infs[i].iChannal;
				if (type == iban)
				{
					ret = true;
					break;
				}
			}
			return ret;
		}

		public static bool ContainsPrivateOrSocietyInfo(List<TalkInfo> infs)
		{
			bool ret = false;
			for (int i = 0; i < infs.Count; i++)
			{
				var type = (QMChatChannalType)infs[i].iChannal;
				if (type == QMChatChannalType.Society || type == QMChatChannalType.Privet)
				{
					ret = true;
					break;
				}
			}
			return ret;
		}

		public static bool CanSendPrivateMessage()
		{
			// PlayerPrefs.GetInt returns 0 when the key is absent. With an empty private list the
			// threshold is -1, so 0 >= -1 and the result is false.
			var pid = PlayerPrefs.GetInt(GameContext.GetInstance().GetSelfPlayerData().GetPlayerId().ToString() + EncodedStringCache.ia());
			if (pid >= GetCurrentMaxPrivetSelfTalk())
			{
				return false;
			}
			return true;
		}

		public static bool CanSendGuildMessage()
		{
			var pid = PlayerPrefs.GetInt(GameContext.GetInstance().GetSelfPlayerData().GetPlayerId().ToString() + EncodedStringCache.iB());
			if (pid >= GetCurrentMaxGuildSelfTalk())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 获取当前私聊和自己相关的消息最后的一条Pid
		/// </summary>
		private static int GetCurrentMaxPrivetSelfTalk()
		{
			if (mAllChatMsgs_Private.Count == 0)
			{
				return -1;
			}
			return GameUtility.ToSecondsSinceEpoch(mAllChatMsgs_Private[mAllChatMsgs_Private.Count - 1].SendTime);
		}

		/// <summary>
		/// 获取当前军团频道和自己相关的消息最后的一条Pid
		/// </summary>
		private static int GetCurrentMaxGuildSelfTalk()
		{
			if (mAllChatMsgs_Society.Count == 0)
			{
				return -1;
			}
			return GameUtility.ToSecondsSinceEpoch(mAllChatMsgs_Society[mAllChatMsgs_Society.Count - 1].SendTime);
		}

		public static void ClearAllMessages()
		{
			mAllChatMsgs_World.Clear();
			mAllChatMsgs_Private.Clear();
			mAllChatMsgs_Society.Clear();
			// Resets the unread counter together with the lists so no stale count survives a full
			// clear.
			SyncSequence(0);
		}
	}
}
