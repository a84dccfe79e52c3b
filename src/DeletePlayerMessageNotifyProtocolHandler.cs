/*
 * Handles the server's notice that a friend event was deleted: it maps the social type to a buddy
 * message type, removes that player's message of that type, and notifies listeners with result 0
 * and no payload.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using Battle2;

[Obfuscation(Exclude = true)]
public class DeletePlayerMessageNotifyProtocolHandler : ProtocolHandlerBase
{
    public DeletePlayerMessageNotifyProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_FRIENDEVTDEL_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_FriendEvtDel_Notify notify = msg.m_stMsgBody.m_stZone_FriendEvtDel_Notify;
       
        // iResult holds the event's role id.
        int iResult    = notify.iRoleId;    
        emSocialType type = (emSocialType)notify.iType;
        BuddyMessage.MessageType msgType = BuddyMessage.MessageType.UNKOWN;

        // Only friend request, energy ask and energy send are mapped; any other type leaves
        // msgType as UNKOWN, which is still passed to RemoveMessage.
        switch (type)
        {
            case emSocialType.ST_FRIEND_REQ:
                {
                    msgType = BuddyMessage.MessageType.BUDDY_APPLY;
                }
                break;
            case emSocialType.ST_FRIEND_ASK_ENERGY:
                {
                    msgType = BuddyMessage.MessageType.BUDDY_ASK;
                }
                break;
            case emSocialType.ST_FRIEND_SEND_ENERGY:
                {
                    msgType = BuddyMessage.MessageType.BUDDY_SEND;
                }
                break;
        }

        
        BuddyMessageManager.Instance.RemoveMessage(iResult, msgType);

        Notify(0, null);                
    }
}
