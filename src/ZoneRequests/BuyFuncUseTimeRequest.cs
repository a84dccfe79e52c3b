/*
 * Buys more uses of a game function. The QMFuncType enum is cast to its int value for iFuncType,
 * and iParam is copied as given into iFuncParam. The paired request then goes out at high level.
 */
using GameConfig;
using GameProtocol;
using GameProtocol.CS;
using Display;

namespace ZoneRequests{
//功能倒领取计数
public class BuyFuncUseTimeRequest : MessageSender
{
	public static void Send(QMFuncType iType, int iParam) {
        ProtocolCSMsg mObj = SendRequest(ProtocolMsgID.MSGID_ZONE_BUYFUNCUSETIME_REQUEST, ProtocolMsgID.MSGID_ZONE_BUYFUNCUSETIME_RESPONSE);
		Zone_BuyFuncUseTime_Request stZone_BuyFuncUseTime_Request = new Zone_BuyFuncUseTime_Request();
        stZone_BuyFuncUseTime_Request.iFuncType = (int)iType;
        stZone_BuyFuncUseTime_Request.iFuncParam = iParam;
        mObj.m_stMsgBody.m_stZone_BuyFuncUseTime_Request = stZone_BuyFuncUseTime_Request;
		SendMessage(mObj, Level.High);
	}
}
}
