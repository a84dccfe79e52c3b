/*
 * Handles the end-of-qualifying-fight response. On result 0 the drop list is passed to
 * EndQualifying on the current FightHUD, but only when that HUD is a FightHudPVPMode.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;

[System.Reflection.Obfuscation(Exclude = true)]
public class QualifyingEndFightProtocolHandler : ProtocolHandlerBase
{
    #region Constructor

    public QualifyingEndFightProtocolHandler()
    {
    }

    #endregion

    #region Method

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_FINQUALIFYINGFIGHT_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_FinQualifyingFight_Response responMsg = msg.m_stMsgBody.m_stZone_FinQualifyingFight_Response;

        int result = (int)responMsg.iResult;
        if (result == 0)
        {
            // The as cast yields null for any other HUD type or for no HUD, and the drops are then
            // ignored; failures and Notify are not handled here.
            FightHudPVPMode fightHudQualityFightingMode = FightHUD.Instance as FightHudPVPMode;
            if (null != fightHudQualityFightingMode)
            {
                fightHudQualityFightingMode.EndQualifying(responMsg.stDropList);
            }
        }
    }

    #endregion
}
