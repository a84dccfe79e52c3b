/*
 * Handles the reply to claiming energy a friend sent. Success removes that friend's gift message,
 * raises the manager's claim count and passes the role id to listeners. Failure shows and logs the
 * code.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using App.Smithy;
using Battle2;

[Obfuscation(Exclude = true)]
public class GetEnergyFromBuddyProtocolHandler : ProtocolHandlerBase
{
    public GetEnergyFromBuddyProtocolHandler()
        : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GETFRIENDENERGY_RESPONSE, this);
    }

    /// <summary>
    /// Claiming energy clears the matching send message and raises the claim count by one, as read
    /// then write, e.g. 3 becomes 4.
    /// </summary>
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_GetFriendEnergy_Response response = msg.m_stMsgBody.m_stZone_GetFriendEnergy_Response;

        int iResult = response.iResult;
        if (iResult == 0)
        {
            int roleId = response.iRoleId;
            // Only the BUDDY_SEND message for this role is removed; ask and apply messages from
            // the same role stay.
            BuddyMessageManager.Instance.RemoveMessage(roleId, BuddyMessage.MessageType.BUDDY_SEND);
            BuddyManager manager = BuddyManager.Instance;
            manager.GetTimes = manager.GetTimes + 1;

            // Notify runs after the count is raised, so listeners already see the updated
            // GetTimes.
            Notify(iResult, roleId);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, iResult, ColorTag.Tone9, NoticeStyle.DefaultParam);
            UnityMiddleWare.LogError(Strings.EncodedStringCache.aWP() + iResult);
        }
    }
}
