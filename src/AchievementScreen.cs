/*
 * Lists the achievements of one of four tabs sorted by claim state, shows the tab's overall stage
 * progress, and refreshes after reward notices from the server. Awake caches widgets and wires the
 * tabs; enabling registers the notice callback and opens tab 1, and disabling removes the
 * callback. Choosing a tab loads and sorts the module's configs, fills the progress bar and
 * rebuilds the rows. Rows are bound to configs only in the table's reposition callback, by
 * matching rows sorted top to bottom with list order.
 */
using System.Collections.Generic;
using System.Reflection;
using GameProtocol;
using UnityEngine;
using GameConfig;
using Battle2;
using Display;

[ObfuscationAttribute(Exclude = true)]
public class AchievementScreen : BaseUI
{
    private const string TAG_NAME = "tag_";
    private Transform mTran;
    private Transform mPanel;
    private Transform mTable;
    private List<AchievementConfig> mCurrentAchievementList;
    /// <summary>
    /// The start position and clip range are captured in Awake; FillAchievementList restores both
    /// so each rebuild begins at the initial scroll.
    /// </summary>
    private Vector3 mPanelPosition = Vector3.zero;
    private Vector4 mPanelRange = Vector4.zero;
    private ACHIEVEMENT_MODULE mCurrentModule = ACHIEVEMENT_MODULE.SK_ACHIEVEMENT_LEVEL;
    /// <summary>
    /// One row object per entry of mCurrentAchievementList, rebuilt by FillAchievementList and
    /// bound to configs after repositioning.
    /// </summary>
    private List<GameObject> mAlchievementObjList;
    /// <summary>
    /// Template row that GetOrCreateChildObjectsFromTemplate copies.
    /// </summary>
    private GameObject mDemo;

