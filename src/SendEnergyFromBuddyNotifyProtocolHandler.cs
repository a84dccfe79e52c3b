/*
 * Records an incoming energy gift from another player as a BUDDY_SEND message, which the claim
 * reply handler later removes. The notify has no result code, so every gift is stored.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using Battle2;

[Obfuscation(Exclude = true)]
public class SendEnergyFromBuddyNotifyProtocolHandler : ProtocolHandlerBase
{
    public SendEnergyFromBuddyNotifyProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_SENDENERGY_NOTIFY, this);
    }

    /// <summary>
    /// Adds an energy gift message from the given role, stamped with the current server time.
    /// </summary>
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_SendEnergy_Notify notify = msg.m_stMsgBody.m_stZone_SendEnergy_Notify;

        // iResult holds the sender's role id, not a status code.
        int iResult = notify.iRoleId;
        BuddyMessageManager.Instance.AddMessage(iResult, BuddyMessage.MessageType.BUDDY_SEND, GameUtility.GetServerTimestamp());

        UnityMiddleWare.Log(Strings.EncodedStringCache.aWS());
    }
}
