/*
 * Shows a popup to repair one missed sign-in day, with its cost and reward, and sends the repair
 * request. Init stores the day index and calls Show. Show finds the next repair's cost from the
 * repair count plus 1 and fills in the reward's first item, its amount and a VIP double tag.
 * Confirming checks diamonds, gold or an item count against the cost, then masks the buttons and
 * sends a sign-in reward request. The response arrives through SignInScreen's OnReceiveSignInMsg
 * event, which is subscribed while this popup is enabled. A success closes the dialog, and any
 * sign-in response unmasks the buttons.
 */
using System.Reflection;
using UnityEngine;
using App.Smithy;
using Display;
using Activities;
using Game.Requests;
using Strings;

[Obfuscation(Exclude = true)]
public class RepairSignInScreen : PopRegisteredInScreenType
{
    /// <summary>
    /// Ensures widget lookup and click wiring happen once, whichever of Awake or Show runs first.
    /// </summary>
    private bool mSelfInited = false;
    private QMUILabelExtend mNeedDiamondAmount;
    private QMUILabelExtend mName;
    private QuaAndIconAttach mQuaAndIcon;
    private GameObject mConfirmBtn;
    private GameObject mCancelBtn;
    private GameObject mFrontMask;
    private GameObject mBackMask;
    private Transform mAmount;
    private Transform mDoubleTag;

    /// <summary>
    /// The day index being repaired, set by Init. It is used both to show the reward and as the
    /// request parameter.
    /// </summary>
    private int mRepairDayIndex;

    private void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    protected override void ReloginRefresh()
    {
        base.ReloginRefresh();
        // Hides the front mask so the buttons take clicks again after a relogin, even if a request
        // was in flight.
        mFrontMask.SetActive(false);
    }

