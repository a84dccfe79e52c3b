/*
 * Handles the server's friend-removed notice: the buddy and all their pending buddy messages are
 * dropped, then listeners get result 0 with the role id as payload.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using Battle2;

[Obfuscation(Exclude = true)]
public class DeleteBuddyNotifyProtocolHandler : ProtocolHandlerBase
{
    public DeleteBuddyNotifyProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_DELFRIEND_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_DelFriend_Notify notify = msg.m_stMsgBody.m_stZone_DelFriend_Notify;

        // iResult here holds the notice's role id, not a status code.
        int iResult = notify.iRoleId;

        BuddyManager.Instance.RemoveBuddy(iResult);

        BuddyMessageManager.Instance.RemovePlayerMessages(iResult);

        Notify(0, iResult);

        UnityMiddleWare.Log(Strings.EncodedStringCache.aWR());
    }   
}
