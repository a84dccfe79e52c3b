/*
 * Shows the player's fight history as a scrolling list. On enable it registers for the PVP history
 * response, may also open the esports rank screen, and sends a reset request. A successful
 * response makes it read the records from FightMasterState and give them to a UITableManager,
 * which fills one row item per record in reverse list order. The response callback is removed on
 * disable.
 */
using Activities;
using Battle2;
using Display;
using GameProtocol;
using Strings;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using ZoneRequests;

/// <summary>
/// 藏剑斋记录界面
/// </summary>
[Obfuscation(Exclude = true)]
public class FightMasterRecordScreen : PopRegisteredInScreenType
{
    #region Components
    /// <summary>
    /// UITableManager组件 
    /// </summary>
    UITableManager mTableMgr;
    /// <summary>
    /// 关闭按钮
    /// </summary>
    GameObject mCloseBtn;
    /// <summary>
    /// 条目demo
    /// </summary>
    GameObject mItemDemo;
    #endregion

    /// <summary>
    /// 记录信息
    /// </summary>
    private List<PvpHistoryInfo> mRecordsInfos;
    /// <summary>
    /// 自身初始化成功
    /// </summary>
    private bool mSelfInited = false;
    GameObject mBackMask_go;

    #region Unity CallBack
    void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;

            //组件拿到部分
            mCloseBtn = transform.FindChild(QMConst.NodeName_CloseBtn).gameObject;
            mItemDemo = transform.FindChild(QMConst.NodeName_ItemDemo).gameObject;
            mTableMgr = transform.FindChild(QMConst.NodeName_ItemsScrollView).GetComponent<UITableManager>();
            mBackMask_go = transform.FindChild(QMConst.NodeName_BackMask).gameObject;

            //添加按钮监听
            UIEventListener.Get(mCloseBtn).onClick = OnCloseBtnClick;
            UIEventListener.Get(mBackMask_go).onClick = OnCloseBtnClick;
        }
    }

    /// <summary>
    /// 屏幕打开时逻辑处理
    /// </summary>
    protected override void LogicOnEnable()
    {
        base.LogicOnEnable();

        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_PVP_History_Response, OnRecRecordsMsg);

        // The two screens' configured layouts decide whether ESPORTSRANK must be opened too; it is
        // switched to only when its page object is missing or not active in the hierarchy.
        ScreenInfo config_fightMaster = RootUIManager.Instance.GetScreenConf(SCREEN_TYPE.FIGHTMASTERRECORD);
        ScreenInfo config_esports = RootUIManager.Instance.GetScreenConf(SCREEN_TYPE.ESPORTSRANK);
        //canBackScreen是esportsRank的话需要打开一下esportsRank
        if (config_fightMaster.Layout != config_esports.Layout)
        {
            GameObject esportsRankScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ESPORTSRANK);
            if (esportsRankScreen == null || !esportsRankScreen.activeInHierarchy)
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.ESPORTSRANK);
            }
        }

       
        // The response callback was added at the top of this method, before this request goes out.
        MasterFightResetRequest.Send();

        EndLogic();
    }


    /// <summary>
    /// 屏幕关闭时逻辑处理
    /// </summary>
    protected override void LogicOnDisable()
    {
        base.LogicOnDisable();

        // Removes the same delegate added in LogicOnEnable, so a closed screen no longer rebuilds
        // its list on history responses.
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_PVP_History_Response, OnRecRecordsMsg);
    }
    #endregion

    #region Methods
    /// <summary>
    /// 关闭按钮点击事件
    /// </summary>
    /// <param name="go"></param>
    private void OnCloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.FIGHTMASTERRECORD, SCREEN_TYPE.NONE);
    }

    /// <summary>
    /// 收到战斗记录
    /// </summary>
    /// <param name="result"></param>
    /// <param name="res"></param>
    private void OnRecRecordsMsg(int result, object res)
    {
        // A non-zero result leaves the list as it was. The response object is not read; the
        // records come from FightMasterState.
        if (result == 0)
        {
            mRecordsInfos = FightMasterState.GetBattleRecords();
            Show();
        }
    }

    /// <summary>
    /// 屏幕展示
    /// </summary>
    private void Show()
    {
        // Guards against Show running before Awake has looked up the components.
        if (!mSelfInited)
        {
            InitSelf();
        }

        // The row count is the record count, mItemDemo is passed as the row object, and each row
        // is filled through CommunicateWithTableManager.
        mTableMgr.StartUITableManager(mRecordsInfos.Count, 1, mItemDemo, CommunicateWithTableManager);
    }

    /// <summary>
    /// 动态加载交互
    /// </summary>
    /// <param name="index"></param>
    /// <param name="go"></param>
    private void CommunicateWithTableManager( int index, GameObject go)
    {
        // Row index maps to list position Count-1-index, so rows show the list back to front: with
        // 5 records, row 0 gets record 4 and row 4 gets record 0. The first test rejects an index
        // above Count-1, the second a negative index.
        if (mRecordsInfos.Count - 1 -index < 0 || mRecordsInfos.Count - 1 - index >= mRecordsInfos.Count)
        {
            return;
        }

        FightMasterRecordItem item = go.GetComponent<FightMasterRecordItem>();
        item.Init(mRecordsInfos[mRecordsInfos.Count -1 - index]);
    }
    #endregion
}
