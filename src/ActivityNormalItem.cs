/*
 * Drives one reward-tier row of a time-limited reward activity. The owning screen calls Init with
 * the activity and one tier, which fills the condition and progress labels, sets the claim button
 * and fills up to four reward slots. Refresh later redoes only the button, after a claim response.
 * A click on the button first checks whether the item, equipment and treasure rewards would
 * overflow the bag, then sends the claim request if the activity is still known, or pops a notice
 * if it is not. Every fill method reaches the child transforms through mTran, which Awake sets.
 */
using UnityEngine;
using GameProtocol;
using System.Collections.Generic;
using System;
using System.Reflection;
using Activities;
using Battle2;
using Display;
using IntroBehaviours;
using Buffs;
using ZoneRequests;
using App.Smithy;

[ObfuscationAttribute(Exclude = true)]
public class ActivityNormalItem : MonoBehaviour
{
    private Transform mTran;

    /// <summary>
    /// Activity this row belongs to; its type picks the progress text and button rules, and its
    /// start and end times bound when the button can be enabled.
    /// </summary>
    private RewardActivity mActivityData;
    /// <summary>
    /// The single reward tier shown by this row; its reward id is the tier number used for day
    /// offsets and in the claim request.
    /// </summary>
    private ActivityReward mActivityRewardData;

    void Awake()
    {
        mTran = transform;

        // Assigning onClick replaces any earlier delegate, so the button carries only this
        // handler.
        UIEventListener.Get(mTran.FindChild(ActivityCommonDefine.GetReward).gameObject).onClick = OnGetRewardClick;
    }

    public void Init(RewardActivity activityData, ActivityReward activityRewardData)
    {
        mActivityData = activityData;
        mActivityRewardData = activityRewardData;
        Init();
    }

    public void Refresh()
    {
        // Guards a refresh that arrives before Init has supplied data.
        if (mActivityData == null || mActivityRewardData == null)
            return;

        SetBtnStatus();
    }

    /// <summary>
    /// Labels come first, then the button, then the reward slots; each step reads the fields set by
    /// the public Init.
    /// </summary>
    private void Init()
    {
        FillTextContent();
        SetBtnStatus();
        FillRewardList();
    }

