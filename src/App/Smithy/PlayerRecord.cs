/*
 * A small mutable record of a player id, an on/off flag and a count. The second constructor
 * differs in that it starts disabled and stores a logout time in Count.
 */
using GameProtocol;
using UnityEngine;
using App.Smithy;

namespace App.Smithy
{
	public class PlayerRecord
	{
		public PlayerRecord (int iID, bool bIsOnLine) {
			this.RecordId = iID;
			this.Enabled(bIsOnLine);
			this.Count = 0;
		}
		public PlayerRecord (int iID, int logOutTime) {
			this.RecordId = iID;
			this.Enabled(false);
			this.Count = logOutTime;
		}
		public int RecordId {
			get { return m_recordId; }
			set { m_recordId = value; }
		}
		public bool Enabled() { return m_enabled; }
		public void Enabled(bool value) { m_enabled = value; }
		public int Count {
			get { return m_count; }
			set { m_count = value; }
		}
		private int m_recordId;
		private bool m_enabled;
		private int m_count;
	}
}
