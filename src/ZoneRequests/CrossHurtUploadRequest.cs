/*
 * Uploads damage dealt to a monster in a cross stage. It is a one-way message from CreateMsg, so
 * no response ID is paired, and the three values are copied as given.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
public class CrossHurtUploadRequest : MessageSender
{
	public static void Send(int iCrossId, int iMonsterID, int iHurt)
	{
		ProtocolCSMsg mObj = CreateMsg(ProtocolMsgID.MSGID_ZONE_CROSSHURT_UPLOAD);
		Zone_CrossHurt_Upload stZone_CrossHurt_Upload = new Zone_CrossHurt_Upload();
		stZone_CrossHurt_Upload.iCrossId = iCrossId;
		stZone_CrossHurt_Upload.iHurt = iHurt;
		stZone_CrossHurt_Upload.iMonsterID = iMonsterID;
		mObj.m_stMsgBody.m_stZone_CrossHurt_Upload = stZone_CrossHurt_Upload;
		SendMessage(mObj, Level.High);
	}
}
}
