/*
 * Sends chat messages through four Send overloads that all build the same talk request, paired
 * with its response ID. The two shorter overloads fill in defaults and call the four-argument one,
 * which writes channel, receiver, name and text. The six-argument one builds the message itself
 * and also sets a sound link and sound time. Every path records a chat diamond-consume analytics
 * entry before sending.
 */
using GameProtocol;
using GameProtocol.CS;
using GameConfig;
using Display;
using Activities;


namespace ZoneRequests{
//聊天/请求
public class TalkMessageRequest : MessageSender
{
    /// <summary>
    /// Passes receiver 0 and string.Empty as the name to the four-argument overload.
    /// </summary>
    public static void Send(QMChatChannalType chatType, string strMessage)
    {
        Send(chatType, 0, string.Empty, strMessage);
    }

    /// <summary>
    /// Keeps the given name but still passes receiver 0.
    /// </summary>
    public static void Send(QMChatChannalType chatType, string strName, string strMessage)
    {
        Send(chatType, 0, strName, strMessage);
    }

    public static void Send(QMChatChannalType chatType, int iReceiveID, string strName, string strMessage)
    {
        ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_TALKMSG_REQUEST, ProtocolMsgID.MSGID_ZONE_TALKMSG_RESPONSE);
        Zone_TalkMsg_Request stZone_TalkMsg_Request = new Zone_TalkMsg_Request();
        stZone_TalkMsg_Request.iChannal = (int)chatType;
        stZone_TalkMsg_Request.iRecieveId = iReceiveID;
        stZone_TalkMsg_Request.strName = strName;
        stZone_TalkMsg_Request.strMsg = strMessage;
        AnalyticsManager.Instance().SetDiamondConsume(DiamondConsumeType.Chat, string.Empty);
        mObj.m_stMsgBody.m_stZone_TalkMsg_Request = stZone_TalkMsg_Request;
        SendMessage(mObj, Level.High);
    }
    /// <summary>
    /// strHttp and iSoundTime are set only here; the four-argument overload leaves them at the
    /// defaults of a new request object.
    /// </summary>
    public static void Send(QMChatChannalType chatType, int iReceiveID, string strName, string httpurl, int soundTime, string strMessage)
    {
        ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_TALKMSG_REQUEST, ProtocolMsgID.MSGID_ZONE_TALKMSG_RESPONSE);
        Zone_TalkMsg_Request stZone_TalkMsg_Request = new Zone_TalkMsg_Request();
        stZone_TalkMsg_Request.iChannal = (int)chatType;
        stZone_TalkMsg_Request.iRecieveId = iReceiveID;
        stZone_TalkMsg_Request.strName = strName;
        stZone_TalkMsg_Request.strHttp = httpurl;
        stZone_TalkMsg_Request.iSoundTime = soundTime;
        stZone_TalkMsg_Request.strMsg = strMessage;
        AnalyticsManager.Instance().SetDiamondConsume(DiamondConsumeType.Chat, string.Empty);
        mObj.m_stMsgBody.m_stZone_TalkMsg_Request = stZone_TalkMsg_Request;
        SendMessage(mObj, Level.High);
    }
}
}
