/*
 * Handles the query-player-by-id response: on success it caches the returned summary, flagging it
 * false for 1v1 PvP robots and true otherwise; on failure it clears the cache's pending load
 * items, shows a notice for the result code and logs it. No Notify is raised on either path.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using App.Smithy;
using Battle2;

[Obfuscation(Exclude = true)]
public class GetPlayerDetailInfoProtocolHandler : ProtocolHandlerBase
{
    public GetPlayerDetailInfoProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_QUERYPLAYERBYID_RESPONSE,this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_QueryPlayerById_Response rsp = msg.m_stMsgBody.m_stZone_QueryPlayerById_Response;
        int result = rsp.iResult;
        if (result == 0)
        {
            RobotType type = rsp.iType;
            // A zero role id is overwritten with iRoleLevel before caching, so the stored entry
            // carries that value as its id.
            if (rsp.stPlySummaryInfo.stBasicPlySummary.iRoleId == 0)
            {
                rsp.stPlySummaryInfo.stBasicPlySummary.iRoleId = rsp.stPlySummaryInfo.stBasicPlySummary.iRoleLevel;
            }
            if (type == RobotType.ROBOT_PVP_1v1)
            {
                PlayerDetailInfoCache.Instance().Store(rsp.stPlySummaryInfo, false);
            }
            else
            {
                PlayerDetailInfoCache.Instance().Store(rsp.stPlySummaryInfo, true);
            }
        }
        else
        {
            PlayerDetailInfoCache.Instance().ClearLoadItems();
            NoticeManager.Instance.PopNotice(string.Empty, result, ColorTag.Tone9, NoticeStyle.DefaultParam);
            UnityMiddleWare.LogError(Strings.EncodedStringCache.aWK() + result);
        }
    }
}
