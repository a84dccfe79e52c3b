/*
 * Handles the server push that updates the alchemy count. It logs that the push arrived, reads the
 * notify body and stores the pushed count in the player data. No listeners are notified, so any UI
 * that shows the count has to read it from the player data.
 */
#region

using System.Reflection;
using Battle2;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class AlchemyNotifyProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public AlchemyNotifyProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_REFINEGOLD_NOTIFY, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            UnityMiddleWare.Log("收到炼金更新推送");
            var notify = msg.m_stMsgBody.m_stZone_RefineGold_Notify;
            // The count from the server replaces the local value. It is not added to it.
            GameContext.GetInstance().GetPlayerData().SetAlchemyCount(notify.iRefineGoldTimes);
        }
    }

    #endregion
}
