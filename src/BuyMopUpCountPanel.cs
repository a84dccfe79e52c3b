/*
 * Shows a panel for buying extra mop-up counts. Awake labels the two buttons and wires their
 * handlers. Every OnEnable picks the price entry for the next purchase and writes the price and
 * count into the labels through FillMessage. Confirming hides the panel first. If the diamond
 * balance is below the price it opens the top-up prompt, otherwise it sends the purchase request.
 */
#region using declarations
using UnityEngine;
using ZoneRequests;
using Battle2;
using Display;
using Strings;
#endregion

/// <summary>
/// BuyMopUpCountPanel
/// </summary>
[global::System.Reflection.ObfuscationAttribute(Exclude = true)]
public class BuyMopUpCountPanel : MonoBehaviour
{
    private GameConfig.QMLevelMopUpConfig mMopUpConfig;
    /// <summary>
    /// Price and count entry chosen on each enable, read by FillMessage and by the confirm handler.
    /// </summary>
    private GameConfig.QMNewLevelMopUpConfig mNewMopUpConfig;


    /// <summary>
    /// Awake this object when initialized
    /// </summary>
    private void Awake()
    {
        Transform mTran = transform;

        Transform tranAffirm = mTran.FindChild(EncodedStringCache.OV());
        tranAffirm.FindChild(EncodedStringCache.fl()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15001, ColorTag.Tone1));

        Transform tranCancel = mTran.FindChild(EncodedStringCache.Ov());
        tranCancel.FindChild(EncodedStringCache.fl()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15135, ColorTag.Tone1));

        UIEventListener.Get(tranAffirm.gameObject).onClick = OnAffirmBtnClick;
        UIEventListener.Get(tranCancel.gameObject).onClick = OnCancleBtnClick;

        mMopUpConfig = QMConfigCenter.Instance.LevelMopUpConfigManager.GetLevelMopUpConfig();
    }

    void OnEnable()
    {
        // The key is the number of purchases so far plus one: after one purchase, entry 2 supplies
        // the price and count shown.
        mNewMopUpConfig = QMConfigCenter.Instance.NewLevelMopUpConfigManager.GetNewLevelMopUpConfig(GameContext.GetInstance().GetSelfPlayerData().GetLevelProgress().GetBoughtMopUpTimes() + 1);

        FillMessage();
    }

    private void FillMessage()
    {
        Transform mTran = transform;
        mTran.FindChild(EncodedStringCache.OW()).GetComponent<QMUILabelExtend>().SetText(154051);

        mTran.FindChild(EncodedStringCache.Ow()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mNewMopUpConfig.iBuyMoneyValue.ToString(), ColorTag.Tone23));

        // Text 154052 is filled with the number of counts this purchase grants.
        LocalizedText2 str = new LocalizedText2(154052, ColorTag.Tone1, mNewMopUpConfig.iBuyMopUpCount.ToString());

        mTran.FindChild(EncodedStringCache.OX()).GetComponent<QMUILabelExtend>().SetText(str);
    }

    private void OnAffirmBtnClick(GameObject go)
    {
        (gameObject).SetActive(false);

        // The panel is already hidden at this point, so it closes whether the prompt opens or the
        // request goes out.
        if (GameContext.GetInstance().GetSelfPlayerData().GetDiamond() < mNewMopUpConfig.iBuyMoneyValue)
        {
            RootUIManager.Instance.OpenDemondPrompt(SCREEN_TYPE.UNKNOW);
            return;
        }

        BuySweepTimesRequest.Send();
    }

    private void OnCancleBtnClick(GameObject go)
    {
        (gameObject).SetActive(false);
    }
}
