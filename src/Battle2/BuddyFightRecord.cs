/*
 * Wraps one friend combat record from the protocol into read-only role id, combat time and win
 * flag. Any attached player summary is stored in PlayerSimpleInfoCache.
 */
using GameProtocol;
using App.Smithy;

namespace Battle2
{
	public class BuddyFightRecord
	{
		private int m_iRoldId;

		public int RoleId {
			get { return m_iRoldId; }
			private set { m_iRoldId = value; }
		}
		private int m_iCombatTime;

		public int CombatTime {
			get { return m_iCombatTime; }
			private set { m_iCombatTime = value; }
		}
		private bool m_bIfSuccess;

		public bool Won {
			get { return m_bIfSuccess; }
			private set { m_bIfSuccess = value; }
		}
		public BuddyFightRecord (FRIEND_COMBAT_RECORD stRecordData)
		{
			// A null record leaves every field at its default: role 0, time 0, not won.
			if (stRecordData != null) {
				RoleId = stRecordData.iRoleId;
				CombatTime = stRecordData.iCombatTime;
				// Only a result of exactly 1 counts as a win; any other value means not won.
				Won = stRecordData.iCombatResult==1?true:false;
				if(stRecordData.stBasicPlySummary != null)
				PlayerSimpleInfoCache.Instance().StoreSummary(stRecordData.stBasicPlySummary);
			}
		}
	}
}
