/*
 * Screen for the recruit-discount activities, showing the single draw, the ten draw or both,
 * depending on the DailyActivityType passed to Init. Init finds the matching
 * RecruitDiscountActivity through ActivityManager.GetActiveActivity, fills the shared description
 * and date labels, and positions and toggles the one and ten sections. It then fills each shown
 * section with its discount figures and the consume count from the recruit hero config. The button
 * opens the TREASURE screen.
 */
using GameConfig;
using GameProtocol;
using Traps;
using App.Smithy;
using IntroBehaviours;
using Display;
using Strings;
using System;
using Activities;
using Buffs;
using UnityEngine;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ActivityRecuitDiscount :TimeLimitActivityScreenBasic
{


    private Transform mTrans;
    private Transform toRecuitBtn;
    /// <summary>
    /// Set by Init and read by every fill method, so Init must run before any of them.
    /// </summary>
    private RecruitDiscountActivity recruitData = null;

    private void Awake()
    {
        mTrans = transform;
        toRecuitBtn = mTrans.FindChild(EncodedStringCache.GetString3341());
        toRecuitBtn.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(28011));
        UIEventListener.Get(toRecuitBtn.gameObject).onClick = OnRecuitClick;
    }

    /// <summary>
    /// Types other than the three discount types leave recruitData and the layout unchanged. The
    /// casts rely on CreateActivityData building RecruitDiscountActivity for all three lottery
    /// types, and an activity of the requested type with its end time still ahead must be stored,
    /// because FillTips reads recruitData straight away.
    /// </summary>
    public override void Init(DailyActivityType discounttype)
    {
        switch (discounttype)
        {
		case DailyActivityType.ACTIVITY_ONE_REAL_DISCOUNT:
            recruitData = (RecruitDiscountActivity)ActivityManager.GetInstance().GetActiveActivity(SQMActivityType.SQM_RECRUIT_LOTTERY);
            FillTips();
            // A section shown alone sits at x 60; with both shown, the single section moves to x
            // -85 and the ten section to x 214.
            mTrans.FindChild(EncodedStringCache.GetString3342()).localPosition = new Vector3(60,28,-2);
            mTrans.FindChild(EncodedStringCache.GetString3343()).gameObject.SetActive(false);
            mTrans.FindChild(EncodedStringCache.GetString3342()).gameObject.SetActive(true);
            InitOneDiscount();
            break;
		case DailyActivityType.ACTIVITY_TEN_REAL_DISCOUNT:
            recruitData = (RecruitDiscountActivity)ActivityManager.GetInstance().GetActiveActivity(SQMActivityType.SQM_TEN_RECRUIT_LOTTERY);
            FillTips();
            mTrans.FindChild(EncodedStringCache.GetString3343()).localPosition = new Vector3(60,28,-2);
            mTrans.FindChild(EncodedStringCache.GetString3342()).gameObject.SetActive(false);
            mTrans.FindChild(EncodedStringCache.GetString3343()).gameObject.SetActive(true);
            InitTenDiscount();
            break;
		case DailyActivityType.ACTIVITY_ONE_AND_TEN_REAL_DISCOUNT:
            recruitData = (RecruitDiscountActivity)ActivityManager.GetInstance().GetActiveActivity(SQMActivityType.SQM_ONE_AND_TEN_RECRUIT_LOTTERY);
            FillTips();
            mTrans.FindChild(EncodedStringCache.GetString3342()).localPosition = new Vector3(-85,28,-2);
            mTrans.FindChild(EncodedStringCache.GetString3343()).localPosition = new Vector3(214,28,-2);
            mTrans.FindChild(EncodedStringCache.GetString3342()).gameObject.SetActive(true);
            mTrans.FindChild(EncodedStringCache.GetString3343()).gameObject.SetActive(true);
            InitOneDiscount();
            InitTenDiscount();
            break;
        }
    }
    /// <summary>
    /// 活动描述及时间
    /// </summary>
    void FillTips()
    {
        QMUILabelExtend TextTips1 = mTrans.FindChild(EncodedStringCache.GetString735()).GetComponent<QMUILabelExtend>();
        QMUILabelExtend TextTips2 = mTrans.FindChild(EncodedStringCache.GetString331()).GetComponent<QMUILabelExtend>();
        QMUILabelExtend activityTitle1 = mTrans.FindChild(EncodedStringCache.GetString3344()).GetComponent<QMUILabelExtend>();
        QMUILabelExtend activityTitle2 = mTrans.FindChild(EncodedStringCache.GetString3345()).GetComponent<QMUILabelExtend>();

        // The casts to ActivityEntry bind GetTitle, GetEndTime and GetContent to the base class
        // members, which matters wherever RecruitDiscountActivity declares same-named members of
        // its own.
        TextTips1.SetText(new LocalizedText2(((ActivityEntry)recruitData).GetTitle(), ColorTag.Tone1));
        
        string tips = LocalizedText2.GetTextById(27004);
        DateTime startTime = GameUtility.ToDateTimeFromSeconds(recruitData.GetStartTime());
        DateTime endTime = GameUtility.ToDateTimeFromSeconds(((ActivityEntry)recruitData).GetEndTime());

        tips += startTime.ToString(EncodedStringCache.GetString617());
        // The separator between the two dates comes from a different cached string than the one
        // DoubleActivityPanel uses.
        tips += EncodedStringCache.GetString756();
        tips += endTime.ToString(EncodedStringCache.GetString617());
        TextTips2.SetText(new LocalizedText2(tips, ColorTag.Tone9));

        // Content must contain at least one '|', because the second piece fills the second title.
        string[] times = ((ActivityEntry)recruitData).GetContent().Split(new char[1] { '|' });
        activityTitle1.SetText(times[0]);
        activityTitle2.SetText(times[1]);
    }
    /// <summary>
    /// 单抽
    /// </summary>
    void InitOneDiscount()
    {
        string strDiscount;
        // The difference between GetBatchId and GetActivityType is coloured Tone22 when positive
        // and Tone32 when zero or negative. For example, 10 and 3 give a Tone22 "7", and the label
        // reads text 2702121, that 7, a separator, then 10.
        if (recruitData.GetBatchId() - recruitData.GetActivityType() > 0)
        {
            strDiscount = LocalizedText2.ApplyColor((recruitData.GetBatchId() - recruitData.GetActivityType()).ToString(), ColorTag.Tone22);
        }
        else
        {
            strDiscount = LocalizedText2.ApplyColor((recruitData.GetBatchId() - recruitData.GetActivityType()).ToString(), ColorTag.Tone32);
        }
        mTrans.FindChild(EncodedStringCache.GetString3346()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(28010));
        mTrans.FindChild(EncodedStringCache.GetString3347()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(2702121) + strDiscount + EncodedStringCache.GetString46() + recruitData.GetBatchId());
        // The cost comes from the recruit config entry for ONE_REAL_DISCOUNT, not from the
        // activity.
        mTrans.FindChild(EncodedStringCache.GetString3348()).GetComponent<QMUILabelExtend>().SetText(QMConfigCenter.Instance.RecruitHeroConfigManager.GetRecruitHeroConfigByType(QMExtractHeroType.ONE_REAL_DISCOUNT).iConsume_Count.ToString());
		mTrans.FindChild(EncodedStringCache.GetString3349()).GetComponent<QMUILabelExtend>().SetText(recruitData.GetRewardAmount().ToString());
    }
    /// <summary>
    /// 十连抽
    /// </summary>
    void InitTenDiscount()
    {
        string strDiscount;
        // Same colour rule as the single draw, using GetEndTime minus GetTitle called on
        // RecruitDiscountActivity directly, not through ActivityEntry as in FillTips.
        if (recruitData.GetEndTime() - recruitData.GetTitle() > 0)
        {
            strDiscount = LocalizedText2.ApplyColor((recruitData.GetEndTime() - recruitData.GetTitle()).ToString(), ColorTag.Tone22);
        }
        else
        {
            strDiscount = LocalizedText2.ApplyColor((recruitData.GetEndTime() - recruitData.GetTitle()).ToString(), ColorTag.Tone32);
        }
        mTrans.FindChild(EncodedStringCache.GetString3350()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(28010));
        mTrans.FindChild(EncodedStringCache.GetString3351()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(2702121) + strDiscount + EncodedStringCache.GetString46() + recruitData.GetEndTime());
        // The ten-draw cost comes from the TEN_REAL_DISCOUNT config entry, and the last label
        // shows GetContent.
        mTrans.FindChild(EncodedStringCache.GetString3352()).GetComponent<QMUILabelExtend>().SetText(QMConfigCenter.Instance.RecruitHeroConfigManager.GetRecruitHeroConfigByType(QMExtractHeroType.TEN_REAL_DISCOUNT).iConsume_Count.ToString());
        mTrans.FindChild(EncodedStringCache.GetString3353()).GetComponent<QMUILabelExtend>().SetText(recruitData.GetContent().ToString());
    }
    /// <summary>
    /// 按钮响应
    /// </summary>
    /// <param name="go">Go.</param>
    private void OnRecuitClick(GameObject go)
    {
        // The same target opens for all three discount types.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ERROR, SCREEN_TYPE.TREASURE);
    }
}
