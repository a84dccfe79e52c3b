/*
 * A confirm dialog that runs registered callbacks when the player accepts. Callbacks are combined
 * with +=, so several can be registered. They fire once on confirm and are then cleared. Cancel
 * only hides the panel, and OnDisable discards any callbacks that are still pending, so they must
 * be registered again each time the panel opens.
 */
using UnityEngine;
using System.Reflection;
using GameProtocol;
using Traps;
using IntroBehaviours;
using Buffs;
using App.Smithy;
using Display;

[Obfuscation(Exclude = true)]
public class JewelryStrengthenWarningPanel : MonoBehaviour
{
    private WarningOver mWarningOver;

    public delegate void WarningOver();

    private Transform mTran;
    void Awake()
    {
        mTran = transform;
        Transform okCancleBtnGroup = mTran.FindChild("AffirmAndCancelBtnGroup");
        Transform okBtn = okCancleBtnGroup.FindChild("AffirmBtn");
        Transform cancleBtn = okCancleBtnGroup.FindChild("CancelBtn");
        (cancleBtn.FindChild("Label")).GetComponent<QMUILabelExtend>().SetText(15135, ColorTag.Tone1);
        (okBtn.FindChild("Label")).GetComponent<QMUILabelExtend>().SetText(15001, ColorTag.Tone1);
        UIEventListener.Get(okBtn.gameObject).onClick = OnConfirmBtnClick;
        UIEventListener.Get(cancleBtn.gameObject).onClick = OnCancleBtnClick;
        (mTran.FindChild("CostText")).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(135340));
    }
    void OnDisable()
    {
        mWarningOver = null;
    }

    public void RegisterWarningDelegate(WarningOver wo)
    {
        mWarningOver += wo;
    }

    private void OnConfirmBtnClick(GameObject go)
    {
        if (mWarningOver != null)
        {
            mWarningOver();
            // Clearing right after invoking keeps a repeated confirm from firing the same
            // callbacks again.
            mWarningOver = null;
        }
        gameObject.SetActive(false);
    }

    private void OnCancleBtnClick(GameObject go)
    {
        gameObject.SetActive(false);
    }
}
