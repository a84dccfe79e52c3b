/*
 * Handles the clear-PvP-cooldown response. On result 0 it resets the daily challenge limit with
 * the current server timestamp and sets bit 1 of the player's function flags. Otherwise it logs
 * the error and pops a notice keyed by the code. Listeners are notified either way.
 */
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using A;
using Battle2;
using UnityEngine;
using Activities;
using App.Smithy;
using Traps;

[Obfuscation(Exclude = true)]
public class ResetArenaCDProtocolHandler : ProtocolHandlerBase
{
    public ResetArenaCDProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_CLEARPVPCD_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        GameProtocol.Zone_ClearPVPCD_Response clearPVPCDResponse = msg.m_stMsgBody.m_stZone_ClearPVPCD_Response;
        if (clearPVPCDResponse.iResult == 0)
        {
            ArenaState.SetDailyChallengeLimit(GameUtility.GetServerTimestamp());
            var role = GameContext.GetInstance().GetPlayerData();
            // 1 << 1 is 2. OR-ing keeps the other bits, so flags 5 become 7, and flags that
            // already hold bit 1 stay the same.
            const int value = 1 << 1;
            role.SetFunctionFlags(role.GetFunctionFlags() | value);
        }
        else
        {
            Debug.Log("领取玩家功能奖励失败。错误码：" + clearPVPCDResponse.iResult);
            NoticeManager.Instance.PopNotice(string.Empty, clearPVPCDResponse.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }

        this.Notify(clearPVPCDResponse.iResult, clearPVPCDResponse);
    }
}
