/*
 * Handles the start-qualifying-fight response. Result 0 starts the PVP raid through GameContext.
 * Any other result is logged and passed as an error code to a notice. Notify is not called.
 */
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;
using GameProtocol.CS;

[System.Reflection.Obfuscation(Exclude = true)]
public class QualifyingStartFightProtocolHandler : ProtocolHandlerBase
{
    #region Constructor

    public QualifyingStartFightProtocolHandler()
    {
    }

    #endregion

    #region Method

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_STARTQUALIFYINGFIGHT_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_StartQualifyingFight_Response responMsg = msg.m_stMsgBody.m_stZone_StartQualifyingFight_Response;

        if (responMsg.iResult == 0)
        {
            // Starting the raid is the only action on success; no other response data is read.
            GameContext.Instance().StartPvpRaid();
        }
        else
        {
            UnityEngine.Debug.LogError("start qualifying fight fail,error = " + responMsg.iResult);

            NoticeManager.Instance.PopNotice( string.Empty, responMsg.iResult, ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
    }

    #endregion
}
