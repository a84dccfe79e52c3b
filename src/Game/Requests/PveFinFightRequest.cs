using GameProtocol.CS;
using GameProtocol;
using Display;
namespace Game.Requests
{
    public class PveFinFightRequest : MessageSender
    {
        /// <summary>
        /// Reports the end of a PVE fight. SendPveFinFight is the shorthand with a mine damage
        /// count of 0, and SendPveFinFightWithMines builds and sends the message over the High
        /// level.
        /// </summary>
        public static void SendPveFinFight(uint pinstanceId,uint crossId,PVERESULT result,uint star) {
            SendPveFinFightWithMines(pinstanceId, crossId, result, star, 0);
        }

        public static void SendPveFinFightWithMines(uint pinstanceId,uint crossId,PVERESULT result,uint star,int mineDamageCount) {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_PVEFINFIGHT_REQUEST, ProtocolMsgID.MSGID_ZONE_PVEFINFIGHT_RESPONSE);
			Zone_PveFinFight_Request request = new Zone_PveFinFight_Request();
			// The PVERESULT value is sent as its integer value in bIsWin.
			request.bIsWin = (int)result;
			request.uPinstanceID = pinstanceId;
			request.uCrossID = crossId;
			request.uPveStar = star;
            // A negative count wraps on the cast to uint, so -1 is sent as 4294967295.
            request.uMineDemageCount = (uint)mineDamageCount;
			msg.m_stMsgBody.m_stZone_PveFinFight_Request = request;
			SendMessage(msg,Level.High);
		}
    }
}
