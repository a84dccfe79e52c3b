/*
 * Handles the mystery shop refresh response. On success, type 1 stores the shop items as hero
 * goods and type 2 stores them as equipment goods; each also rewrites the refresh count info.
 * Other types change nothing, and listeners get the result code in every case.
 */
#region

using System.Reflection;
using Battle2;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class RefreshMysStoreGoodsProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public RefreshMysStoreGoodsProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return
                HandlerRegistry.GetInstance().AddHandler(
                    ProtocolMsgID.MSGID_ZONE_MYSSHOP_UPDATE_RESPONSE, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var response = msg.m_stMsgBody.m_stZone_MysShopUpdate_Response;

            if (response.iResult == 0)
            {
                if (response.iType == 1)
                {
                    GameContext.GetInstance().GetPlayerData().SetMysteriousHeroGoods(response.stShop.stShopItems);

                    var updateTimes = response.stShop.iCanFreeUpdateTimes;
                    var hasCostUpdateTimes = response.stShop.iHasCoinUpdatedTimes;
                    // For type 1 the first argument becomes the response's coin refresh count, the
                    // second keeps the stored DailyBuyCount, and the third is the new free count.
                    var money = GameContext.GetInstance().GetPlayerData().GetMysteriousStoreRefreshCountInfo().DailyBuyCount;

                    GameContext.GetInstance().GetPlayerData().SetMysteriousStoreRefreshCount(hasCostUpdateTimes, money, updateTimes);

                }
                else if (response.iType == 2)
                {
                    GameContext.GetInstance().GetPlayerData().SetMysteriousEquipGoods(response.stShop.stShopItems);


                    var freeUpdateTimes = response.stShop.iCanFreeUpdateTimes;
                    var unFreeUpdateTimes = GameContext.GetInstance().GetPlayerData().GetMysteriousStoreRefreshCountInfo().GoodsId;
                    var hasCostUpdateTimes = response.stShop.iHasCoinUpdatedTimes;

                    // The argument order here differs from type 1: the stored GoodsId stays first,
                    // the response's coin refresh count goes second in place of DailyBuyCount, and
                    // the free count is third.
                    GameContext.GetInstance().GetPlayerData().SetMysteriousStoreRefreshCount(unFreeUpdateTimes, hasCostUpdateTimes, freeUpdateTimes);

                }
            }

            // Runs for failures too, passing the nonzero code.
            Notify(response.iResult, response);

        }
    }

    #endregion
}
