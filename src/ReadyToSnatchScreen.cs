/*
 * Shows a pop-up about the item whose ID SnatchState.ExtraSnatchCount returns, with its coloured
 * name, its icon and a tip naming a card, and lets the player go on to pick someone to snatch
 * from. Awake finds the child widgets and binds the mask to closing and the confirm button to
 * ConfirmBtnClick. LogicOnEnable fills the widgets through ShowInfos. Confirming checks the
 * player's snatch protection and may warn once through a common tip screen. It then opens the
 * select-player pop-up and tells it to bring this screen back when it is disabled.
 */
using UnityEngine;
using System.Reflection;
using GameConfig;
using App.Smithy;
using Battle2;
using Traps;
using Display;
using Strings;

[Obfuscation(Exclude = true)]
public class ReadyToSnatchScreen : PopRegisteredInScreenType
{
    private GameObject mMask;
    private GameObject mConfirmBtn;
    private QMUILabelExtend mName;
    private QMUILabelExtend mTip;
    private QuaAndIconAttach mQuaAndIcon;
    private GameObject mFrontMask;

    /// <summary>
    /// Static, so the protection warning is shown at most once per run across all instances of this
    /// screen; ConfirmBtnClick clears it on the first warning.
    /// </summary>
    private static bool mFirstNoticeProtectSnatch = true;

    void Awake()
    {
        mMask = transform.FindChild(EncodedStringCache.GetString5194()).gameObject;
        Transform content = transform.FindChild(EncodedStringCache.GetString3578());
        mConfirmBtn = content.FindChild(EncodedStringCache.GetString996()).gameObject;
        mName = content.FindChild(EncodedStringCache.GetString775()).GetComponent<QMUILabelExtend>();
        mTip = content.FindChild(EncodedStringCache.GetString597()).GetComponent<QMUILabelExtend>();
        mQuaAndIcon = content.FindChild(EncodedStringCache.GetString705()).GetComponent<QuaAndIconAttach>();
        mFrontMask = transform.FindChild(EncodedStringCache.GetString833()).gameObject;

        UIEventListener.Get(mMask).onClick = CloseBtnClick;
        UIEventListener.Get(mConfirmBtn).onClick = ConfirmBtnClick;
    }

    protected override void LogicOnEnable()
    {
        base.LogicOnEnable();
        ShowInfos();
        EndLogic();
    }

    void ShowInfos()
    {
        string nameStr = QMNGUITools.GetColoredName(ECONOMY_RESOURCE_TYPE.PROP, SnatchState.ExtraSnatchCount());
        mName.SetText(nameStr);
        // The same ID is looked up as a prop config, and its UseParam is passed as a CARD_DEPOT ID
        // to colour the card name that goes into the tip text.
        PropConfig chipConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(SnatchState.ExtraSnatchCount());
        string cardNameStr = QMNGUITools.GetColoredName(ECONOMY_RESOURCE_TYPE.CARD_DEPOT, chipConfig.UseParam);
        mTip.SetText(LocalizedText2.GetTextByIdFormat(200033, new object[] { cardNameStr }));
        mQuaAndIcon.Init(ECONOMY_RESOURCE_TYPE.PROP, SnatchState.ExtraSnatchCount(), QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
		BagContainer chipBag = GameContext.Instance().MainPlayer().GetBagManager().GetBag(QMBagType.MaterialBag);
		// The confirm button is shown only when the material bag holds none of this item; with one
		// or more it is hidden.
		if (chipBag.CountByType(SnatchState.ExtraSnatchCount()) > 0)
		{
			mConfirmBtn.SetActive(false);
		}
		else
		{
			mConfirmBtn.SetActive(true);
		}
    }

    void ConfirmBtnClick(GameObject go)
    {
        if (CheckProtectState())
        {
            // The flag is cleared before the tip opens, so later clicks skip the warning. The tip
            // gets OpenSelectPlayerScreen as its callback, so on this path the select screen opens
            // only through the tip.
            if (mFirstNoticeProtectSnatch)
            {
                mFirstNoticeProtectSnatch = false;
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.POP_COMMON_TIP);
                var protectSnatchWarning = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13546);
                var tipScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.POP_COMMON_TIP).GetComponent<CommonTipScreen>();
                tipScreen.Init(string.Empty, protectSnatchWarning, OpenSelectPlayerScreen);
            }
            else
            {
                OpenSelectPlayerScreen();
            }
        }
        else
        {
            OpenSelectPlayerScreen();
        }
    }

    private bool CheckProtectState()
    {
        var isNeedProtect = false;
        // Remaining protection is the deadline minus server time; e.g. a deadline of 1000 and a
        // server time of 990 give 10, so protection is active, while 0 or below means it is not.
        var protectRemainTime = GameContext.Instance().MainPlayer().SnatchProtectDeadline() - GameUtility.GetServerTimestamp();
        if (protectRemainTime > 0)
        {
            isNeedProtect = true;
        }
        return isNeedProtect;
    }

    private void OpenSelectPlayerScreen()
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCR_SNATCH, SCREEN_TYPE.POP_SELECT_SNATCH_PLAYER);
        var screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.POP_SELECT_SNATCH_PLAYER);
        // The component that AddOnlyComponent returns for the page object is told to reopen
        // POP_READY_TO_SNATCH when it is disabled.
        var autoCloseScreen = UnityMiddleWare.AddOnlyComponent<SelectSnatchPlayerScreen>(screen);
        autoCloseScreen.SetNeedOpenScreenWhenDisable(SCREEN_TYPE.POP_READY_TO_SNATCH);
    }

    void CloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCR_SNATCH, SCREEN_TYPE.NONE);
        OpenNeedOpenScreen();
    }
}
