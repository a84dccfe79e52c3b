/*
 * Builds the timed-exchange page: header text for the activity, plus one
 * ActivityTimeLimitConvertItem row per reward entry, laid out by a UITable inside a clipped panel.
 * Init must come after Awake, which caches the panel together with its starting position and clip
 * range. While the page is enabled, it listens for both exchange responses. When one reports
 * result 0, it refreshes every row, which also re-enables each row's button.
 */
using Activities;
using Display;
using GameConfig;
using GameProtocol;
using IntroBehaviours;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 限时兑换随机奖励界面 脚本类
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class ActivityTimeLimitConvertScreen : MonoBehaviour
{
    protected Transform mTran;
    protected ExchangeActivity mConvertData;
    protected Transform mPanelTran;
    protected Transform mTableTran;
    /// <summary>
    /// Captured in Awake and restored on each fill, so a rebuilt list starts from the panel's
    /// original position and clip range.
    /// </summary>
    protected Vector3 mPanelPosition = Vector3.zero;
    protected Vector4 mPanelRange = Vector4.zero;
    protected List<GameObject> mConvertItemTranList;
    /// <summary>
    /// The rows in the current list; ConvertSuccess refreshes exactly these.
    /// </summary>
    protected List<ActivityTimeLimitConvertItem> mConvertItemList = new List<ActivityTimeLimitConvertItem>();
    protected List<ActivityRewardEntry> mConvertDataList;

    void Awake()
    {
        mTran = transform;
        mPanelTran = mTran.FindChild(ActivityDataManager.ActivityConstHandle.Panel);
        mTableTran = mPanelTran.FindChild(ActivityDataManager.ActivityConstHandle.Table);
        mPanelPosition = mPanelTran.localPosition;
        mPanelRange = mPanelTran.GetComponent<UIPanel>().clipRange;
    }

    /// <summary>
    /// These subscriptions mirror OnDisable, so a hidden page stops reacting to responses.
    /// </summary>
    void OnEnable()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ACT_CONVERT_RES, ConvertSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ACT_SPEC_CONVERT_RES, ConvertSuccess);
    }

    void OnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.ACT_CONVERT_RES, ConvertSuccess);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.ACT_SPEC_CONVERT_RES, ConvertSuccess);
    }

    private void ConvertSuccess(int result, object obj)
    {
        // A nonzero result changes nothing, so rows keep their sent state until the next Init.
        if(0 == result)
        {
            for (int i = 0; i < mConvertItemList.Count; ++i)
            {
                mConvertItemList[i].Refresh();
            }
        }
    }

    public void Init(ExchangeActivity atlcd)
    {
        mConvertData = atlcd;
        // GetBatchId here yields the list of reward entries, one for each row.
        mConvertDataList = mConvertData.GetBatchId();
        Init();
    }

    private void Init()
    {
        FillTextCondition();
        FillConvertItemList();
    }

    /// <summary>
    /// 条件文本赋值填充
    /// </summary>
    private void FillTextCondition()
    {
        QMUILabelExtend titleLabel = mTran.FindChild(ActivityDataManager.ActivityConstHandle.TitleLabel).GetComponent<QMUILabelExtend>();
        QMUILabelExtend timeLabel = mTran.FindChild(ActivityDataManager.ActivityConstHandle.TimeLabel).GetComponent<QMUILabelExtend>();
        QMUILabelExtend ruleLabel = mTran.FindChild(ActivityDataManager.ActivityConstHandle.RuleLabel).GetComponent<QMUILabelExtend>();
        titleLabel.SetText(new LocalizedText2(mConvertData.GetTitle(), ColorTag.Tone1));

        // Start and end times arrive in seconds and are formatted with LocalDaySpecial before
        // being placed into the localized time text.
        DateTime startTime = GameUtility.ToDateTimeFromSeconds(mConvertData.GetStartTime());
        DateTime endTime = GameUtility.ToDateTimeFromSeconds(mConvertData.GetEndTime());
        timeLabel.SetText(LocalizedText2.GetTextByIdColoredFormat(200012, ColorTag.Tone9, new object[]{ startTime.ToString(ActivityDataManager.ActivityConstHandle.LocalDaySpecial), endTime.ToString(ActivityDataManager.ActivityConstHandle.LocalDaySpecial) }));
        ruleLabel.SetText(mConvertData.GetContent());
    }

    /// <summary>
    /// 兑换层列表赋值填充
    /// </summary>
    protected virtual void FillConvertItemList()
    {
        // Restores the Awake position and clip range and removes any SpringPanel, so a leftover
        // spring motion does not move the panel after the reset.
        mPanelTran.localPosition = mPanelPosition;
        mPanelTran.GetComponent<UIPanel>().clipRange = mPanelRange;
        SpringPanel sp = mPanelTran.GetComponent<SpringPanel>();
        if (sp != null)
        {
            DestroyImmediate(sp);
        }

        // Creates one child per reward entry. A null result leaves the previous rows and list as
        // they were.
        mConvertItemTranList = GameUtility.GetOrCreateChildObjects(mTableTran, mConvertDataList.Count);
        if (null != mConvertItemTranList)
        {
            mConvertItemList.Clear();
            for (int i = 0; i < mConvertItemTranList.Count; ++i)
            {
                // Children are renamed with the prefix and a SeqFormat index.
                mConvertItemTranList[i].name = ActivityDataManager.ActivityConstHandle.ItemPrefix + i.ToString(ActivityDataManager.ActivityConstHandle.SeqFormat);

                ActivityTimeLimitConvertItem convertItem = mConvertItemTranList[i].GetComponent<ActivityTimeLimitConvertItem>();
                if (convertItem == null)
                {
                    // Reused children keep their existing component; only children without one get
                    // a new one.
                    convertItem = mConvertItemTranList[i].AddComponent<ActivityTimeLimitConvertItem>();
                }
                convertItem.Init(mConvertData, mConvertDataList[i]);
                mConvertItemList.Add(convertItem);
            }

            UITable grid = mTableTran.GetComponent<UITable>();
            // Reposition lays out the rows after all of them have been initialised.
            grid.Reposition();
        }
    }

    /// <summary>
    /// Sorts the rows top to bottom by y, then pairs each with the entry at the same index, so
    /// entry 0 goes to the highest row.
    /// </summary>
    private void OnRewardListReposition()
    {
        if (null != mConvertItemTranList)
        {
            mConvertItemTranList.Sort(CompareGameobjectPos);
            mConvertItemList.Clear();

            for (int i = 0; i < mConvertItemTranList.Count; ++i)
            {
                ActivityTimeLimitConvertItem convertItem = mConvertItemTranList[i].GetComponent<ActivityTimeLimitConvertItem>();
                if (convertItem == null)
                {
                    convertItem = mConvertItemTranList[i].AddComponent<ActivityTimeLimitConvertItem>();
                }
                convertItem.Init(mConvertData, mConvertDataList[i]);
                mConvertItemList.Add(convertItem);
            }
        }
    }

    private int CompareGameobjectPos(GameObject left, GameObject right)
    {
        // Higher y sorts first: y 0 against y −120 returns −1, and equal y returns 0.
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
}