    private void FillTextContent()
    {
        QMUILabelExtend textCondition = mTran.FindChild(ActivityCommonDefine.TextCondition).GetComponent<QMUILabelExtend>();
        textCondition.SetText(new LocalizedText2(mActivityRewardData.GetTitle()));

        QMUILabelExtend textProgress = mTran.FindChild(ActivityCommonDefine.TextProgress).GetComponent<QMUILabelExtend>();
        LocalizedText2 curValue = null;
        // When IsClaimable is true, SetBtnStatus shows the taken marker, so progress shows as
        // complete: the today-open text for the line and daily chaos types, and the full condition
        // value for the others.
        if (mActivityRewardData.IsClaimable())
        {
            if ((int)((ActivityEntry)mActivityData).GetActivityType() == (int)GameConfig.SQMActivityType.SQMACT_LINE_NO1 
                || (int)((ActivityEntry)mActivityData).GetActivityType() == (int)GameConfig.SQMActivityType.SQMACT_DAILY_CHAOS)
                curValue = new LocalizedText2(ActivityCommonDefine.TextTodayOpen, ColorTag.Tone23);
            else
                curValue = new LocalizedText2(mActivityRewardData.GetConditionParam().ToString(), ColorTag.Tone23);
        }
        else
        {
            // Not taken yet: the line type only tells met from unmet and shows no numeric
            // progress.
            if ((int)((ActivityEntry)mActivityData).GetActivityType() == (int)GameConfig.SQMActivityType.SQMACT_LINE_NO1)
            {
                if (mActivityRewardData.IsConditionMet())
                    curValue = new LocalizedText2(ActivityCommonDefine.TextTodayOpen, ColorTag.Tone23);
                else
                    curValue = new LocalizedText2(ActivityCommonDefine.TextNotTake, ColorTag.Tone33);
            }
            else if (mActivityRewardData.IsConditionMet())
            {
                // For other types with the condition met, the target itself is shown as the
                // current value, so 10 of 10 rather than a running count.
                curValue = new LocalizedText2(mActivityRewardData.GetConditionParam().ToString(), ColorTag.Tone23);
            }
            //判断是否是等级礼包
            else if ((int)((ActivityEntry)mActivityData).GetActivityType() == (int)GameConfig.SQMActivityType.SQMACT_GIVE_LEVEL)
            {
                // Level gift tier N belongs to the day N-1 days after the activity start, so tier
                // 1 is the start day. Progress shows only on that day, and every other day shows
                // the not-taken text.
                DateTime nowTime = GameUtility.ToDateTimeFromSeconds(GameUtility.GetServerTimestamp());
                DateTime actTime = GameUtility.ToDateTimeFromSeconds(mActivityData.GetStartTime());
                actTime = actTime.AddDays(mActivityRewardData.GetRewardId() - 1);
                int remainDay = (nowTime.Date - actTime.Date).Days;
                if (remainDay == 0)
                    curValue = new LocalizedText2(mActivityRewardData.GetProgressValue().ToString(), ColorTag.Tone33);
                else
                    curValue = new LocalizedText2(ActivityCommonDefine.TextNotTake, ColorTag.Tone33);
            }
            else if ((int)((ActivityEntry)mActivityData).GetActivityType() == (int)GameConfig.SQMActivityType.SQMACT_DAILY_CHAOS)
            {
                // Daily chaos uses the same per-day rule through GetTodayFromActivityStartDay.
                if (GetTodayFromActivityStartDay(mActivityRewardData))
                    curValue = new LocalizedText2(ActivityCommonDefine.TextTodayOpen, ColorTag.Tone23);
                else
                    curValue = new LocalizedText2(ActivityCommonDefine.TextNotTake, ColorTag.Tone33);
            }
            else if ((int)((ActivityEntry)mActivityData).GetActivityType() == (int)GameConfig.SQMActivityType.SQMACT_OPEN_SERVER_TARGET)
            {
                // Only the tier the activity reports as next shows live progress. This cast
                // requires the activity to be a NextRewardActivity.
                if (mActivityRewardData.GetRewardId() == ((NextRewardActivity)mActivityData).GetNextRewardIndex())
                    curValue = new LocalizedText2(mActivityRewardData.GetProgressValue().ToString(), ColorTag.Tone33);
                else
                    curValue = new LocalizedText2(ActivityCommonDefine.TextNotTake, ColorTag.Tone33);
            }
            else
            {
                curValue = new LocalizedText2(mActivityRewardData.GetProgressValue().ToString(), ColorTag.Tone33);
            }
        }
        // Adds the tail. The two day-based types get a fixed suffix; the others get the divider
        // and the target, so progress 7 with target 10 reads 7, the divider, then 10.
        if ((int)((ActivityEntry)mActivityData).GetActivityType() == (int)GameConfig.SQMActivityType.SQMACT_LINE_NO1 
            || (int)((ActivityEntry)mActivityData).GetActivityType() == (int)GameConfig.SQMActivityType.SQMACT_DAILY_CHAOS)
        {
            curValue += new LocalizedText2(ActivityCommonDefine.TextProgressTail);
        }
        else
        {
            curValue += new LocalizedText2(ActivityCommonDefine.TextDivide + mActivityRewardData.GetConditionParam().ToString());
        }

        textProgress.SetText(curValue);
    }

