/*
 * Handles the recharge info notice. It stores the player's total recharge amount and the single
 * recharge record, and reports the price from that record's item config when a config is found. It
 * then notifies listeners with result 0.
 */
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using Battle2;
using Traps;
using UnityEngine;
using A;
using Activities;
using PlayerData = Traps.PlayerData;

[Obfuscation(Exclude = true)]
public class PlayerRechargeInfoNoticeProtocolHandler : ProtocolHandlerBase
{
    public PlayerRechargeInfoNoticeProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_RECHARGEINFO_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        GameProtocol.Zone_RechargeInfo_Notify rechargeInfoNotify =
            msg.m_stMsgBody.m_stZone_RechargeInfo_Notify;

        // PlayerData is the Traps type, set by the alias above.
        PlayerData player = GameContext.GetInstance().GetPlayerData();
        player.SetRechargeAmount(rechargeInfoNotify.irechargeamt);
        player.UpdateRechargeInfo(rechargeInfoNotify.stOneRechargeInfo);

        // Reads stOneRechargeInfo.iItemId directly, so this path expects the record to be present.
        GameConfig.QMClientRechargeConfig rechargeConfigInner =
            QMConfigCenter.Instance.RechargeMallMgr.GetRechargeConfig(rechargeInfoNotify.stOneRechargeInfo.iItemId);
        // An unknown item id gives a null config and skips the report. The player updates above
        // have already been applied.
        if (rechargeConfigInner != null)
        {
            var fPrice = rechargeConfigInner.fShopPrice;
            ChargeReporter.ReportRecharge(fPrice.ToString());
        }

        this.Notify(0, rechargeInfoNotify);
        
    }
}
