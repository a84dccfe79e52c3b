/*
 * Handles the friend-combat-times notice: it stores the overall combat count on the buddy manager
 * and records the given friend's own count under their role id, without notifying listeners.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using Battle2;

[Obfuscation(Exclude = true)]
public class PlayerBuddlyFightCountNotifyProtocolHandler : ProtocolHandlerBase
{
    public PlayerBuddlyFightCountNotifyProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_FRIENDCOMBATTIMES_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_FriendCombatTimes_Notify notify = msg.m_stMsgBody.m_stZone_FriendCombatTimes_Notify;

        // No result code is checked; the notice is applied as received.
        BuddyManager.Instance.SendTimes = notify.iAllCombatTimes;
        int frindId = notify.iFriendRoleId;
        BuddyManager.Instance.SetRecordValue(frindId, notify.iFriendCombatTimes);
    }
}
