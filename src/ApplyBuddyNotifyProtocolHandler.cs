/*
 * Handles the server's notice that someone asked to add the player as a friend: the sender's
 * summary is cached, then a friend-apply message keyed by their role id and stamped with server
 * time is added.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using Battle2;

[Obfuscation(Exclude = true)]
public class ApplyBuddyNotifyProtocolHandler : ProtocolHandlerBase
{
    public ApplyBuddyNotifyProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_APPLYADDFRIEND_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_ApplyAddFriend_Notify notify = msg.m_stMsgBody.m_stZone_ApplyAddFriend_Notify;

        BasicPlayerSummary info = notify.stBasicPlyInfo;
        PlayerSimpleInfoCache.Instance().StoreSummary(info);
        // No Notify is raised here; only the message store changes.
        BuddyMessageManager.Instance.AddMessage((int)info.iRoleId, BuddyMessage.MessageType.BUDDY_APPLY, GameUtility.GetServerTimestamp());

        UnityMiddleWare.Log(Strings.EncodedStringCache.aWQ());
    }
}
