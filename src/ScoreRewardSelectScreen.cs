/*
 * Lists the rewards of one box in rows of four and lets the player pick one. Init loads the box's
 * rewards and closes the screen at once if the lookup returns null. Otherwise it builds the rows,
 * binding each visible slot to a ScoreRewardSelectItem. A pick goes from the item to
 * OnSelectOverDelegate, which forwards it to the caller's callback and then closes the screen.
 */
using System.Collections.Generic;
using Display;
using GameConfig;
using Strings;
using UnityEngine;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ScoreRewardSelectScreen : BaseUI
{
    /// <summary>
    /// Called with the chosen reward config.
    /// </summary>
    public delegate void SelectOverDelegate(QMPVPRandomReward rewardConfig);

    private SelectOverDelegate mSelectOverDelegate;

    private Transform mTran;
    private int mBoxId;
    private List<QMPVPRandomReward> mRewardList;
    private bool mIsCanSelect;

    #region UI
    private Transform mPanel;
    private Transform mTable;
    #endregion

    private Vector3 mPanelPosition = Vector3.zero;
    private Vector4 mPanelRange = Vector4.zero;

    void Awake()
    {
        mTran = transform;
        UIEventListener.Get(mTran.FindChild(EncodedStringCache.jK()).gameObject).onClick = OnCloseClick;
        mPanel = mTran.FindChild(EncodedStringCache.aGp());
        mTable = mPanel.FindChild(EncodedStringCache.oe());
        mPanelPosition = mPanel.localPosition;
        mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;
    }

    #region logic

    protected override void LogicOnEnable()
    {
        EndLogic();
    }

    protected override void LogicOnDisable()
    {
        // Cleared on disable so a stale caller is not called after the screen closes.
        mSelectOverDelegate = null;
    }
    #endregion

    public void Init(int boxId, bool isCanSelect, SelectOverDelegate selectOverDelegate)
    {
        mBoxId = boxId;
        mIsCanSelect = isCanSelect;
        mSelectOverDelegate = selectOverDelegate;
        mRewardList = QMConfigCenter.Instance.PVPRandomRewardManager.GetRewardBoxListByBoxId(mBoxId);
        // A null list closes the screen without filling it.
        if (mRewardList == null)
        { OnCloseClick(null); return; }

        init();
    }

    private void init()
    {
        FillBoxList();
    }

    private void FillBoxList()
    {
        // The SpringPanel is removed and the cached position and clip are restored, so each fill
        // starts scrolled to the top.
        var sp = mPanel.GetComponent<SpringPanel>();
        if (sp != null) { DestroyImmediate(sp); }

        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;

        const int rewardCountPerLine = 4; //一行四个
        // Rows are rounded up. For example, 10 rewards give 10 / 4 = 2.5, which becomes 3 rows.
        int itemTotalRowCount = Mathf.CeilToInt(mRewardList.Count * 1.0f / rewardCountPerLine);

        List<GameObject> itemList = GameUtility.GetOrCreateChildObjects(mTable, itemTotalRowCount);
        for (int i = 0; i < itemList.Count; i++)
        {
            var itemGo = itemList[i];
            itemGo.name = EncodedStringCache.gz() + i.ToString();
            for (int j = 0; j < rewardCountPerLine; j++)
            {
                // Slot children are numbered 1 to 4, hence the j + 1.
                var itemTran = itemGo.transform.FindChild(EncodedStringCache.gz() + (j + 1).ToString());
                // The flat index is row * 4 + slot. With 10 rewards, row 2 slot 1 is index 9 and
                // is shown, while row 2 slots 2 and 3 are indexes 10 and 11 and are hidden.
                if (i * rewardCountPerLine + j < mRewardList.Count)
                {
                    itemTran.gameObject.SetActive(true);
                    var rewardConfig = mRewardList[i * rewardCountPerLine + j];

                    var itemScript = itemTran.GetComponent<ScoreRewardSelectItem>();
                    if (itemScript == null)
                    {
                        itemScript = itemTran.gameObject.AddComponent<ScoreRewardSelectItem>();
                    }
                    itemScript.Init(rewardConfig, mIsCanSelect, OnSelectOverDelegate);
                }
                else
                {
                    itemTran.gameObject.SetActive(false);
                }
            }
        }

        // The table is repositioned after every row has been filled or hidden.
        mTable.GetComponent<UITable>().Reposition();
    }

    private void OnSelectOverDelegate(QMPVPRandomReward rewardConfig)
    {
        if (mSelectOverDelegate != null)
        {
            mSelectOverDelegate(rewardConfig);
        }
        // Every pick closes the screen, whether or not a callback was set.
        OnCloseClick(null);
    }

    #region click
    void OnCloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCORE_REWARD_SELECT, SCREEN_TYPE.NONE);
    }
    #endregion
}