    /// <summary>
    /// Shows either the taken marker or the claim button. A claimable button is yellow, with an
    /// outlined label and an enabled collider. Otherwise it is gray, with no outline and a disabled
    /// collider, so clicks never reach OnGetRewardClick.
    /// </summary>
    private void SetBtnStatus()
    {
        Transform btnGet = mTran.FindChild(ActivityCommonDefine.GetReward);
        Transform taken = mTran.FindChild(ActivityCommonDefine.AlreadyTakenReward);

        if (mActivityRewardData.IsClaimable())
        {
            btnGet.gameObject.SetActive(false);
            taken.gameObject.SetActive(true);
        }
        else
        {
            btnGet.gameObject.SetActive(true);
            taken.gameObject.SetActive(false);

            bool isCanTake = mActivityRewardData.IsConditionMet();
            // Daily chaos ignores IsConditionMet: its tier can be claimed only on its own day.
            if ((int)((ActivityEntry)mActivityData).GetActivityType() == (int)GameConfig.SQMActivityType.SQMACT_DAILY_CHAOS)
            {
                // Both time checks are strict, so at exactly the start or end second the button
                // stays gray.
                if (GetTodayFromActivityStartDay(mActivityRewardData)
                    && mActivityData.GetStartTime() < GameUtility.GetServerTimestamp()
                    && mActivityData.GetEndTime() > GameUtility.GetServerTimestamp())
                {
                    btnGet.FindChild(ActivityCommonDefine.BtnBG).GetComponent<UISprite>().spriteName = UIResourcePath.ButtonYellow;
                    btnGet.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17368, ColorTag.Tone1));
                    btnGet.FindChild("Label").GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.Outline;
                    btnGet.GetComponent<BoxCollider>().enabled = true;
                }
                else
                {
                    btnGet.FindChild(ActivityCommonDefine.BtnBG).GetComponent<UISprite>().spriteName = UIResourcePath.ButtonGray;
                    btnGet.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17368, ColorTag.Tone1));
                    btnGet.FindChild("Label").GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.None;
                    btnGet.GetComponent<BoxCollider>().enabled = false;
                }
            }
            else if (isCanTake
                && mActivityData.GetStartTime() < GameUtility.GetServerTimestamp()
                && mActivityData.GetEndTime() > GameUtility.GetServerTimestamp()
                )
            {
                btnGet.FindChild(ActivityCommonDefine.BtnBG).GetComponent<UISprite>().spriteName = UIResourcePath.ButtonYellow;
                btnGet.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17368, ColorTag.Tone1));
                btnGet.FindChild("Label").GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.Outline;
                btnGet.GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                btnGet.FindChild(ActivityCommonDefine.BtnBG).GetComponent<UISprite>().spriteName = UIResourcePath.ButtonGray;

                btnGet.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17368, ColorTag.Tone1));
                btnGet.FindChild("Label").GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.None;
                btnGet.GetComponent<BoxCollider>().enabled = false;
            }
        }
    }

    /// <summary>
    /// The row has four fixed slots named PrefabName plus 1 to 4. With two rewards, slots 1 and 2
    /// are filled and slots 3 and 4 are hidden; rewards past the fourth are not shown.
    /// </summary>
    private void FillRewardList()
    {
        Transform rewardList = mTran.FindChild(ActivityCommonDefine.RewardTable);
        List<TupleStruct<ECONOMY_RESOURCE_TYPE, int, int>> rewardInfoList = mActivityRewardData.GetRewards();

        for (int i = 0; i < 4; i++)
        {
            Transform rewardItemTran = rewardList.FindChild(ActivityCommonDefine.PrefabName + (i + 1).ToString());
            if (i < rewardInfoList.Count)
            {
                rewardItemTran.gameObject.SetActive(true);
                FillRewardItemContent(rewardItemTran, rewardInfoList[i]);
            }
            else
            {
                rewardItemTran.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// The tuple holds resource type, resource id and amount, in that order. The amount goes to the
    /// count label, while type and id drive the name, the icon and the suit marker.
    /// </summary>
    private void FillRewardItemContent(Transform item, TupleStruct<ECONOMY_RESOURCE_TYPE, int, int> rewardInfo)
    {
        QMUILabelExtend name = item.FindChild(ActivityCommonDefine.ItemName).GetComponent<QMUILabelExtend>();
        GameUtility.SetResourceLabel(name, rewardInfo.Value1, rewardInfo.Value2);
        name.SetText(string.Empty);

        item.FindChild(ActivityCommonDefine.HaveCount).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(rewardInfo.Value3.ToString()));
        item.FindChild(ActivityCommonDefine.ItemNameBg).GetComponent<BackFitLabel>().OnReSetBackScaleByLabel();
        item.FindChild(ActivityCommonDefine.Icon).GetComponent<QuaAndIconAttach>().Init(rewardInfo.Value1, rewardInfo.Value2, QuaAndIconAttach.CheckType.PREVIEW);

        // The equipment config comes straight from the id for equipment, or, for an item of suit
        // type, from the equipment id held in its UseParam. Every other type leaves it null.
        EquipConfig equipConfig = null;
        if (rewardInfo.Value1 == ECONOMY_RESOURCE_TYPE.TYPE_EQUIP)
        {
            equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(rewardInfo.Value2);
        }
        else if (rewardInfo.Value1 == ECONOMY_RESOURCE_TYPE.TYPE_ITEM)
        {
            PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(rewardInfo.Value2);
            if (null != propConfig && propConfig.Type == PROP_TYPE.ITEM_SUIT)
            {
                equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(propConfig.UseParam);
            }
        }
        Transform suitSign = item.FindChild(ActivityCommonDefine.SuitSign);

        // The suit marker shows only for normal equipment that belongs to a suit, meaning a
        // nonzero SuitId.
        if (null != equipConfig && equipConfig is NormalEquipConfig && ((NormalEquipConfig)equipConfig).SuitId != 0)
        {
            suitSign.gameObject.SetActive(true);
        }
        else
        {
            suitSign.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Builds drop entries only for item, equipment and treasure rewards. Each entry maps the
    /// resource type to its drop type and carries the reward id and amount; other resource types
    /// take no part in the bag check.
    /// </summary>
    void OnGetRewardClick(GameObject go)
    {
        List<TupleStruct<ECONOMY_RESOURCE_TYPE, int, int>> rewardList = mActivityRewardData.GetRewards();
        List<SingleDropInfo> dropInfo = new List<SingleDropInfo>();
        for (int i = 0; i < rewardList.Count; i++)
        {
            if (rewardList[i].Value1 != ECONOMY_RESOURCE_TYPE.TYPE_ITEM && rewardList[i].Value1 != ECONOMY_RESOURCE_TYPE.TYPE_EQUIP && rewardList[i].Value1 != ECONOMY_RESOURCE_TYPE.TYPE_TREASURE)
                continue;
            SingleDropInfo temp = new SingleDropInfo();
            temp.iDropID = rewardList[i].Value2;
            if (rewardList[i].Value1 == ECONOMY_RESOURCE_TYPE.TYPE_ITEM)
                temp.iDropType = (int)DROP_TYPE.ITEM;
            else if (rewardList[i].Value1 == ECONOMY_RESOURCE_TYPE.TYPE_EQUIP)
                temp.iDropType = (int)DROP_TYPE.EQUIP;
            else if (rewardList[i].Value1 == ECONOMY_RESOURCE_TYPE.TYPE_TREASURE)
                temp.iDropType = (int)DROP_TYPE.TREASURE;
            temp.iDropAmt = rewardList[i].Value3;
            dropInfo.Add(temp);
        }
        // If the bag manager reports an overflow, the click ends here and no request is sent. With
        // no droppable rewards the check is skipped.
        if (dropInfo.Count > 0)
        {
            if (GameContext.GetInstance().GetSelfPlayerData().GetBagManager().CheckDropOverflow(dropInfo))
            {
                return;
            }
        }

        // The activity is looked up again by batch id and activity id, so a claim is sent only
        // while ActivityManager still knows it. The reward id names the tier to claim, and the
        // screen refreshes that tier when the response arrives.
        if (ActivityManager.GetInstance().GetActivityData(((ActivityEntry)mActivityData).GetBatchId(), mActivityData.GetActivityId()) != null)
            ActivityRewardRequest.Send(((ActivityEntry)mActivityData).GetBatchId(), 0, (int)((ActivityEntry)mActivityData).GetActivityType(), mActivityRewardData.GetRewardId(), 0);
        else
            NoticeManager.Instance.PopNotice(ActivityCommonDefine.TextTimeErrotCode, 27017, ColorTag.Tone9, NoticeStyle.DefaultParam);
    }

    /// <summary>
    /// Returns true when today's server date equals the start date plus the reward id minus one.
    /// With reward id 3 and a start on the 10th, only the 12th matches. Only calendar dates are
    /// compared, so the start's time of day does not matter.
    /// </summary>
    private bool GetTodayFromActivityStartDay(ActivityReward ads)
    {
        DateTime nowTime = GameUtility.ToDateTimeFromSeconds(GameUtility.GetServerTimestamp());
        DateTime actTime = GameUtility.ToDateTimeFromSeconds(mActivityData.GetStartTime());
        actTime = actTime.AddDays(ads.GetRewardId() - 1);
        int remainDay = (nowTime.Date - actTime.Date).Days;
        if (remainDay == 0)
            return true;
        else
            return false;
    }
}
