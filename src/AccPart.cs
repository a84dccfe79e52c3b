/*
 * Shows one accessory chip with its icon and the number owned in the player's accessory bag, and
 * covers it with a mask when none are owned. A click stores the chip id in SnatchState, switches
 * to the ready-to-rob screen and adds a ReadyToSnatchScreen component to that page. Awake must run
 * before Init, because Show uses the child references that Awake finds.
 */
using App.Smithy;
using Battle2;
using Display;
using Strings;
using Traps;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude=true)]
public class AccPart : MonoBehaviour
{
    private int mChipId;
    private QuaAndIconAttach mQuaAndIcon;
    private QMUILabelExtend mAmount;
    private GameObject mMask;

    private void Awake()
    {
        this.mQuaAndIcon = base.transform.FindChild(EncodedStringCache.go()).GetComponent<QuaAndIconAttach>();
        this.mAmount = base.transform.FindChild(EncodedStringCache.It()).GetComponent<QMUILabelExtend>();
        this.mMask = base.transform.FindChild(EncodedStringCache.jF()).gameObject;
    }

    public void Init(int chipId)
    {
        this.mChipId = chipId;
        this.Show();
    }

    private void OnClick()
    {
        SnatchState.ExtraSnatchCount(this.mChipId);
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.READY_TO_ROB_ACC_SCREEN);
        GameObject pageGameObjectByType = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.READY_TO_ROB_ACC_SCREEN);
        UnityMiddleWare.AddOnlyComponent<ReadyToSnatchScreen>(pageGameObjectByType);
    }

    /// <summary>
    /// A count of 0 shows the mask and uses Tone32; any other count hides the mask and uses Tone24,
    /// so the starting Tone1 is always replaced.
    /// </summary>
    private void Show()
    {
        BagContainer bag = GameContext.GetInstance().GetSelfPlayerData().GetBagManager().GetBag(GameConfig.QMBagType.BT_ACCBAG);
        int num = bag.CountByType(this.mChipId);
        ColorTag center = ColorTag.Tone1;
        if (num == 0)
        {
            center = ColorTag.Tone32;
            this.mMask.SetActive(true);
        }
        else
        {
            center = ColorTag.Tone24;
            this.mMask.SetActive(false);
        }
        this.mAmount.SetText(new LocalizedText2(num.ToString(), center));
        this.mQuaAndIcon.Init(ECONOMY_RESOURCE_TYPE.ACCESSORY_CHIP, this.mChipId, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
    }
}
