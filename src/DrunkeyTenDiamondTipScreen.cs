/*
 * Shows the confirmation panel for the ten-pull diamond recruit. Each enable reads the configured
 * cost and replaces it with the content value of a qualifying discount activity before filling the
 * labels. Confirm sends the ten-diamond extract request and hides the panel. Cancel hides the
 * panel and fires the stored callback once, then clears it so a later InitDelegate can register
 * again.
 */
using UnityEngine;
using GameConfig;
using GameProtocol;
using Activities;
using Buffs;
using Display;
using Game.Requests;

[System.Reflection.Obfuscation(Exclude = true)]
public class DrunkeyTenDiamondTipScreen : MonoBehaviour
{
    /// <summary>
    /// Raised on cancel; RecruitPageBehaviour passes ResetIsRecruit so its recruit lock is released
    /// when the player backs out.
    /// </summary>
    public delegate void FinishedControlRecruit();

    private Transform mConfirmBtn;
    private Transform mCancelBtn;

    private Transform mFirstOne;
    private Transform mSecondOne;
    private Transform mThirdOne;
    private QMRecruitHeroConfig mTenDiamondRecruit;


    private FinishedControlRecruit mTenDaimondDelegate;
    private void Awake()
    {
        mConfirmBtn = transform.FindChild("Confirm");
        mCancelBtn = transform.FindChild("Cancel");
        mFirstOne = transform.FindChild("FirstInfo");
        mSecondOne = transform.FindChild("SecondInfo");
        mThirdOne = transform.FindChild("ThirdInfo");
        UIEventListener.Get(mConfirmBtn.gameObject).onClick = ConfirmClick;
        UIEventListener.Get(mCancelBtn.gameObject).onClick = CloseWarningScreenClick;

    }

    /// <summary>
    /// Only the first delegate is stored, and later calls are ignored until cancel clears it, so
    /// reopening the panel never replaces a pending callback.
    /// </summary>
    public void InitDelegate(FinishedControlRecruit TenDaimondDelegate)
    {
        if (mTenDaimondDelegate == null)
        {
            mTenDaimondDelegate = TenDaimondDelegate;
        }
    }


    private void OnEnable()
    {
        InitContent();
    }

    private void InitContent()
    {
        mTenDiamondRecruit = QMConfigCenter.Instance.RecruitHeroConfigManager.GetRecruitHeroConfigByType(QMExtractHeroType.ENUM_Ten_Diamond);
        int orginalConsumeCount = mTenDiamondRecruit.iConsume_Count;
        RecruitDiscountActivity tenDiamond = (RecruitDiscountActivity)ActivityManager.GetInstance().GetActiveActivity(SQMActivityType.HalfDiamondConsume);
        RecruitDiscountActivity oneDiamond = (RecruitDiscountActivity)ActivityManager.GetInstance().GetActiveActivity(SQMActivityType.TenQuarterDiamondConsume);
        // TenQuarterDiamondConsume is checked before HalfDiamondConsume, so when both qualify the
        // first one's GetContent value is shown; with neither, the config's iConsume_Count stays.
        // This order matches the ten-pull price in RecruitPageBehaviour, so both places show the
        // same number.
        if (oneDiamond != null && oneDiamond.GetEndTime() - oneDiamond.GetTitle() > 0)
        {
            orginalConsumeCount = oneDiamond.GetContent();
        }
        else if (tenDiamond != null && tenDiamond.GetEndTime() - tenDiamond.GetTitle() > 0)
        {
            orginalConsumeCount = tenDiamond.GetContent();
        }

        mFirstOne.FindChild("Content").GetComponent<QMUILabelExtend>().SetText(13795);


        LocalizedText2 numText = new LocalizedText2(orginalConsumeCount.ToString(), ColorTag.Tone23);
        LocalizedText2 warningText = new LocalizedText2(136162);

        // The coloured number and the localized warning text are joined into one text and set on a
        // single label.
        LocalizedText2 finalString = new LocalizedText2(numText.GetText() + warningText.GetText());

        mFirstOne.FindChild("ConsumeValue").GetComponent<QMUILabelExtend>().SetText(finalString);
        mSecondOne.GetComponent<QMUILabelExtend>().SetText(136161);

    }

    private void CloseWarningScreenClick(GameObject go)
    {
        gameObject.SetActive(false);
        if (mTenDaimondDelegate != null)
        {
            mTenDaimondDelegate();
            mTenDaimondDelegate = null;
        }
    }

    /// <summary>
    /// Confirm leaves the callback in place and does not release the lock itself; the recruit
    /// page's GCPokerExtract result callback does that when the reply arrives.
    /// </summary>
    private void ConfirmClick(GameObject go)
    {
        HeroExtractRequest.Send((int)QMExtractHeroType.ENUM_Ten_Diamond, false);
		gameObject.SetActive(false);
    }
}
