using App.Smithy;
using Battle2;
using Display;
using GameProtocol;
using GameProtocol.CS;

/// <summary>
/// Handles a sweep cooldown reset. It stores the next sweep time and the bonus reset count, then
/// pops a confirmation. There is no Notify on either path.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class PveMopUpResetCDProtocolHandler : ProtocolHandlerBase
{
    #region Constructor

    public PveMopUpResetCDProtocolHandler()
    {
    }

    #endregion

    #region Method

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_RESETSWEEPCD_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        UnityMiddleWare.Log("小关扫荡重置");

        Zone_ResetSweepCD_Response responMsg = msg.m_stMsgBody.m_stZone_ResetSweepCD_Response;
        int ret = responMsg.iResult;
        if (ret == 0)
        {
            GameContext.Instance().GetPlayerData().GetLevelProgress().SetTrialTimes(responMsg.iNextSweepTime);
            GameContext.Instance().GetPlayerData().GetLevelProgress().SetBonusResetTimes(responMsg.iResetTimes);

            NoticeManager.Instance.PopNotice("（* ^ ▽ ^*）", LocalizedText2.GetTextById(202253), ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
        else
        {
            UnityMiddleWare.LogError("小关扫荡重置失败" + ret);
        }
    }

    #endregion
}
