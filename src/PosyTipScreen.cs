/*
 * Confirmation popup: Awake binds the confirm, cancel and mask clicks, and every enable rewrites
 * the button labels and two description labels, one of them using the configured auto max level.
 * Init stores the callback that confirm runs.
 */
using System.Reflection;
using UnityEngine;
using Strings;
using Display;
using GameConfig;

[Obfuscation(Exclude = true)]
public class PosyTipScreen : MonoBehaviour
{
    private Transform mConfirmBtn;
    private Transform mCancelBtn;
    private Transform mMask;

    //描述
    private Transform mItem1;
    private Transform mItem2;

    #region 变量
    public delegate void DelewithConfirmBtn();
    #endregion

    /// <summary>
    /// Set by Init and cleared after one confirm, so pressing confirm again without a new Init does
    /// nothing and leaves the popup open.
    /// </summary>
    private DelewithConfirmBtn myDelegateConfirm;
    private void Awake()
    {
        mConfirmBtn = transform.FindChild(EncodedStringCache.GetConfirmButtonName());
        mCancelBtn = transform.FindChild(EncodedStringCache.GetCancelButtonName());
        mMask = transform.FindChild(EncodedStringCache.GetMaskName());
        mItem1 = transform.FindChild(EncodedStringCache.GetItem1Name());
        mItem2 = transform.FindChild(EncodedStringCache.GetItem2Name());
        UIEventListener.Get(mConfirmBtn.gameObject).onClick = mConfirmBtnClick;
        UIEventListener.Get(mCancelBtn.gameObject).onClick = mCancelBtnClick;
        UIEventListener.Get(mMask.gameObject).onClick = mMaskClick;

    }

    private void OnEnable()
    {
        mConfirmBtn.FindChild(EncodedStringCache.GetButtonLabelName()).GetComponent<QMUILabelExtend>().SetText(15001);
        mCancelBtn.FindChild(EncodedStringCache.GetButtonLabelName()).GetComponent<QMUILabelExtend>().SetText(15135);
        GameConfig.QMPosyParamConfig config = QMConfigCenter.Instance.PosyParamConfigManager.Config;
        // The auto max level from the posy parameter config is passed as the text's argument, so
        // the description follows the configured value.
        LocalizedText2 a = new LocalizedText2(18316, ColorTag.Tone1, config.iAuto_maxlevel);

        mItem1.GetComponent<QMUILabelExtend>().SetText(a.GetText());
        mItem2.GetComponent<QMUILabelExtend>().SetText(183161);
    }

    public void Init(DelewithConfirmBtn my_delgates)
    {
        myDelegateConfirm = my_delgates;
    }
    private void mConfirmBtnClick(GameObject go)
    {
        if (myDelegateConfirm != null)
        {
            // The callback runs first; only then is it cleared and the popup hidden.
            myDelegateConfirm();
            myDelegateConfirm = null;
            gameObject.SetActive(false);
        }

    }

    private void mCancelBtnClick(GameObject go)
    {
        // Cancel and mask close without clearing the stored callback, so it still runs on a later
        // confirm.
        gameObject.SetActive(false);
    }

    private void mMaskClick(GameObject go)
    {
        gameObject.SetActive(false);
    }
}