    private void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;
            Transform contentPanel = transform.FindChild(EncodedStringCache.aIV());
            mNeedDiamondAmount = contentPanel.FindChild(EncodedStringCache.BAn()).GetComponent<QMUILabelExtend>();
            mName = contentPanel.FindChild(EncodedStringCache.Hx()).GetComponent<QMUILabelExtend>();
            mQuaAndIcon = contentPanel.FindChild(EncodedStringCache.go()).GetComponent<QuaAndIconAttach>();
            Transform buttons = contentPanel.FindChild(EncodedStringCache.oV());
            mConfirmBtn = buttons.FindChild(EncodedStringCache.jE()).gameObject;
            mCancelBtn = buttons.FindChild(EncodedStringCache.je()).gameObject;
            // The two masks are direct children of this transform, not of the content panel.
            mFrontMask = transform.FindChild(EncodedStringCache.Ia()).gameObject;
            mBackMask = transform.FindChild(EncodedStringCache.axX()).gameObject;
            mAmount = contentPanel.FindChild(EncodedStringCache.ID());
            mDoubleTag = contentPanel.FindChild(EncodedStringCache.RI());
            // Handlers are assigned, not added, and InitSelf runs once, so each button has exactly
            // one click handler. Clicking the back mask also closes the popup.
            UIEventListener.Get(mConfirmBtn).onClick = this.ConfirmBtnClick;
            UIEventListener.Get(mCancelBtn).onClick = this.CloseBtnClick;
            UIEventListener.Get(mBackMask).onClick = this.CloseBtnClick;
            ShowConfigTexts();
        }
    }

    private void ShowConfigTexts()
    {
        Transform texts = transform.FindChild(EncodedStringCache.BAO());
        // These label texts come from fixed text IDs and are set only once, during InitSelf.
        texts.FindChild(EncodedStringCache.BAo()).GetComponent<QMUILabelExtend>().SetText(21014);
        texts.FindChild(EncodedStringCache.BAP()).GetComponent<QMUILabelExtend>().SetText(21015);
    }

    protected override void LogicOnEnable()
    {
        base.LogicOnEnable();
        EndLogic();
        // Subscribes only when the sign-in page exists and is active. LogicOnDisable repeats the
        // same check to unsubscribe.
        GameObject go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SIGN_IN);
        if ((go != null) && (go.activeInHierarchy))
        {
            SignInScreen sis = go.GetComponent<SignInScreen>();
            if (sis != null)
            {
                sis.OnReceiveSignInMsg += OnReceiveSignInMsg;
            }
        }
    }

    protected override void LogicOnDisable()
    {
        base.LogicOnDisable();
        GameObject go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SIGN_IN);
        if ((go != null) && (go.activeInHierarchy))
        {
            SignInScreen sis = go.GetComponent<SignInScreen>();
            if (sis != null)
            {
                sis.OnReceiveSignInMsg -= OnReceiveSignInMsg;
            }
        }
    }

    public void Init(int repairDayIndex)
    {
        mRepairDayIndex = repairDayIndex;
        // Show reads mRepairDayIndex, so it must be set before Show is called.
        Show();
    }

    private void Show()
    {
        if (!mSelfInited)
        {
            // Init can be called before Awake, so Show initializes the widgets itself if needed.
            InitSelf();
        }
        // The cost depends on how many repairs were made before. After 2 repairs the config for
        // repair 3 is used. If no config exists, nothing on the popup is updated.
        int repairSignInCount = SignInData.GetRepairSignedInCount() + 1;
        GameConfig.QMRepairSignInConfig config = QMConfigCenter.Instance.RepairSignInMgr.GetConfig(repairSignInCount);
        if (config != null)
        {
            int amount = config.iAmount;
            string amountStr = new LocalizedText2(EncodedStringCache.gs() + amount.ToString(), ColorTag.Tone11).GetText();
            mNeedDiamondAmount.SetText(amountStr);

            GameConfig.QMSignInConfig rewardConfig = QMConfigCenter.Instance.SignInConfigManager.GetConfig(mRepairDayIndex);
            GameConfig.QMRewardBoxConfig rewardBoxConfig = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(rewardConfig.iChestId);
            // Only the first item of the day's reward box is displayed.
            GameConfig.QMRewardBoxItem rewardBoxItem = rewardBoxConfig.astRewardBoxItemList[0];
            ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(rewardBoxItem.iType);
            int itemID = rewardBoxItem.iItemId;
            mQuaAndIcon.Init(type, itemID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
            string name = QMNGUITools.GetColoredName(type, itemID);
            mName.SetText(name);
            amountStr = rewardBoxItem.iItemCount.ToString();
            mAmount.FindChild(EncodedStringCache.fl()).GetComponent<QMUILabelExtend>().SetText(amountStr);
            Transform tf = mAmount.FindChild(EncodedStringCache.Hz());
            Vector3 scale = tf.localScale;
            // The background width is 18.5 per character, clamped to the range 28 to 85. "12"
            // gives 37, "5" gives 18.5 and is raised to 28, and "123456" gives 111 and is cut to
            // 85.
            scale.x = amountStr.Length * 18.5f;
            if (scale.x > 85f)
            {
                scale.x = 85f;
            }
            if (scale.x < 28f)
            {
                scale.x = 28f;
            }
            tf.localScale = scale;
            int vipLevel = rewardConfig.iDoubleVipLevel;
            // A VIP level of 0 means no double reward, so the tag is hidden. Otherwise the tag
            // shows a prefix followed by the level.
            if (vipLevel == 0)
            {
                mDoubleTag.gameObject.SetActive(false);
            }
            else
            {
                mDoubleTag.gameObject.SetActive(true);
                mDoubleTag.FindChild(EncodedStringCache.RK()).GetComponent<QMUILabelExtend>().SetText(EncodedStringCache.fs() + vipLevel.ToString());
            }
        }
    }

    private void ConfirmBtnClick(GameObject go)
    {
        // Repeats Show's lookup, so the cost checked matches the cost displayed. With no config,
        // the click does nothing.
        int repairSignInCount = SignInData.GetRepairSignedInCount() + 1;
        GameConfig.QMRepairSignInConfig config = QMConfigCenter.Instance.RepairSignInMgr.GetConfig(repairSignInCount);
        if (config != null)
        {
            bool amountMeet = false;
            int needAmount = config.iAmount;
            ECONOMY_RESOURCE_TYPE consumeType = ConfigTypeConverter.ConvertResourceType(config.iItemType);
            if (consumeType == ECONOMY_RESOURCE_TYPE.ECRT_DIAMOND)
            {
                int diamondAmount = Battle2.GameContext.GetInstance().GetSelfPlayerData().GetDiamond();
                if (diamondAmount >= needAmount)
                {
                    amountMeet = true;
                }
            }
            else if (consumeType == ECONOMY_RESOURCE_TYPE.ECRT_COIN)
            {
                int coinAmount = Battle2.GameContext.GetInstance().GetSelfPlayerData().GetGold();
                if (coinAmount >= needAmount)
                {
                    amountMeet = true;
                }
            }
            else if (consumeType == ECONOMY_RESOURCE_TYPE.ECRT_ITEM)
            {
                int count = Battle2.GameContext.GetInstance().GetSelfPlayerData().CountItemById(config.iItemId);
                if (count >= needAmount)
                {
                    amountMeet = true;
                }
            }
            else
            {
                // An unknown resource type leaves amountMeet false, so the else branch below shows
                // the not-enough notice.
                UnityMiddleWare.LogError(EncodedStringCache.BAp() + consumeType);
            }

            if (amountMeet)
            {
                // Masks the buttons before sending, so they cannot be clicked again until
                // OnReceiveSignInMsg unmasks them.
                MakeButtonsCanClickOrNot(false);
                AnalyticsManager.Instance().SetDiamondConsume(DiamondConsumeType.G, string.Empty);
                // Requests the sign-in reward for mRepairDayIndex.
                GetRewardRequest.SendGetRewardWithParam(GameConfig.QMRewardModule.MOD_SIGN_IN, mRepairDayIndex, 1);
            }
            else
            {
                if (consumeType == ECONOMY_RESOURCE_TYPE.ECRT_DIAMOND)
                {
                    // A lack of diamonds opens the recharge screen; a lack of other resources
                    // shows a notice instead.
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.TOPMOST, SCREEN_TYPE.RECHARGE);
                }
                else
                {
                    string name = QMNGUITools.GetColoredName(consumeType, config.iItemId);
                    string noticeStr = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15139);
                    // The notice is the consumed resource's colored name followed by text 15139.
                    NoticeManager.Instance.PopNotice(string.Empty, name + noticeStr, ColorTag.Tone1, NoticeStyle.DefaultParam);
                }
            }
        }
    }

    private void CloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SIGN_IN_DIALOG, SCREEN_TYPE.TOPMOST);
        // Closing the dialog is followed by OpenNeedOpenScreen, the same sequence used after a
        // successful repair.
        OpenNeedOpenScreen();
    }

    private void MakeButtonsCanClickOrNot(bool canOrNot)
    {
        // An active front mask means the buttons are blocked.
        mFrontMask.SetActive(!canOrNot);
    }

    private void OnReceiveSignInMsg(GameProtocol.Zone_GetReward_Response response)
    {
        GameConfig.QMRewardModule module = (GameConfig.QMRewardModule)response.iRewardType;
        // Reward responses for other modules are ignored and leave the mask unchanged.
        if (module == GameConfig.QMRewardModule.MOD_SIGN_IN)
        {
            // Only a result of 0 closes the dialog.
            if (response.iResult == 0)
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SIGN_IN_DIALOG, SCREEN_TYPE.TOPMOST);
                OpenNeedOpenScreen();
            }
            // Runs for every sign-in result, so after a failure the buttons are unmasked and the
            // player can retry.
            MakeButtonsCanClickOrNot(true);
        }
    }
}
