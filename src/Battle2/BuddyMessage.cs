/*
 * One pending buddy message: the sender's id, its kind and a server timestamp in seconds. Days is
 * recomputed from the timestamp whenever Seconds is set.
 */
using GameProtocol;
using Display;
using UnityEngine;

namespace Battle2
{
	public class BuddyMessage
	{
		private int mSeconds;
		private int mPlayerId;
		private MessageType mType;
		private int mDays;

		public BuddyMessage(int id, MessageType type, int seconds)
		{
			PlayerId = id;
			Kind = type;
			mSeconds = seconds;
		}

		public int PlayerId
		{
			get { return mPlayerId; }
			set { mPlayerId = value; }
		}

		public MessageType Kind
		{
			get { return mType; }
			set { mType = value; }
		}

		public int Seconds
		{
			get { return mSeconds; }
			set
			{
				// Days is the whole number of days since the timestamp: 90000 seconds ago gives
				// 90000/86400 = 1.04, floored to 1.
				mSeconds = value;
				int deltaValue = GameUtility.GetServerTimestamp() - mSeconds;
				Days = Mathf.FloorToInt(deltaValue*1.0f/3600/24);
			}
		}

		public int Days
		{
			get { return mDays; }
			private set { mDays = value; }
		}

		public enum MessageType
		{
			UNKOWN = 0,
			BUDDY_APPLY = 1,
			BUDDY_SEND = 2,
			BUDDY_ASK = 3
		}

	}
}
