/*
 * Handles the mysterious shop update push. The pushed hero and equipment shop lists are handed to
 * the player data together, and listeners are notified after the update.
 */
#region

using System.Reflection;
using Battle2;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class MysStoreGoodsAndMoneyRefreshUpdateNotifyProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public MysStoreGoodsAndMoneyRefreshUpdateNotifyProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(
                ProtocolMsgID.MSGID_ZONE_MYSSHOP_UPDATE_NOTIFY, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var notify = msg.m_stMsgBody.m_stZone_MysShopUpdate_Notify;

            // Both lists go in one call, so the same push refreshes both the hero goods and the
            // equipment goods.
            GameContext.GetInstance().GetPlayerData().UpdateMysteriousStore(notify.stShopHero, notify.stShopEquip);

            // Listeners get result zero and the push itself.
            Notify(0, notify);
        }
    }

    #endregion
}
