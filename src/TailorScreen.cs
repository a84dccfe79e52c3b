/*
 * Drives the tailor screen. It reads TailorData and config to draw the score tip, the drawings and
 * their linking lines, the progress bar and the stuff items, and it sends select or refresh
 * requests when the player clicks a stuff or the refresh button. LogicOnEnable registers six
 * server callbacks and redraws the screen, and LogicOnDisable removes the same callbacks. Each
 * send activates mFrontMask through MakeButtonsCanClickOrNot(false), and a response or notify
 * handler clears it, either directly or after TailorEffectHandler reports that its effect has
 * finished. The effect type chosen in the select response decides whether a stuff notify redraws
 * at once or plays the effect first.
 */
using UnityEngine;
using GameProtocol;
using System.Collections.Generic;
using System;
using Activities;
using Battle2;
using Display;
using Traps;
using App.Smithy;
using ProgressRequests;
using Strings;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class TailorScreen : BaseUI
{
    /// <summary>
    /// Guards InitSelf so the child lookups and handler wiring run once, whether Awake or Show
    /// reaches it first.
    /// </summary>
    bool mSelfInited = false;
    /// <summary>
    /// Icon names gathered by SetResourceName while showing stuffs, without duplicates, and handed
    /// to ResourceManager in OnDestroy.
    /// </summary>
    List<string> mResourceNameList = new List<string>();

    QMUILabelExtend mScoreTipLabel1 = null;
    GameObject mInfoBtn = null;
    Transform mScoreInfo = null;
    GameObject mCheckRewardsBtn = null;
    QMUILabelExtend mRestTailorCountLabel = null;
    QMUILabelExtend mHasRefreshPropAmountLabel = null;
    QMUILabelExtend mCostDiamondAmountLabel = null;
    QMUILabelExtend mCostPropAmount_label = null;
    GameObject mRefreshBtn = null;

    /// <summary>
    /// Active while a request is outstanding; MakeButtonsCanClickOrNot is the only place that
    /// toggles it.
    /// </summary>
    GameObject mFrontMask = null;
    /// <summary>
    /// Plays the select effect; its OnLightenEffectFinish callback is wired to
    /// DoWhenLightenEffectFinish, which redraws the screen and clears the mask.
    /// </summary>
    TailorEffectHandler mLightenEffectHandler = null;

    QMProgressHandler mProgressHanler = null;

    Transform CloseBtn = null;

    public List<Transform> mDrawings = new List<Transform>();
    public List<Transform> mStuffs = new List<Transform>();

    UISprite mLine1 = null;
    UISprite mLine2 = null;
    UISprite mLine3 = null;

    QMUILabelExtend mbuttomTipLabel = null;

    /// <summary>
    /// Stuff from the last accepted click. SendSelectStuffMsg reads it, including when the
    /// confirmation dialog calls that method later.
    /// </summary>
    TailorStuff mSelectedStuff;
    void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    /// <summary>
    /// Each named child must exist under this transform, ScoreInfo or ConsumeInfo, or the chained
    /// GetComponent call throws. Click handlers are attached only to the transforms already in
    /// mStuffs at this point.
    /// </summary>
    void InitSelf()
    {
        if (mSelfInited == false)
        {
            mSelfInited = true;
            mScoreTipLabel1 = transform.FindChild("ScoreTipLabel1").GetComponent<QMUILabelExtend>();
            mInfoBtn = transform.FindChild("InfoBtn").gameObject;
            mScoreInfo = transform.FindChild("ScoreInfo");
            mCheckRewardsBtn = mScoreInfo.FindChild("CheckRewardsBtn").gameObject;

            Transform consumeTrans = transform.FindChild("ConsumeInfo");
            mRestTailorCountLabel = consumeTrans.FindChild("RestTailorCount").GetComponent<QMUILabelExtend>();
            mHasRefreshPropAmountLabel = consumeTrans.FindChild("HasRefreshProp_Lab").GetComponent<QMUILabelExtend>();
            mCostDiamondAmountLabel = consumeTrans.FindChild("CostDiamondAmount_Lab").GetComponent<QMUILabelExtend>();
            mCostPropAmount_label = consumeTrans.FindChild("CostPropAmount_Lab").GetComponent<QMUILabelExtend>();
            mRefreshBtn = consumeTrans.FindChild("RefreshBtn").gameObject;
            
            mFrontMask = transform.FindChild("FrontMask").gameObject;

            mLightenEffectHandler = transform.FindChild("QMTailorEffectContainer").GetComponent<TailorEffectHandler>();

            mProgressHanler = mScoreInfo.FindChild("ProgressBG").GetComponent<QMProgressHandler>();

            CloseBtn = transform.FindChild("CloseBtn");
            mLine1 = transform.FindChild("Line1").GetComponent<UISprite>();
            mLine2 = transform.FindChild("Line2").GetComponent<UISprite>();
            mLine3 = transform.FindChild("Line3").GetComponent<UISprite>();

            UIEventListener.Get(mInfoBtn).onPress = InfoBtnClick;
            UIEventListener.Get(mCheckRewardsBtn).onClick = CheckRewardsBtnClick;
            UIEventListener.Get(mRefreshBtn).onClick = RefreshBtnClick;
            UIEventListener.Get(CloseBtn.gameObject).onClick = MyCloseClick;
            for (int i = 0; i < mStuffs.Count; i++)
            {
                mStuffs[i].GetComponent<TailorStuffItem>().OnStuffClick = StuffClick;
            }

            mLightenEffectHandler.OnLightenEffectFinish = DoWhenLightenEffectFinish;


            mScoreInfo.FindChild("TodayScore_Lab").GetComponent<QMUILabelExtend>().SetText(13749);

            string n = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(137675);
            GameConfig.QMTailorConfig tailorConfig = QMConfigCenter.Instance.TailorConfigMgr.Config;
            // The daily maximum comes from the graph config for the account's current graph, so
            // the bar's range follows the graph; TailorLevelUpRefresh repeats this setup after a
            // level-up.
            int m = QMConfigCenter.Instance.TailorGraphConfigMgr.GetConfig(GameContext.GetInstance().GetAccount().GetGraph()).iDailyMaxScore;

            mProgressHanler.Init(n, TailorData.GetScore(), m);             
            transform.FindChild("Line4/Name_Lab").GetComponent<QMUILabelExtend>().SetText(TailorData.GetGraphTitle(GameContext.GetInstance().GetAccount().GetGraph()));
            transform.FindChild("Line4/Name_Lab").GetComponent<QMUILabelExtend>().effectColor = TailorData.GetGraphColor(GameContext.GetInstance().GetAccount().GetGraph());
            mbuttomTipLabel = transform.FindChild("ButtomTipLabel").GetComponent<QMUILabelExtend>();
            mbuttomTipLabel.SetText(new LocalizedText2(137674));
        }
    }

    /// <summary>
    /// Callbacks are registered before Show, so any notify arriving from now on redraws the screen.
    /// </summary>
    protected override void LogicOnEnable()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ID_S2C_GET_TAILOR_DATA_NOTIFY, OnRecTailorDataNotify);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ID_S2C_GET_TAILOR_MATRIAL_RESPONSE, OnRecSelectStuffResponse);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ID_S2C_REFRESH_TAILOR_MATRIAL_RESPONSE, OnRecRefreshStuffsResponse);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ID_S2C_REFRESH_TAILOR_DRAWING_NOTIFY, OnRecNewDrawingsNotify);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ID_S2C_REFRESH_TAILOR_MATRIAL_NOTIFY, OnRecNewStuffsNotify);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ID_S2C_XIAOXIE_LEVELUP_NOTIFY, TailorLevelUpRefresh);

        EndLogic();//重置
        Show();//显示
    }

    protected override void LogicOnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.ID_S2C_GET_TAILOR_DATA_NOTIFY, OnRecTailorDataNotify);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.ID_S2C_GET_TAILOR_MATRIAL_RESPONSE, OnRecSelectStuffResponse);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.ID_S2C_REFRESH_TAILOR_MATRIAL_RESPONSE, OnRecRefreshStuffsResponse);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.ID_S2C_REFRESH_TAILOR_DRAWING_NOTIFY, OnRecNewDrawingsNotify);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.ID_S2C_REFRESH_TAILOR_MATRIAL_NOTIFY, OnRecNewStuffsNotify);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.ID_S2C_XIAOXIE_LEVELUP_NOTIFY, TailorLevelUpRefresh);
        
        // The response callbacks were just removed, so nothing else would clear a mask set by a
        // request that is still pending.
        MakeButtonsCanClickOrNot(true);
    }

    /// <summary>
    /// Rebuilds the progress bar and the title label the same way InitSelf does, using the
    /// account's current graph.
    /// </summary>
    private void TailorLevelUpRefresh(int result, object res)
    {
        string n = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(137675);
        GameConfig.QMTailorConfig tailorConfig = QMConfigCenter.Instance.TailorConfigMgr.Config;
        int m = QMConfigCenter.Instance.TailorGraphConfigMgr.GetConfig(GameContext.GetInstance().GetAccount().GetGraph()).iDailyMaxScore;

        mProgressHanler.Init(n, TailorData.GetScore(), m);
        transform.FindChild("Line4/Name_Lab").GetComponent<QMUILabelExtend>().SetText(TailorData.GetGraphTitle(GameContext.GetInstance().GetAccount().GetGraph()));
        transform.FindChild("Line4/Name_Lab").GetComponent<QMUILabelExtend>().effectColor = TailorData.GetGraphColor(GameContext.GetInstance().GetAccount().GetGraph());
    }

    protected override void ReloginRefresh()
    {
        base.ReloginRefresh();
        // Clears the mask after relogin so input is not left blocked by a request sent before it.
        MakeButtonsCanClickOrNot(true);
    }

    protected override void EndLogic()
    {
        base.EndLogic();
    }

    /// <summary>
    /// Records each icon name only once. OnDestroy releases these resources.
    /// </summary>
    public void SetResourceName(string resourceName)
    {
        if (mResourceNameList.Contains(resourceName) == false)
        {
            mResourceNameList.Add(resourceName);
        }
    }

    void OnDestroy()
    {
        ResourceManager.Instance().KeepOnlyResources(mResourceNameList);
    }

    /// <summary>
    /// Full redraw from TailorData. InitSelf is called first so this also works before Awake has
    /// run.
    /// </summary>
    public void Show()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
        
        ShowScoreTip();
        ShowDrawings();
        ShowScoreInfo();
        ShowStuffs();
    }

    /// <summary>
    /// 显示信笺分数提示
    /// </summary>
    void ShowScoreTip()
    {
        GameConfig.QMTailorConfig tailorConfig = QMConfigCenter.Instance.TailorConfigMgr.Config;
        int stuffAmount = tailorConfig.iStuffAmountOfOneDrawing;                  
        string tempLabel1 = LocalizedText2.ApplyColor(stuffAmount.ToString(), ColorTag.Tone22);

        GameConfig.QMTailorGraphStuffConfig graphConfig = QMConfigCenter.Instance.TailorGraphConfigMgr.GetConfig(GameContext.GetInstance().GetAccount().GetGraph());

        // The shown score is PaperScore at the current stage, clamped below both iDailyPaperCount
        // and the array length, and stays 0 when PaperScore is empty. Example: stage 4,
        // iDailyPaperCount 5, three entries: 4 survives the first check, then drops to 2, so
        // PaperScore[2] is shown. Stage 7 with iDailyPaperCount 5 and ten entries gives index 4.
        int score = 0;
        if (graphConfig.PaperScore.Length > 0)
        {
            int paperCount = TailorData.GetStage();
            if (paperCount >= graphConfig.iDailyPaperCount)
            {
                paperCount = graphConfig.iDailyPaperCount - 1;
            }
            if (paperCount >= graphConfig.PaperScore.Length)
            {
                paperCount = graphConfig.PaperScore.Length - 1;
            }
            score = graphConfig.PaperScore[paperCount];
        }
        string tempLabel2 = LocalizedText2.ApplyColor(score.ToString(), ColorTag.Tone22);

        mScoreTipLabel1.SetText(LocalizedText2.GetTextByIdColoredFormat(13747, ColorTag.Tone1, new object[] { tempLabel1, tempLabel2 }));
    }

    /// <summary>
    /// 显示信笺
    /// </summary>
    void ShowDrawings()
    {
        List<TailorDrawing> drawings = TailorData.GetDrawings();
        // Items are filled only when the data and the mDrawings slots match one to one; on a
        // mismatch nothing is redrawn and an error is logged.
        if (drawings.Count == mDrawings.Count)
        {
            for (int i = 0; i < drawings.Count; i++)
            {
                mDrawings[i].GetComponent<TailorDrawingItem>().Init(drawings[i]);
            }

            SetLinesStatus(drawings);
        }
        else
        {
            UnityMiddleWare.LogError("Drawings count wrong");
        }
    }

    /// <summary>
    /// Each line joins two neighbouring drawings and gets Wine_7_1 only when both have their
    /// material, otherwise Wine_7_0: drawings 0 and 1 for mLine1, 1 and 2 for mLine2, 2 and 3 for
    /// mLine3. Indexes 0 to 3 are read, so the list needs at least four entries. Example: material
    /// on 0, 1 and 3 gives mLine1 Wine_7_1 and the other two Wine_7_0.
    /// </summary>
    void SetLinesStatus(List<TailorDrawing> drawings)
    {
        if (drawings[0].GetHasMaterial())
        {
            if (drawings[1].GetHasMaterial())
            {
                mLine1.spriteName = "Wine_7_1";
            }
            else
            {
                mLine1.spriteName = "Wine_7_0";
            }
        }
        else
        {
            mLine1.spriteName = "Wine_7_0";
        }

        if (drawings[1].GetHasMaterial())
        {
            if (drawings[2].GetHasMaterial())
            {
                mLine2.spriteName = "Wine_7_1";
            }
            else
            {
                mLine2.spriteName = "Wine_7_0";
            }
        }
        else
        {
            mLine2.spriteName = "Wine_7_0";
        }

        if (drawings[2].GetHasMaterial())
        {
            if (drawings[3].GetHasMaterial())
            {
                mLine3.spriteName = "Wine_7_1";
            }
            else
            {
                mLine3.spriteName = "Wine_7_0";
            }
        }
        else
        {
            mLine3.spriteName = "Wine_7_0";
        }
    }

    /// <summary>
    /// 显示活跃度
    /// </summary>
    void ShowScoreInfo()
    {
        GameObject getScoreGo = mScoreInfo.FindChild("GetScoreCount_Lab").gameObject;
        getScoreGo.SetActive(true);

        mProgressHanler.SetValue(TailorData.GetScore());
    }

    /// <summary>
    /// 显示素材部分
    /// </summary>
    void ShowStuffs()
    {
        GameConfig.QMTailorConfig tailorConfig = QMConfigCenter.Instance.TailorConfigMgr.Config;
        List<TailorStuff> stuffs = TailorData.GetStuffs();
        if (stuffs.Count == mStuffs.Count)
        {
            for (int i = 0; i < stuffs.Count; i++)
            {
                // Registers the icon name before the item starts loading it, so OnDestroy knows
                // about it.
                SetResourceName(stuffs[i].GetIconName());
                mStuffs[i].GetComponent<TailorStuffItem>().Init(stuffs[i]);
            }
        }
        else
        {
            UnityMiddleWare.LogError("Drawings count wrong");
        }

        // With count left, the label reads as a localized prefix, the coloured remaining count, a
        // separator and the daily limit, for example 3 of a limit of 5. At 0, a different text
        // replaces the whole line.
        int restRefreshCount = TailorData.GetRemainingTailorCount();       
        string refreshCount = new LocalizedText2(restRefreshCount.ToString(), ColorTag.Tone22).GetText();
        string param = string.Empty;
        if (restRefreshCount != 0)
        {
            string freePreStr = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13750);
            param = freePreStr + refreshCount + EncodedStringCache.GetTailorCountSeparator() + tailorConfig.iDailyTailorLimitCount.ToString();
        }
        else
        {
            param = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13756);
        }
        mRestTailorCountLabel.SetText(param);

        // Both cost labels are filled on every call; ShowRestRefreshPropAmount decides which of
        // their parent groups is visible.
        mCostDiamondAmountLabel.SetText(EncodedStringCache.GetString365() + tailorConfig.iRefreshStuffCostAmount.ToString());
        mCostPropAmount_label.SetText(EncodedStringCache.GetRefreshPropCostText());
        ShowRestRefreshPropAmount();
    }

    /// <summary>
    /// 显示剩余头纱消耗品的数量
    /// </summary>
    void ShowRestRefreshPropAmount()
    {
        GameConfig.QMTailorConfig tailorConfig = QMConfigCenter.Instance.TailorConfigMgr.Config;
        // The prop count is read from the account inventory on each call, so a refresh that used a
        // prop shows the new amount after a redraw.
        int restRefreshPropAmount = GameContext.GetInstance().GetAccount().CountItemById(tailorConfig.iRefreshStuffPropId);
        string propAmount = LocalizedText2.ApplyColor(restRefreshPropAmount.ToString(), ColorTag.Tone24);
        propAmount = EncodedStringCache.GetString226() + propAmount + EncodedStringCache.GetString226();            
        string hasPropTip = new LocalizedText2(13761, ColorTag.Tone0, new object[] { propAmount }).GetText();
        mHasRefreshPropAmountLabel.SetText(hasPropTip);

        // Exactly one cost group is visible. With 0 props the diamond cost group shows; with 2
        // props the prop cost group shows.
        mCostPropAmount_label.transform.parent.gameObject.SetActive(restRefreshPropAmount > 0);
        mCostDiamondAmountLabel.transform.parent.gameObject.SetActive(restRefreshPropAmount <= 0);
    }

    /// <summary>
    /// Bound to onPress, so it runs on press and on release. It passes isPressed on to TipsManager
    /// together with a tip built from four text entries.
    /// </summary>
    void InfoBtnClick(GameObject go, bool isPressed)
    {
        System.Text.StringBuilder infoBuilder = new System.Text.StringBuilder();
        infoBuilder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13751) + EncodedStringCache.GetString279());
        infoBuilder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13752) + EncodedStringCache.GetString279());
        infoBuilder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13753) + EncodedStringCache.GetString279());
        infoBuilder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13754));

        TipsManager.GetInstance().Show(go, isPressed, new LocalizedText2(infoBuilder.ToString(), ColorTag.Tone1), 22, 500);
    }

    /// <summary>
    /// Switches to the rewards screen first and only then fetches that screen's object to call
    /// Show.
    /// </summary>
    void CheckRewardsBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_UNDEFINE, SCREEN_TYPE.TAILOR_REWARDS);
        GameObject screenGO = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.TAILOR_REWARDS);
        screenGO.GetComponent<TailorRewardsScreen>().Show();
    }

    /// <summary>
    /// Refreshing is gated by the same remaining tailor count as selecting. With count left, the
    /// player needs either enough gold for iRefreshStuffCostAmount or at least one refresh prop;
    /// with neither, the diamond shop opens. If a current stuff could still light a drawing, a
    /// confirmation dialog is shown and its button sends the request. Otherwise the analytics call
    /// is made and the request is sent at once.
    /// </summary>
    void RefreshBtnClick(GameObject go)
    {
        if (TailorData.GetRemainingTailorCount() > 0)
        {
            GameConfig.QMTailorConfig tailorConfig = QMConfigCenter.Instance.TailorConfigMgr.Config;
            bool diamodEnough = false;
            if (GameContext.GetInstance().GetAccount().GetGold() >= tailorConfig.iRefreshStuffCostAmount)
            {
                diamodEnough = true;
            }
            int restRefreshPropAmount = GameContext.GetInstance().GetAccount().CountItemById(tailorConfig.iRefreshStuffPropId);
            bool propEnough = restRefreshPropAmount > 0;
            if (diamodEnough || propEnough)
            {
                if (IsCurrentStuffsCanLightDrawing == false)
                {
                    AnalyticsManager.Instance().SetDiamondConsume(DiamondConsumeType.RefreshTailorStuff, string.Empty);
                    SendRefreshStuffsMsg();
                }
                else
                {
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_UNDEFINE, SCREEN_TYPE.COMMON_TIP_WITH_CANCEL_BUTTON);
                    GameObject commonTipScreenGO = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.COMMON_TIP_WITH_CANCEL_BUTTON);
                    string btnLabel = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13755);
                    commonTipScreenGO.GetComponent<CommonTipScreen>().Init(LocalizedText2.GetTextById(137661), btnLabel, SendRefreshStuffsMsg);
                }
            }
            else
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_UNDEFINE, SCREEN_TYPE.DIAMOND_SHOP);
            }
        }
        else
        {         
            string notEnoughText = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13758);
            NoticeManager.Instance.PopNormalNotice(string.Empty, notEnoughText, ColorTag.Tone1, new Vector3(65.0f, 0, 0));
        }
    }

    void MyCloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.HOME, SCREEN_TYPE.SCREEN_UNDEFINE);
    }

    /// <summary>
    /// 当前头套的素材是否有可以合成的信笺
    /// </summary>
    bool IsCurrentStuffsCanLightDrawing
    {
        // True when any current stuff's material id matches a drawing that lacks its material. It
        // stops at the first hit and returns false when there are no stuffs.
        get
        {
            bool canLight = false;
            List<TailorStuff> stuffs = TailorData.GetStuffs();
            for (int i = 0; i < stuffs.Count; i++)
            {
                canLight = IsThisStuffCanLightDrawing(stuffs[i].GetMaterialId());
                if (canLight == true)
                {
                    break;
                }
            }

            return canLight;
        }
    }

    /// <summary>
    /// True when some drawing needs this material id and does not have it yet; a drawing that
    /// already holds the material does not count.
    /// </summary>
    bool IsThisStuffCanLightDrawing(int stuffId)
    {
        bool canLight = false;
        List<TailorDrawing> drawings = TailorData.GetDrawings();
        for (int i = 0; i < drawings.Count; i++)
        {
            TailorDrawing drawing = drawings[i];
            if (stuffId == drawing.GetMaterialId() && drawing.GetHasMaterial() == false)
            {
                canLight = true;
                break;
            }
        }

        return canLight;
    }

    /// <summary>
    /// Activates the mask before sending. OnRecRefreshStuffsResponse clears it on failure, and on
    /// success the stuff or drawing notify clears it.
    /// </summary>
    void SendRefreshStuffsMsg()
    {
        MakeButtonsCanClickOrNot(false);
        RefreshTailorMatrixRequest.Send();
    }

    /// <summary>
    /// mSelectedStuff is stored before any dialog so SendSelectStuffMsg can read it after
    /// confirmation. The dialog appears only when another current stuff could light a drawing but
    /// this one cannot; in every other case the request goes out directly.
    /// </summary>
    void StuffClick(TailorStuff stuffData)
    {
        if (TailorData.GetRemainingTailorCount() > 0)
        {
            mSelectedStuff = stuffData;
            if (IsCurrentStuffsCanLightDrawing == true && IsThisStuffCanLightDrawing(stuffData.GetMaterialId()) == false)
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_UNDEFINE, SCREEN_TYPE.COMMON_TIP_WITH_CANCEL_BUTTON);
                GameObject commonTipScreenGO = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.COMMON_TIP_WITH_CANCEL_BUTTON);
                string title = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(137662);
                string des = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(137660);
                commonTipScreenGO.GetComponent<CommonTipScreen>().Init(title, des, SendSelectStuffMsg);
            }
            else
            {
                SendSelectStuffMsg();
            }
        }
        else
        {
            string notEnoughText = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13758);
            NoticeManager.Instance.PopNormalNotice(string.Empty, notEnoughText, ColorTag.Tone1, new Vector3(65.0f, 0, 0));
        }
    }

    /// <summary>
    /// The effect handler receives the stuff before the request so the effect is ready when the
    /// reply arrives. The request carries the stuff's index, not its material id.
    /// </summary>
    void SendSelectStuffMsg()
    {
        MakeButtonsCanClickOrNot(false);
        mLightenEffectHandler.Init(mSelectedStuff);
        TailorMaterialRequest.Send(mSelectedStuff.GetIndex());
    }
    //获取工坊数据
    void OnRecTailorDataNotify(int result, object res)
    {
        // Only a success code redraws; any other result leaves the current view as it is.
        if (result == 0)
        {
            Show();
        }
    }
    //选择素材
    void OnRecSelectStuffResponse(int result, object res) 
    {
        // On failure only the mask is cleared. On success the mask stays until a notify or the end
        // of the effect clears it. A non-negative iBPMatrialIndex selects the LIGHTEN_DRAWING
        // effect and a negative one selects ADD_SCORE, and the lines are redrawn from TailorData
        // immediately.
        if (result != 0)
        {
            MakeButtonsCanClickOrNot(true);
        }
        else
        {
            Zone_GetTailorMatrial_Response tailorStuffResponse = (Zone_GetTailorMatrial_Response)res;
            if (tailorStuffResponse.iBPMatrialIndex >= 0)
            {
                mLightenEffectHandler.CurrentEffectType = TailorEffectHandler.TailorEffectType.LIGHTEN_DRAWING;
                AudioPlayer.Instance.PlayAudio(166);
            }
            else
            {
                mLightenEffectHandler.CurrentEffectType = TailorEffectHandler.TailorEffectType.ADD_SCORE;
                AudioPlayer.Instance.PlayAudio(1);
            }
            SetLinesStatus(TailorData.GetDrawings());
        }
    }
    //换素材
    void OnRecRefreshStuffsResponse(int result, object res)
    {
        // Only failure is handled here: the mask is cleared and the prop count is redrawn. On
        // success the screen waits for the stuff and drawing notifies to redraw it and clear the
        // mask.
        if (result != 0)
        {
            MakeButtonsCanClickOrNot(true);
            ShowRestRefreshPropAmount();
        }
    }
    //刷新信笺所需的素材
    void OnRecNewStuffsNotify(int result, object res)
    {
        // With no effect pending, the screen redraws and clears the mask at once. Otherwise the
        // effect starts, and DoWhenLightenEffectFinish does both when it ends.
        if (mLightenEffectHandler.CurrentEffectType == TailorEffectHandler.TailorEffectType.NOTHING)
        {            
            ShowScoreInfo();
            ShowStuffs();
            ShowDrawings();
            MakeButtonsCanClickOrNot(true);
        }
        else
        {
            mLightenEffectHandler.StartShowEffect();
        }
    }
    //每页的信笺
    void OnRecNewDrawingsNotify(int result, object res)
    {     
        // While an effect type is set, this notify does nothing and leaves the redraw to
        // DoWhenLightenEffectFinish.
        if (mLightenEffectHandler.CurrentEffectType == TailorEffectHandler.TailorEffectType.NOTHING)
        {            
            ShowScoreTip();
            ShowDrawings();                     
            ShowStuffs();

            MakeButtonsCanClickOrNot(true);
        }
    }    

    void DoWhenLightenEffectFinish()
    {
        Show();
        MakeButtonsCanClickOrNot(true);
    }

    /// <summary>
    /// Shows mFrontMask when canOrNot is false and hides it when true. The null check lets this run
    /// before InitSelf has found the mask.
    /// </summary>
    void MakeButtonsCanClickOrNot(bool canOrNot)
    {
        if (mFrontMask != null)
        {
            mFrontMask.SetActive(!canOrNot);
        }
    }

}
