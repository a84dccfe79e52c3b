/*
 * Shows a daily reward row for one recharge card. Init stores the card status, and Show fills the
 * title, icon, reward amount and description from the player's recharge config and its reward box.
 * The button has three states based on remaining days and IsNeedSilver: claim, hidden behind an
 * alternative object, or, once no days remain, a link to the recharge screen. A claim goes out as
 * a reward request. While the component is enabled, the server reply re-runs Show and asks the
 * parent screen to re-sort.
 */
using UnityEngine;
using Display;
using Strings;
using Traps;
using IntroBehaviours;
using Battle2;
using GameConfig;
using GameProtocol;
using Game.Requests;

[System.Reflection.Obfuscation(Exclude = true)]
public class DailyMoneyCard : MonoBehaviour
{
    private Transform mTran;
    public DailyTaskScreen mParentScreen;

    /// <summary>
    /// Set by Init. Show and GetTaskScore read it without a null check, so Init must be called
    /// before the row is shown or refreshed.
    /// </summary>
    private RechargeTip mMoneyCardStatus;

    private void Awake()
    {
        mTran = transform;
    }
    private void OnEnable()
    {
        // The enable hook only registers the reply handler and does not redraw; the first drawing
        // comes from Init.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ID_SC_MONEYCARD_FETCH, OnRecGetRewardMsg);
    }
    private void OnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.ID_SC_MONEYCARD_FETCH, OnRecGetRewardMsg);
    }
    /// <summary>
    /// Redraws from fresh player data after a claim reply, then lets the owner reorder its items.
    /// </summary>
    private void OnRecGetRewardMsg(int result, object res)
    {
        Show();

        if (mParentScreen != null)
        {
            mParentScreen.SortDailyItemList();
        }
    }

    public void Init(RechargeTip moneyCardStatus)
    {
        mMoneyCardStatus = moneyCardStatus;
        Show();
    }
    private void Show()
    {
        Transform titleLabel = mTran.FindChild(EncodedStringCache.GetString1863());

        titleLabel.FindChild(EncodedStringCache.GetString403()).GetComponent<QMUILabelExtend>().SetText(mMoneyCardStatus.GetButtonLabel());

        UISprite tempIconSprite = mTran.FindChild(EncodedStringCache.GetString944()).GetComponent<UISprite>();
        tempIconSprite.spriteName = mMoneyCardStatus.GetTitle();
        tempIconSprite.MakePixelPerfect();

        mTran.FindChild(EncodedStringCache.GetString148()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(202064));

        // The recharge config's continue box id selects a reward box. Only its first item is
        // displayed, so the box must contain at least one item.
        QMClientRechargeConfig rechargeCfg = GameContext.GetInstance().GetPlayerData().GetQMClientRechargeConfig(mMoneyCardStatus.GetRechargeType());
        QMRewardBoxConfig rewardBoxCfg = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(rechargeCfg.iContinueBoxID);
        QMRewardBoxItem rewardItem = rewardBoxCfg.astRewardBoxItemList[0];

        mTran.FindChild(EncodedStringCache.GetString1872()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(rewardItem.iItemCount.ToString(), ColorTag.Tone1));

        LocalizedText2 descInfo = new LocalizedText2(mMoneyCardStatus.GetTextId(), ColorTag.Tone1, rewardItem.iItemCount.ToString());
        mTran.FindChild(EncodedStringCache.GetString1011()).GetComponent<QMUILabelExtend>().SetText(descInfo);

        QMUILabelExtend btnTextLabel = titleLabel.FindChild(EncodedStringCache.GetString1864()).GetComponent<QMUILabelExtend>();
        int remainDays = GameContext.GetInstance().GetPlayerData().GetRemainDays(mMoneyCardStatus.GetRechargeType());
        // More than 0 remaining days means the card is active; 0 or less takes the expired branch.
        if (remainDays > 0)
        {
            // The remaining-days text is hidden for the big card type only.
            btnTextLabel.gameObject.SetActive(mMoneyCardStatus.GetRechargeType() != RECHARGE_TYPE.eRechargeType_BigCard);

            // activeInHierarchy also depends on parent objects, so the text is set only when the
            // label is actually visible.
            if (btnTextLabel.gameObject.activeInHierarchy)
            {
                btnTextLabel.SetText(new LocalizedText2(135586, ColorTag.Tone1, remainDays.ToString()));
            }

            // When IsNeedSilver returns true, the button is hidden and the alternative object is
            // shown; otherwise the claim button is wired up.
            bool isNeedSilverTimes = GameContext.GetInstance().GetPlayerData().IsNeedSilver(mMoneyCardStatus.GetRechargeType());
            if (isNeedSilverTimes)
            {
                mTran.FindChild(EncodedStringCache.GetString787()).gameObject.SetActive(true);
                mTran.FindChild(EncodedStringCache.GetString1869()).gameObject.SetActive(false);
            }
            else
            {
                mTran.FindChild(EncodedStringCache.GetString787()).gameObject.SetActive(false);
                mTran.FindChild(EncodedStringCache.GetString1869()).gameObject.SetActive(true);
                mTran.FindChild(EncodedStringCache.GetString1870()).GetComponent<QMUILabelExtend>().SetText(13463, ColorTag.Tone1);
                mTran.FindChild(EncodedStringCache.GetString1870()).GetComponent<QMUILabelExtend>().effectColor = new Color32(23, 72, 42, 255);
                mTran.FindChild(EncodedStringCache.GetString1871()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetString724();

                // Removing before adding keeps one GetTaskScore handler across repeated Show
                // calls.
                UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetString1869()).gameObject).onClick -= GetTaskScore;
                UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetString1869()).gameObject).onClick += GetTaskScore;
            }
        }
        else
        {
            // Expired card: the button text and sprite change, and a click leads to the recharge
            // screen instead of claiming.
            btnTextLabel.SetText(new LocalizedText2(135587, ColorTag.Tone1));

            mTran.FindChild(EncodedStringCache.GetString787()).gameObject.SetActive(false);
            mTran.FindChild(EncodedStringCache.GetString1869()).gameObject.SetActive(true);
            mTran.FindChild(EncodedStringCache.GetString1870()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(135589, ColorTag.Tone1));
            mTran.FindChild(EncodedStringCache.GetString1870()).GetComponent<QMUILabelExtend>().effectColor = new Color32(21, 72, 148, 255);
            mTran.FindChild(EncodedStringCache.GetString1871()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetString1873();

            UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetString1869()).gameObject).onClick -= OnTowardBtnClik;
            UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetString1869()).gameObject).onClick += OnTowardBtnClik;
        }
    }

    /// <summary>
    /// Public redraw entry point for the owner; it re-reads player data through Show.
    /// </summary>
    public void Refresh()
    {
        Show();
    }

    private void GetTaskScore(GameObject go)
    {
        // The claim is identified by the recharge config's shop id under the money card reward
        // module; the reply arrives in OnRecGetRewardMsg.
        int shopID = GameContext.GetInstance().GetPlayerData().GetQMClientRechargeConfig(mMoneyCardStatus.GetRechargeType()).iShopID;

        GetRewardRequest.SendGetReward(QMRewardModule.eReward_MoneyCardMall, shopID);
    }

    private void OnTowardBtnClik(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.nothing, SCREEN_TYPE.RECHARGE);
    }
}
