/*
 * Shows a scrollable preview of rewards for either tower layers or fight-master rank bands, chosen
 * by mRewardType. Awake caches the scroll panel's starting position and clip range and wires the
 * close controls. Each enable rebuilds the config list for the mode. At the end of that frame it
 * resets the scroll panel and hands the row count, a template row and FillRewardLayerContent to
 * the table manager. FillRewardLayerContent gives each row a ConquerTowerRewardPreviewItem
 * initialised with the matching config. Closing returns to the screen that belongs to the mode.
 */
using UnityEngine;
using GameConfig;
using System.Collections.Generic;
using System.Collections;
using Display;
using ZoneRequests;
using GameProtocol;
using Activities;
using System;
using Battle2;

[System.Reflection.Obfuscation(Exclude = true)]
/// <summary>
/// 征途 回馈展示界面
/// </summary>
public class ConquerTowerRewardPreviewScreen : BaseUI
{
    public enum REWARD_TYPE_CTRPC
    {
        TOWER,
        FIGHT_MASTER,
    }

    private const string REWARD_ITEM_NAME = "ITEM_REWARD_";
    private Transform mTran;

    //内容板
    private Transform mPanel;
    //table
    private Transform mTable;

    //初始化坐标
    private Vector3 mPanelPosition = Vector3.zero;
    /// <summary>
    /// Saved in Awake so every refill can put the scroll view back at its starting offset and clip
    /// window.
    /// </summary>
    private Vector4 mPanelRange = Vector4.zero;

    private List<GameConfig.QMConquestTowerSmallLevelConfig> mRewardConfigList_tower = new List<QMConquestTowerSmallLevelConfig>();
    private List<GameConfig.QMFightMasterOrderRewardsConfig> mRewardConfigList_fightMaster;

    /// <summary>
    /// Read in Awake and in LogicOnEnable, so it has to be set before the screen wakes or is
    /// enabled.
    /// </summary>
    public REWARD_TYPE_CTRPC mRewardType;

