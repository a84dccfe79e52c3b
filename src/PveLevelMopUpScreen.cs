/*
 * Runs the sweep dialog for one level, which clears the level automatically once or several times
 * and then shows the rewards. The public Init loads the level config, the group config and the
 * player's progress for that group, and then shows the start state. Each button click passes
 * through checks on trial challenge counts, VIP level, remaining mop-up times, energy and bag
 * space before StartMopUp asks the game context to enter the level. The PVE_MOP_UP callback,
 * registered only while the screen is enabled, receives the reward list. MopUpEnd then builds one
 * row per reward, the table's reposition callback binds rewards to rows, and a coroutine reveals
 * the rows one at a time. The mIsMopUpBtnClick flag blocks new sweeps and closing from the moment
 * a sweep is requested until the reveal ends or the request fails.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameConfig;
using GameProtocol;
using Battle2;
using Display;
using App.Smithy;

//关卡扫荡界面
[System.Reflection.Obfuscation(Exclude = true)]
public class PveLevelMopUpScreen : BaseUI
{
    /// <summary>
    /// Cached root transform; every child element is looked up from it with FindChild.
    /// </summary>
    private Transform mTran;
    private Transform mMopUpBtn;               //扫荡1次按钮
    private Transform mMopUpManyBtn;           //扫荡多次按钮
    private Transform mAffirmBtn;              //扫荡结束后的确认按钮
    private Transform mStartTran;              //扫荡开始界面
    private Transform mEndTran;                //扫荡结束界面
    private QMUILabelExtend mMopUpCountLabel;  //扫荡令的数量
    /// <summary>
    /// Passed to EnterLevelWithFlag when a sweep starts.
    /// </summary>
    private int mSmallLevelId;                 //进入扫荡界面的推图关卡Id
    private LevelProgress.SmallLevelGroupInfo mSmallGroupInfo;//进入扫荡界面的推图组信息
    private QMSmallLevelGroupConfig mSmallGroupConfig;//进入扫荡界面的推图组信息
    private QMSmallLevelConfig mSmallLevelConfig;
    /// <summary>
    /// Set by SetMopUpBtn as the count used by the many-times button; the trial path in
    /// OnMopUpManyBtnClick can lower it to the remaining challenge count.
    /// </summary>
    private int mDareCount;                     //当前完成扫荡的次数
    private Transform mPanel;                    //装载扫荡结束显示列表的panel
    private Transform mTable;                 //创建扫荡结束情况的表tablet
    private Vector3 mPanelPosition = Vector3.zero;   //panel一开始的mPanel的localPositon
    private Vector4 mPanelRange = Vector4.zero;      //panel一开始的clipRange
    private Vector3 mEndTranPosition = Vector3.zero; //扫荡结束的中间列表的panel开始默认postion
    private QMLevelMopUpConfig mMopUpConfig;            //获取配置表中的扫荡界面基础信息
    private List<PveReward> mRewardList;                //获取扫荡后的通过关卡后的奖励列表
    private List<GameObject> mRewardObjList;            //显示扫荡后的奖励列表
    private bool mIsMopUpBtnClick = false;              //判断是否可以再次按下开始扫荡按钮了
    private GameObject mClick;
    /// <summary>
    /// Row template chosen by Init, one for trial levels and one for normal levels.
    /// </summary>
    private GameObject mItemDemo;
    private bool mIsTrialLevel = false;                 //是否是试炼
    public GameObject pveLevelTitle;                 //关卡标题标题
    public GameObject trialTitle;                 //关卡标题标题
    /// <summary>
    /// Localizes the static labels, wires the click handlers and records the layout baselines
    /// before any sweep moves the panels.
    /// </summary>
    private void Awake()
    {
        mTran = transform;
        mMopUpBtn = mTran.FindChild("MopUp_Btn");
        LocalizedText2 builder = new LocalizedText2(13783);      //扫荡1次
        builder += new LocalizedText2(TableText.Text_Mopupscreen);   //前
        builder += new LocalizedText2(15221);    //后
        mMopUpBtn.FindChild("Value").GetComponent<QMUILabelExtend>().SetText(builder);
        mMopUpManyBtn = mTran.FindChild("MopUpMany_Btn");
        mAffirmBtn = mTran.FindChild("Affirm_Btn");
        mAffirmBtn.FindChild("Value").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15001));
        UIEventListener.Get(mMopUpBtn.gameObject).onClick = OnMopUpBtnClick;
        UIEventListener.Get(mMopUpManyBtn.gameObject).onClick = OnMopUpManyBtnClick;
        UIEventListener.Get(mAffirmBtn.gameObject).onClick = OnAffirmBtnClick;
        UIEventListener.Get(mTran.FindChild("BackMask_Btn").gameObject).onClick = OnCloseClick;
        UIEventListener.Get(mTran.FindChild("CloseBg_Btn").gameObject).onClick = OnCloseClick;
        mTran.FindChild("MopUpComplete").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(154050));
        mMopUpCountLabel = mTran.FindChild("MopUpCount").GetComponent<QMUILabelExtend>();
        mStartTran = mTran.FindChild("StartTran");
        mStartTran.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15398, ColorTag.Tone9));
        mEndTran = mTran.FindChild("EndTran");
        // Recorded here because MopUpEnd moves EndTran off to x = 5000 and ViewMopUpResult puts it
        // back at this position.
        mEndTranPosition = mEndTran.localPosition;
        mMopUpConfig = QMConfigCenter.Instance.LevelMopUpConfigManager.GetLevelMopUpConfig();
        mPanel = mTran.FindChild("MopUpPanel");
        mTable = mPanel.FindChild("Table");
        mPanelPosition = mPanel.localPosition;
        // Baseline clip range; FillMopUpEndList restores it so each new reward list starts
        // scrolled to the top.
        mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;
        mClick = mEndTran.FindChild("Click").gameObject;
        QMUILabelExtend prompt = mTran.FindChild("Prompt").GetComponent<QMUILabelExtend>();
        prompt.SetText(GetPromptStr());
    }

    /// <summary>
    /// Builds the VIP hint text: at max VIP it shows the current level's free count; otherwise it
    /// looks upward for the first higher VIP level that gives more free sweeps.
    /// </summary>
    private LocalizedText2 GetPromptStr()
    {
        LocalizedText2 str = null;
        int vipLevel = GameContext.GetInstance().GetPlayerData().GetVipLevel();
        QMVipConfig vip = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(vipLevel);
        if (vipLevel >= QMConfigCenter.Instance.VIPConfigManager.MAX_VIP)
        {
            //满vip
            str = new LocalizedText2(152251, ColorTag.Tone24, new object[] { TableText.Text_Vip + vipLevel.ToString(), vip.iMop_Up_Free_Times.ToString() });
        }
        else
        {
            int vipLevel_index = 1;
            int mopUpFreeTime = vip.iMop_Up_Free_Times;
            QMVipConfig nextVip = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(vipLevel + vipLevel_index);
            // Advances while the next level's free count is not larger than the running value. For
            // example, if VIP3 has 2, VIP4 has 2 and VIP5 has 4, the loop skips VIP4 and stops at
            // VIP5, so the hint shows VIP5, 2 and 4.
            while (nextVip != null && nextVip.iMop_Up_Free_Times <= mopUpFreeTime)
            {
                vipLevel_index++;
                mopUpFreeTime = nextVip.iMop_Up_Free_Times;
                nextVip = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(vipLevel + vipLevel_index);
            }
            // The prompt shows the next better VIP level, the current free count and that level's
            // free count; with no better level it shows the current level and count.
            if (nextVip == null)
            {
                str = new LocalizedText2(152251, ColorTag.Tone24, new object[] { TableText.Text_Vip + vipLevel.ToString(), vip.iMop_Up_Free_Times.ToString() });
            }
            else
            {
                str = new LocalizedText2(152250, ColorTag.Tone24, new object[] { TableText.Text_Vip + nextVip.iVip_level.ToString(), vip.iMop_Up_Free_Times.ToString(), nextVip.iMop_Up_Free_Times.ToString() });
            }
        }
        return str;
    }

    /// <summary>
    /// EndLogic runs first, then both protocol callbacks are added; LogicOnDisable removes the same
    /// pair, so responses that arrive while the screen is hidden are not handled here.
    /// </summary>
    protected override void LogicOnEnable()
    {
        EndLogic();
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.PVE_MOP_UP, PveMopUpSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.BUY_MOP_UP, BuyMopUpCountSuccess);
    }

    protected override void LogicOnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.PVE_MOP_UP, PveMopUpSuccess);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.BUY_MOP_UP, BuyMopUpCountSuccess);
        // Unlocks the buttons and stops any running reveal, so reopening the screen does not leave
        // it locked halfway through an animation.
        mIsMopUpBtnClick = false;
        StopAllCoroutines();
    }

    protected override void ReloginRefresh()
    {
        // After a relogin, the pending-sweep lock and the reveal coroutine are cleared in the same
        // way as on disable.
        base.ReloginRefresh();
        mIsMopUpBtnClick = false;
        StopAllCoroutines();
    }

    //扫荡成功，进入扫荡结束的第三阶段：显示奖励界面
    private void PveMopUpSuccess(int result, object obj)
    {
        // A result of 0 means success, and obj carries the reward list; any other result only
        // releases the lock so the player can try again.
        if (result == 0)
        {
            List<PveReward> sResult = (List<PveReward>)obj;
            mRewardList = sResult;
            MopUpEnd();
        }
        else
        {
            mIsMopUpBtnClick = false;
        }
    }

    //购买扫荡次数成功后的响应
    private void BuyMopUpCountSuccess(int result, object obj)
    {
        // Ignores the result and rereads the remaining mop-up times, then recomputes the
        // many-times count and its label.
        SetMopUpCount();
        SetMopUpBtn();
    }

    //初始化扫荡界面，重置清空扫荡界面所有显示
    public void Init(int smallLevelId, bool istrialLevel)
    {
        // If no level config exists for this id, only the id, the template and the titles change,
        // and the rest of the previous state stays.
        mSmallLevelId = smallLevelId;
        mIsTrialLevel = istrialLevel;
        if (mIsTrialLevel)
        {
            mItemDemo = mTran.FindChild("Demo_TrialItem").gameObject;
            pveLevelTitle.SetActive(false);
            trialTitle.SetActive(true);
        }
        else
        {
            mItemDemo = mTran.FindChild("Demo_Item").gameObject;
            pveLevelTitle.SetActive(true);
            trialTitle.SetActive(false);
        }
        mSmallLevelConfig = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(mSmallLevelId);
        if (mSmallLevelConfig != null)
        {
            // The group progress can be null, for example when the group has no record yet;
            // SetMopUpBtn then falls back to the full configured count.
            mSmallGroupInfo = GameContext.GetInstance().GetPlayerData().GetLevelProgress().GetSmallLevelGroupInfo(mSmallLevelConfig.iICrossGroupID);
            mSmallGroupConfig = QMConfigCenter.Instance.SmallLevelGroupConfigManager.GetSmallLevelGroupConfig(mSmallLevelConfig.iICrossGroupID);
            Init();
        }
    }

    /// <summary>
    /// Resets the dialog to the start state; the confirm button reuses it to offer another sweep.
    /// </summary>
    private void Init()
    {
        mStartTran.gameObject.SetActive(true);
        mEndTran.gameObject.SetActive(false);
        SetMopUpCount();
        SetMopUpBtn();
        mMopUpBtn.gameObject.SetActive(true);
        mMopUpManyBtn.gameObject.SetActive(true);
        mAffirmBtn.gameObject.SetActive(false);
    }

    //点击扫荡按钮进入第三阶段扫荡结束显示奖励阶段
    private void MopUpEnd()
    {
        mStartTran.gameObject.SetActive(false);
        mEndTran.gameObject.SetActive(true);
        // Keeps the result area off-screen while the table lays out its rows; ViewMopUpResult
        // moves it back to mEndTranPosition.
        mEndTran.localPosition = new Vector3(5000, 0, 0);
        SetMopUpCount();
        SetMopUpBtn();
        mMopUpBtn.gameObject.SetActive(false);
        mMopUpManyBtn.gameObject.SetActive(false);
        mAffirmBtn.gameObject.SetActive(false);
        FillMopUpEndList();
    }

    //装载扫荡结束的奖励列表
    private void FillMopUpEndList()
    {
        // A null list means no rewards came back, so the lock is released and a notice is shown
        // instead of the result list.
        if (mRewardList != null)
        {
            //将拖拽回弹取消掉，同时回到初始位置
            SpringPanel springPanel = mPanel.GetComponent<SpringPanel>();
            if (springPanel != null)
            {
                // Removing the spring stops it from pulling the panel toward its old target after
                // the position is reset below.
                UnityEngine.Object.DestroyImmediate(springPanel);
            }
            mPanel.localPosition = mPanelPosition;
            mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;
            // Makes or reuses exactly one child row per reward under the table.
            mRewardObjList = GameUtility.GetOrCreateChildObjectsFromTemplate(mTable, mItemDemo, mRewardList.Count);
            UITable tablelist = mTable.GetComponent<UITable>();
            tablelist.repositionNow = true;
            // The callback is set before Reposition, so OnMessageTableReposition runs after the
            // rows have their final positions.
            tablelist.onReposition = OnMessageTableReposition;
            tablelist.Reposition();
        }
        else
        {
            mIsMopUpBtnClick = false;
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202137), ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
    }

    //为每个奖励prefab重新排序
    private void OnMessageTableReposition()
    {
        //按updatePostion位置从大到小排序
        mRewardObjList.Sort(CompareGameobjectPos);
        //添加奖励的prefab
        for (int i = 0; i < mRewardObjList.Count; i++)
        {
            // After sorting, row i is the i-th from the top and gets reward i, so the rewards read
            // top to bottom in list order.
            MopUpEndItem mopUpEndItem = UnityMiddleWare.AddOnlyComponent<MopUpEndItem>(mRewardObjList[i]);
            mopUpEndItem.Init(i, mRewardList[i], mIsTrialLevel);
        }
        mClick.SetActive(false);
        // Stops any reveal still running from an earlier list before starting a new one.
        StopAllCoroutines();
        StartCoroutine(ViewMopUpResult());
    }

    /// <summary>
    /// 比较游戏对象的Y轴坐标
    /// </summary>
    /// <param name="left">比较左值</param>
    /// <param name="right">比较右值</param>
    /// <returns>如果大于返回-1，小于返回1，等于返回0</returns>
    private int CompareGameobjectPos(GameObject left, GameObject right)
    {
        // Orders higher rows first. For example, rows at y = 0, -80 and -160 sort into that order.
        if (left.transform.localPosition.y > right.transform.localPosition.y)
        {
            return -1;
        }
        else if (left.transform.localPosition.y < right.transform.localPosition.y)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Reveals the rows one at a time. All rows are first pushed to x = 2000; _x keeps the x of the
    /// last row handled, and each row gets that x back when it is shown.
    /// </summary>
    private IEnumerator ViewMopUpResult()
    {
        float _x = 0;
        float yPostion = 0;
        //所有预制体初始位置都设置到不可见
        for (int i = 0; i < mRewardObjList.Count; i++)
        {
            Vector3 vec = mRewardObjList[i].transform.localPosition;
            _x = vec.x;
            vec.x = 2000;
            mRewardObjList[i].transform.localPosition = vec;
        }
        // The result area comes back only after every row has been hidden, so no row flashes on
        // screen.
        mEndTran.localPosition = mEndTranPosition;
        for (int i = 0; i < mRewardObjList.Count; i++)
        {
            //显示预制体
            Vector3 vec = mRewardObjList[i].transform.localPosition;
            vec.x = _x;
            mRewardObjList[i].transform.localPosition = vec;
            if (mIsTrialLevel)
            {
                //掉落项的高度
                yPostion = yPostion + mPanel.FindChild("Table").GetChild(i).FindChild("RootNode").localScale.y;
                float offSetY = mPanel.GetComponent<UIPanel>().clipRange.w > yPostion ? 0 : (yPostion -mPanel.GetComponent<UIPanel>().clipRange.w);
                Vector3 postion = new Vector3(mPanel.localPosition.x, offSetY, mPanel.localPosition.z);
                SpringPanel.Begin(mPanel.gameObject, postion, 13f);
            }
            else
            {
                // Normal levels scroll the draggable panel so that row i comes into view.
                mPanel.GetComponent<UIDragablePanelExtend>().MoveToTargetIndex(mRewardObjList.Count, 1.5f, i);
            }
            
            // Each row waits 0.2 seconds, then, if it is active, plays its reward effect and waits
            // for the duration that PlayEffect returns.
            yield return new WaitForSeconds(0.2f);
            //执行扫荡奖励获得的表现
            if (mRewardObjList[i].activeInHierarchy)
            {
                float needTime = mRewardObjList[i].GetComponent<MopUpEndItem>().PlayEffect();
                yield return new WaitForSeconds(needTime);
            }
        }
        // The reveal has finished, so sweeps and closing are allowed again and the confirm button
        // appears.
        mIsMopUpBtnClick = false;
        mAffirmBtn.gameObject.SetActive(true);
        mClick.SetActive(true);
    }

    //更新玩家当前使用的扫荡令的数量
    private void SetMopUpCount()
    {
        // Shows the player's remaining mop-up times from level progress.
        mMopUpCountLabel.SetText(new LocalizedText2(GameContext.GetInstance().GetPlayerData().GetLevelProgress().GetRemainingMopUpTimes().ToString(), ColorTag.Tone1));
    }

    //通过配置表中的可通关次数，如果玩家今天通过的次数加上自动通关次数比配置表中的次数高，以配置表中的次数为主
    private void SetMopUpBtn()
    {
        LocalizedText2 mopCount = new LocalizedText2(13783, ColorTag.Tone1);
        // Remaining clears = configured daily count − clears done today + added fights. For
        // example, 10 − 7 + 2 = 5. Without group progress the full configured count is used. This
        // needs mSmallGroupConfig, which Init sets.
        mDareCount = (mSmallGroupInfo == null) ? mSmallGroupConfig.iDareCount : (mSmallGroupConfig.iDareCount - mSmallGroupInfo.DareCount + mSmallGroupInfo.AddedFightCount);
        // A result above the mop-up cap, or zero or less, is replaced by iMaxMopUpCount. For
        // example, a computed 0 with a cap of 10 becomes 10.
        if (mDareCount > mSmallGroupConfig.iMaxMopUpCount || mDareCount <= 0)
        {
            mDareCount = mSmallGroupConfig.iMaxMopUpCount;
        }
        mopCount += new LocalizedText2(mDareCount.ToString(), ColorTag.Tone1);
        mopCount += new LocalizedText2(15221, ColorTag.Tone1);
        QMUILabelExtend mopUpBtn_DescLabel = mMopUpManyBtn.FindChild("Value").GetComponent<QMUILabelExtend>();
         mopUpBtn_DescLabel.SetText(mopCount);
    }

    //修改改进前通过验证是否可扫荡：1.点击后判断本关卡今日挑战次数是否大于配置最大挑战次数：1.扫荡次数十秒，否之则执行下一步操作。
    //2.判断扫荡次数是否满足：无则购买，有则扫荡1次
    private void OnMopUpBtnClick(GameObject go)
    {
        if (mIsTrialLevel)
        {
            // Trial levels need at least one remaining challenge for the group; otherwise the
            // trial screen's buy-challenge dialog opens.
            if (GameContext.GetInstance().GetPlayerData().GetLevelProgress().GetRemainingDareCount(mSmallGroupConfig.iGroupID) > 0)
            {
                StartOneMopUp();
            }
            else
            {
                TrialScreen mTrialScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.TRAIL_SCREEN).GetComponent<TrialScreen>();
                mTrialScreen.ShowBuyFightCountScreen(false);
            }
        }
        else
        {
            StartOneMopUp();
        }
    }

    private void StartOneMopUp()
    {
        // With no mop-up times left, the purchase panel opens instead of a sweep.
        if (GameContext.GetInstance().GetPlayerData().GetLevelProgress().GetRemainingMopUpTimes() < 1)
        {
            BuyMopUpCountPanel();
        }
        else
        {
            StartMopUp(1);
        }
    }

    //修改改进前通过验证是否可扫荡：1.点击后判断本关卡今日挑战次数是否大于配置最大挑战次数：1.扫荡次数十秒，否之则执行下一步操作。
    //2.判断扫荡次数是否满足：无则购买，有则扫荡1次
    private void OnMopUpManyBtnClick(GameObject go)
    {
        if (mIsTrialLevel)
        {
            // Trial case: with enough challenges for mDareCount, the full sweep runs. With some
            // challenges left and purchases used up (-1 means no limit), the count is lowered to
            // what remains. For example, with mDareCount 5, 3 remaining, a limit of 2 and 2
            // already bought, 3 clears are swept.
            if (GameContext.GetInstance().GetPlayerData().GetLevelProgress().GetRemainingDareCount(mSmallGroupConfig.iGroupID) >= mDareCount)
            {
                StartManyMopUp();
            }
            else if (GameContext.GetInstance().GetPlayerData().GetLevelProgress().GetRemainingDareCount(mSmallGroupConfig.iGroupID) > 0)
            {
                int buyFightCount = 0;
                if (mSmallGroupInfo != null)
                {
                    buyFightCount = mSmallGroupInfo.BoughtCount;
                }
                QMVipConfig vip = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(GameContext.GetInstance().GetPlayerData().GetVipLevel());
                if (vip.iTrialFightCountBuyLimit != -1 && buyFightCount >= vip.iTrialFightCountBuyLimit)//挑战次数无法购买时
                {
                    // This lowered value stays in mDareCount until SetMopUpBtn recomputes it.
                    mDareCount = GameContext.GetInstance().GetPlayerData().GetLevelProgress().GetRemainingDareCount(mSmallGroupConfig.iGroupID);
                    StartManyMopUp();
                }
                else
                {
                    // Some challenges remain but more can still be bought, so the trial screen's
                    // buy-challenge dialog opens instead of a shorter sweep.
                    TrialScreen mTrialScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.TRAIL_SCREEN).GetComponent<TrialScreen>();
                    mTrialScreen.ShowBuyFightCountScreen(false);
                }
            }
            else
            {
                TrialScreen mTrialScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.TRAIL_SCREEN).GetComponent<TrialScreen>();
                mTrialScreen.ShowBuyFightCountScreen(false);
            }
        }
        else
        {
            StartManyMopUp();
        }
    }

    private void StartManyMopUp()
    {
        // Sweeping many times requires the VIP level set in the mop-up config; below it, only a
        // notice appears.
        if (GameContext.GetInstance().GetPlayerData().GetVipLevel() < mMopUpConfig.iNeedVipLevel)
        {
            //执行vip条件未达成的提示框
            NoticeManager.Instance.PopNotice(string.Empty, 154053, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }
        else
        {
            // Remaining mop-up times must cover the whole mDareCount; otherwise the purchase panel
            // opens.
            if (GameContext.GetInstance().GetPlayerData().GetLevelProgress().GetRemainingMopUpTimes() < mDareCount)
            {
                BuyMopUpCountPanel();
            }
            else
            {
                StartMopUp(mDareCount);
            }
        }
    }

    //购买扫荡令的界面
    private void BuyMopUpCountPanel()
    {
        // Shows the purchase panel; a successful BUY_MOP_UP response comes back through
        // BuyMopUpCountSuccess.
        mTran.FindChild("BuyMopCountPanel").gameObject.SetActive(true);
    }

    //点击开始扫荡按钮：修改后在开始扫荡前应验证：1.推图组当日的通关次数+挑战次数 < 推图表格中的当日通关次数上限时（在充值界面中有购买扫荡上限次数的选项）
    private void StartMopUp(int dareCount)
    {
        // Ignores new requests while a sweep is already in flight.
        if (mIsMopUpBtnClick == true)
        {
            return;
        }
        // Rereads group progress, since clears or purchases can change it between opening the
        // dialog and clicking.
        mSmallGroupInfo = GameContext.GetInstance().GetPlayerData().GetLevelProgress().GetSmallLevelGroupInfo(mSmallLevelConfig.iICrossGroupID);
        // The energy check covers the whole batch. For example, a cost of 6 with 5 sweeps needs
        // 30; with 25 energy the energy purchase screen opens instead.
        if (mSmallLevelConfig.iIExpendPower * dareCount > GameContext.GetInstance().GetPlayerData().GetEnergy())
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.FUNC_BUY);
            GameObject funbuyScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.FUNC_BUY);
            if (funbuyScreen != null)
            {
                funbuyScreen.GetComponent<FuncBuyScreen>().Init(QMFuncType.TiLiManager, 0, false);
            }
        }
        else if (GameContext.GetInstance().GetPlayerData().GetBag().IsAnyBagFull() == false)
        {
            // Normal levels also check the group's daily limit. For example, 8 clears today plus 3
            // more against a limit of 10 opens the challenge-limit purchase for this group. When
            // any bag is full, the method does nothing.
            if (mIsTrialLevel == false && mSmallGroupInfo != null && mSmallGroupInfo.DareCount + dareCount > mSmallGroupConfig.iDareCount)
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.FUNC_BUY);
                GameObject funbuy = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.FUNC_BUY);
                if (funbuy != null)
                {
                    funbuy.GetComponent<FuncBuyScreen>().Init(QMFuncType.PveChallengeLimit, mSmallLevelConfig.iICrossGroupID, false);
                }
            }
            else
            {
                // Locks the dialog before entering the level; the second argument is true only for
                // a single sweep.
                mIsMopUpBtnClick = true;
                GameContext.GetInstance().EnterLevelWithFlag(mSmallLevelId, dareCount == 1);
            }
        }
    }

    //确认按钮
    private void OnAffirmBtnClick(GameObject go)
    {
        //重新进入扫荡界面
        Init();
        //清除数据
        mRewardList = null;
        // Together with Init and the cleared reward list, this lets the player start another sweep
        // from a clean start state.
        mIsMopUpBtnClick = false;
        // Gives the page manager a chance to show any screen waiting behind this one.
        PageManager.GetInstance().TryShowNextScreen();
    }

    private void OnCloseClick(GameObject go)
    {
        // Closing is refused while a sweep request or reveal is running, so the result callback
        // still finds the screen.
        if (mIsMopUpBtnClick == true)
        {
            return;
        }
        if (mIsTrialLevel)
        {
            PageManager.GetInstance().TryShowNextScreen();
            // Trial sweeps return to the trial screen, and normal sweeps return to the level
            // screen, both through a delayed close of this screen.
            RootUIManager.Instance.SwitchTargetScreenDelayClose(SCREEN_TYPE.PVE_LEVEL_MOPUP_SCREEN, SCREEN_TYPE.TRAIL_SCREEN);
        }
        else
        {
            PageManager.GetInstance().TryShowNextScreen();
            RootUIManager.Instance.SwitchTargetScreenDelayClose(SCREEN_TYPE.PVE_LEVEL_MOPUP_SCREEN, SCREEN_TYPE.PVE_LEVEL_SCREEN);
        }
    }
}
