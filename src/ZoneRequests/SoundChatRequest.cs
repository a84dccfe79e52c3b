/*
 * Sends a recorded sound to a chat channel by sound id. The QMChatChannalType enum is cast to int
 * for iChannal, the id is copied as given, and the paired request is sent.
 */
using GameProtocol;
using GameProtocol.CS;
using GameConfig;
using Display;

namespace ZoneRequests{
//请求播放录音
public class SoundChatRequest:MessageSender{

	public static void Send(QMChatChannalType chatType ,int iSoundid){
		ProtocolCSMsg mObj =SendRequest(ProtocolMsgID.MSGID_ZONE_CHATSOUND_REQUEST,ProtocolMsgID.MSGID_ZONE_CHATSOUND_RESPONSE);
		Zone_SoundChat_Request stZone_SoundChat_Request=new Zone_SoundChat_Request();
        stZone_SoundChat_Request.iChannal = (int)chatType;
        stZone_SoundChat_Request.iSoundid = iSoundid;
        mObj.m_stMsgBody.m_stZone_SoundChat_Request=stZone_SoundChat_Request;
		SendMessage(mObj,Level.High);
	}
}
}
