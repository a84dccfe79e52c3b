/*
 * Builds one read-only chat entry from a server TalkInfo in its constructor. The channel number is
 * cast to the enum, the sender's picture id is resolved to an icon name through config, and the
 * text is passed through the sensitive-word filter. The send time in seconds becomes a DateTime.
 */
using System;
using Display;
using GameProtocol;
using A;
using GameConfig;

namespace Activities
{
	public class ChatMessage
	{
		public ChatMessage(TalkInfo info)
		{
			Channel = (QMChatChannalType)info.iChannal;
			mSenderName = info.strSenderName;
			SenderIconName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(info.iSenderPic);
			SenderLevel = info.iSenderLv;
			mSenderId = info.iSenderId;
			SenderTalent = info.iSenderTalent;
			SenderVip = info.iSenderVip;
			mReceiverName = info.strRecieverName;
			ReceiverId = info.iRecieverId;
			ReceiverTalent = info.iRecieverTalent;
			ReceiverVip = info.iRecieverVip;
			// Filtering happens once here, so every screen showing Content sees the replaced text.
			string content = NameFilter.ReplaceSensitiveWords(info.strMsg);
			Content = content;
			SoundTime = info.iSoundTime;
			// An empty or null strHttp leaves mHttpUrl null, which is what IsTextEmpty tests.
			if (!string.IsNullOrEmpty(info.strHttp))
			{
				mHttpUrl = info.strHttp;
			}
			// ChatHistory turns this back into seconds when comparing send times.
			SendTime = GameUtility.ToDateTimeFromSeconds(info.iSendTime);
		}

		public QMChatChannalType Channel { get; private set; }

		public string SenderName() { return mSenderName; }
		private string mSenderName;
		public string SenderIconName { get; private set; }

		public int SenderLevel { get; private set; }

		public int SenderId() { return mSenderId; }
		private int mSenderId;

		public int SenderTalent { get; private set; }

		public int SenderVip { get; private set; }

		public string ReceiverName() { return mReceiverName; }
		private string mReceiverName;

		public int ReceiverId { get; private set; }

		public int ReceiverTalent { get; private set; }

		public int ReceiverVip { get; private set; }

		/// <summary>
		/// Returns true when there is no URL; BaseChatInput treats the negation as marking a voice
		/// message.
		/// </summary>
		public bool IsTextEmpty() { return string.IsNullOrEmpty(mHttpUrl); }

		public String Content { get; private set; }

		public DateTime SendTime { get; private set; }

		public int SoundTime { get; private set; }
		public string HttpUrl() { return mHttpUrl; }
		private string mHttpUrl;
	}
}
