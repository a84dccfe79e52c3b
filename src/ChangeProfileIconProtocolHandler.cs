/*
 * Forwards the head image change response to listeners together with its result code. This handler
 * changes no player state itself.
 */
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using A;
using Battle2;
using Traps;
using UnityEngine;
using App.Smithy;
using SmoothMoves;
using Activities;

[Obfuscation(Exclude = true)]
public class ChangeProfileIconProtocolHandler : ProtocolHandlerBase
{
    public ChangeProfileIconProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_CHANGEHEADIMG_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        GameProtocol.Zone_ChangeHeadImg_Response changeHeadImg = msg.m_stMsgBody.m_stZone_ChangeHeadImg_Response;
        this.Notify(changeHeadImg.iResult, changeHeadImg);
    }
}
