/*
 * Handles the enter-world-boss response. On result 0 the response is applied to WorldBossManager.
 * In every case Notify receives the result code and the raw response, so a failure still reaches
 * Notify.
 */
using App.Smithy;
using Display;
using GameProtocol;
using GameProtocol.CS;

[System.Reflection.Obfuscation(Exclude = true)]
public class EnterWorldBossProtocolHandler : ProtocolHandlerBase
{
    #region Constructor

    public EnterWorldBossProtocolHandler()
    {

    }
    #endregion

    #region Method

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_ENTER_WORLDBOSS_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_EnterWorldBoss_Response responMsg = msg.m_stMsgBody.m_stZone_EnterWorldBoss_Response;
        int ret = responMsg.iResult;
        if (ret == 0)
        {
            WorldBossManager.Instance().ApplyEnterResponse(responMsg);
        }

        Notify(ret, responMsg);
    }

    #endregion
}
