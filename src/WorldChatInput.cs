/*
 * Handles chat input for the world channel on top of BaseChatInput. Sending text or recording
 * voice passes three gates in order: the LITTLE_SPEAKER module unlock, a minimum gap between text
 * sends, then affordability. A free daily count, a held chat prop or enough diamonds each make a
 * send affordable; failing that check opens the recharge screen. ShowChatCostInfo shows the cost
 * by priority. It refreshes on enable, on input-mode switches, after a successful send and on each
 * prop-change notification received while enabled.
 */
using UnityEngine;
using GameProtocol;
using Display;
using Battle2;
using ZoneRequests;
using Activities;
using GameConfig;
using App.Smithy;

[System.Reflection.Obfuscation(Exclude = true)]
/************************************************************************/
/* 世界聊天                                                             */
/************************************************************************/
public class WorldChatInput : BaseChatInput
{
    //抬头消息剩余次数节点
    private Transform mRestCount_trans;
    /// <summary>
    /// Minimum seconds between text sends, read once in Awake from the channel's chat config.
    /// </summary>
    private float mSendGap;
    /// <summary>
    /// Starts at -100 so the first send is not throttled: at Time.time 5 with a 10 second gap, 5 -
    /// (-100) = 105 passes.
    /// </summary>
    private float mLastSendTime = -100;

    protected override void Awake()
    {
        base.Awake();
        mCurrentChannel = GameConfig.QMChatChannalType.WORLD;

        mRestCount_trans = transform.FindChild(ConstString.REST_COUNT);

        mSendGap = QMConfigCenter.Instance.ChatParamsConfigMgr.GetConfig(mCurrentChannel).iSendGap;
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // Registered while enabled so prop changes refresh the cost display; OnDisable removes it.
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.SC_NTF_PROP_CHANG, new ProtocolHandlerBase.ProtocolDelegate(OnRecPropChangeNotify));

