/*
 * Applies a master store purchase reply. A zero result writes the item's bought count and the
 * player's honor into FightMasterState, and a non-zero result pops a notice with the code.
 * Listeners are notified afterwards either way.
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
/// Handles a master store purchase.
/// </summary>
[Obfuscation(Exclude = true)]
public class FightMasterStoreProtocolHandler : ProtocolHandlerBase
{
    public FightMasterStoreProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_MASTERBUY_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        GameProtocol.Zone_MasterStore_Buy_Response getStoreBuyResponse = msg.m_stMsgBody.m_stZone_MasterStore_Buy_Response;
        if (getStoreBuyResponse.iResult == 0)
        {
            // Sets the item's bought count and the remaining honor from the server's values, not
            // from local arithmetic.
            FightMasterState.SetGoodsBoughtCount(getStoreBuyResponse.iItemid, getStoreBuyResponse.iBuyCount);
            FightMasterState.SetPrestige(getStoreBuyResponse.iCurHonor);
        }
        else
        {
            // A failed purchase touches no state, so the previous bought count and honor stay.
            NoticeManager.Instance.PopNotice(string.Empty, getStoreBuyResponse.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }
        // Notify runs after the setters, so listeners reading FightMasterState see the new values.
        this.Notify(getStoreBuyResponse.iResult, getStoreBuyResponse);
    }
}
