/*
 * Asks the server to hand guild presidency to another member, sending the target's role ID and uin
 * in one high-priority request.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class TransferPresidentRequest : MessageSender
{
	public static void Send(int iTransferToRoleId, int iTransferToUin)
	{
		// Neither ID is checked on the client before sending.
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_GUILD_TRANSFER_REQUEST, ProtocolMsgID.MSGID_ZONE_GUILD_TRANSFER_RESPONSE);
		Zone_TransferPresident_Request stZone_TransferPresident_Request = new Zone_TransferPresident_Request();
		// The role ID and the uin together identify the new president.
		stZone_TransferPresident_Request.iTransferToRoleId = iTransferToRoleId;
		stZone_TransferPresident_Request.iTransferToUin = iTransferToUin;
		mObj.m_stMsgBody.m_stZone_TransferPresident_Request = stZone_TransferPresident_Request;
		SendMessage(mObj, Level.High);
	}
}
}
