/*
 * Sends a guide-step change to the server, with both the old and the new step in the body. The
 * request is paired with its response id and sent at Level.High.
 */
using GameProtocol;
using GameProtocol.CS;
using UnityEngine;
using Display;

namespace Game.Requests
{
    /// <summary>
    /// 新手引导系统发包请求接口
    /// </summary>
    public class FunGuideStepRequest : MessageSender
    {
        public static void Send(int old_step, int _step)
        {
            // Equal steps, as in Send(3, 3), return without building or sending anything.
            if (old_step != _step)
            {
                ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_UPDATEFUNGUIDESTEP_REQUEST, ProtocolMsgID.MSGID_ZONE_UPDATEFUNGUIDESTEP_RESPONSE);
                Zone_UpdateFunGuideStep_Request request = new Zone_UpdateFunGuideStep_Request();
                request.iOldFunGuideStep = old_step;
                request.iNewFunGuideStep = _step;
                msg.m_stMsgBody.m_stZone_UpdateFunGuideStep_Request = request;
                SendMessage(msg, Level.High);
            }
        }
    }
}
