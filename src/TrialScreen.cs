/*
 * Shows the trial levels as paged buttons, up to six per page, along with the remaining and total
 * challenge counts for the trial group. Awake runs one-time setup (labels, saved panel position
 * and clip range, trial level list, button handlers), then starts a coroutine. The coroutine
 * builds pages and items, initializes each item with its level config and collects scene icon
 * names, then repositions the page table and scrolls to the page holding the last challenged
 * level. LogicOnEnable registers three protocol callbacks that refresh the count label;
 * LogicOnDisable removes them and puts the panel back at its saved position. The last challenged
 * level ID is static and tied to the player ID that set it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using App.Smithy;
using Traps;
using Battle2;
using GameProtocol;
using GameConfig;
using Display;
using UnityEngine;
using System.Reflection;

/// <summary>
/// 试炼界面
/// </summary>
[Obfuscation(Exclude = true)]
public class TrialScreen : BaseUI
{
    private    const int                     CAPACITY_OF_ONEPAGE = 6;       // 每一页最多能容纳的关卡数
    /// <summary>
    /// Items in creation order, page by page, so index i matches mTrailMissionConfigs[i] in Init.
    /// </summary>
    private    List<GameObject>              mMissionItems       = new List<GameObject>();
    private    List<QMSmallLevelConfig>      mTrailMissionConfigs = new List<QMSmallLevelConfig>();
    private    List<int>                     mUnlockedTrialMissionsIds = new List<int>();
    /// <summary>
    /// Scene icon names gathered in Init without duplicates, and handed to ResourceManager on
    /// destroy.
    /// </summary>
    private    List<string>                  mResourceNameList   = new List<string>();
    private    Transform                     mVipShow;

    #region public
    public  GameObject                      mPageDemo;
    public  GameObject                      mMissionItemDemo;
    public  Transform                       mTable_pages_trans;
    public  GameObject                      mTrialDetailScreen_go;
    public  GameObject                      mCloseBtn;
    public  QMUILabelExtend                 mRestCount_label;
    #endregion

    private GameObject mAddFightCountBtn;
    /// <summary>
    /// Guards InitSelf so its handlers and its list fill run only once per object.
    /// </summary>
    private bool mSelfInited = false;

    /// <summary>
    /// Saved once in InitSelf. DoMove scrolls relative to this position, and LogicOnDisable
    /// restores both values.
    /// </summary>
    private Vector3 mPanelOriginPos;
    private Vector4 mPanelOriginClipRange;

    /// <summary>
    /// Static, so the value outlives the screen; CurrentPlayerID records which player set it.
    /// </summary>
    private static int mLastChallengeSmallLevID;
    private static int CurrentPlayerID;
    public static int LastChallengeSmallLevID
    {
        // When the current player differs from the one that last set the value,
        // ResetLastChallengeSmallLev recomputes it. CurrentPlayerID is not updated here, so the
        // recompute repeats on each read until the setter runs.
        get
        {
            if (GameContext.GetInstance().Player().GetPlayerId() == CurrentPlayerID)
            {
                return mLastChallengeSmallLevID;
            }
            else
            {
                ResetLastChallengeSmallLev();
                return mLastChallengeSmallLevID;
            }
        }
        set
        {
            CurrentPlayerID = (int)GameContext.GetInstance().Player().GetPlayerId();
            mLastChallengeSmallLevID = value;
        }
    }

    #region  MonoBehaviour

    private void Awake()
    {
        // InitSelf runs before Init starts, because Init needs mTrailMissionConfigs filled.
        if (!this.mSelfInited)
        {
            InitSelf();
        }
        StartCoroutine(Init());
    }

    void InitSelf()
    {
        if (!this.mSelfInited)
        {
            this.mSelfInited = true;
            this.mVipShow = base.transform.FindChild("leftPoints/TrialVipLeft");
            var trialHeadTrans = base.transform.FindChild("TrialHead");
            trialHeadTrans.FindChild("LabelHead").GetComponent <QMUILabelExtend>().SetText(15339);
            base.transform.FindChild("LabelDesc").GetComponent <QMUILabelExtend>().SetText(15340);
            this.mPanelOriginPos = mTable_pages_trans.parent.localPosition;
            this.mPanelOriginClipRange = mTable_pages_trans.parent.gameObject.GetComponent <UIPanel>().clipRange;
            // Filled once here. ShowRestCount and ShowBuyFightCountScreen read element 0, so at
            // least one trial level is needed.
            this.mTrailMissionConfigs.AddRange(QMConfigCenter.Instance.SmallLevelConfigManager.GetTrialSmallLevels());
            this.mAddFightCountBtn = trialHeadTrans.FindChild("Count_Table/ButtonBuy").gameObject;
            UIEventListener.Get(this.mAddFightCountBtn).onClick = AddFightCountBtnClick;
            UIEventListener.Get(this.mCloseBtn).onClick         = OnCloseBtnClick;
        }
    }
    
    private IEnumerator Init()
    {
        // An item is created for every config, so the loop below can index both lists by i.
        CreatePagesAndItems();

        for(int i = 0; i < mMissionItems.Count; i ++)
        {
            //获取背景图名称用于下载
            QMBigLevelConfig bigLevelConfig = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(mTrailMissionConfigs[i].iIPinstanceID);
            string           iconName       = CommonTools.GetStringFromByteArr(bigLevelConfig.szStrSceneIcon);
            SetResourceName(iconName);

            //初始化ui控件
            mMissionItems[i].GetComponent<TrialMissionItem>().Init(this.mTrailMissionConfigs[i]);

        }
        
        // Waits 0.1 s after the items are set up, then hooks MovePanel to the outer table's
        // reposition and runs it, so scrolling follows layout.
        yield return new WaitForSeconds(0.1f);
        mTable_pages_trans.GetComponent<UITable>().onReposition = MovePanel;
        mTable_pages_trans.GetComponent<UITable>().Reposition();
    }

    /// <summary>
    /// 控制VIP显示活动可以购买的信息
    /// </summary>
    private void ControlVipShow()
    {
        var curVipInfo = QMConfigCenter.Instance.VIPConfigManager.GetMrialBuyMaxVip();
        // 当前vip等级已经达到最大,不显示可升级
        if (curVipInfo != null && curVipInfo.iVip_level > GameContext.GetInstance().Player().GetVipLevel())
        {
            this.mVipShow.gameObject.SetActive(true);
            var vipText = new LocalizedText2(152355, ColorTag.Tone0, curVipInfo.iVip_level);
            mVipShow.FindChild("Label_1").GetComponent<QMUILabelExtend>().SetText(vipText);
        }
        else
        {
            this.mVipShow.gameObject.SetActive(false);
        }

        // The buy button is hidden when the player's VIP level allows zero purchases; nothing in
        // this class shows it again.
        int count = QMConfigCenter.Instance.VIPConfigManager.GetMrialByCurrentVip(GameContext.GetInstance().Player().GetVipLevel());
        if (count == 0)
        {
            this.mAddFightCountBtn.gameObject.SetActive(false);
        }
    }

    private void MovePanel()
    {
        // Adds a further 0.2 s delay; Invoke finds DoMove by its name string, so the method must
        // keep that name.
        Invoke("DoMove", 0.2f);
    }

    private void DoMove()
    {
        // Finds the last challenged level in the trial list, turns its position into a page
        // number, and springs the panel left by that many page widths. Example: position 13 gives
        // page 13/6 = 2, and with page spacing 800 the panel moves to origin x minus 1600. A level
        // not in the list leaves page 0.
        int targetPage = 0;
        List<QMSmallLevelConfig> list = QMConfigCenter.Instance.SmallLevelConfigManager.GetTrialSmallLevels();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].iICrossID == LastChallengeSmallLevID)
            {
                targetPage = i / CAPACITY_OF_ONEPAGE;
                break;
            }
        }

        if (targetPage < 0)
        {
            targetPage = 0;
        }
        else if (targetPage >= this.mTable_pages_trans.childCount - 1)
        {
            // Clamps to the last page child when the computed page is at or past it.
            targetPage = this.mTable_pages_trans.childCount - 1;
        }
        float pageWith = 0;
        // The page width is the x spacing of the first two pages; with a single page it stays 0,
        // and the panel returns to its original x.
        if (mTable_pages_trans.childCount >= 2)
        {
            pageWith = this.mTable_pages_trans.GetChild(1).localPosition.x - this.mTable_pages_trans.GetChild(0).localPosition.x;
        }

        var target = this.mTable_pages_trans.parent;
        float x = this.mPanelOriginPos.x - (targetPage * pageWith);
        SpringPanel.Begin(target.gameObject, new Vector3(x, 0, 0), 100);
    }

    /// <summary>
    /// 创建关卡数据模型,每一页最多容纳CAPACITY_OF_ONEPAGE个
    /// </summary>
    private void CreatePagesAndItems()
    {
        // The page count is the ceiling of the level count over six, with a minimum of 1. For
        // example, 14 levels give 3 pages holding 6, 6 and 2, and 0 levels still give one empty
        // page.
        int totalPageCount = 1;
        int missionCount = mTrailMissionConfigs.Count;
        if (missionCount > CAPACITY_OF_ONEPAGE)
        {
            totalPageCount = missionCount % CAPACITY_OF_ONEPAGE == 0 ? missionCount / CAPACITY_OF_ONEPAGE : missionCount / CAPACITY_OF_ONEPAGE + 1;
        }

        for (int i = 0; i < totalPageCount; i++)
        {
            GameObject page = UnityMiddleWare.InstantiateGameObject(this.mPageDemo);                                // 实例化页面
            page.SetActive(true);
            page.transform.parent     = this.mTable_pages_trans;
            page.transform.localScale = Vector3.one;
            page.transform.localPosition = Vector3.zero;

            int itemCount = 0;
            if (totalPageCount == 1)                                                                                // 只有一页
            {
                itemCount = missionCount;
            }
            else if (i != totalPageCount - 1)                                                                       // 不是最后一页
            {
                itemCount = CAPACITY_OF_ONEPAGE;
            }
            else                                                                                                    // 最后一页
            {
                itemCount = mTrailMissionConfigs.Count - i * CAPACITY_OF_ONEPAGE;
            }
            
            for (int j = 0; j < itemCount; j++)
            {
                GameObject newItem1 = UnityMiddleWare.InstantiateGameObject(this.mMissionItemDemo);                 // 克隆关卡按钮
                newItem1.SetActive(true);
                newItem1.transform.parent     = page.transform.FindChild("Table");
                newItem1.transform.localScale = Vector3.one;
                newItem1.transform.localPosition = Vector3.zero;
                newItem1.GetComponent<TrialMissionItem>().onClick = MissionItemClick;
                mMissionItems.Add(newItem1);
                
            }

            // Lays out each page's inner table; Init later repositions the outer page table.
            page.transform.FindChild("Table").GetComponent<UITable>().repositionNow = true;
        }
    }

    protected override void LogicOnEnable()
    {
        // Each registration is removed in LogicOnDisable with the same handler, so the two sets
        // must stay in step.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.E_ZONE_BUY_TRIAL_FIGHT_COUNT_RSP, OnRecBuyCountMsg);            // 接受购买挑战成功的返回
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.E_ZONE_PVP_NTF_DIRECT_DEFEND, RefreCounts);           // 接受挑战成功的返回
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.E_ZONE_NTF_TRIAL_FIGHT_COUNT, this.RefreCounts);            // 接受试炼次数刷新

        ControlVipShow();
        ShowRestCount();
        // 等待页面Panel的动画效果结束
        StartCoroutine(EnableChildOfCenter());
        GetComponent<PageChageAttach>().ShowPoints();
        base.EndLogic();
    }

    void RefreCounts(int result, object obj)
    {
        ShowRestCount();
    }

    void ShowRestCount()
    {
        // All counts use the group of the first trial level. The remaining number uses Tone32
        // instead of Tone23 when none remain, e.g. 0 then /5.
        int groupId = mTrailMissionConfigs[0].iICrossGroupID;
        int totalCount = GameContext.GetInstance().Player().SmallLevelGroups.GetGroupDareLimit(groupId);                                            // 总可挑战次数
        int restCount = GameContext.GetInstance().Player().SmallLevelGroups.GetRemainingDareCount(groupId);                                        // 剩余可挑战次数
        ColorTag color = ColorTag.Tone23;
        if (restCount <= 0)
        {
            color = ColorTag.Tone32;
        }
        string theString = LocalizedText2.ApplyColor(restCount.ToString(), color);
        mRestCount_label.SetText(theString + "/" + totalCount);
    }

    void OnRecBuyCountMsg(int result, object res)
    {
        // Only result 0 shows the purchase notice and refreshes the count; other results are
        // ignored here.
        if (result == 0)
        {
            string message = LocalizedText2.GetTextByIdColoredFormat(15248, ColorTag.Tone1, Display.GameUtility.GetResourceName(ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_DIAMOND));

            NoticeManager.Instance.PopNotice(string.Empty, message, ColorTag.Tone1, NoticeStyle.DefaultParam);
            ShowRestCount();
        }
    }
    
    private IEnumerator EnableChildOfCenter()
    {
        // Disabled again in LogicOnDisable, so each enable starts with centering off.
        yield return new WaitForSeconds(0.2f);
        this.mTable_pages_trans.gameObject.GetComponent<UICenterOnChild>().enabled = true;
    }

    protected override void LogicOnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.E_ZONE_BUY_TRIAL_FIGHT_COUNT_RSP,  OnRecBuyCountMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.E_ZONE_PVP_NTF_DIRECT_DEFEND, RefreCounts);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.E_ZONE_NTF_TRIAL_FIGHT_COUNT, this.RefreCounts);
        // Restores the saved position and clip range, so the next open starts unscrolled before
        // DoMove runs.
        if (this.mTable_pages_trans != null && this.mTable_pages_trans.parent != null)
        {
            this.mTable_pages_trans.parent.localPosition = this.mPanelOriginPos;
            this.mTable_pages_trans.parent.gameObject.GetComponent<UIPanel>().clipRange = this.mPanelOriginClipRange;
            this.mTable_pages_trans.gameObject.GetComponent<UICenterOnChild>().enabled = false;
        }

        if (this.mTrialDetailScreen_go != null)
        {
            this.mTrialDetailScreen_go.SetActive(false);
        }
    }
    #endregion


    #region custom functions
    
    /// <summary>
    /// Sets the name of the resource which will be used to download.
    /// </summary>
    /// <param name="resourceName">Resource name.</param>
    public void SetResourceName(string resourceName)
    {
        // Keeps names unique, so the list passed on destroy has no repeats.
        if (!mResourceNameList.Contains(resourceName))
        {
            mResourceNameList.Add(resourceName);
        }
    }
    
    protected override void OnDestroy()
    {
        base.OnDestroy();
        // On destroy the collected scene icons are released.
        ResourceManager.Instance().KeepOnlyResources(mResourceNameList);
    }
    #endregion


    #region  Event Hanlder

    private void MissionItemClick(int missionID)
    {
        // A mission ID of 0 is ignored; any other ID opens the detail screen for that level.
        if (missionID != 0)
        {
            mTrialDetailScreen_go.SetActive(true);
            mTrialDetailScreen_go.GetComponent<TrialDetailScreen>().SetMissionID(missionID);
        }
    }

    /// <summary>
    /// Called when [close button click].
    /// </summary>
    /// <param name="go">Go.</param>
    private void OnCloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_FORMATION, SCREEN_TYPE.SCREEN_HOME);
        // Resets the static last challenged level on leaving, so the next open scrolls to the
        // recomputed default.
        ResetLastChallengeSmallLev();
    }
    
    private static void ResetLastChallengeSmallLev()
    {
        // Uses the last ID in the player's trial cross list, or the first configured trial level
        // when the player has none.
        List<int> groupIds = GameContext.GetInstance().Player().SmallLevelGroups.GetTrialCrossIds();
        if (groupIds == null || groupIds.Count == 0)
        {
            List<QMSmallLevelConfig> list = QMConfigCenter.Instance.SmallLevelConfigManager.GetTrialSmallLevels();
            mLastChallengeSmallLevID = list[0].iICrossID;
        }
        else
        {
            mLastChallengeSmallLevID = groupIds[groupIds.Count - 1];
        }
    }
    
    /// <summary>
    /// Adds the fight count button click.
    /// </summary>
    /// <param name="go">Go.</param>
    private void AddFightCountBtnClick(GameObject go)
    {
        ShowBuyFightCountScreen(true);
    }

    public void ShowBuyFightCountScreen(bool isEnough)
    {
        int pCurCount = 0;          // 已购买挑战次数
        // The bought count stays 0 when the group info is missing. The tools screen is switched to
        // and initialized with that count, the first trial level's group and the isEnough flag.
        LevelProgress.SmallLevelGroupInfo info = GameContext.GetInstance().Player().SmallLevelGroups.GetSmallLevelGroupInfo(mTrailMissionConfigs[0].iICrossGroupID);
        if (info != null)
        {
            pCurCount = info.BoughtCount;
        }

        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_UNKNOWN, SCREEN_TYPE.SCREEN_TOOLS);
        GameObject vipGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_TOOLS);
        if (vipGo != null)
        {
            vipGo.GetComponent<FuncBuyScreen>().InitTrialFightCount(pCurCount, mTrailMissionConfigs[0].iICrossGroupID, isEnough);
        }
    }

    private int GetFullBuyFightCount()
    {
        QMVipConfig vipConfig = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(GameContext.GetInstance().Player().GetVipLevel());
        return vipConfig.iTrialFightCountBuyLimit;
    }
    #endregion

    private void Update()
    {
        // The middle mouse button reruns the page scroll.
        if (Input.GetMouseButtonDown(2))
        {
            MovePanel();
        }
    }
}
