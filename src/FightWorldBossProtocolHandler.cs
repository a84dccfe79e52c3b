/*
 * Handles the fight-world-boss response. On result 0 it applies the response to WorldBossManager
 * and then switches the current game mode to ElementType.Body. Notify gets the result code and the
 * response whatever the outcome.
 */
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;
using GameProtocol.CS;

[System.Reflection.Obfuscation(Exclude = true)]
public class FightWorldBossProtocolHandler : ProtocolHandlerBase
{
    #region Constructor

    public FightWorldBossProtocolHandler()
    {

    }
    #endregion

    #region Method

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_FIGHT_WORLDBOSS_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_FightWorldBoss_Response responMsg = msg.m_stMsgBody.m_stZone_FightWorldBoss_Response;
        int ret = responMsg.iResult;
        if (ret == 0)
        {
            int curBlood = responMsg.iBossCurBlood;
            WorldBossManager.Instance().ApplyFightResponse(responMsg);
            // This runs after the manager update, so the mode changes only once the boss state
            // from this response has been stored.
            GameContext.Instance().CurrentGameMode(ElementType.Body);
        }

        Notify(ret, responMsg);
    }

    #endregion
}
