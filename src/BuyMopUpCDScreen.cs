/*
 * Shows a confirmation dialog for resetting the mop-up cooldown at a configured price. Awake
 * caches the transform, sets the fixed labels and wires the confirm and cancel buttons. Each time
 * the dialog is enabled it looks up the reset price. If there is no price entry, it shows a notice
 * and hides itself. Otherwise it fills in the cost icon and amount. Confirm then uses the price
 * looked up in OnEnable, so enabling must happen before any click.
 */
#region using declarations

using UnityEngine;
using App.Smithy;
using Battle2;
using Display;
using Game.Requests;
using Strings;


#endregion

/// <summary>
/// BuyMopUpCDScreen
/// </summary>
[global::System.Reflection.ObfuscationAttribute(Exclude = true)]
public class BuyMopUpCDScreen : MonoBehaviour
{
    private Transform mTran;
    /// <summary>
    /// Price entry for the current reset, set on every OnEnable and read by OnConfirmBtnClick.
    /// </summary>
    private GameConfig.QMMopUpCDResetConfig mResetConfig;

    /// <summary>
    /// Awake this object when initialized
    /// </summary>
    private void Awake()
    {
        mTran = this.transform;

        mTran.FindChild(EncodedStringCache.OQ()).GetComponent<QMUILabelExtend>().SetText(15114, ColorTag.Tone1);
        mTran.FindChild(EncodedStringCache.Oq()).GetComponent<QMUILabelExtend>().SetText(15135, ColorTag.Tone1);

        UIEventListener.Get(mTran.FindChild(EncodedStringCache.OR()).gameObject).onClick = OnConfirmBtnClick;
        UIEventListener.Get(mTran.FindChild(EncodedStringCache.Or()).gameObject).onClick = OnCancelBtnClick;
    }

    /// <summary>
    /// OnEnable this object (and children) when this object is active, every time
    /// </summary>
    private void OnEnable()
    {
        int iMonthCard = GameContext.GetInstance().GetSelfPlayerData().GetLevelProgress().GetBonusResetTimes();
        // The lookup key is one past the reset count: if GetBonusResetTimes returns 2, the entry
        // for key 3 is used.
        mResetConfig = QMConfigCenter.Instance.MopUpCDResetConfigManager.GetMopUpCDResetConfig(iMonthCard + 1);
        if (mResetConfig == null)
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.HC(), LocalizedText2.GetTextById(202229), ColorTag.Tone8, NoticeStyle.DefaultParam);
            // Returning here skips the label setup, so the dialog is never left showing stale or
            // empty cost details.
            gameObject.SetActive(false);
            return;
        }

        mTran.FindChild(EncodedStringCache.OS()).GetComponent<QMUILabelExtend>().SetText(15218, ColorTag.Tone1);

        UISprite sprite = mTran.FindChild(EncodedStringCache.Os()).GetComponent<UISprite>();
        GameConfig.enResourceType resType = (GameConfig.enResourceType)mResetConfig.iMoneyType;
        // Only these two resource types change the icon; any other type leaves whatever sprite was
        // set before.
        if (resType == GameConfig.enResourceType.GameConfigType_YuanBao)
        {
            sprite.spriteName = EncodedStringCache.Ju();
        }
        else if (resType == GameConfig.enResourceType.GameConfigType_Gold)
        {
            sprite.spriteName = EncodedStringCache.OT();
        }

        mTran.FindChild(EncodedStringCache.Ot()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mResetConfig.iMoneyCount.ToString(), ColorTag.Tone23));
        mTran.FindChild(EncodedStringCache.OU()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15397));

        // The table lays out its children again after the texts above change their sizes.
        mTran.FindChild(EncodedStringCache.Ou()).GetComponent<UITable>().Reposition();
    }

    private void OnConfirmBtnClick(GameObject go)
    {
        // The screen is switched before the balance check, so both branches leave this dialog.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.PVE, SCREEN_TYPE.UNKNOW);

        if (GameContext.GetInstance().GetSelfPlayerData().GetDiamond() < mResetConfig.iMoneyCount)
        {
            RootUIManager.Instance.OpenDemondPrompt(SCREEN_TYPE.PVE);
        }
        else
        {
            ResetSweepCdRequest.SendResetSweepCd();
        }
    }

    private void OnCancelBtnClick(GameObject go)
    {
        // Cancel does only the screen switch, with no request sent.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.PVE, SCREEN_TYPE.UNKNOW);
    }
}
