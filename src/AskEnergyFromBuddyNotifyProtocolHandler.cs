/*
 * Records an incoming energy request from another player as a buddy message. The notify has no
 * result code, so every message is handled the same way.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using Battle2;

[Obfuscation(Exclude = true)]
public class AskEnergyFromBuddyNotifyProtocolHandler : ProtocolHandlerBase
{
    public AskEnergyFromBuddyNotifyProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_ASKENERGY_NOTIFY, this);
    }

    /// <summary>
    /// Adds an energy request message from the given role, stamped with the current server time.
    /// </summary>
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_AskEnergy_Notify notify = msg.m_stMsgBody.m_stZone_AskEnergy_Notify;

        // Despite the name iResult, this is the requesting role's id, which becomes the message's
        // sender key.
        int iResult = notify.iRoleId;
        BuddyMessageManager.Instance.AddMessage(iResult, BuddyMessage.MessageType.BUDDY_ASK, GameUtility.GetServerTimestamp());

        UnityMiddleWare.Log(Strings.EncodedStringCache.aWr());
    }
}
