/*
 * Handles the qualifying fight cooldown clear response. On result 0 the stored last fight time is
 * set to 0, and Notify receives the result code either way.
 */
using Battle2;
using Display;
using GameProtocol;
using GameProtocol.CS;

[System.Reflection.Obfuscation(Exclude = true)]
public class QualifyingClearFightCDProtocolHandler : ProtocolHandlerBase
{
    #region Constructor

    public QualifyingClearFightCDProtocolHandler()
    {
    }

    #endregion

    #region Method

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_CLEARQUALIFYINGFIGHTCD_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_ClearQualifyingFightCD_Response responMsg = msg.m_stMsgBody.m_stZone_ClearQualifyingFightCD_Response;

        int ret = (int)responMsg.iResult;
        if (ret == 0)
        {
            // Zero is written as the last fight time; the response supplies no new time here.
            GameContext.Instance().GetPlayerData().GetQualifyingData().SetLastFightTime(0);
        }

        Notify(ret, null);
    }

    #endregion
}
