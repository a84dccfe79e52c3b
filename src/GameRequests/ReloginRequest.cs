/*
 * Builds the relogin request from the uin, session key, role ID and enter-game time held by the
 * GameContext singleton, and sends it at high priority on a message paired with its response ID.
 */
using UnityEngine;
using GameProtocol;
using GameProtocol.CS;
using GameConfig;
using Display;
using Battle2;

namespace GameRequests
{
    public class ReloginRequest : MessageSender
    {
        public static void Send()
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_RELOGIN_REQUEST, ProtocolMsgID.MSGID_ZONE_RELOGIN_RESPONSE);
            Zone_ReloginServer_Request request = new Zone_ReloginServer_Request();
            // All four values are read at send time, so the request reflects whatever GameContext
            // holds at that moment.
            request.uin = GameContext.GetInstance().GetUin();
            request.strSessionKey = GameContext.GetInstance().PlayerSessionKey();
            request.uRoleId = GameContext.GetInstance().GetRoleId();
            request.iTime = (uint)GameContext.GetInstance().GetEnterGameTime();
            msg.m_stMsgBody.m_stZone_ReloginServer_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }
}
