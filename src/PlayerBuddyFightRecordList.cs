/*
 * Shows the buddy fight records. On enable it copies the records from
 * BuddyManager.TakeFightRecords, sorts them newest first, and raises a notice when there are none.
 * At the end of the frame it restores the saved scroll position and has QMUITableManager build one
 * row per record from the table's first child. Each row callback attaches or reuses a
 * PlayerBuddyFightRecordItem and initialises it with its record.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Display;
using App.Smithy;
using Battle2;
using Strings;

[System.Reflection.Obfuscation(Exclude = true)]
public class PlayerBuddyFightRecordList : MonoBehaviour 
{
    public PlayerBuddyFightRecordList()
    { }

    private void Awake()
    {
        mTran = transform;

        mPanel = mTran.FindChild(EncodedStringCache.GetString1270());
        mTable = mTran.FindChild(EncodedStringCache.GetString1271());

        mPanelPosition = mPanel.localPosition;
        mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;
    }

    private void OnEnable()
    {
        // The list is cleared first so that enabling the panel again does not append duplicates.
        mFightRecordList.Clear();
        mFightRecordList.AddRange(BuddyManager.Instance.TakeFightRecords());
        if (mFightRecordList.Count > 0)
        {
            mFightRecordList.Sort(new System.Comparison<BuddyFightRecord>(this.CompareRecord));
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202163), ColorTag.Tone9, NoticeStyle.DefaultParam);
        }

        StartCoroutine(StartInit());
    }

    /// <summary>
    /// Filling is deferred until the end of the current frame.
    /// </summary>
    private IEnumerator StartInit()
    {
        yield return new WaitForEndOfFrame();

        FillRecordList();
    }

    private void FillRecordList()
    {
        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;

        SpringPanel sp = mPanel.GetComponent<SpringPanel>();
        if (sp != null)
            DestroyImmediate(sp);

        Transform go = mTable.GetChild(0);
        mTable.GetComponent<QMUITableManager>().StartManager(mFightRecordList.Count, 0, go.gameObject, OnFillRecordContent);
    }

    private void OnFillRecordContent(int index, GameObject go)
    {
        // The index is checked so a callback outside the record range does nothing.
        if (index < 0 || index >= mFightRecordList.Count)
        {
            return;
        }

        BuddyFightRecord record = mFightRecordList[index];

        // 设置名称
        go.name = EncodedStringCache.GetString1627() + index;

        PlayerBuddyFightRecordItem item = go.GetComponent<PlayerBuddyFightRecordItem>();
        if (item == null)
        {
            item = go.AddComponent<PlayerBuddyFightRecordItem>();
        }
        item.Init(record);
    }

    /// <summary>
    /// The larger CombatTime sorts first: with left 200 and right 100 the difference is 100, so -1
    /// puts left ahead of right, and equal times return 0.
    /// </summary>
    int CompareRecord(BuddyFightRecord left, BuddyFightRecord right)
    {
        long value = (long)left.CombatTime - right.CombatTime;

        if (value > 0)
            return -1;
        else if(value < 0)
            return 1;

        return 0;
    }

    private const string RECORD_ITEM_NAME = "ITEM_";

    private Transform mTran;
    private Transform mPanel;
    private Transform mTable;

    private Vector3 mPanelPosition = Vector3.zero;
    private Vector4 mPanelRange = Vector4.zero;

    private List<BuddyFightRecord> mFightRecordList = new List<BuddyFightRecord>();
}
