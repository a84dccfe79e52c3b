/*
 * Lists every reward tier of the current reward activity of one type and keeps each row in step
 * with claim responses. Init looks up the activity, fills the title, date range and description,
 * then builds one row object per tier from a template. When the table finishes repositioning, rows
 * are ordered top to bottom, paired with the tiers sorted by reward id and indexed by reward id.
 * While enabled, the screen listens for the award response and refreshes the row of the claimed
 * tier.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Reflection;
using GameProtocol;
using Activities;
using Display;
using IntroBehaviours;

[ObfuscationAttribute(Exclude = true)]
public class ActivityNormalScreen : TimeLimitActivityScreenBasic
{
    private Transform mTran;

    private RewardActivity mActivityData;

    /// <summary>
    /// Panel position and clip range are captured in Awake and restored before each refill, so the
    /// list starts unscrolled.
    /// </summary>
    private Vector3 mPanelPosition = Vector3.zero;
    private Transform mPanelTran;
    private Vector4 mPanelRange = Vector4.zero;
    private Transform mTableTran;
    private GameObject mItemDemo;

    /// <summary>
    /// After OnRewardListReposition, index i of this list and of mRewardDataList refer to the same
    /// tier.
    /// </summary>
    private List<GameObject> mRewardItemTranList;
    private List<ActivityReward> mRewardDataList;

    //领取消息构造的是奖励档次，返回的也是返回的奖励档次，客户端根据返回的次数刷新item，需要一个类似于Hash表的结构
    private Dictionary<int, ActivityNormalItem> mRewardItemList = new Dictionary<int, ActivityNormalItem>();

    private void Awake()
    {
        mTran = transform;

        mPanelTran = mTran.FindChild(ActivityCommonDefine.Panel);
        mTableTran = mPanelTran.FindChild(ActivityCommonDefine.ScreenRewardTable);

        mPanelPosition = mPanelTran.localPosition;

        mPanelRange = mPanelTran.GetComponent<UIPanel>().clipRange;

        mItemDemo = mTran.FindChild(ActivityCommonDefine.ItemDemo).gameObject;
    }

    private void OnEnable()
    {
        // Registration is paired with removal in OnDisable, so a hidden screen gets no callbacks.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.GET_RES_ACTIVITY_AWARD_RSP, RefreshRewardItem);
    }


    private void OnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.GET_RES_ACTIVITY_AWARD_RSP, RefreshRewardItem);
    }

    private void RefreshRewardItem(int result, object obj)
    {
        // Only a zero result is handled. The payload then holds a batch id and a claimed reward
        // id, and rows of other activities or unknown tiers are ignored.
        if (result == 0)
        {
            //data1值的是活动接表里的活动id，data2值的是已经领取完成的档次
            TupleStruct<int, int> data = (TupleStruct<int, int>)obj;
            int actId = data.Value1;
            int finishIndex = data.Value2;

            if (actId == ((ActivityEntry)mActivityData).GetBatchId() && mRewardItemList.ContainsKey(finishIndex))
            {
                mRewardItemList[finishIndex].Refresh();
            }
        }
    }

    #region Override

    public override void Init(DailyActivityType activityType)
    {
        GameConfig.SQMActivityType gameType = ConfigTypeConverter.ConvertActivityType(activityType);
        ActivityEntry data = ActivityManager.GetInstance().GetCurrentActivity(gameType);
        // The current activity must be a RewardActivity, because the explicit cast throws
        // otherwise.
        mActivityData = (RewardActivity)data;

        mRewardDataList = mActivityData.GetActivityType();

        Init();
    }

    #endregion

    private void Init()
    {
        FillTextCondition();

        FillRewardList();
    }

    private void FillTextCondition()
    {
        QMUILabelExtend textTitle = mTran.FindChild(ActivityCommonDefine.TextNormalScreenTitle).GetComponent<QMUILabelExtend>();
        QMUILabelExtend textTime = mTran.FindChild(ActivityCommonDefine.TextNormalScreenTime).GetComponent<QMUILabelExtend>();
        QMUILabelExtend textDes = mTran.FindChild(ActivityCommonDefine.TextNormalScreenDes).GetComponent<QMUILabelExtend>();

        textTitle.SetText(new LocalizedText2(mActivityData.GetTitle(), ColorTag.Tone1));

        System.DateTime startTime = GameUtility.ToDateTimeFromSeconds(mActivityData.GetStartTime());
        System.DateTime endTime = GameUtility.ToDateTimeFromSeconds(mActivityData.GetEndTime());
        // Start and end dates are formatted as year.month.day without leading zeros.
        textTime.SetText(LocalizedText2.GetTextByIdColoredFormat(200012, ColorTag.Tone9,
            new object[] { startTime.ToString("yyyy.M.d"), endTime.ToString("yyyy.M.d") }));

        textDes.SetText(mActivityData.GetContent());
    }

    private void FillRewardList()
    {
        mPanelTran.localPosition = mPanelPosition;
        mPanelTran.GetComponent<UIPanel>().clipRange = mPanelRange;
        SpringPanel sp = mPanelTran.GetComponent<SpringPanel>();
        // A SpringPanel left over from an earlier scroll is removed, so it cannot move the panel
        // away from the restored position.
        if (null != sp)
        {
            Object.DestroyImmediate(sp);
        }

        // Tiers are sorted by ascending reward id before rows are created.
        mRewardDataList.Sort(CompareReward);
        mRewardItemTranList = GameUtility.GetOrCreateChildObjectsFromTemplate(mTableTran, mItemDemo, mRewardDataList.Count);
        UITable rewardTable = mTableTran.GetComponent<UITable>();
        // Rows are bound to data only after the table has placed them, because the pairing depends
        // on their final positions.
        rewardTable.onReposition = OnRewardListReposition;
        rewardTable.Reposition();
    }

    private void OnRewardListReposition()
    {
        if (null != mRewardItemTranList)
        {
            // Sorting by descending y puts the topmost row first, so the top row gets the lowest
            // reward id.
            mRewardItemTranList.Sort(CompareGameobjectPos);
            mRewardItemList.Clear();
            for (int i = 0; i < mRewardItemTranList.Count; i++)
            {
                ActivityNormalItem comp = mRewardItemTranList[i].GetComponent<ActivityNormalItem>();
                if (null == comp)
                    comp = mRewardItemTranList[i].AddComponent<ActivityNormalItem>();
                comp.Init(mActivityData, mRewardDataList[i]);
                // Reward ids must be unique, because Dictionary.Add throws on a repeated key.
                mRewardItemList.Add(mRewardDataList[i].GetRewardId(), comp);
            }
        }
    }

    /// <summary>
    /// Orders higher rows first; rows at equal heights compare as equal.
    /// </summary>
    private int CompareGameobjectPos(GameObject left, GameObject right)
    {
        if (left.transform.localPosition.y > right.transform.localPosition.y)
            return -1;
        else if (left.transform.localPosition.y < right.transform.localPosition.y)
            return 1;
        else
            return 0;
    }

    private int CompareReward(ActivityReward left, ActivityReward right)
    {
        if (left.GetRewardId() < right.GetRewardId())
            return -1;
        else if (left.GetRewardId() > right.GetRewardId())
            return 1;
        else
            return 0;
    }
}
