/*
 * Handles the start-fight-friend response: on success with a summary it caches the opponent's
 * details, starts a PvP record for their role id when the basic summary is present, and notifies
 * listeners with no payload.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using Battle2;

[Obfuscation(Exclude = true)]
public class PlayerBuddlyStartFightProtocolHandler : ProtocolHandlerBase
{
    public PlayerBuddlyStartFightProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_STARTFIGHTFRIEND_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_StartFightFriend_Response rsp = msg.m_stMsgBody.m_stZone_StartFightFriend_Response;
        int result = rsp.iResult;
        // A non-zero result or null summary does nothing here: no caching, logging or Notify.
        if (result == 0 && rsp.stPlySummaryInfo != null)
        {
            PlayerDetailInfoCache.Instance().Store(rsp.stPlySummaryInfo, true);
            PlayerSummaryInfo ply = rsp.stPlySummaryInfo;
            if (ply.stBasicPlySummary != null)
            {
                GameContext.GetInstance().StartPvpRecord((int)ply.stBasicPlySummary.iRoleId);
            }
            Notify(0, null);
        }
    }
}
