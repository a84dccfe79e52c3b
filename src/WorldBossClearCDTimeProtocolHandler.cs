/*
 * Handles the world boss cooldown clear response. On result 0 it is applied to WorldBossManager,
 * and Notify receives the result code and the response whatever the outcome, so a failure is still
 * passed on.
 */
using App.Smithy;
using Display;
using GameProtocol;
using GameProtocol.CS;

[System.Reflection.Obfuscation(Exclude = true)]
public class WorldBossClearCDTimeProtocolHandler : ProtocolHandlerBase
{
    #region Constructor

    public WorldBossClearCDTimeProtocolHandler()
    {

    }
    #endregion

    #region Method

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_CLEARCD_WORLDBOSS_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_WorldBossClearCD_Response responMsg = msg.m_stMsgBody.m_stZone_WorldBossClearCD_Response;
        int ret = responMsg.iResult;
        if (ret == 0)
        {
            WorldBossManager.Instance().ApplyClearCDResponse(responMsg);
        }

        Notify(ret, responMsg);
    }

    #endregion
}
