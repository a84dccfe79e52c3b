/*
 * Receives the list of combat records against friends and adds each one to the buddy manager. A
 * non-zero result is dropped with no notice, log or listener call.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using Battle2;

[Obfuscation(Exclude = true)]
public class GetPlayerBuddlyFightRecordProtocolHandler : ProtocolHandlerBase
{
    public GetPlayerBuddlyFightRecordProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_FRIENDCOMBATRECORDLIST_RESPONSE, this);
    }

    /// <summary>
    /// stCombatRecords is iterated without a null check and each record is added in order.
    /// </summary>
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_FriendCombatRecord_Response response = msg.m_stMsgBody.m_stZone_FriendCombatRecord_Response;
        int iResult = response.iResult;
        if (iResult == 0)
        {
            // Records are appended in list order, and an empty list adds nothing. Records already
            // held are not cleared before adding.
            for (int i = 0; i < response.stCombatRecords.Count; i++)
            {
                FRIEND_COMBAT_RECORD record = response.stCombatRecords[i];
                BuddyManager.Instance.AddFightRecord(record);
            }
        }
    }
}
