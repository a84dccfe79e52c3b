/*
 * Handles the arena base data response. On result zero it stores the player's arena rank and the
 * info for the top-three screen. Listeners then get the result code and the response.
 */
#region

using System.Reflection;
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class TopTenInArenaProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public TopTenInArenaProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return
                HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_FIGHTBASEDATA_RESPONSE, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var response = msg.m_stMsgBody.m_stZone_FightBaseData_Response;

            if (response.iResult == 0)
            {
                GameContext.GetInstance().GetPlayerData().SetAthleticRank(response.iMyIndex);
                // The same ArenaData setter is also fed by ArenaOrderNotifyProtocolHandler when a
                // rank list push arrives.
                ArenaData.SetInfoAboutTop3Screen(response.stInfo);
            }

            // Listeners are notified on both success and failure.
            Notify(response.iResult, response);
        }
    }

    #endregion
}
