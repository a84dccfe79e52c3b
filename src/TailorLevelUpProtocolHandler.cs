/*
 * Applies a successful tailor level-up reply to local data. The player's tailor level and
 * experience take the server's new values, the tailor score is set, and listeners are notified. On
 * failure only a notice with the code appears.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using Activities;
using App.Smithy;
using Battle2;

[Obfuscation(Exclude = true)]
public class TailorLevelUpProtocolHandler : ProtocolHandlerBase
{
    public TailorLevelUpProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_TAILOR_LEVELUP_RESPONSE, this);
    }

    /// <summary>
    /// On success the new level and experience are applied before the score, then listeners are
    /// notified; failures show a notice with Tone1.
    /// </summary>
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_Tailor_LevelUp_Response response = msg.m_stMsgBody.m_stZone_Tailor_LevelUp_Response;

        int iResult = response.iResult;
        if (iResult == 0)
        {                                    
            // Values are set, not added, so iTrialNewLevel and iTrialNewExp are taken as the final
            // totals.
            GameContext.GetInstance().GetSelfPlayerData().SetTailorLevel(response.iTrialNewLevel);
            GameContext.GetInstance().GetSelfPlayerData().SetTailorExperience(response.iTrialNewExp);
            TailorData.SetScore(response.iTailorScore);            
            Notify(iResult, null);
        }
        else
        {
            // Listeners are not notified on failure, so anything waiting on Notify gets no
            // callback.
            NoticeManager.Instance.PopNotice(string.Empty, iResult, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }
}
