using GameProtocol.CS;
using GameProtocol;
using GameConfig;
using Display;
namespace Game.Requests
{
    public class PveStartFightRequest : MessageSender
    {
        /// <summary>
        /// Sends the start-of-fight request for a PVE stage, and the stage config may replace the
        /// instance ID the caller passed.
        /// </summary>
        public static void SendPveStartFight(uint pinstanceId, uint crossId) {
		    ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_PVESTARTFIGHT_REQUEST, ProtocolMsgID.MSGID_ZONE_PVESTARTFIGHT_RESPONSE);
            Zone_PveStartFight_Request request = new Zone_PveStartFight_Request();

		    // Example: crossId 5 with a config whose iIPinstanceID is 2 sends instance 2 whatever
		    // pinstanceId was passed. If no config is found for the ID, the caller's value is
		    // kept.
		    QMSmallLevelConfig levelConfig = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID((int)crossId);
		    if(levelConfig != null)
		    {
                pinstanceId = (uint)(levelConfig.iIPinstanceID);
		    }

			request.uPinstanceID = pinstanceId;
			request.uCrossID = crossId;
            msg.m_stMsgBody.m_stZone_PveStartFight_Request = request;
			SendMessage(msg,Level.High);
		}
    }
}
