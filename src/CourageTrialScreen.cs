/*
 * Lists all explore-type big levels two per row. InitSelf loads the level list once, and
 * LogicOnEnable asks the table manager for enough rows, cloning the ItemsGroup template. The
 * manager calls CommunicateWithTableManager per row, which passes that row's two big-level IDs to
 * CourageTrailItemsGroup, using 0 for a missing second slot.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class CourageTrialScreen : PopRegisteredInScreenType 
{
    private Transform mTable_trans;
    private GameObject mItemsGroupDemo;
    private UIPanel mPanel;
    private bool mSelfInited;
    private List<GameConfig.QMBigLevelConfig> mCourageTrialBigLevels = new List<GameConfig.QMBigLevelConfig>();
    private void Awake() 
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }
    private void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;
            Transform mainPanel = transform.FindChild("Panel");
            mPanel = mainPanel.FindChild("Draggable Panel").GetComponent<UIPanel>();
            mTable_trans = mPanel.transform.FindChild("Table");
            mItemsGroupDemo = mainPanel.FindChild("ItemsGroup").gameObject;
            UIEventListener.Get(mainPanel.parent.FindChild("CloseBtn").gameObject).onClick = CloseBtnClick;
            mCourageTrialBigLevels.AddRange(QMConfigCenter.Instance.BigLevelConfigManager.GetTargetBigLevelByType(
                GameConfig.QMBigLevelType.BUSINESS_BIG_LEVEL_EXPLORE));
            // Dragging is enabled only with more than four levels, that is, more than two rows.
            mPanel.GetComponent<UIDraggablePanel>().enabled = mCourageTrialBigLevels.Count > 4;
        }
    }
    protected override void LogicOnEnable() 
    {
        base.LogicOnEnable();
        // The row count is the level count divided by 2, rounded up: 5 levels give 2 rows plus 1,
        // so 3 rows.
        int rowCount = mCourageTrialBigLevels.Count / 2;
        if (mCourageTrialBigLevels.Count % 2 != 0)
        {
            rowCount += 1;
        }
        mTable_trans.GetComponent<UITableManager>().StartUITableManager(rowCount, 0, mItemsGroupDemo, 
            CommunicateWithTableManager);
        EndLogic();
    }
    /// <summary>
    /// Row index i maps to levels 2i and 2i+1. With 5 levels, row 2 gets level 4's big-level ID and
    /// 0, and the 0 hides the second slot.
    /// </summary>
    private void CommunicateWithTableManager(int index, GameObject go)
    {
        int item1Index = 0; // 0代表不存在
        int bigLevIndex1 = index * 2;
        if (bigLevIndex1 < mCourageTrialBigLevels.Count)
        {
            item1Index = mCourageTrialBigLevels[bigLevIndex1].iIPinstanceID;
        }
        int item2Index = 0;
        int bigLevIndex2 = bigLevIndex1 + 1;
        if (bigLevIndex2 < mCourageTrialBigLevels.Count)
        {
            item2Index = mCourageTrialBigLevels[bigLevIndex2].iIPinstanceID;
        }
        go.GetComponent<CourageTrailItemsGroup>().Init(item1Index, item2Index);
    }
    private void CloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_COURAGE_TRIAL, SCREEN_TYPE.SCREEN_NONE);
        // After closing, whatever screen was registered to open next is opened.
        OpenNeedOpenScreen();
    }
}
