/*
 * Shows a recharge-reward activity screen. Awake runs InitSelf once, which wires the recharge
 * button, fills three fixed prompt texts, the activity's date range and the reward slots from the
 * active RECHARGEAWARD_ACTIVITY. OnEnable then rebuilds the remaining-count label every time the
 * screen is shown. The recharge button closes this screen and opens the shop page.
 */
using UnityEngine;
using System.Collections.Generic;
using Activities;
using Display;
using IntroBehaviours;
using Traps;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class DoubleDiamondScreen : TimeLimitActivityScreenBasic 
{
    private GameObject mGoRechargeBtn;
    private QMUILabelExtend mRestBuyCount_label;
    private bool mSelfInited;
    /// <summary>
    /// Reward slots, matched by index to the activity's reward list; their count caps how many
    /// rewards can be shown.
    /// </summary>
    public List<Transform> mItems_transforms = new List<Transform>();
    private void Awake() 
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }
    /// <summary>
    /// Item contents and dates are filled once when the screen is first set up; only the remaining
    /// count is refreshed each time it is enabled.
    /// </summary>
    private void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;
            mGoRechargeBtn = transform.FindChild("GoRechargeBtn").gameObject;
            mRestBuyCount_label = transform.FindChild("RestBuyCount").GetComponent<QMUILabelExtend>();
            UIEventListener.Get(mGoRechargeBtn).onClick = GoRechargeBtnClick;
            Transform promptDescPanel = transform.FindChild("PromptDescPanel");
            QMUILabelExtend promptLabel1 = promptDescPanel.FindChild("PromptLabel1").GetComponent<QMUILabelExtend>();
            promptLabel1.SetText(270210);
            QMUILabelExtend promptLabel2 = promptDescPanel.FindChild("PromptLabel2").GetComponent<QMUILabelExtend>();
            promptLabel2.SetText(270211);
            QMUILabelExtend promptLabel3 = promptDescPanel.FindChild("PromptLabel3").GetComponent<QMUILabelExtend>();
            promptLabel3.SetText(270212);
            QMUILabelExtend activityTimeLabel = transform.FindChild("ActivityTime").GetComponent<QMUILabelExtend>();
            GameConfig.SQMActivityType convertType = ConfigTypeConverter.ConvertActivityType(DailyActivityType.RechargeActivity);
            // Null when no recharge-award activity is active; the date label and the slot list
            // both check for that.
            RewardActivity to = (RewardActivity)ActivityManager.GetInstance().GetActiveActivity(GameConfig.SQMActivityType.RECHARGEAWARD_ACTIVITY);
            if (to != null)
            {
                // Start and end are second-based timestamps, turned into month-day strings and
                // passed as the two format arguments of text 200012.
                string openTimeStr = GetOpenTimeStr(to.GetStartTime());
                string closeTimeStr = GetOpenTimeStr(to.GetEndTime());
                activityTimeLabel.SetText(LocalizedText2.GetTextByIdFormat(200012, new object[] { openTimeStr, closeTimeStr }));
            }
            else
            {
                activityTimeLabel.SetText(LocalizedText2.GetTextById(202076));
            }
            List<ActivityReward> rechargeInfos = null;
            if (to != null)
            {
                rechargeInfos = to.GetActivityType();
            }
            else
            {
                // An empty list makes the loop below hide every slot.
                rechargeInfos = new List<ActivityReward>();
            }
            // Slots beyond the reward list, or without a recharge config, are hidden.
            for (int i = 0; i < mItems_transforms.Count; i++)
            {
                if (i >= rechargeInfos.Count)
                {
                    mItems_transforms[i].gameObject.SetActive(false);
                    continue;
                }
                // Each reward ID is looked up as a recharge config ID; the slot takes its name and
                // icon from that config.
                GameConfig.QMClientRechargeConfig preConf = QMConfigCenter.Instance.RechargeMallMgr.GetRechargeConfig(rechargeInfos[i].GetRewardId());
                if (preConf == null)
                {
                    mItems_transforms[i].gameObject.SetActive(false);
                    continue;
                }
                QMUILabelExtend nameLabel = mItems_transforms[i].FindChild("Name").GetComponent<QMUILabelExtend>();
                nameLabel.SetText(preConf.iShopName);
                QMUITextureLoader iconTex = mItems_transforms[i].FindChild("Icon").GetComponent<QMUITextureLoader>();
                // The icon path is stored as a byte array, so it is converted to a string before
                // the low-resolution texture load.
                iconTex.StartLoad(ResourceType.TextureLow, CommonTools.GetStringFromByteArr(preConf.szIcon));
            }
        }
    }
    private string GetOpenTimeStr(int timeStamp)
    {
        // Formats the date as month and day using Chinese date characters.
        return GameUtility.ToDateTimeFromSeconds(timeStamp).ToString(new string(new char[]{'M', '月', 'd', '日'}));
    }
    /// <summary>
    /// Unity runs Awake before the first OnEnable, so mRestBuyCount_label is already set here; this
    /// code runs on every enable, so the count follows the current activity state.
    /// </summary>
    void OnEnable()
    {
        int restNumGreater0 = 0;
        RewardActivity to = (RewardActivity)ActivityManager.GetInstance().GetActiveActivity(GameConfig.SQMActivityType.RECHARGEAWARD_ACTIVITY);
        if (to != null)
        {
            // The count is 1 until the reward has been received and 0 afterwards, or if no
            // activity is active.
            restNumGreater0 = to.GetBatchId() ? 0 : 1;
        }
        // The count uses Tone25 when it is 1 and Tone32 when it is 0.
        ColorTag color = restNumGreater0 > 0 ? ColorTag.Tone25 : ColorTag.Tone32;
        string restTimes = new LocalizedText2(restNumGreater0.ToString(), color).GetText();
        // The label reads as localized text 2702121 in Tone0, followed by the coloured count.
        string restBuyCount = new LocalizedText2(2702121, ColorTag.Tone0).GetText() + restTimes;
        mRestBuyCount_label.SetText(restBuyCount);
    }

    private void GoRechargeBtnClick(GameObject go)
    {
        // Closes this activity screen and opens the shop page in one switch.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_ADTION_ACTIVITY_DOUBLE_DIAMOND, 
            SCREEN_TYPE.SCREEN_SHOP_PAGE);
    }
}
