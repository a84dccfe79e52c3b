/*
 * Builds and shows the reward list for big levels whose config type is 1702, with one row per
 * level and a set of reward boxes in each row. InitRewardDetall pairs level configs with the
 * player's progress entries. It then flattens each level's non-empty star reward boxes into
 * m_rewardBoxList and records each level's slice in rewardListIndex, and FillReward creates that
 * many rows and repositions the table. When the table calls back, OnRewardReposition sorts the
 * rows top to bottom and hands rows, boxes and slices to RewardBarLayout, then MoveDragPanel
 * scrolls toward the first level holding a box in the Alignment.Center state. Init switches the
 * screen into fight result mode, where a successful reward fetch opens the item gain screen.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System.Linq;
using GameConfig;
using GameProtocol;
using App.Smithy;
using Battle2;
using Display;
using Strings;

/// <summary>
/// 大悬赏挑战奖励Screen
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class BigLevelRewardScreen : BaseUI
{

    #region UIReference Field 奖励节点

    /// <summary>
    /// Table whose children are the level rows; found in Awake and filled with rows by FillReward.
    /// </summary>
    private Transform m_rewardTable = null;

    #endregion

    /// <summary>
    /// Only big level configs whose iIType equals this value are kept, both when building rows and
    /// in LevelRewardIndex.
    /// </summary>
    private const int BIGLEVEL_TYPE_DUOSHAO = 1702;

    /// <summary>
    /// Parallel to m_big_level_info: entry k of each describes the same level, so removals from one
    /// are matched in the other wherever that index exists.
    /// </summary>
    private List<QMBigLevelConfig> m_Allbiglevel_config = new List<QMBigLevelConfig>();
    /// <summary>
    /// Row objects under m_rewardTable, sorted by height before binding so that row k matches
    /// config k.
    /// </summary>
    private List<GameObject> m_rewardObjList;
    private RewardCategory m_reward_type = RewardCategory.NORMAL;
    private List<LevelProgress.BigLevelInfo> m_big_level_info = new List<LevelProgress.BigLevelInfo>();
    private int[,] rewardListIndex; //第一位是当前每种通关奖励在m_rewardBoxList中的第一个下标，第二位是同一种通关奖励的数量
    /// <summary>
    /// All levels' reward boxes in level order, sliced per level by rewardListIndex.
    /// </summary>
    private List<RewardBoxEntry> m_rewardBoxList = new List<RewardBoxEntry>();

    private RewardBarLayout rm;
    /// <summary>
    /// Public static, so any code can set these indices before RefreshItem passes them to
    /// RewardBarLayout.
    /// </summary>
    public static int listIndex = 0;
    public static int boxIndex = 0;
    public static int boxmoveIndex = 0;

    /// <summary>
    /// Panel position and clip range captured in Awake; FillReward restores them so each refill
    /// starts from the unscrolled view.
    /// </summary>
    private Vector3 mPanelPosition = Vector3.zero;
    private Vector4 mPanelRange = Vector4.zero;

    /// <summary>
    /// Number of level rows FillReward creates: incremented per processed level and decremented
    /// again for levels dropped for having no boxes.
    /// </summary>
    private int hasOpenLevelCount = 0;
    /// <summary>
    /// Parked at x=1200 in Awake and moved to x=0 by MoveDragPanel, so the list stays out of view
    /// until the scroll target is set.
    /// </summary>
    private Transform rewardListTrans = null;

    void Awake()
    {
        rewardListTrans = this.transform.FindChild(EncodedStringCache.aQx());
        rewardListTrans.localPosition = new Vector3(1200, 40, 0);
        m_rewardTable = this.transform.FindChild(EncodedStringCache.aGO());
        UIEventListener.Get(this.transform.FindChild(EncodedStringCache.jK()).gameObject).onClick =
            OnCloseClick;

        rm = new RewardBarLayout();
        mPanelPosition = this.transform.FindChild(EncodedStringCache.aGn()).localPosition;
        mPanelRange = this.transform.FindChild(EncodedStringCache.aGn()).GetComponent<UIPanel>().clipRange;
    }

    protected override void LogicOnEnable()
    {
        // Triggers the all big level info handler on every enable; the rows are built later
        // through InitBigLevelRewardDetail1, and OnRewardReposition calls EndLogic(true) once they
        // are bound.
        HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.HTTP_MSG_GET_BIG_LEVEL_ALL_INFO_V1);
        EndLogic(false);
    }

    protected override void LogicOnDisable() { }

    public void RefreshItem()
    {
        // Passes the static indices straight through; nothing in this class assigns them.
        rm.RefreshBigLevelReward(listIndex, boxIndex, boxmoveIndex);
    }

    public void InitBigLevelRewardDetail1()
    {
        this.StartCoroutine(StartInit());
    }

    private IEnumerator StartInit()
    {
        // InitRewardDetall runs at the end of the current frame, not during the call that started
        // the coroutine.
        yield return new WaitForEndOfFrame();
        InitRewardDetall();
    }

    void InitRewardDetall()
    {
        m_reward_type = RewardCategory.NORMAL;

        //在刷新界面时 清空m_rewardBoxinfo
        m_rewardBoxList.Clear();
        // Reset so the row count reflects only this rebuild.
        hasOpenLevelCount = 0; ;
        m_Allbiglevel_config.Clear();

        m_big_level_info.Clear();
        m_big_level_info = GameContext.GetInstance().GetSelfPlayerData().GetLevelProgress().GetAllBigLevelInfos();

        // With fewer than four progress entries, rows come from the first three normal big level
        // configs instead of from progress, so allConfigs must hold at least three entries or the
        // indexing below throws.
        if (m_big_level_info.Count < 4)
        {
            List<QMBigLevelConfig> allConfigs = new List<QMBigLevelConfig>();
            allConfigs = QMConfigCenter.Instance.BigLevelConfigManager.GetAllNormalBigLevels();
            for (int i = 0; i < 3; i++)
            {
                this.m_Allbiglevel_config.Add(allConfigs[i]);
            }
            // Removing at i and stepping i back keeps the next element from being skipped; the
            // progress entry at i is dropped only when one exists, since progress may be shorter
            // than the config list.
            for (int i = 0; i < m_Allbiglevel_config.Count; i++)
            {
                if (m_Allbiglevel_config[i].iIType != BIGLEVEL_TYPE_DUOSHAO)
                {
                    this.m_Allbiglevel_config.RemoveAt(i);
                    if (i < this.m_big_level_info.Count)
                        this.m_big_level_info.RemoveAt(i);
                    i--;
                }

            }
            // Sized after type filtering; rows left over by levels dropped below for having no
            // boxes keep zeros at the end.
            rewardListIndex = new int[m_Allbiglevel_config.Count, 2];
            bool canAdd = true;
            for (int k = 0; k < this.m_Allbiglevel_config.Count; k++)
            {
                int rewardNum = 0;
                if (canAdd == true)
                {
                    hasOpenLevelCount++;

                    for (int j = 0; j < m_Allbiglevel_config[k].astStarRewardList.Length; j++)
                    {
                        // A zero box id is skipped and produces no entry.
                        if (m_Allbiglevel_config[k].astStarRewardList[j].iRewardBoxId != 0)
                        {
                            rewardNum++;

                            RewardBoxEntry tempInfo = new RewardBoxEntry();
                            tempInfo.Category = RewardCategory.NORMAL;

                            tempInfo.BoxId = m_Allbiglevel_config[k].astStarRewardList[j].iRewardBoxId;
                            tempInfo.Level = m_Allbiglevel_config[k].astStarRewardList[j].iStarCount;

                            // Levels without a progress entry get Alignment.Right for every box;
                            // otherwise the state is looked up by slot index j, which also counts
                            // skipped zero slots.
                            if (m_big_level_info.Count > k && m_big_level_info[k] != null)
                            {
                                tempInfo.State = m_big_level_info[k].GetRewardTypeByRewardIndex(j);
                            }
                            else
                            {
                                tempInfo.State = Alignment.Right;
                            }

                            QMRewardBoxConfig info = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(tempInfo.BoxId);

                            // Copies only the first iRewardBoxItemCount items of the box config's
                            // item list.
                            for (int i = 0; i < info.iRewardBoxItemCount; ++i)
                            {
                                tempInfo.Items.Add(info.astRewardBoxItemList[i]);
                            }

                            m_rewardBoxList.Add(tempInfo);
                        }
                    }

                    if (rewardNum > 0)
                    {
                        // Each level starts where the previous one ends: with 2 boxes at level 0
                        // and 3 at level 1, the rows become {0,2} and {2,3}.
                        if (k > 0)
                        {
                            rewardListIndex[k, 0] = rewardListIndex[k - 1, 0] + rewardListIndex[k - 1, 1];
                            rewardListIndex[k, 1] = rewardNum;
                        }
                        else
                        {
                            rewardListIndex[k, 0] = 0;
                            rewardListIndex[k, 1] = rewardNum;
                        }
                    }
                    else
                    {
                        // A level with no boxes is dropped from both lists, and k and the row
                        // count step back, so the next level takes over row k of rewardListIndex.
                        this.m_Allbiglevel_config.RemoveAt(k);
                        if (k < this.m_big_level_info.Count)
                            this.m_big_level_info.RemoveAt(k);
                        k--;
                        hasOpenLevelCount--;

                    }
                }
            }
        }
        else
        {
            // With four or more entries, each progress entry supplies its level config by
            // BigLevelID, so both lists start at the same length and the removals below drop the
            // progress entry unconditionally.
            for (int i = 0; i < m_big_level_info.Count; i++)
            {
                m_Allbiglevel_config.Add(QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID((int)m_big_level_info[i].BigLevelID));
            }

            for (int i = 0; i < m_Allbiglevel_config.Count; i++)
            {
                if (m_Allbiglevel_config[i].iIType != BIGLEVEL_TYPE_DUOSHAO)
                {
                    this.m_Allbiglevel_config.RemoveAt(i);
                    this.m_big_level_info.RemoveAt(i);
                    i--;
                }

            }
            rewardListIndex = new int[m_Allbiglevel_config.Count, 2];
            bool canAdd = true;
            for (int k = 0; k < this.m_Allbiglevel_config.Count; k++)
            {
                int rewardNum = 0;
                if (canAdd == true)
                {
                    // Once a level with no progress entry is counted, canAdd turns false and all
                    // later levels are skipped, so the rows end at that level.
                    if (m_big_level_info[k] == null)
                    {
                        canAdd = false;
                    }

                    hasOpenLevelCount++;
                    for (int j = 0; j < this.m_Allbiglevel_config[k].astStarRewardList.Length; j++)
                    {
                        if (m_Allbiglevel_config[k].astStarRewardList[j].iRewardBoxId != 0)
                        {
                            rewardNum++;

                            RewardBoxEntry tempInfo = new RewardBoxEntry();
                            tempInfo.Category = RewardCategory.NORMAL;

                            tempInfo.BoxId = m_Allbiglevel_config[k].astStarRewardList[j].iRewardBoxId;
                            tempInfo.Level = m_Allbiglevel_config[k].astStarRewardList[j].iStarCount;

                            if (m_big_level_info[k] != null)
                            {
                                tempInfo.State = m_big_level_info[k].GetRewardTypeByRewardIndex(j);
                            }
                            else
                            {
                                tempInfo.State = Alignment.Right;
                            }

                            QMRewardBoxConfig info = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(tempInfo.BoxId);
                            for (int i = 0; i < info.iRewardBoxItemCount; ++i)
                            {
                                tempInfo.Items.Add(info.astRewardBoxItemList[i]);
                            }

                            m_rewardBoxList.Add(tempInfo);
                        }
                    }

                    if (rewardNum > 0)
                    {
                        if (k > 0)
                        {
                            rewardListIndex[k, 0] = rewardListIndex[k - 1, 0] + rewardListIndex[k - 1, 1];
                            rewardListIndex[k, 1] = rewardNum;
                        }
                        else
                        {
                            rewardListIndex[k, 0] = 0;
                            rewardListIndex[k, 1] = rewardNum;
                        }
                    }
                    else
                    {
                        this.m_Allbiglevel_config.RemoveAt(k);
                        this.m_big_level_info.RemoveAt(k);
                        k--;
                        hasOpenLevelCount--;
                    }
                }
            }
        }
        FillReward();
    }

    /// <summary>
    /// 战斗奖励开启
    /// </summary>
    /// <param name="rType">R type.</param>
    public void Init(RewardCategory rType)
    {
        m_reward_type = RewardCategory.FIGHTRESULT;
        //添加新消息
        HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.HTTP_MSG_GET_BIG_LEVEL_ALL_INFO_V1);
        // TriggerHandler clears this message's listeners, so the callback added here is the only
        // one; RewardGetSuccess calls Init again while the mode is not NORMAL, which sends nothing.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.HTTP_MSG_GET_BIG_LEVEL_ALL_INFO_V1, RewardGetSuccess);
    }

    /// <summary>
    /// 获取奖励成功回调
    /// </summary>
    private void RewardGetSuccess(int result, object obj)
    {
        // A nonzero result leaves the screen unchanged.
        if (result == 0)
        {
            // After Init, the mode is always FIGHTRESULT, so each success registers the callback
            // again through Init.
            if (GetScreenRewardType() != RewardCategory.NORMAL)
            {
                Init(GetScreenRewardType());
            }

            // Only a List<SingleDropInfo> payload opens the item gain screen; a null or
            // differently typed payload shows nothing.
            List<SingleDropInfo> list = obj as List<SingleDropInfo>;

            if (list != null)
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.LEVEL_GETITEM);
                GameObject itemGetObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.LEVEL_GETITEM);

                if (itemGetObj != null)
                {
                    itemGetObj.GetComponent<ItemGetScreen>().ChangeTitleAndInit(list, LocalizedText2.GetTextById(15361), LocalizedText2.GetTextById(202014), null);
                }
            }
        }
    }

    public RewardCategory GetScreenRewardType()
    {
        return m_reward_type;
    }

    //添加初始化表格方法
    void FillReward()
    {
        // Removing any SpringPanel keeps a running spring scroll from moving the panel after its
        // position is restored below.
        SpringPanel uiDragRebound = transform.FindChild(EncodedStringCache.aGn()).GetComponent<SpringPanel>();
        if (uiDragRebound != null)
            DestroyImmediate(uiDragRebound);

        transform.FindChild(EncodedStringCache.aGn()).localPosition = mPanelPosition;
        transform.FindChild(EncodedStringCache.aGn()).GetComponent<UIPanel>().clipRange = mPanelRange;
        // Gets hasOpenLevelCount row objects under the table; rows are bound to data only in
        // OnRewardReposition.
        m_rewardObjList = GameUtility.GetOrCreateChildObjects(m_rewardTable, hasOpenLevelCount); ;
        // The callback is set before Reposition, so this reposition reaches OnRewardReposition.
        m_rewardTable.GetComponent<UITable>().onReposition = OnRewardReposition;
        m_rewardTable.GetComponent<UITable>().Reposition();
    }

    IEnumerator MoveDragPanel()
    {
        int index = LevelRewardIndex();

        // Yields until a later frame, so the jump runs after the rows are bound and laid out.
        yield return new WaitForSeconds(0);

        // Example with 5 rows and 5 configs: index 4 gives 5 == 5, so the target is 5; index 2
        // gives 3 < 4, so the target is 4; index 3 gives 4, which is not below 4, so the target is
        // 3.
        if (index + 1 == hasOpenLevelCount)
        {
            m_rewardTable.transform.parent.GetComponent<UIDragablePanelExtend>().JumpToTargetIndex(hasOpenLevelCount, 3, index + 1);
        }
        else if (index + 1 < m_Allbiglevel_config.Count - 1)
        {
            m_rewardTable.transform.parent.GetComponent<UIDragablePanelExtend>().JumpToTargetIndex(hasOpenLevelCount, 3, index + 2);
        }
        else
        {
            m_rewardTable.transform.parent.GetComponent<UIDragablePanelExtend>().JumpToTargetIndex(hasOpenLevelCount, 3, index);
        }
        // Brings the list from its parked x=1200 into view only after the jump has been issued.
        rewardListTrans.localPosition = new Vector3(0, 40, 0);
    }


    /// <summary>
    /// Returns one past the first type 1702 level, in progress order, that has a non-empty box in
    /// the Alignment.Center state; if no level does, it returns the last level's index, which is -1
    /// when there are no such levels.
    /// </summary>
    int LevelRewardIndex()
    {
        List<QMBigLevelConfig> bignLevelConfList = new List<QMBigLevelConfig>();
        bignLevelConfList.Clear();
        List<LevelProgress.BigLevelInfo> bigLevelInfoList = GameContext.GetInstance().GetSelfPlayerData().GetLevelProgress().GetAllBigLevelInfos();
        for (int i = 0; i < bigLevelInfoList.Count; i++)
        {
            bignLevelConfList.Add(QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID((int)bigLevelInfoList[i].BigLevelID));
        }
        for (int i = 0; i < bignLevelConfList.Count; i++)
        {
            if (bignLevelConfList[i].iIType != BIGLEVEL_TYPE_DUOSHAO)
            {
                bignLevelConfList.RemoveAt(i);
                bigLevelInfoList.RemoveAt(i);
                i--;
            }
        }

        for (int k = 0; k < bignLevelConfList.Count; k++)
        {
            // The entry is re-fetched by the config's iIPinstanceID, and levels whose lookup
            // returns null are skipped.
            bigLevelInfoList[k] = GameContext.GetInstance().GetSelfPlayerData().GetLevelProgress().GetBigLevelInfo((uint)bignLevelConfList[k].iIPinstanceID);
            if (bigLevelInfoList[k] != null)
            {
                for (int j = 0; j < bignLevelConfList[k].astStarRewardList.Length; j++)
                {
                    if (bignLevelConfList[k].astStarRewardList[j].iRewardBoxId != 0)
                    {
                        if (bigLevelInfoList[k].GetRewardTypeByRewardIndex(j) == Alignment.Center)
                        {
                            return k + 1;
                        }
                    }
                }
            }
        }
        return bignLevelConfList.Count - 1;
    }


    void OnRewardReposition()
    {
        // Disabling the table keeps it from laying the rows out again after they are bound.
        m_rewardTable.GetComponent<UITable>().enabled = false;
        // Sorting by height, top first, lines up row k with config k and with slice k of
        // rewardListIndex.
        m_rewardObjList.Sort(CompareGameobjectPos);
        rm.BindRewardItems(m_rewardObjList, m_rewardBoxList, rewardListIndex, m_Allbiglevel_config);
        SpringPanel uiDragRebound = transform.FindChild(EncodedStringCache.aGn()).GetComponent<SpringPanel>();
        if (uiDragRebound != null)
            DestroyImmediate(uiDragRebound);
        this.StartCoroutine(MoveDragPanel());
        // EndLogic(true) is called only here, after the rows are bound.
        EndLogic(true);
    }
    /// <summary>
    /// 比较GameObject位置 大显示在前, 小显示在后
    /// </summary>
    private int CompareGameobjectPos(GameObject left, GameObject right)
    {
        // Higher y sorts first: rows at y 0 and -120 compare as -1, so the row at 0 comes first.
        if (left.transform.localPosition.y > right.transform.localPosition.y)
            return -1;
        else if (left.transform.localPosition.y == right.transform.localPosition.y)
            return 0;
        else
            return 1;
    }

    void OnCloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.LEVEL_REWARD, SCREEN_TYPE.INVALID);
    }
}
