/*
 * Asks the server to turn off one kind of push notification. It maps the client PushType to the
 * protocol XINGETYPE and sends that value as an int.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class CloseXingeRequest : MessageSender
{
	public static void Send(PushType pushType)
	{
		ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_CLOSEXINGE_REQUEST, ProtocolMsgID.MSGID_ZONE_CLOSEXINGE_RESPONSE);
		XINGETYPE xingeType = XINGETYPE.XINGE_DEFAULT;
		switch (pushType)
		{
		case PushType.Stamina:
			xingeType = XINGETYPE.XINGE_STAMINA;
			break;
		case PushType.SkillPoint:
			xingeType = XINGETYPE.XINGE_SKILLPOINT;
			break;
		case PushType.Lottery:
			xingeType = XINGETYPE.XINGE_LOTTERY;
			break;
		// Any other push type is logged as an error with the value appended. The request is still
		// sent, carrying XINGE_DEFAULT.
		default:
			UnityMiddleWare.LogError(Strings.EncodedStringCache.aWh() + pushType);
			break;
		}
		Zone_CloseXinge_Request stZone_CloseXinge_Request = new Zone_CloseXinge_Request();
		stZone_CloseXinge_Request.iType = (int)xingeType;
		mObj.m_stMsgBody.m_stZone_CloseXinge_Request = stZone_CloseXinge_Request;
		SendMessage(mObj, Level.High);
	}
}
}
