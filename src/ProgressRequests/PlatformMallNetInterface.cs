/*
 * Sends two PvP requests: buying from the PvP store by item id, quantity and slot, and asking for
 * the PvP history. Each pairs its request id with a response id and sends at Level.High.
 */
using GameProtocol;
using GameProtocol.CS;
using Activities;
using Display;


namespace ProgressRequests
{
	public class PvpStoreBuyRequest :MessageSender
    {
        /// <summary>
        /// 购买平台物品
        /// </summary>
        public static void Send(int itemid,int itemNum,int slotId)
        {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_PVPSTORE_BUY_REQUEST, ProtocolMsgID.MSGID_ZONE_PVPSTORE_BUY_RESPONSE);

            Zone_PVPStore_Buy_Request request = new Zone_PVPStore_Buy_Request();
            request.iItemid = itemid;
            request.iItemNum = itemNum;
            request.iSlotid = slotId;
            msg.m_stMsgBody.m_stZone_PVPStore_Buy_Request = request;

            SendMessage(msg, Level.High);
        }
    }

	/// <summary>
	/// Asks for the arena fight records even though the class name says exit.
	/// </summary>
	public class PvpExitRequest :MessageSender
    {
        /// <summary>
        /// 请求竞技场战斗记录
        /// </summary>
        public static void Send()
        {
            // No body is attached; the history request goes out with its message ids only.
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_PVPHISTORY_REQUEST, ProtocolMsgID.MSGID_ZONE_PVPHISTORY_RESPONSE);

            SendMessage(msg, Level.High);

            // The read flag is set to false straight after sending, without waiting for the
            // response.
            ArenaState.SetFightRecordRead(false);

        }
    }
}
