/*
 * Sends a player feedback entry over the High level, copying every parameter into the request
 * field of the same meaning without any checks or changes.
 */
using GameProtocol.CS;
using GameProtocol;
using Display;
namespace Game.Requests
{
    public class FeedbackRequest : MessageSender
    {
        public static void SendFeedback(string accountId,int commitTime,string equipmentType,string systemType,MessageType messageType,string message) {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_FEEDBACK_REQUEST, ProtocolMsgID.MSGID_ZONE_FEEDBACK_RESPONSE);
			Zone_FeedBack_Request request = new Zone_FeedBack_Request();
			request.AccountId = accountId;
			request.CommitTime = commitTime;
			request.EquipmentType = equipmentType;
			request.SystemType = systemType;
			request.MessageType = messageType;
			request.Message = message;
			msg.m_stMsgBody.m_stZone_FeedBack_Request = request;
			SendMessage(msg,Level.High);
		}
    }
}
