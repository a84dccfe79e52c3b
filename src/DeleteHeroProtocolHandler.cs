/*
 * Handles the server push that deletes a hero. The hero with the pushed index is removed from the
 * player's hero bag, and then listeners are notified with result zero. Because the removal comes
 * first, listeners see the bag without that hero.
 */
#region

using System.Reflection;
using Battle2;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class DeleteHeroProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public DeleteHeroProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_DELHERO_NOTIFY, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var ntf = msg.m_stMsgBody.m_stZone_DelHero_Notify;
            var index = ntf.iHeroIdx;
            // 在(玩家的武将背包)中删除这个武将
            GameContext.GetInstance().GetPlayerData().RemoveHero(index);

            // Listeners get the index as the payload, not the hero itself.
            Notify(0, index);
        }
    }

    #endregion
}
