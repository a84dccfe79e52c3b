/*
 * Handles the mysterious shop buy response. On result zero the bought slot is removed from either
 * the hero goods or the equipment goods in player data, chosen by the response type. Listeners are
 * then notified with the result code and the response, whether or not the purchase succeeded.
 */
#region

using System.Reflection;
using Battle2;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class BuyGoodsInMysStoreProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public BuyGoodsInMysStoreProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return
                HandlerRegistry.GetInstance().AddHandler(
                    ProtocolMsgID.MSGID_ZONE_MYSSHOP_BUYITEM_RESPONSE, this);
        }
    }

    //Idx = 1 是武将， Idx = 2 是装备
    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var response = msg.m_stMsgBody.m_stZone_MysShopBuyItem_Response;

            if (response.iResult == 0) // 购买成功
            {
                // Any other type changes no state, but listeners are still notified.
                if (response.iType == 1)
                {
                    GameContext.GetInstance().GetPlayerData().DecreaseMysteriousHeroGoods(response.iSlotId);
                }
                else if (response.iType == 2)
                {
                    GameContext.GetInstance().GetPlayerData().DecreaseMysteriousEquipGoods(response.iSlotId);
                }
            }

            // A failed purchase pops no notice and changes no state. The nonzero code reaches
            // other code only through this call.
            Notify(response.iResult, response);
            
        }
    }

    #endregion
}
