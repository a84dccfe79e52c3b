/*
 * Receives the master duel top list reply. On a zero result its inner list goes to
 * FightMasterState.SetOrderPlayers; otherwise the code is logged and shown in a notice. Listeners
 * are notified last on both paths.
 */
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using A;
using Battle2;
using Traps;
using UnityEngine;
using Activities;
using App.Smithy;

/// <summary>
/// Loads the master duel leaderboard on success when present.
/// </summary>
[Obfuscation(Exclude = true)]
public class FightMasterTopTenProtocolHandler : ProtocolHandlerBase
{
    public FightMasterTopTenProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_MASTERTENLIST_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        GameProtocol.Zone_MasterTenList_Response getTopTenResponse = msg.m_stMsgBody.m_stZone_MasterTenList_Response;
        if (getTopTenResponse.iResult == 0)
        {
            // A missing list leaves the previous leaderboard in place.
            if (getTopTenResponse.stTen != null)
            {
                // Only the inner stList is stored; the reply's other fields are left for listeners
                // to read.
                FightMasterState.SetOrderPlayers(getTopTenResponse.stTen.stList);
            }
        }
        else
        {
            Debug.Log("..失败。错误码：" + getTopTenResponse.iResult);
            NoticeManager.Instance.PopNotice(string.Empty, getTopTenResponse.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }
        // Runs after the leaderboard update, so listeners see the new order.
        this.Notify(getTopTenResponse.iResult, getTopTenResponse);
    }
}
