/*
 * Handles the server's charge notice. Result 0 takes no action, and any other result shows a
 * message box with a fixed text followed by the numeric error code.
 */
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Traps;
using Display;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class ChargeNotifyProtocolHandler : ProtocolHandlerBase
{
    public ChargeNotifyProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_CHARGETOCLIENT_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        GameProtocol.Zone_ChargeToClient_Notify chargeNotify = msg.m_stMsgBody.m_stZone_ChargeToClient_Notify;
        var error = chargeNotify.iResult;
        // On success nothing is stored and no listener is called. On failure Notify is not called
        // either.
        if (error == 0)
        {
        }
        else
        {
            MessageBox.ShowMessage("充值错误: " + error, null);
        }
    }
}
