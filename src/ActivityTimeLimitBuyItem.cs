/*
 * Shows one exchange entry of a limited buy activity. The left slot shows the first required
 * resource as the cost, the right slot shows the resource received, and the progress line shows
 * how many exchanges remain out of the limit. It overrides two fill steps of the base convert item
 * and relies on that base's fields and on its FillRewardItemContent.
 */
using UnityEngine;
using System.Reflection;
using GameProtocol;
using Activities;
using Display;

[ObfuscationAttribute(Exclude = true)]
//兑换类型的item
public class ActivityTimeLimitBuyItem : ActivityTimeLimitConvertItem
{
    //兑换的左侧是消耗，右侧是获得
    protected override void FillItemList()
    {
        mConvertNoReachCondition = null;
        Transform rewardList = mTran.FindChild(ActivityCommonDefine.RewardTable);
        Transform leftItem = rewardList.FindChild(ActivityCommonDefine.LeftDemo);
        // Only the first condition is shown as the cost; any further conditions are not displayed.
        ResourceRequirement leftExchange = mConvertItemData.GetConditionList()[0];
        ECONOMY_RESOURCE_TYPE leftType = ConfigTypeConverter.ConvertResourceType(leftExchange.GetDropType());
        TupleStruct<ECONOMY_RESOURCE_TYPE, int, int> leftInfo = new TupleStruct<ECONOMY_RESOURCE_TYPE, int, int>(leftType, leftExchange.GetDropId(), leftExchange.GetAmount());
        FillRewardItemContent(leftItem, leftInfo, true);
        Transform rightItem = rewardList.FindChild(ActivityCommonDefine.RightDemo);
        ResourceRequirement rightExchange = mConvertItemData.GetConvertTargetItem();
        ECONOMY_RESOURCE_TYPE rightType = ConfigTypeConverter.ConvertResourceType(rightExchange.GetDropType());
        TupleStruct<ECONOMY_RESOURCE_TYPE, int, int> rightInfo = new TupleStruct<ECONOMY_RESOURCE_TYPE, int, int>(rightType, rightExchange.GetDropId(), rightExchange.GetAmount());
        FillRewardItemContent(rightItem, rightInfo, false);
    }

    protected override void FillTextContent()
    {
        QMUILabelExtend textCondition = mTran.FindChild(ActivityCommonDefine.TextCondition).GetComponent<QMUILabelExtend>();
        textCondition.SetText(new LocalizedText2(mConvertItemData.GetTitle()));

        QMUILabelExtend textProgress = mTran.FindChild(ActivityCommonDefine.TextProgress).GetComponent<QMUILabelExtend>();

        // Remaining exchanges are the limit minus the count already used, floored at zero. A limit
        // of 5 with 2 used shows 3 in one tone; with 6 used it shows 0 in the other tone.
        int progress = mConvertItemData.GetConditionParam() - mConvertItemData.GetExchangedCount();
        if (progress < 0)
            progress = 0;

        LocalizedText2 curValue = null;
        curValue = new LocalizedText2(2702161);
        curValue += new LocalizedText2(progress.ToString(), progress != 0 ? ColorTag.Tone23 : ColorTag.Tone33);
        curValue += new LocalizedText2(ActivityCommonDefine.TextDivide + mConvertItemData.GetConditionParam().ToString());

        textProgress.SetText(curValue);
    }
}