        ShowChatCostInfo();
    }

    private void ShowChatCostInfo()
    {
        //抬头消息每天赠送N次   -> 次数-> 道具 -> 钻石
        GameConfig.QMChatParamsConfig config = QMConfigCenter.Instance.ChatParamsConfigMgr.GetConfig(mCurrentChannel);
        //世界聊天道具
        int propCount = GameContext.GetInstance().GetPlayerData().GetPropCount(config.iPropId);
        //剩余每日赠送次数
        if (ChatHistory.SyncSequence() > 0)
        {
            // A remaining free count takes first priority: its node shows the count through a
            // formatted text and the prop and diamond nodes are hidden.
            Transform send_datic = mRestCount_trans.FindChild(ConstString.COST_GIVE_DATI);
            send_datic.gameObject.SetActive(true);
            send_datic.GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdFormat(200007, new object[] { ChatHistory.SyncSequence().ToString() }));
            mRestCount_trans.FindChild(ConstString.COST_PROP).gameObject.SetActive(false);
            mRestCount_trans.FindChild(ConstString.COST_DIAMOND).gameObject.SetActive(false);
        }
        else
        {
            // With no free count, held props come before diamonds; for example, 3 props shows the
            // prop node with 3.
            if (propCount > 0)
            {
                Transform send_prop = mRestCount_trans.FindChild(ConstString.COST_PROP);
                send_prop.gameObject.SetActive(true);
                send_prop.FindChild(UIConstString.COUNT_TEXT).GetComponent<QMUILabelExtend>().SetText(propCount.ToString());
                mRestCount_trans.FindChild(ConstString.COST_GIVE_DATI).gameObject.SetActive(false);
                mRestCount_trans.FindChild(ConstString.COST_DIAMOND).gameObject.SetActive(false);
            }
            else
            {
                Transform send_diamond = mRestCount_trans.FindChild(ConstString.COST_DIAMOND);
                send_diamond.gameObject.SetActive(true);
                GameConfig.QMChatParamsConfig cConfig = QMConfigCenter.Instance.ChatParamsConfigMgr.GetConfig(mCurrentChannel);
                int costDiamond = cConfig.iDiamondCost;
                // The diamond price is shown as UIConstString.PLUG followed by the channel's
                // iDiamondCost.
                send_diamond.FindChild(UIConstString.COUNT_TEXT).GetComponent<QMUILabelExtend>().SetText(UIConstString.PLUG + costDiamond.ToString());
                mRestCount_trans.FindChild(ConstString.COST_GIVE_DATI).gameObject.SetActive(false);
                mRestCount_trans.FindChild(ConstString.COST_PROP).gameObject.SetActive(false);
            }
        }
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        // Pairs with the registration in OnEnable. A new delegate for the same method on the same
        // object compares equal to the one added there.
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.SC_NTF_PROP_CHANG, new ProtocolHandlerBase.ProtocolDelegate(OnRecPropChangeNotify));
    }

    protected override void SwitchToVoiceBtnClick(GameObject go)
    {
        base.SwitchToVoiceBtnClick(go);
        ShowChatCostInfo();
    }

    protected override void SendTextBtnClick(GameObject go)
    {
        // The base handler runs first, before any of the world-channel gates below.
        base.SendTextBtnClick(go);
        //检测是否通过证明章
        if (!RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.LITTLE_SPEAKER, false))
        {
            GameConfig.QMModuleOpenConfig tModuleOpenCfg = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(GameConfig.QMModuleType.LITTLE_SPEAKER);
            string tPara = LocalizedText2.GetTextByIdColoredFormat(26020, ColorTag.Tone1, new object[] { tModuleOpenCfg.iIModuleOpenLevel.ToString() });
            NoticeManager.Instance.PopNotice(string.Empty, tPara, ColorTag.Tone1, NoticeStyle.DefaultParam);
            return;
        }

        // Only accepted sends update mLastSendTime, so blocked or unaffordable attempts do not
        // restart the gap.
        if (Time.time - mLastSendTime < mSendGap)
        {
            //消息发送频繁，请稍后再试
            NoticeManager.Instance.PopNotice(string.Empty, 26004, ColorTag.Tone1, NoticeStyle.DefaultParam);
            return;
        }
        else
        {
            if (CheckContentAndNotice())
            {
                // Affordability uses the same free count, prop and diamond checks as
                // ShowChatCostInfo; the request itself carries only the channel and the text.
                GameConfig.QMChatParamsConfig config = QMConfigCenter.Instance.ChatParamsConfigMgr.GetConfig(mCurrentChannel);
                //读钻石表获取消耗
                int costDiamond = config.iDiamondCost;
                //在没有次数或者道具的情况下，需要钻石够
                if (ChatHistory.SyncSequence() > 0 || GameContext.GetInstance().GetPlayerData().GetPropCount(config.iPropId) > 0 || GameContext.GetInstance().GetPlayerData().GetDiamond() >= costDiamond)
                {
                    mLastSendTime = Time.time;
                    TalkMessageRequest.Send(mCurrentChannel, mTxtContent_input.text);
                }
                else
                {
                    //钻石不足打开充值界面
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.SCREEN_RECHARGE);
                }
            }
        }
    }

    protected override void SwitchToKeyboardBtnClick(GameObject go)
    {
        base.SwitchToKeyboardBtnClick(go);
        ShowChatCostInfo();
    }

    protected override void RecVoiceBtnPress(GameObject go, bool pressed)
    {
        base.RecVoiceBtnPress(go, pressed);
        //检测是否通过证明章
        if (!RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.LITTLE_SPEAKER, false))
        {
            // Notices fire only on press, so releasing the button does not show them a second
            // time.
            if (pressed)
            {
                GameConfig.QMModuleOpenConfig tModuleOpenCfg = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(GameConfig.QMModuleType.LITTLE_SPEAKER);
                string tPara = LocalizedText2.GetTextByIdColoredFormat(26020, ColorTag.Tone1, new object[] { tModuleOpenCfg.iIModuleOpenLevel.ToString() });
                NoticeManager.Instance.PopNotice(string.Empty, tPara, ColorTag.Tone1, NoticeStyle.DefaultParam);
            }
            return;
        }

        // Voice recording also needs LoginBridge.Enabled; without it a notice is shown on press.
        if (!LoginBridge.Enabled)
        {
            if (pressed)
            {
                NoticeManager.Instance.PopNotice(string.Empty, 26019, ColorTag.Tone1, NoticeStyle.DefaultParam);
            }
            return;
        }
        GameConfig.QMChatParamsConfig config = QMConfigCenter.Instance.ChatParamsConfigMgr.GetConfig(mCurrentChannel);
        //读钻石表获取消耗
        int costDiamond = config.iDiamondCost;
        //加上判读次数  延迟发跳档消耗界面
        if (ChatHistory.SyncSequence() > 0 || GameContext.GetInstance().GetPlayerData().GetPropCount(config.iPropId) > 0 || GameContext.GetInstance().GetPlayerData().GetDiamond() >= costDiamond)
        {
            // A press starts a recording and a release ends it, as long as the affordability check
            // passes.
            if (pressed)
            {
                mRecHandler.StartRec(mCurrentChannel);
            }
            if (!pressed)
            {
                mRecHandler.EndRec();
            }
        }
        else
        {
            //钻石不足打开充值界面
            if (pressed)
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.SCREEN_RECHARGE);
            }
        }
    }

    protected override void OnRecSendResponseMsg(int result, object res)
    {
        base.OnRecSendResponseMsg(result, res);

        // The cost display refreshes only after a successful send, where result is 0.
        if (result == 0)
        {
            ShowChatCostInfo();
        }
    }

    /// <summary>
    /// 刷新界面消耗
    /// </summary>
    void OnRecPropChangeNotify(int result, object res)
    {
        ShowChatCostInfo();
    }
}
