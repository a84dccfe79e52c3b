/*
 * Receives the master duel revenge list reply. On a zero result it hands the inner list to
 * FightMasterState; on a non-zero result it pops a notice carrying the error code. Listeners are
 * notified last on both paths, so they read state that is already updated.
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
/// Loads master duel battle records through the same loader used for type 0 lists.
/// </summary>
[Obfuscation(Exclude = true)]
public class FightMasterBattleRecordsProtocolHandler : ProtocolHandlerBase
{
    public FightMasterBattleRecordsProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_MASTERREVENGELIST_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_MasterRevengeList_Response getMasterBattleRecords = msg.m_stMsgBody.m_stZone_MasterRevengeList_Response;
        if (getMasterBattleRecords.iResult == 0)
        {
            // A missing list keeps the previous records.
            if (getMasterBattleRecords.stRevengeList != null)
            {
                // Only the inner stList is passed on; the null check guards the outer wrapper.
                FightMasterState.SetBattleRecords(getMasterBattleRecords.stRevengeList.stList);
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, getMasterBattleRecords.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }
        this.Notify(getMasterBattleRecords.iResult, getMasterBattleRecords);
    }
}
