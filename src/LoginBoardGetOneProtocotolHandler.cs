/*
 * Applies a single login board entry pushed by the server through LoginBoardManager.UpsertBoard,
 * with no result check and no listener notification.
 */
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using UnityEngine;
using Activities;
using Display;

[Obfuscation(Exclude = true)]
public class LoginBoardGetOneProtocotolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
              ProtocolMsgID.MSGID_ZONE_LOGINBOARD_NOTIFY,
            this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_LoginBoard_Notify proto_response = msg.m_stMsgBody.m_stZone_LoginBoard_Notify;

        LoginBoardManager.Instance().UpsertBoard(proto_response.stBoard);
    }
}
