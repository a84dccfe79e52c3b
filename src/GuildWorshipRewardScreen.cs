/*
 * Shows the guild worship reward panel: a three-line warning, the pending coin and badge counts
 * with a claim area, and a log of worship records grouped by calendar day. On enable it fills the
 * warning text and sends a guild request through GuildManager; the reward group and log are only
 * built when the public ResponeGetWorshipInfo is called, which reads the records, ends the loading
 * logic and rebuilds both. Clicking the reward area sends a claim request when anything is left,
 * and ResponeGetWorshipCoin then reports the counts cached by the last InitReward and refreshes
 * the group. Day blocks are pooled between a table and a hidden pool, while the per-record rows
 * inside them are destroyed and re-created on each rebuild.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Activities;
using App.Smithy;
using Display;
using GameConfig;
using GameProtocol;
using Strings;
using UnityEngine;

//公会膜拜奖励
[Obfuscation(Exclude = true)]
public class GuildWorshipRewardScreen : BaseUI
{
    private Transform mTran;
    /// <summary>
    /// Parent of the three static warning lines filled by InitWarningTable.
    /// </summary>
    private Transform mWarningTable;
    private Transform mRewartGroup;
    /// <summary>
    /// Holds the active day blocks; ReleaseAllDemo empties it into poolObj before each rebuild.
    /// </summary>
    private Transform tableObj;
    /// <summary>
    /// Inactive day blocks waiting for reuse; GetDemoChild takes from here before cloning mDemoObj.
    /// </summary>
    private Transform poolObj;
    private Transform mDemoObj;
    /// <summary>
    /// Template cloned once per worship record inside a day block's inner table.
    /// </summary>
    private Transform mItemDemoObj;
    private QMUILabelExtend mTitleLabel;
    /// <summary>
    /// Snapshots taken in InitReward; ResponeGetWorshipCoin reads them before calling InitReward
    /// again, so its notice shows the counts from before the claim.
    /// </summary>
    private int mLastCoinCount;
    private int mBadgeCount;
    /// <summary>
    /// Empty until ResponeGetWorshipInfo replaces it with GuildManager's list; InitWorshipLog reads
    /// it.
    /// </summary>
    private List<WORSHIPRECORD> mWorshipRecord = new List<WORSHIPRECORD>();

    private void Awake()
    {
        mTran = transform;

        // All child lookups happen once here, so the prefab must contain every named child before
        // the screen wakes.
        tableObj = mTran.FindChild(EncodedStringCache.GetLogTable());
        poolObj = mTran.FindChild(EncodedStringCache.GetLogPool());
        mDemoObj = mTran.FindChild(EncodedStringCache.GetLogDemo());
        mItemDemoObj = mTran.FindChild(EncodedStringCache.GetLogItemDemo());

        mTitleLabel = mTran.FindChild(EncodedStringCache.GetTitleLabel()).GetComponent<QMUILabelExtend>();

        mWarningTable = mTran.FindChild(EncodedStringCache.GetWarningTable());
        mRewartGroup = mTran.FindChild(EncodedStringCache.GetRewardGroup());
        
        QMUILabelExtend lb_warning_title = mTran.FindChild(EncodedStringCache.GetWarningTitle()).GetComponent<QMUILabelExtend>();
        lb_warning_title.SetText(17370);

        // The background and the close button share one handler, so a click outside the panel also
        // closes it.
        UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetBackground()).gameObject).onClick = OnCloseClick;
        UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetCloseButton()).gameObject).onClick = OnCloseClick;

        // Registration happens once per instance in Awake, not on every enable.
        GuildManager.GetInstance().RegisterScreen(this);
    }

    protected override void LogicOnEnable()
    {
        // The warning text does not depend on server data, so it is filled at once; the reward
        // group and log wait for ResponeGetWorshipInfo.
        InitWarningTable();

        GuildManager.GetInstance().SendGuildRequestU();
    }

    private void InitWarningTable()
    {
        QMUILabelExtend lb_line1 = mWarningTable.FindChild(EncodedStringCache.GetWarningLineOne()).GetComponent<QMUILabelExtend>();
        lb_line1.SetText(new LocalizedText2(17364));

        QMUILabelExtend lb_line2 = mWarningTable.FindChild(EncodedStringCache.GetWarningLineTwo()).GetComponent<QMUILabelExtend>();
        lb_line2.SetText(new LocalizedText2(17365));

        QMUILabelExtend lb_line3 = mWarningTable.FindChild(EncodedStringCache.GetWarningLineThree()).GetComponent<QMUILabelExtend>();
        lb_line3.SetText(new LocalizedText2(17366));
    }

    private void InitReward()
    {
        // Cached here for the claim notice in ResponeGetWorshipCoin.
        mLastCoinCount = GuildManager.GetInstance().GetWorshipCoinCount();
        mBadgeCount = GuildManager.GetInstance().GetWorshipBadgeCount();

        QMUILabelExtend lb_left_coin_title = mRewartGroup.FindChild(EncodedStringCache.GetCoinTitleLabel()).GetComponent<QMUILabelExtend>();
        lb_left_coin_title.SetText(new LocalizedText2(17368));
        QMUILabelExtend lb_left_num = mRewartGroup.FindChild(EncodedStringCache.GetCoinNumLabel()).GetComponent<QMUILabelExtend>();
        lb_left_num.SetText(new LocalizedText2(GuildManager.GetInstance().GetWorshipCoinCount().ToString()));
        QMUILabelExtend lb_badge_num = mRewartGroup.FindChild(EncodedStringCache.GetBadgeNumLabel()).GetComponent<QMUILabelExtend>();
        lb_badge_num.SetText(GuildManager.GetInstance().GetWorshipBadgeCount().ToString());
        QMUILabelExtend lb_left_coin_msg = mRewartGroup.FindChild(EncodedStringCache.GetCoinShowLabel()).GetComponent<QMUILabelExtend>();
        // The message is the localized text followed by a separator string.
        lb_left_coin_msg.SetText(new LocalizedText2(17367) + new LocalizedText2(EncodedStringCache.GetLabelSeparator()));

        // Only the coin count picks the style: above zero gives the green effect color and the
        // receive marker, otherwise the normal color and the not-receive marker; a badge-only
        // balance still shows the not-receive state, though OnRewardClick accepts it.
        if (GuildManager.GetInstance().GetWorshipCoinCount() > 0 )
        {
            // The click handler is attached in both branches, so the area is always clickable and
            // OnRewardClick decides what happens.
            UIEventListener.Get(mRewartGroup.FindChild(EncodedStringCache.GetRewardBackground()).gameObject).onClick = OnRewardClick;
            Color32 mColor = QMNGUITools.GetEquipQualityEffectColor(ITEM_QUALITY.ITEM_QUALITY_GREEN);
            lb_left_coin_title.effectColor = mColor;

            mRewartGroup.FindChild(EncodedStringCache.GetReceiveWord()).gameObject.SetActive(true);
            mRewartGroup.FindChild(EncodedStringCache.GetNotReceiveWord()).gameObject.SetActive(false);
        }
        else
        {
            UIEventListener.Get(mRewartGroup.FindChild(EncodedStringCache.GetRewardBackground()).gameObject).onClick = OnRewardClick;
            Color32 mColor = QMNGUITools.GetEquipQualityEffectColor(ITEM_QUALITY.ITEM_QUALITY_NORMAL);
            lb_left_coin_title.effectColor = mColor;

            mRewartGroup.FindChild(EncodedStringCache.GetReceiveWord()).gameObject.SetActive(false);
            mRewartGroup.FindChild(EncodedStringCache.GetNotReceiveWord()).gameObject.SetActive(true);
        }
    }
    
    private void InitWorshipLog()
    {
        // Maps each calendar day to the records on that day.
        Dictionary<DateTime, List<WORSHIPRECORD>> mTempDict = new Dictionary<DateTime, List<WORSHIPRECORD>>();
        
        for (int i = 0; i < mWorshipRecord.Count; i++)
        {
            // The stored time is passed as a string to GameUtility.ParseTicksToDateTime.
            int ticks = mWorshipRecord[i].iWorshipTime;
            DateTime dTime = GameUtility.ParseTicksToDateTime(ticks.ToString());
            // The time of day is dropped, so records at 09:00 and 21:30 on the same date share one
            // key.
            DateTime mDatime = new DateTime(dTime.Year, dTime.Month, dTime.Day);

            if (mTempDict.ContainsKey(mDatime))
            {
                mTempDict[mDatime].Add(mWorshipRecord[i]);
            }
            else
            {
                mTempDict[mDatime] = new List<WORSHIPRECORD>(){mWorshipRecord[i]};
            }
        }
        
        // Counts down from the number of days: with three days the blocks are named prefix plus 3,
        // 2 and 1, and the block reaching 1 is the last one enumerated.
        int keyNum = mTempDict.Count;
        // Earlier blocks go back to the pool first, so the table only holds this rebuild's blocks.
        ReleaseAllDemo();
        foreach (var pair in mTempDict)
        {
            DateTime dateTime = pair.Key;
            // Title is month, a localized text, day and another localized text.
            string keyTitle = dateTime.Month + new LocalizedText2(17336).GetText() + dateTime.Day +
                              new LocalizedText2(17337).GetText();
            Transform tempTran = GetDemoChild();
            // Every list was created with one record and only grows, so a null block from
            // GetDemoChild is the case this check mainly guards against.
            if (null != tempTran && 0 < pair.Value.Count)
            {
                tempTran.gameObject.SetActive(true);
                tempTran.name = EncodedStringCache.GetLogItemPrefix() + keyNum;
                // Blocks come either from the pool or fresh from the template, so parent, scale
                // and position are all reset here.
                tempTran.parent = tableObj;
                tempTran.localScale = Vector3.one;
                tempTran.localPosition = Vector3.zero;

                QMUILabelExtend itemTitle = tempTran.FindChild(EncodedStringCache.GetLogTitle()).GetComponent<QMUILabelExtend>();
                itemTitle.SetText(new LocalizedText2(keyTitle));

                UITable childTable = tempTran.GetComponentInChildren<UITable>();
                // A pooled block still holds rows from its last use; DestroyImmediate removes them
                // at once so only this day's rows get laid out.
                ClearAllChild(childTable.transform);

                for (int i = 0; i < pair.Value.Count; i++)
                {
                    GameObject mItemObj = UnityMiddleWare.InstantiateGameObject(mItemDemoObj.gameObject);
                    mItemObj.SetActive(true);
                    mItemObj.transform.parent = childTable.transform;
                    mItemObj.transform.localScale = Vector3.one;
                    mItemObj.transform.localPosition = Vector3.zero;

                    QMUILabelExtend lb = mItemObj.GetComponentInChildren<QMUILabelExtend>();
                    lb.SetText(GuildManager.GetInstance().BuildWorshipRecordText(pair.Value[i]));
                }

                // Only the last block enumerated gets the callback, so the outer table is laid out
                // once, after the final inner table; others are cleared because a pooled block may
                // still carry the callback from an earlier rebuild.
                if (keyNum == 1)
                {
                    childTable.onReposition = ChildTableRepositionOver;
                }
                else
                {
                    childTable.onReposition = null;
                }

                childTable.Reposition();
            }

            // Decremented even when a block is skipped, so names keep matching the enumeration
            // position.
            keyNum--;
        }
    }

    private void ReleaseAllDemo()
    {
        // Children are copied first because reparenting while indexing into tableObj would shift
        // the remaining children and skip some.
        List<Transform> mTranList = new List<Transform>();
        for (int i = 0; i < tableObj.childCount; i++)
        {
            mTranList.Add(tableObj.GetChild(i));
        }

        for (int i = 0; i < mTranList.Count; i++)
        {
            mTranList[i].parent = poolObj;
            mTranList[i].gameObject.SetActive(false);
        }
    }

    private void ClearAllChild(Transform parent)
    {
        if (null != parent && parent.childCount > 0)
        {
            // Copied first for the same reason: destroying during the index loop would shift the
            // children.
            List<Transform> mTranList = new List<Transform>();
            for (int i = 0; i < parent.childCount; i++)
            {
                mTranList.Add(parent.GetChild(i));
            }

            for (int i = 0; i < mTranList.Count; i++)
            {
                GameObject.DestroyImmediate(mTranList[i].gameObject);
            }
        }
    }

    /// <summary>
    /// Returns the pool's first child without moving it; the caller's reparenting takes it out of
    /// the pool, so the next call gets the next one. A fresh clone has no parent set here. Returns
    /// null when poolObj is missing or cloning yields nothing.
    /// </summary>
    private Transform GetDemoChild()
    {
        if(null != poolObj)
        {
            if(poolObj.childCount > 0)
            {
                return poolObj.GetChild(0);
            }
            else
            {
                GameObject mGoldObj = UnityMiddleWare.InstantiateGameObject(mDemoObj.gameObject);
                if (null != mGoldObj)
                {
                    return mGoldObj.transform;
                }
            }
        }
        return null;
    }
    
    private void ChildTableRepositionOver()
    {
        // Lays out the outer table after the last inner table has finished, so block heights are
        // final.
        tableObj.GetComponent<UITable>().Reposition();
    }
    
    private void OnRewardClick(GameObject go)
    {
        // Either count being above zero allows the claim; with both at zero only a notice appears.
        if (GuildManager.GetInstance().GetWorshipCoinCount() > 0 || GuildManager.GetInstance().GetWorshipBadgeCount() > 0)
        {
            GuildManager.GetInstance().SendGuildRequestS2();
        }
        else
        {
            NoticeManager.Instance.PopNotice(String.Empty, new LocalizedText2(17397), NoticeStyle.DefaultParam);
        }
    }
    
    private void OnCloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.GUILD_WORSHIP_REWARD_SCREEN, SCREEN_TYPE.INVALID);
    }
    
    public void ResponeGetWorshipInfo()
    {
        // The record list is replaced before the rebuild, and EndLogic runs before the UI is
        // filled.
        mWorshipRecord = GuildManager.GetInstance().GetAllWorship();
        
        EndLogic();
        InitReward();
        InitWorshipLog();
    }

    public void ResponeGetWorshipCoin()
    {
        // Uses the counts cached by the previous InitReward, e.g. 30 coins and 2 badges give a
        // notice formatted with 30 and 2; InitReward then re-reads GuildManager for the new
        // values.
        string mMsg = TextFormatter.FormatParams(new LocalizedText2(17403).GetText(), new object[] { mLastCoinCount, mBadgeCount });
        NoticeManager.Instance.PopNotice(String.Empty, new LocalizedText2(mMsg), NoticeStyle.DefaultParam);
        InitReward();
    }

    protected override void LogicOnDisable()
    {
    }
}
