/*
 * Handles the response to buying extra sweep counts. On result 0 it writes the two counts from the
 * response into the player's level progress. It then looks up the mop-up config keyed by the
 * remaining value it just stored, pops a notice showing that config's iBuyMopUpCount, and calls
 * Notify. On any other result it only logs the code.
 */
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;
using GameProtocol.CS;

[System.Reflection.Obfuscation(Exclude = true)]
public class BuyMopUpCountProtocolHandler : ProtocolHandlerBase
{
    #region Constructor

    public BuyMopUpCountProtocolHandler()
    {
    }

    #endregion

    #region Method

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_BUYSWEEPTIMES_RESPONSE, this);
    }
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_BuySweepTimes_Response responMsg = msg.m_stMsgBody.m_stZone_BuySweepTimes_Response;
        int ret = responMsg.iResult;

        if (ret == 0)
        {
            GameContext.Instance().GetPlayerData().GetLevelProgress().SetRemainingTrialTimes(responMsg.iDailyBuyCount);
            GameContext.Instance().GetPlayerData().GetLevelProgress().SetBoughtMopUpTimes(responMsg.iCurAddSweepTimes);

            // The config key is read back from level progress after the two setters above, so it
            // reflects the count just stored; this line must stay after them.
            GameConfig.QMNewLevelMopUpConfig config = QMConfigCenter.Instance.NewLevelMopUpConfigManager.GetNewLevelMopUpConfig(GameContext.Instance().GetPlayerData().GetLevelProgress().GetRemainingTrialTimes());
            NoticeManager.Instance.PopNotice("（* ^ ▽ ^*）", new LocalizedText2(154054, ColorTag.Tone9, config.iBuyMopUpCount.ToString()), NoticeStyle.DefaultParam);
            Notify(ret, null);
        }
        else
        {
            // Notify is not called on this path, so a failed purchase produces only the log entry.
            UnityMiddleWare.LogError("购买小关扫荡次数失败" + ret);
        }
    }

    #endregion
}
