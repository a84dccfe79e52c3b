/*
 * Loads the list of pending social events into the buddy message store. Each event's social type
 * is mapped to a message type, and mapped events are added with their own timestamp and have their
 * sender summary cached. A non-zero result or a null list is dropped silently.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using Battle2;

[Obfuscation(Exclude = true)]
public class GetPlayerMessageListProtocolHandler : ProtocolHandlerBase
{
    public GetPlayerMessageListProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_FRIENDEVTLIST_RESPONSE, this);
    }

    /// <summary>
    /// Each event is mapped from its social type; unmapped types are skipped entirely, so neither a
    /// message nor a summary is stored for them.
    /// </summary>
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_FriendEvtList_Response noti = msg.m_stMsgBody.m_stZone_FriendEvtList_Response;

        int iResult = noti.iResult;
        if (iResult == 0)
        {
            // A null event list is treated like an empty one and adds nothing.
            if (noti.stFriendEvts != null)
            {
                // This loop only adds messages; those already in the store are not cleared first.
                for (int i = 0; i < noti.stFriendEvts.Count; i++)
                {
                    FRIENDSOCIAL temp = noti.stFriendEvts[i];
                    // UNKOWN serves as the not-mapped marker; the switch has no default, so any
                    // other social type keeps it.
                    BuddyMessage.MessageType type = BuddyMessage.MessageType.UNKOWN;

                    // For example, an event of type ST_FRIEND_ASK_ENERGY becomes BUDDY_ASK and is
                    // stored under temp.iRoleId at temp.iTime.
                    emSocialType types    = (emSocialType)temp.iSocialType;
                    switch (types)
                    {
                        case emSocialType.ST_FRIEND_REQ:
                            {
                                type = BuddyMessage.MessageType.BUDDY_APPLY;
                            }
                            break;
                        case emSocialType.ST_FRIEND_ASK_ENERGY:
                            {
                                type = BuddyMessage.MessageType.BUDDY_ASK;
                            }
                            break;
                        case emSocialType.ST_FRIEND_SEND_ENERGY:
                            {
                                type = BuddyMessage.MessageType.BUDDY_SEND;
                            }
                            break;
                    }
                    if (type != BuddyMessage.MessageType.UNKOWN)
                    {                       
                        // Uses the event's own timestamp rather than the current server time, so
                        // messages keep their original order.
                        BuddyMessageManager.Instance.AddMessage(temp.iRoleId, type, temp.iTime);

                        // The summary is optional per event; when it is null, the message stays
                        // added but no profile is cached.
                        BasicPlayerSummary basic = temp.stBasicSummary;
                        if (basic != null)
                        {
                            PlayerSimpleInfoCache.Instance().StoreSummary(basic);
                        }
                    }
                }
            }
        }
    }
}
