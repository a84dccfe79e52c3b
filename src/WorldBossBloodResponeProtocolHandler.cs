/*
 * Copies the boss's current health from the server reply into the world boss manager, then
 * forwards the whole reply to listeners.
 */
using App.Smithy;
using Display;
using GameProtocol;
using GameProtocol.CS;

/// <summary>
/// Handles a boss health update. It carries no result code, so listeners always receive 0.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class WorldBossBloodResponeProtocolHandler : ProtocolHandlerBase
{
    #region Constructor

    public WorldBossBloodResponeProtocolHandler()
    {

    }
    #endregion

    #region Method

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_WORLDBOSS_BLOOD_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_WorldBossBlood_Response responMsg = msg.m_stMsgBody.m_stZone_WorldBossBlood_Response;
        // The health value is cast to int, and the manager is updated before Notify runs, so that
        // step comes first.
        int curBlood = (int)responMsg.iCurBlood;
        WorldBossManager.Instance().SetBossCurBlood(curBlood);
        Notify(0, responMsg);
    }

    #endregion
}
