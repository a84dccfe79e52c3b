/*
 * Handles the daily purchase-limit reset notification by calling ResetDailyCount on every store
 * info entry in the player data. Nothing else changes and no listeners are notified.
 */
#region

using System.Reflection;
using Battle2;
using Display;
using GameProtocol;
using UnityEngine;

#endregion

[Obfuscation(Exclude = true)]
public class ClearDailyBuyCountNotifyProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public ClearDailyBuyCountNotifyProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_CLEARITEMDAILYBUY_NOTIFY,
                this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            Debug.Log("清空每日限购数据");

            var goodsInfo = GameContext.GetInstance().GetPlayerData().GetStoreInfos();


            // With no store entries the loop does nothing.
            foreach (var key in goodsInfo.Keys)
                goodsInfo[key].ResetDailyCount();
        }
    }

    #endregion
}
