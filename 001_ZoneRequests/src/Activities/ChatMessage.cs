using System;
using Display;
using GameProtocol;
using A;
using GameConfig;

namespace Activities
{
	/// <summary>
	/// Read-only view of one TalkInfo. Content is passed through NameFilter, and the send time is
	/// converted from epoch seconds.
	/// </summary>
	public class ChatMessage
	{
		public ChatMessage(TalkInfo info)
		{
			Channel = (QMChatChannalType)info.iChannal;
			SenderName = info.strSenderName;
			SenderIconName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(info.iSenderPic);
			SenderLevel = info.iSenderLv;
			SenderId = info.iSenderId;
			SenderTalent = info.iSenderTalent;
			SenderVip = info.iSenderVip;
			ReceiverName = info.strRecieverName;
			ReceiverId = info.iRecieverId;
			ReceiverTalent = info.iRecieverTalent;
			ReceiverVip = info.iRecieverVip;
			string content = NameFilter.A(info.strMsg);
			Content = content;
			SoundTime = info.iSoundTime;
			// HttpUrl stays null when the source string is empty, so IsTextEmpty follows only
			// whether a URL is present.
			if (!string.IsNullOrEmpty(info.strHttp))
			{
				HttpUrl = info.strHttp;
			}
			SendTime = GameUtility.ToDateTimeFromSeconds(info.iSendTime);
		}

		public QMChatChannalType Channel { get; private set; }

		public string SenderName { get; private set; }
		public string SenderIconName { get; private set; }

		public int SenderLevel { get; private set; }

		public int SenderId { get; private set; }

		public int SenderTalent { get; private set; }

		public int SenderVip { get; private set; }

		public string ReceiverName { get; private set; }

		public int ReceiverId { get; private set; }

		public int ReceiverTalent { get; private set; }

		public int ReceiverVip { get; private set; }

		/// <summary>
		/// True when there is no URL; the message text itself is not checked.
		/// </summary>
		public bool IsTextEmpty
		{
			get { return string.IsNullOrEmpty(HttpUrl); }
		}

		public String Content { get; private set; }

		public DateTime SendTime { get; private set; }

		public int SoundTime { get; private set; }
		public string HttpUrl { get; private set; }
	}
}
