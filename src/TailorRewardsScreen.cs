/*
 * Runs the tailor rewards popup. It shows the player's tailor level, experience progress, reward
 * items and refresh cost, and offers refresh, claim, level-up and preview buttons. Each click
 * checks local state first and shows a notice instead of sending when a check fails. Server
 * replies come back through protocol callbacks that are added in LogicOnEnable and removed in
 * LogicOnDisable, and a successful reply re-runs Show to redraw from TailorData. A front mask
 * blocks input between sending a refresh or claim request and handling its reply. InitSelf runs
 * once, called from whichever of Awake or Show comes first.
 */
using System;
using System.Collections.Generic;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using GameConfig;
using GameProtocol;
using GameRequests;
using ProgressRequests;
using Strings;

[System.Reflection.Obfuscation(Exclude = true)]
public class TailorRewardsScreen : PopRegisteredInScreenType
{
    /// <summary>
    /// Guards InitSelf, because Show can be called before Awake and both paths call it.
    /// </summary>
    private bool mSelfInited = false;
    private UnityEngine.GameObject mCloseBtn;
    private UnityEngine.GameObject mRefreshBtn;
    private UnityEngine.GameObject mGetBtn;
    private UnityEngine.GameObject mFrontMask;
    private QMUILabelExtend mRefreshCostLabel;
    private QMUILabelExtend mCurrentScoreLabel;
    private UnityEngine.Transform mVipShow;
    private UnityEngine.GameObject rewardPreViewBtn;
    private UnityEngine.GameObject mUpgradeBtn;
    private QMProgressHandler mProgressHanler;
    private UnityEngine.Transform view;
    /// <summary>
    /// Public list of reward item transforms. Show pairs these with TailorData.GetRewards() by
    /// index and needs both to have the same count.
    /// </summary>
    public List<UnityEngine.Transform> mRewards = new List<UnityEngine.Transform>();
    private UnityEngine.Transform mGetRewardRedPoint;
    private UnityEngine.Transform mUpgradeRedPoint;
    private void Awake()
    {
        if(!this.mSelfInited)
        {
                this.InitSelf();
        }
    
    }
    private void InitSelf()
    {
        if(this.mSelfInited)
        {
                return;
        }
        
        this.mSelfInited = true;
        // Every later lookup is relative to this view transform.
        this.view = base.transform.FindChild(EncodedStringCache.aIV());
        UnityEngine.Transform buttonRoot = this.view.FindChild(EncodedStringCache.oV());
        this.mCloseBtn = buttonRoot.FindChild(EncodedStringCache.aGr()).gameObject;
        this.mRefreshBtn = buttonRoot.FindChild(EncodedStringCache.agD()).gameObject;
        this.mGetBtn = buttonRoot.FindChild(EncodedStringCache.aXp()).gameObject;
        this.mGetRewardRedPoint = buttonRoot.FindChild(EncodedStringCache.aXQ());
        // The mask is looked up under the view's parent, so it sits beside the view rather than
        // inside it.
        this.mFrontMask = this.view.parent.FindChild(EncodedStringCache.gN()).gameObject;
        this.mRefreshCostLabel = this.mRefreshBtn.transform.FindChild(EncodedStringCache.aXq()).GetComponent<QMUILabelExtend>();
        this.mCurrentScoreLabel = this.view.FindChild(EncodedStringCache.aXR()).GetComponent<QMUILabelExtend>();
        this.mVipShow = base.transform.FindChild(EncodedStringCache.aXG());
        LocalizedText2 titleText = new LocalizedText2(137664);
        this.view.FindChild(EncodedStringCache.aNL()).GetComponent<QMUILabelExtend>().SetText(titleText);
        UIEventListener.VoidDelegate closeDelegate = new UIEventListener.VoidDelegate(this.CloseBtnClick);
        UIEventListener closeListener = UIEventListener.Get(this.mCloseBtn);
        closeListener.onClick = closeDelegate;
        UIEventListener.VoidDelegate refreshDelegate = new UIEventListener.VoidDelegate(this.RefreshBtnClick);
        UIEventListener refreshListener = UIEventListener.Get(this.mRefreshBtn);
        refreshListener.onClick = refreshDelegate;
        UIEventListener.VoidDelegate getDelegate = new UIEventListener.VoidDelegate(this.GetBtnClick);
        UIEventListener getListener = UIEventListener.Get(this.mGetBtn);
        getListener.onClick = getDelegate;
        this.view.FindChild(EncodedStringCache.IB()).GetComponent<QMUILabelExtend>().SetText(13757);
        this.rewardPreViewBtn = this.view.FindChild(EncodedStringCache.aXr()).gameObject;
        this.rewardPreViewBtn.transform.FindChild(EncodedStringCache.fl()).GetComponent<QMUILabelExtend>().SetText(137684);
        UIEventListener.VoidDelegate previewDelegate = new UIEventListener.VoidDelegate(this.PreviewBtnClick);
        UIEventListener previewListener = UIEventListener.Get(this.rewardPreViewBtn);
        previewListener.onClick = previewDelegate;
        this.mUpgradeBtn = this.view.FindChild(EncodedStringCache.aXS()).gameObject;
        this.mUpgradeRedPoint = this.view.FindChild(EncodedStringCache.aXs());
        this.view.FindChild(EncodedStringCache.aXT()).GetComponent<QMUILabelExtend>().SetText(15034);
        UIEventListener.VoidDelegate upgradeDelegate = new UIEventListener.VoidDelegate(this.LevelUpBtnClick);
        UIEventListener upgradeListener = UIEventListener.Get(this.mUpgradeBtn);
        upgradeListener.onClick = upgradeDelegate;
        this.mProgressHanler = this.view.FindChild(EncodedStringCache.aXt()).GetComponent<QMProgressHandler>();
        this.mVipShow.FindChild(EncodedStringCache.hr()).GetComponent<QMUILabelExtend>().SetText(137674);
        // Runs last, because it uses both red point transforms found above.
        this.showRedPoint();
    }
    /// <summary>
    /// Protocol callback for the level-up reply. Any non-zero result returns without changing the
    /// display. On success it shows a notice, then refreshes the level labels, progress and red
    /// points from current player data.
    /// </summary>
    private void TailorLevelUpRefresh(int result, object obj)
    {
        if(result != 0)
        {
                return;
        }
        
        List<LocalizedText2> tips = new List<LocalizedText2>();
        tips.Add(new LocalizedText2(137683));
        NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(string.Empty, ColorTag.Tone1), tips, UnityEngine.Vector3.zero, NoticeStyle.C);
        this.SetTailorLevelDes();
        this.mProgressHanler.SetValue(QMConfigCenter.Instance.TailorGraphConfigMgr.GetConfig(tailorLevel:  GameContext.GetInstance().GetSelfPlayerData().GetTailorLevel()).iLevelUpExperience);
        this.mProgressHanler.SetValue(GameContext.GetInstance().GetSelfPlayerData().GetTailorExperience());
        this.showRedPoint();
    }
    private string GetTailorLevelName(int tailorLevel)
    {
        return LocalizedText2.GetTextById(QMConfigCenter.Instance.TailorGraphConfigMgr.GetConfig(tailorLevel:  tailorLevel).iTailorLevelName);
    }
    /// <summary>
    /// Caps the result at the level count. With 5 levels, level 3 gives 4 and level 5 gives 5.
    /// </summary>
    private int GetPlayerNextTailorLevel()
    {
        if(GameContext.GetInstance().GetSelfPlayerData().GetTailorLevel() < QMConfigCenter.Instance.TailorGraphConfigMgr.GetTailorLevelCount())
        {
            return GameContext.GetInstance().GetSelfPlayerData().GetTailorLevel() + 1;
        }
        
        return QMConfigCenter.Instance.TailorGraphConfigMgr.GetTailorLevelCount();
    }
    /// <summary>
    /// Level up is blocked while the remaining tailor count is strictly between 0 and the daily
    /// limit, or while a reward can still be claimed. With a limit of 10, a remaining count of 4 is
    /// blocked, while 10 or 0 passes. Experience is not checked here.
    /// </summary>
    private void LevelUpBtnClick(UnityEngine.GameObject go)
    {
        if(TailorData.GetRemainingTailorCount() != QMConfigCenter.Instance.TailorConfigMgr.Config.iDailyTailorLimitCount && TailorData.GetRemainingTailorCount() != 0)
        {
            NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(137677), NoticeStyle.DefaultParam);
            return;
        }
        
        if(TailorData.HasClaimableReward())
        {
            NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(137678), NoticeStyle.DefaultParam);
            return;
        }
        
        TailorLevelUpRequest.Send(1);
    }
    /// <summary>
    /// Registers the four reply handlers and clears the mask. This also re-enables buttons if the
    /// mask was left on when the screen was disabled before a reply arrived.
    /// </summary>
    protected override void LogicOnEnable()
    {
        this.EndLogic();
        base.LogicOnEnable();
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ZONE_REFRESH_TAILOR_REWARD_RESPONSE, new ProtocolHandlerBase.ProtocolDelegate(this.OnRecRefreshRewardsResponse));
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ZONE_GET_TAILOR_REWARD_RESPONSE, new ProtocolHandlerBase.ProtocolDelegate(this.OnRecGetRewardsResponse));
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ZONE_TAILOR_DATA_NOTIFY, new ProtocolHandlerBase.ProtocolDelegate(this.OnRecTailorDataNotify));
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ZONE_TAILOR_LEVEL_UP_RESPONSE, new ProtocolHandlerBase.ProtocolDelegate(this.TailorLevelUpRefresh));
        this.MakeButtonsCanClickOrNot(canOrNot:  true);
    }
    /// <summary>
    /// Mirrors the four registrations in LogicOnEnable. New delegates over the same instance and
    /// method compare equal in .NET to the ones that were added.
    /// </summary>
    protected override void LogicOnDisable()
    {
        base.LogicOnDisable();
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.ZONE_REFRESH_TAILOR_REWARD_RESPONSE, new ProtocolHandlerBase.ProtocolDelegate(this.OnRecRefreshRewardsResponse));
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.ZONE_GET_TAILOR_REWARD_RESPONSE, new ProtocolHandlerBase.ProtocolDelegate(this.OnRecGetRewardsResponse));
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.ZONE_TAILOR_DATA_NOTIFY, new ProtocolHandlerBase.ProtocolDelegate(this.OnRecTailorDataNotify));
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.ZONE_TAILOR_LEVEL_UP_RESPONSE, new ProtocolHandlerBase.ProtocolDelegate(this.TailorLevelUpRefresh));
    }
    /// <summary>
    /// Shows the VIP hint with the module's required VIP level formatted into the text when the
    /// player's VIP level is below it. Otherwise it hides the hint.
    /// </summary>
    private void ControlVipShow()
    {
        QMModuleOpenConfig moduleConfig = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(QMModuleType.MODULE_TAILOR);
        if(moduleConfig.iIModuleOpenVip > GameContext.GetInstance().GetSelfPlayerData().GetVipLevel())
        {
                this.mVipShow.gameObject.SetActive(true);
            LocalizedText2 vipText = new LocalizedText2(152357, ColorTag.Tone0, new object[] { moduleConfig.iIModuleOpenVip });
            this.mVipShow.FindChild(EncodedStringCache.hr()).GetComponent<QMUILabelExtend>().SetText(vipText);
            return;
        }
        
        this.mVipShow.gameObject.SetActive(false);
    }
    /// <summary>
    /// Shows the current level's title, with the label's effect color set to that level's graph
    /// color. At the last config level, one label is hidden and the next-level label gets a fixed
    /// text. Otherwise the next level's title and color are shown. The progress bar then uses the
    /// current experience against the current level's iLevelUpExperience.
    /// </summary>
    private void SetTailorLevelDes()
    {
        this.view.FindChild(EncodedStringCache.aXU()).GetComponent<QMUILabelExtend>().SetText(TailorData.GetGraphTitle(GameContext.GetInstance().GetSelfPlayerData().GetTailorLevel()));
        QMUILabelExtend levelLabel = this.view.FindChild(EncodedStringCache.aXU()).GetComponent<QMUILabelExtend>();
        UnityEngine.Color levelColor = TailorData.GetGraphColor(GameContext.GetInstance().GetSelfPlayerData().GetTailorLevel());
        levelLabel.effectColor = levelColor;
        if(GameContext.GetInstance().GetSelfPlayerData().GetTailorLevel() >= QMConfigCenter.Instance.TailorGraphConfigMgr.GetTailorLevelCount())
        {
                this.view.FindChild(EncodedStringCache.aXu()).gameObject.SetActive(false);
            this.view.FindChild(EncodedStringCache.aXV()).GetComponent<QMUILabelExtend>().SetText(137685);
        }
        else
        {
                this.view.FindChild(EncodedStringCache.aXu()).gameObject.SetActive(true);
            this.view.FindChild(EncodedStringCache.aXu()).GetComponent<QMUILabelExtend>().SetText(15083);
            this.view.FindChild(EncodedStringCache.aXV()).GetComponent<QMUILabelExtend>().SetText(TailorData.GetGraphTitle(this.GetPlayerNextTailorLevel()));
            QMUILabelExtend nextLevelLabel = this.view.FindChild(EncodedStringCache.aXV()).GetComponent<QMUILabelExtend>();
            UnityEngine.Color nextLevelColor = TailorData.GetGraphColor(this.GetPlayerNextTailorLevel());
            nextLevelLabel.effectColor = nextLevelColor;
        }
        
        this.mProgressHanler.Init(LocalizedText2.GetTextById(137676), GameContext.GetInstance().GetSelfPlayerData().GetTailorExperience(), QMConfigCenter.Instance.TailorGraphConfigMgr.GetConfig(tailorLevel:  GameContext.GetInstance().GetSelfPlayerData().GetTailorLevel()).iLevelUpExperience);
    }
    /// <summary>
    /// Redraws everything from TailorData and player data, so it is safe to call after any reply.
    /// If the item and reward counts differ, it logs an error and leaves the items unchanged, but
    /// still updates the cost and red points.
    /// </summary>
    public void Show()
    {
        if(!this.mSelfInited)
        {
                this.InitSelf();
        }
        
        this.SetTailorLevelDes();
        List<TailorReward> rewards = TailorData.GetRewards();
        if(this.mRewards.Count == rewards.Count)
        {
            for (int i = 0; i < this.mRewards.Count; i++)
            {
                this.mRewards[i].GetComponent<TailorRewardItem>().Init(rewards[i]);
            }
        }
        else
        {
            UnityMiddleWare.LogError(EncodedStringCache.aXv());
        }
        
        this.ShowRefreshCost();
        this.showRedPoint();
    }
    /// <summary>
    /// The claim red point follows HasClaimableReward. The upgrade red point shows when the player
    /// is below the top level and has reached the current level's threshold. For example, at level
    /// 2 with a threshold of 100, an experience of 120 shows it. The shared TAILOR_REWARD notice is
    /// refreshed last.
    /// </summary>
    private void showRedPoint()
    {
        if(TailorData.HasClaimableReward())
        {
                this.mGetRewardRedPoint.gameObject.SetActive(true);
        }
        else
        {
                this.mGetRewardRedPoint.gameObject.SetActive(false);
        }
        
        if(GameContext.GetInstance().GetSelfPlayerData().GetTailorLevel() < QMConfigCenter.Instance.TailorGraphConfigMgr.GetTailorLevelCount() && GameContext.GetInstance().GetSelfPlayerData().GetTailorExperience() >= QMConfigCenter.Instance.TailorGraphConfigMgr.GetConfig(tailorLevel:  GameContext.GetInstance().GetSelfPlayerData().GetTailorLevel()).iLevelUpExperience)
        {
                this.mUpgradeRedPoint.gameObject.SetActive(true);
        }
        else
        {
                this.mUpgradeRedPoint.gameObject.SetActive(false);
        }
        
        RedPointManager.RefreshNotice(RedPointManager.NoticeType.TAILOR_REWARD);
    }
    /// <summary>
    /// The refresh cost tier is chosen by TailorData.GetCredit(). RefreshBtnClick uses the same
    /// lookup, so the shown cost matches the checked cost.
    /// </summary>
    private void ShowRefreshCost()
    {
        var refreshConfig = QMConfigCenter.Instance.TailorRefreshConfigManager.GetConfig(TailorData.GetCredit());
        this.mRefreshCostLabel.SetText(EncodedStringCache.gs() + refreshConfig.iCostAmount.ToString());
    }
    private void CloseBtnClick(UnityEngine.GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.TAILOR_REWARDS_SCREEN, SCREEN_TYPE.NONE);
    }
    private void PreviewBtnClick(UnityEngine.GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.TAILOR_REWARD_PREVIEW_SCREEN);
    }
    /// <summary>
    /// Checks run in a fixed order: VIP level, all rewards already tagged, then nothing claimable
    /// with no tailor count left, then enough diamonds. Each failed check shows a notice and sends
    /// nothing. Too few diamonds opens the recharge screen instead.
    /// </summary>
    private void RefreshBtnClick(UnityEngine.GameObject go)
    {
        QMModuleOpenConfig moduleConfig = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(QMModuleType.MODULE_TAILOR);
        if(GameContext.GetInstance().GetSelfPlayerData().GetVipLevel() < moduleConfig.iIModuleOpenVip)
        {
                NoticeManager.Instance.PopNotice(string.Empty, moduleConfig.iILockTipTextID, ColorTag.Tone1, NoticeStyle.DefaultParam);
            return;
        }
        
        // An empty reward list leaves this true, so refresh is refused with the all-tagged notice.
        bool allTagged = true;
        List<TailorReward> rewards = TailorData.GetRewards();
        for (int i = 0; i < rewards.Count; i++)
        {
            if (!rewards[i].GetIsTagged())
            {
                allTagged = false;
                break;
            }
        }
        
        if(allTagged)
        {
            NoticeManager.Instance.PopNotice(string.Empty, QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13759), ColorTag.Tone1, NoticeStyle.DefaultParam);
            return;
        }
        
        if(!TailorData.HasClaimableReward() && TailorData.GetRemainingTailorCount() <= 0)
        {
                QMTextConfigManager textConfig = QMConfigCenter.Instance.TextConfigManager;
            NoticeManager.Instance.PopNotice(string.Empty, textConfig.GetStringByTextID(13756), ColorTag.Tone1, NoticeStyle.DefaultParam);
            return;
        }
        
        var refreshConfig = QMConfigCenter.Instance.TailorRefreshConfigManager.GetConfig(TailorData.GetCredit());
        if(GameContext.GetInstance().GetSelfPlayerData().GetDiamond() >= refreshConfig.iCostAmount)
        {
                // The mask goes up before sending, so repeated clicks can't send a second request.
                // OnRecRefreshRewardsResponse takes it down whatever the result is.
                this.MakeButtonsCanClickOrNot(canOrNot:  false);
            AnalyticsManager.Instance().SetDiamondConsume(DiamondConsumeType.B, string.Empty);
            RefreshTailorRewardRequest.Send();
            return;
        }
        
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.RECHARGE_SCREEN);
    }
    /// <summary>
    /// Needs a claimable reward. The mask blocks input until OnRecGetRewardsResponse, and the
    /// analytics sources are set before the request is sent.
    /// </summary>
    private void GetBtnClick(UnityEngine.GameObject go)
    {
        if(!TailorData.HasClaimableReward())
        {
                NoticeManager.Instance.PopNotice(string.Empty, QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13760), ColorTag.Tone1, NoticeStyle.DefaultParam);
            return;
        }
        
        this.MakeButtonsCanClickOrNot(canOrNot:  false);
        AnalyticsManager.Instance().SetDiamondSource(ClaimKind.H, string.Empty);
        AnalyticsManager.Instance().SetGoldSource(ChatEventKey.d, string.Empty);
        AnalyticsManager.Instance().SetItemSource(ClaimStateKind.D, string.Empty);
        GetTailorRewardRequest.Send();
    }
    /// <summary>
    /// Only a zero result redraws and shows the success notice. The mask is cleared in every case,
    /// so a failed refresh doesn't lock the buttons.
    /// </summary>
    private void OnRecRefreshRewardsResponse(int result, object res)
    {
        if(result == 0)
        {
                this.Show();
            NoticeManager.Instance.PopNotice(string.Empty, 13215, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
        
        this.MakeButtonsCanClickOrNot(canOrNot:  true);
    }
    /// <summary>
    /// On success, this builds one notice line per drop in the reply's drop list: a colored prefix,
    /// the item's colored name and "prefix + amount" in Tone14. All lines are shown in one notice.
    /// Show runs even when the drop list is null.
    /// </summary>
    private void OnRecGetRewardsResponse(int result, object res)
    {
        if(result == 0)
        {
            Zone_GetTailorReward_Response response = (Zone_GetTailorReward_Response)res;
            if(response.stDropList != null)
            {
                List<LocalizedText2> dropTexts = new List<LocalizedText2>();
                List<SingleDropInfo> drops = response.stDropList.stSingleDropInfo;
                for (int i = 0; i < drops.Count; i++)
                {
                    SingleDropInfo drop = drops[i];
                    ECONOMY_RESOURCE_TYPE resourceType = ConfigTypeConverter.ConvertResourceType(drop.iDropType);
                    string dropName = QMNGUITools.GetColoredName(resourceType, drop.iDropID);
                    // The first and third Replace use the same pair of strings in opposite
                    // directions. Existing first-string text is kept around the middle
                    // replacement, while any second-string text already in the name ends up as the
                    // first string.
                    dropName = dropName.Replace(EncodedStringCache.gQ(), EncodedStringCache.gq());
                    dropName = dropName.Replace(EncodedStringCache.GetString223(), EncodedStringCache.gR());
                    dropName = dropName.Replace(EncodedStringCache.gq(), EncodedStringCache.gQ());
                    dropName = dropName.Replace(EncodedStringCache.gr(), EncodedStringCache.gS());
                    string amountText = LocalizedText2.ApplyColor(EncodedStringCache.gs() + drop.iDropAmt.ToString(), ColorTag.Tone14);
                    string prefixText = LocalizedText2.GetTextByIdColored(15361, ColorTag.Tone14);
                    string noticeText = prefixText + dropName + amountText;
                    // For diamonds, gold and stamina, two fragments are removed from the name,
                    // which is then wrapped in the same separator on both sides.
                    if(resourceType == ECONOMY_RESOURCE_TYPE.ERT_Diamond || resourceType == ECONOMY_RESOURCE_TYPE.ERT_Gold || resourceType == ECONOMY_RESOURCE_TYPE.ERT_Stamina)
                    {
                        dropName = dropName.Replace(EncodedStringCache.gT(), string.Empty);
                        dropName = dropName.Replace(EncodedStringCache.gt(), string.Empty);
                        noticeText = prefixText + EncodedStringCache.GetString226() + dropName + EncodedStringCache.GetString226() + amountText;
                    }
                    
                    dropTexts.Add(new LocalizedText2(noticeText));
                }
                
                NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(string.Empty, ColorTag.Tone1), dropTexts, UnityEngine.Vector3.zero, NoticeStyle.C);
            }
            
            this.Show();
        }
        
        this.MakeButtonsCanClickOrNot(canOrNot:  true);
    }
    /// <summary>
    /// Any tailor data notify redraws the screen, whatever its result code is.
    /// </summary>
    private void OnRecTailorDataNotify(int result, object res)
    {
        this.Show();
    }
    /// <summary>
    /// Passing true hides the mask so buttons take clicks, and passing false shows it to block
    /// them.
    /// </summary>
    private void MakeButtonsCanClickOrNot(bool canOrNot)
    {
        this.mFrontMask.SetActive(!canOrNot);
    }

}
