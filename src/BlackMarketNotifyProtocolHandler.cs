/*
 * Applies a black market update push to BlackMarketState: goods, closing time and paid refresh
 * count. A trigger type of 1 queues the black market screen, but only when no newly unlocked
 * modules are collected or the unlock screen list is empty; if that check fails, the store data is
 * left unchanged. Listeners are notified with result 0 in every case.
 */
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using Activities;
using App.Smithy;
using Battle2;
using Display;

[Obfuscation(Exclude = true)]
public class BlackMarketNotifyProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
             ProtocolMsgID.MSGID_ZONE_UPDATEBLACKMARKET_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_UpdateBlackMarket_Notify proto_response = msg.m_stMsgBody.m_stZone_UpdateBlackMarket_Notify;
        MYSTERIOUS_SHOP blackMarckerItem= proto_response.stBlackMarketShop;
        bool isCanChanegStore = false;
        // Any trigger type other than 1 updates the store without queuing a page.
        if (proto_response.iTrigType == 1)
        {
            if (!ModuleUnlockManager.GetInstance().CollectNewlyUnlockedModules()||
                ModuleUnlockManager.GetInstance().GetUnlockScreenModules().Count==0)
            {
                isCanChanegStore = true;
                PageManager.GetInstance().EnqueuePage(SCREEN_TYPE.BLACK_MARKET, null);
            }
        }
        else
        {
            isCanChanegStore = true;
        }
       
        if (isCanChanegStore)
        {
            //更新model数据
            BlackMarketState.SetGoods(blackMarckerItem.stShopItems);
            BlackMarketState.SetOpenEndTime(blackMarckerItem.iMissTime);
            BlackMarketState.SetRefreshCount(blackMarckerItem.iHasCoinUpdatedTimes);
        }
        Notify(0,proto_response);
    }
}