    void Awake()
    {
        mTran = transform;

        Transform _tag = mTran.FindChild(ClientConst.TAB);

        // The normal and highlight labels of each tab get the same text, so switching state does
        // not change the words.
        _tag.FindChild(ClientConst.TAG_NORMAL_LABEL_1).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(29301, ColorTag.Tone1));
        _tag.FindChild(ClientConst.TAG_HIGHLIGHT_LABEL_1).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(29301, ColorTag.Tone1));
        _tag.FindChild(ClientConst.TAG_NORMAL_LABEL_2).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(29302, ColorTag.Tone1));
        _tag.FindChild(ClientConst.TAG_HIGHLIGHT_LABEL_2).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(29302, ColorTag.Tone1));
        _tag.FindChild(ClientConst.TAG_NORMAL_LABEL_3).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(29303, ColorTag.Tone1));
        _tag.FindChild(ClientConst.TAG_HIGHLIGHT_LABEL_3).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(29303, ColorTag.Tone1));
        _tag.FindChild(ClientConst.TAG_NORMAL_LABEL_4).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(29304, ColorTag.Tone1));
        _tag.FindChild(ClientConst.TAG_HIGHLIGHT_LABEL_4).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(29304, ColorTag.Tone1));

        // All four tabs share OnTagClick, which tells them apart by their parent object's name.
        UIEventListener.Get(_tag.FindChild(ClientConst.TAG_BUTTON_1).gameObject).onClick = OnTagClick;
        UIEventListener.Get(_tag.FindChild(ClientConst.TAG_BUTTON_2).gameObject).onClick = OnTagClick;
        UIEventListener.Get(_tag.FindChild(ClientConst.TAG_BUTTON_3).gameObject).onClick = OnTagClick;
        UIEventListener.Get(_tag.FindChild(ClientConst.TAG_BUTTON_4).gameObject).onClick = OnTagClick;

        mPanel = mTran.FindChild(ClientConst.PANEL);
        mTable = mTran.FindChild(ClientConst.TABLE);
        mPanelPosition = mPanel.localPosition;
        mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;

        UIEventListener.Get(mTran.FindChild(ClientConst.BACK_BTN).gameObject).onClick = OnBackClick;

        mDemo = mTran.FindChild(ClientConst.ACHIEVEMENT_CELL).gameObject;
    }

    protected override void LogicOnEnable()
    {
        // The callback is live only while the screen is enabled; LogicOnDisable removes it with
        // the same handler method.
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.SC_GET_ACHIEVEMENT_REWARD_NOTIC, new ProtocolHandlerBase.ProtocolDelegate(RefreshAchievementItem));

        // Every enable reopens the first tab, which loads mCurrentAchievementList for the rows.
        OnTagClick(mTran.FindChild(ClientConst.TAB_TAG_BUTTON_1).gameObject);
		
        EndLogic();
    }

    protected override void LogicOnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.SC_GET_ACHIEVEMENT_REWARD_NOTIC, new ProtocolHandlerBase.ProtocolDelegate(RefreshAchievementItem));
        NoticeManager.Instance.EndNoticeByScreenDisable();
    }

    protected override void ReloginRefresh()
    {
        // A relogin rebuilds the rows from the current list without reloading or re-sorting it.
        FillAchievementList();
    }

    //协议返回刷新
    private void RefreshAchievementItem(int result, object obj)
    {
        // A claim changes the state Compose sorts on, so the list is re-sorted before the rows are
        // rebuilt.
        mCurrentAchievementList.Sort(Compose);
        FillAchievementList();
    }

    //点击切换
    private void OnTagClick(GameObject go)
    {
        //解析
        string name = go.transform.parent.gameObject.name;
        // The parent name, minus a prefix as long as TAG_ZHUXIAN, must parse as an int. That
        // number serves as both the tab index and the ACHIEVEMENT_MODULE value; if parsing fails,
        // nothing changes.
        name = name.Substring(ClientConst.TAG_ZHUXIAN.Length);
        int index = 0;
        if (int.TryParse(name, out index) == true)
        {
            //刷新状态
            RefreshTagState(index);
            mCurrentModule = (ACHIEVEMENT_MODULE)index;
            
            //获取当前页面的成就列表
            mCurrentAchievementList = QMConfigCenter.Instance.AchievementConfigManager.GetAchievementList(mCurrentModule);
            mCurrentAchievementList.Sort(Compose);

            FillProgress();
            FillAchievementList();
        }
    }

    //填充达成进度
    private void FillProgress()
    {
        Transform protressTran = mTran.FindChild(ClientConst.PANEL_PROGRESS);

        protressTran.FindChild(ClientConst.LABEL_NAME).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(29305, ColorTag.Tone13));

        int totalMax = 0;
        int currentMax = 0;
        for (int i = 0; i < mCurrentAchievementList.Count; ++i)
        {
            // totalMax counts every stage, while currentMax counts only stages with a server
            // record. For example, two achievements with 3 and 5 stages and 4 records show "4/8"
            // and a slider at 0.5.
            totalMax += mCurrentAchievementList[i].GetAllSmallAchievement().Count;
            AchievementData Information =
                AchievementManager.Instance.GetAchievementData(mCurrentAchievementList[i].Id);
            if (Information != null)
            {
                currentMax += Information.GetSmallAchievementCount();
            }
        }

        protressTran.FindChild(ClientConst.LABEL_NUMBER).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(currentMax + ClientConst.SLASH + totalMax));
        protressTran.FindChild(ClientConst.PROGRESS_SLIDER).GetComponent<UISlider>().sliderValue = (currentMax / (float)totalMax);
    }

    //填充成就列表
    private void FillAchievementList()
    {
        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;

        //销毁弹性面板
        SpringPanel spPanel = mPanel.GetComponent<SpringPanel>();
        if (spPanel != null)
        {
            // Removed at once so a spring left over from earlier scrolling cannot keep moving the
            // panel away from the restored position.
            DestroyImmediate(spPanel);
        }

        mAlchievementObjList = GameUtility.GetOrCreateChildObjectsFromTemplate(mTable, mDemo, mCurrentAchievementList.Count);

        UITable table = mTable.GetComponent<UITable>();
        // Binding waits for this callback so each row's position is final before rows are matched
        // to configs.
        table.onReposition = OnAchievementListReposition;
        table.Reposition();
    }

    private void OnAchievementListReposition()
    {
        if (mAlchievementObjList != null)
        {
            // Rows sorted by descending y line up with list order, so row i gets config i; the row
            // count must equal the list count.
            mAlchievementObjList.Sort(CompareGameobjectPos);
            for (int i = 0; i < mAlchievementObjList.Count; ++i)
            {
                AchievementItem item = mAlchievementObjList[i].GetComponent<AchievementItem>();
                if (item == null)
                {
                    // A row without the component gets one added the first time it is bound.
                    item = mAlchievementObjList[i].AddComponent<AchievementItem>();
                }
                item.Init(mCurrentAchievementList[i]);
            }
        }
    }

    private int CompareGameobjectPos(GameObject left, GameObject right)
    {
        // A higher y sorts earlier, which puts the top row first.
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

    //刷新页签状态
    private void RefreshTagState(int index)
    {
        // Tabs 1 to 4 are found by prefix plus number; a missing tab is skipped, and only the
        // selected one shows its highlight.
        for (int i = 1; i <= 4; ++i)
        {
            Transform tagTran = mTran.FindChild(ClientConst.TAB_TAG_PREFIX + i);

            if (tagTran != null)
            {
                if (index == i)
                {
                    tagTran.FindChild(ClientConst.HIGHLIGHT).gameObject.SetActive(true);
                    tagTran.FindChild(ClientConst.NORMOL).gameObject.SetActive(false);
                }
                else
                {
                    tagTran.FindChild(ClientConst.HIGHLIGHT).gameObject.SetActive(false);
                    tagTran.FindChild(ClientConst.NORMOL).gameObject.SetActive(true);
                }
            }
        }
    }

    //返回按钮
    private void OnBackClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.RANK_SCREEN, SCREEN_TYPE.NONE);
    }

    //排序(未领取 > 未完成 > 已完成)
    private int Compose(AchievementConfig left, AchievementConfig right)
    {
        // Ordering: achievements with a record and an incomplete stage sort before ones with no
        // record, and those sort before completed ones. Two incomplete or two completed
        // achievements fall back to ascending Id, as do ties left by the checks. Example: recorded
        // incomplete Id 7 against no record Id 3 places 7 first.
        AchievementData _left =
            AchievementManager.Instance.GetAchievementData(left.Id);

        AchievementData _right =
            AchievementManager.Instance.GetAchievementData(right.Id);

        if (_left == null && _right != null)
        {
            if (_right.IsCompleted)
            {
                return -1;
            }
            else if (_right.GetFirstIncomplete() != null)
            {
                return 1;
            }
        }
        else if (_left != null && _right == null)
        {
            if (_left.IsCompleted)
            {
                return 1;
            }
            else if (_left.GetFirstIncomplete() != null)
            {
                return -1;
            }

        }
        else if (_left != null && _right != null)
        {
            if (_left.GetFirstIncomplete() != null && _right.GetFirstIncomplete() != null)
            {
                if (left.Id < right.Id)
                {
                    return -1;
                }
                else if (left.Id > right.Id)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            else if ((_right.IsCompleted == true) && (_left.IsCompleted == true))
            {
                if (left.Id < right.Id)
                {
                    return -1;
                }
                else if (left.Id > right.Id)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            else if (_left.GetFirstIncomplete() != null)
            {
                return -1;
            }
            else if (_right.GetFirstIncomplete() != null)
            {
                return 1;
            }
            else if (_right.IsCompleted == true)
            {
                return -1;
            }
            else if (_left.IsCompleted == true)
            {
                return 1;
            }
        }

        if (left.Id < right.Id)
        {
            return -1;
        }
        else if (left.Id > right.Id)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }
}