    private void Awake()
    {
        mTran = this.transform;

        Transform title = mTran.FindChild(UIConstString.TITLE);
        if (title != null)
        {
            // The title text depends on whether the player's VIP level is at least 6.
            if (GameContext.GetInstance().GetPlayerData().GetVipLevel() >= 6)
            {
                title.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(138023, ColorTag.Tone22));
            }
            else
            {
                title.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(138022, ColorTag.Tone22));
            }
        }

        UIEventListener.Get(mTran.FindChild(ConstString.CLOSE_MENU).gameObject).onClick = OnCloseClick;
        // Tapping the backdrop closes the screen just like the close button.
        UIEventListener.Get(mTran.FindChild("cover").gameObject).onClick = OnCloseClick;

        mPanel = mTran.FindChild(ConstString.SCROLL_VIEW);
        mTable = mPanel.FindChild(ConstString.TABLE);

        mPanelPosition = mPanel.localPosition;
        mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;

        if (mRewardType == REWARD_TYPE_CTRPC.FIGHT_MASTER)
        {
            QMUILabelExtend titleText = this.transform.FindChild(ConstString.CONQUEST_TOWER_REWARD_PREVIEW).GetComponent<QMUILabelExtend>();
            titleText.gameObject.SetActive(true);
            titleText.SetText(13810);
        }
    }

    protected override void LogicOnEnable()
    {
        EndLogic();
        if (mRewardType == REWARD_TYPE_CTRPC.TOWER)
        {
            mRewardConfigList_tower.Clear();
            List<GameConfig.QMConquestTowerSmallLevelConfig> allConquestLevel = QMConfigCenter.Instance.ConquestTowerLevelManager.GetAllConquestTowerLevel();
            //快速拿到奖励列表
            for (int i = 0; i < allConquestLevel.Count; ++i)
            {
                GameConfig.QMConquestTowerSmallLevelConfig cttc = allConquestLevel[i];
                // Only layers whose iIsHaveReward is above 0 get a row, so row i is the i-th
                // rewarding layer in the manager's order.
                if (cttc.iIsHaveReward > 0)
                {
                    mRewardConfigList_tower.Add(cttc);
                }
            }
        }
        if (mRewardType == REWARD_TYPE_CTRPC.FIGHT_MASTER)
            mRewardConfigList_fightMaster = QMConfigCenter.Instance.FightMasterOrderRewardsConfigMgr.AllRewards;

        // Filling waits for the end of the frame through the coroutine below instead of running
        // inside the enable call.
        StartCoroutine(Init());
    }

    IEnumerator Init()
    {
        yield return new WaitForEndOfFrame();
        FillRewardLayerList();
    }

    /// <summary>
    /// 填充奖励层级列表
    /// </summary>
    private void FillRewardLayerList()
    {
        // Restores the cached offset and clip range, then removes any NGUI SpringPanel left on the
        // panel. SpringPanel animates a panel toward a target, and DestroyImmediate removes it
        // before the table is rebuilt so it cannot pull the restored position away.
        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;
        SpringPanel sp = mPanel.GetComponent<SpringPanel>();
        if (sp != null)
        {
            DestroyImmediate(sp);
        }

        //数据模型换为物品
        Transform itemReward = mTable.GetChild(0);
        if (mRewardType == REWARD_TYPE_CTRPC.TOWER)
        {
            // The table's first child serves as the template row; the manager gets the row count,
            // start index 0 and the fill callback.
            mTable.GetComponent<QMUITableManager>().StartManager(mRewardConfigList_tower.Count, 0, itemReward.gameObject, FillRewardLayerContent);
        }
        else if (mRewardType == REWARD_TYPE_CTRPC.FIGHT_MASTER)
            mTable.GetComponent<QMUITableManager>().StartManager(mRewardConfigList_fightMaster.Count, 0, itemReward.gameObject, FillRewardLayerContent);
    }

    void FillRewardLayerContent(int index, GameObject go)
    {
        int nNumber = 0;
        if (mRewardType == REWARD_TYPE_CTRPC.TOWER)
            nNumber = mRewardConfigList_tower.Count;
        else if (mRewardType == REWARD_TYPE_CTRPC.FIGHT_MASTER)
            nNumber = mRewardConfigList_fightMaster.Count;

        // Indexes outside the current list are ignored, for example index 5 when there are five
        // configs.
        if (index >= nNumber || index < 0)
        {
            return;
        }
        // Rows are renamed by index, for example ITEM_REWARD_0.
        go.name = REWARD_ITEM_NAME + index;

        ConquerTowerRewardPreviewItem ctrpi = go.GetComponent<ConquerTowerRewardPreviewItem>();
        // The row component is added on demand if the row lacks it, and is reinitialised on every
        // fill.
        if (ctrpi == null)
        {
            ctrpi = go.AddComponent<ConquerTowerRewardPreviewItem>();
        }

        if (mRewardType == REWARD_TYPE_CTRPC.TOWER)
        {
            GameConfig.QMConquestTowerSmallLevelConfig ctslc = mRewardConfigList_tower[index];
            ctrpi.Init(ctslc);
        }
        else if (mRewardType == REWARD_TYPE_CTRPC.FIGHT_MASTER)
        {
            GameConfig.QMFightMasterOrderRewardsConfig fmorc = mRewardConfigList_fightMaster[index];
            ctrpi.Init(fmorc);
        }
    }

    protected override void LogicOnDisable()
    {
    }

    //打开页面
    void OnCloseClick(GameObject go)
    {
        // Each mode returns to its own parent screen; NONE is passed on if the mode matches
        // neither case.
        SCREEN_TYPE tScreenType = SCREEN_TYPE.NONE;
        switch (mRewardType)
        {
            case REWARD_TYPE_CTRPC.TOWER:
                tScreenType = SCREEN_TYPE.SCREEN_CONQUEST_TOWER_DISPATCH;
                break;
            case REWARD_TYPE_CTRPC.FIGHT_MASTER:
                tScreenType = SCREEN_TYPE.SCREEN_FIGHT_MASTER;
                break;
        }
        RootUIManager.Instance.SwitchTargetScreen(tScreenType, SCREEN_TYPE.NONE);
    }
}
