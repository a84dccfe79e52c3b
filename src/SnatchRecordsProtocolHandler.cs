/*
 * Forwards the snatch history reply to listeners with its result code; failures pop no notice and
 * log nothing.
 */
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using Battle2;
using UnityEngine;
using App.Smithy;

/// <summary>
/// Passes the snatch history reply to listeners unchanged and stores nothing locally.
/// </summary>
[Obfuscation(Exclude = true)]
public class SnatchRecordsProtocolHandler : ProtocolHandlerBase
{
    public SnatchRecordsProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_WRESTHISTORY_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        GameProtocol.Zone_WrestHistory_Response retRes = msg.m_stMsgBody.m_stZone_WrestHistory_Response;
        // Listeners must check the result themselves, since no branch here looks at it.
        this.Notify(retRes.iResult, retRes);
    }
}
