/*
 * Pop-up screen for picking accessory chips to snatch and compose, with tabs for four- and
 * three-chip accessories, a snatch-protection timer and buttons for compose, anti-snatch prop,
 * info and close. While enabled, it registers protocol callbacks for compose, immediate compose
 * and item changes. Requests are sent with the front mask shown. Each callback restarts the
 * compose effect, waits for the effect's duration, shows the result, refreshes the selected
 * accessory and then removes the mask. The selected tab and accessory live in SnatchState, which
 * this screen and its item and parts managers share.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using GameConfig;
using UnityEngine;
using App.Smithy;
using Battle2;
using Display;
using Game.Requests;
using Strings;
[Obfuscation(Exclude = true)]
public class SnatchChipSlectionScreen : PopRegisteredInScreenType
{
    /// <summary>
    /// Static, so each first-use warning is shown once per process, not once per screen instance.
    /// </summary>
    private static bool mFirstUseInProtecting = true;
    private static bool mFirstUseInUnprotecting = true;
    public delegate void BoolParamDelegate(bool b);
    private QMUILabelExtend mRestProtectTime;
    private QMUILabelExtend mRestSnatchCount_label;
    private Transform mTagBtn1_Unselected;
    private Transform mTagBtn1_Selected;
    private Transform mTagBtn2_Unselected;
    private Transform mTagBtn2_Selected;
    private Transform mAvoidSnatchBtn;
    private Transform mComposeBtn;
    private Transform mCloseBtn;
    private Transform mInfoBtn;
    private Transform mAccItemsManager;
    private Transform mAccPartsManager;
    private QMParticleBehaviour mComposeEffect;
    private GameObject mFrontMask;
    public AccItemsManager mItemsManager;
    public AccPartsManager mPartsManager;
    /// <summary>
    /// Subscribers hear every mask change; the argument is true when clicks are allowed again.
    /// </summary>
    public BoolParamDelegate mOnMakeCanNotClick;
    private void Awake()
    {
        // Resolves all widgets once by path and wires their handlers; SOCIAL_SCREEN is recorded as
        // the screen to reopen when this one closes.
        Transform chipSelection = transform.FindChild(EncodedStringCache.GetChipSelectionPath());
        mRestProtectTime = chipSelection.FindChild(EncodedStringCache.GetRestProtectTimePath())
                                            .GetComponent<QMUILabelExtend>();
        mRestSnatchCount_label = chipSelection.FindChild(EncodedStringCache.GetRestSnatchCountPath())
                                              .GetComponent<QMUILabelExtend>();
        Transform tagButtons = chipSelection.FindChild(EncodedStringCache.GetTagsPath());
        mAccItemsManager = chipSelection.FindChild(EncodedStringCache.GetChipsPath());
        mAccPartsManager = chipSelection.FindChild(EncodedStringCache.GetComposePositionPath());
        mComposeEffect = chipSelection.FindChild(EncodedStringCache.GetComposeEffectPath())
                                      .GetComponent<QMParticleBehaviour>();
        mTagBtn1_Unselected = tagButtons.FindChild(EncodedStringCache.GetTagSet1UnselectedPath());
        mTagBtn1_Selected = tagButtons.FindChild(EncodedStringCache.GetTagSet1SelectedPath());
        mTagBtn2_Unselected = tagButtons.FindChild(EncodedStringCache.GetTagSet2UnselectedPath());
        mTagBtn2_Selected = tagButtons.FindChild(EncodedStringCache.GetTagSet2SelectedPath());
        Transform buttomBtns = chipSelection.FindChild(EncodedStringCache.GetBottomBtnsPath());
        mAvoidSnatchBtn = buttomBtns.FindChild(EncodedStringCache.GetAvoidSnatchBtnPath());
        mComposeBtn = buttomBtns.FindChild(EncodedStringCache.GetSelectionComposeBtnPath());
        mCloseBtn = buttomBtns.FindChild(EncodedStringCache.GetCloseBtnPath());
        mInfoBtn = buttomBtns.FindChild(EncodedStringCache.GetInfoBtnPath());
        mFrontMask = transform.FindChild(EncodedStringCache.GetFrontMaskPath()).gameObject;
        UIEventListener.Get(mTagBtn1_Unselected.gameObject).onClick = TagBtnOneClick;
        UIEventListener.Get(mTagBtn2_Unselected.gameObject).onClick = TagBtnTwoClick;
        UIEventListener.Get(mAvoidSnatchBtn.gameObject).onClick = AvoidSnatchBtnClick;
        UIEventListener.Get(mComposeBtn.gameObject).onClick = ComposeBtnClick;
        UIEventListener.Get(mCloseBtn.gameObject).onClick = CloseBtnClick;
        // Bound to onPress rather than onClick, so it runs on both press and release and passes
        // isPressed to the tip.
        UIEventListener.Get(mInfoBtn.gameObject).onPress = InfoBtnClick;
        SetNeedOpenScreenWhenDisable(SCREEN_TYPE.SOCIAL_SCREEN);
    }
    private void Update()
    {
        int restTime = 0;
        // Remaining protection is the deadline minus server time, clamped at 0 so an expired
        // protection shows zero and not a negative value.
        restTime = GameContext.GetInstance().GetRoleData().SnatchProtectDeadline() - GameUtility.GetServerTimestamp();
        if (restTime < 0)
            restTime = 0;
        string str = GameUtility.FormatHoursMinutesSeconds(restTime);
        mRestProtectTime.SetText(str);
    }
    protected override void LogicOnEnable()
    {
        mAccItemsManager.gameObject.SetActive(true);
        mAccPartsManager.gameObject.SetActive(true);
        // The mask blocks input while callbacks are registered and the saved tab is rebuilt, and
        // is lifted once everything is in place.
        MakeCanClickOrNot(false);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.CS_REQ_COST_FRAG_UPDATE_LEVEL, OnRecComposeMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.CS_REQ_COST_FRAG_INIMT_UPDATE_LEVEL, OnRecClearCDMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.CS_REQ_ADD_ITEM_RESOURCE, OnRecItemsAmountChangeMsg);
        string str = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(137205);
        mRestSnatchCount_label.SetText(str + SnatchState.BuildSnatchCountText());
        ClickTagButton(SnatchState.CurSelectedTag());
        MakeCanClickOrNot(true);
        EndLogic();
    }
    protected override void LogicOnDisable()
    {
        base.LogicOnDisable();
        // The compose handler is triggered here instead of removed, while the clear-cooldown and
        // item-change callbacks are removed.
        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.CS_REQ_COST_FRAG_UPDATE_LEVEL);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.CS_REQ_COST_FRAG_INIMT_UPDATE_LEVEL, OnRecClearCDMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.CS_REQ_ADD_ITEM_RESOURCE, OnRecItemsAmountChangeMsg);
    }
    private void ClickTagButton(QMEquipmentSubType tagType)
    {
        // Stores the tab in SnatchState before redrawing, so the item manager and later reopenings
        // read the same tab.
        SnatchState.CurSelectedTag(tagType);
        SetTagBtnsState();
        mItemsManager.Show();
    }
    private void SetTagBtnsState()
    {
        // Only FOUR_CHIP and THREE_CHIP are handled; button set 1 is FOUR_CHIP and set 2 is
        // THREE_CHIP. Any other value hides all four states.
        mTagBtn1_Selected.gameObject.SetActive(SnatchState.CurSelectedTag() == QMEquipmentSubType.FOUR_CHIP);
        mTagBtn1_Unselected.gameObject.SetActive(SnatchState.CurSelectedTag() == QMEquipmentSubType.THREE_CHIP);
        mTagBtn2_Selected.gameObject.SetActive(SnatchState.CurSelectedTag() == QMEquipmentSubType.THREE_CHIP);
        mTagBtn2_Unselected.gameObject.SetActive(SnatchState.CurSelectedTag() == QMEquipmentSubType.FOUR_CHIP);
    }
    private void TagBtnOneClick(GameObject go)
    {
        ClickTagButton(QMEquipmentSubType.FOUR_CHIP);
    }
    private void TagBtnTwoClick(GameObject go)
    {
        ClickTagButton(QMEquipmentSubType.THREE_CHIP);
    }
    private void AvoidSnatchBtnClick(GameObject go)
    {
        // While protected, the first press shows warning 13547 and later presses go straight to
        // the prop screen. While unprotected, the first press opens the prop screen directly
        // inside the snatch time window; outside it, the press shows warning 13545 and clears the
        // flag.
        if (CheckProtectState())
        {
            if (mFirstUseInProtecting)
            {
                mFirstUseInProtecting = false;
                ShowWarningScreen(13547);
            }
            else
            {
                OpenUseAvoidSnatchPropScreen();
            }
        }
        else
        {
            if (mFirstUseInUnprotecting)
            {
                // The unprotected flag stays set on this path, so the warning can still appear on
                // a later press made outside the window.
                if (CheckSnatchTime())
                {
                    OpenUseAvoidSnatchPropScreen();
                }
                else
                {
                    mFirstUseInUnprotecting = false;
                    ShowWarningScreen(13545);
                }
            }
            else
            {
                OpenUseAvoidSnatchPropScreen();
            }
        }
    }
    private void CloseBtnClick(GameObject go)
    {
        // Clears the three selected-accessory slots and resets the tab to FOUR_CHIP, so the next
        // opening starts from the default.
        SnatchState.SelectedAcc(null);
        SnatchState.EquipTabAcc(null);
        SnatchState.OtherTabAcc(null);
        SnatchState.CurSelectedTag(QMEquipmentSubType.FOUR_CHIP);
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SNATCH_CHIP_SCREEN, SCREEN_TYPE.NO_CHANGE);
        OpenNeedOpenScreen();
    }
    private void ComposeBtnClick(GameObject go)
    {
        // Composing needs every chip; otherwise notice 13559 is shown and no request is sent.
        if (SnatchState.HasAllChips(SnatchState.SelectedAcc().Id))
        {
            // The mask stays up until OnRecComposeMsg handles the response, unless the no-ticket
            // branch lifts it below.
            MakeCanClickOrNot(false);
            var acc = SnatchState.SelectedAcc();
            bool haveTicket = GameContext.GetInstance().GetRoleData().CountByTypeAndId(ECONOMY_RESOURCE_TYPE.TYPE_SMO_PROP, acc.Id) > 0;
            if (haveTicket)
            {
                var needParts = QMConfigCenter.Instance.PropConfigManager.GetNeededChips(acc.Id);
                // Uses the first needed chip as the request's chip argument, as the presto path
                // does.
                ComposeRequest.SendCompose(needParts[0], acc.Id);
            }
            else
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NO_CHANGE, SCREEN_TYPE.PROMPT_TOWARD_FUNCTION_SCREEN);
                GameObject screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PROMPT_TOWARD_FUNCTION_SCREEN);
                screen.GetComponent<PromptTowardFunctionScreen>().Init(QMModuleType.SMO_COMPOSE_COMMODITIES, PromptTarget.COMPOSE_TICKET);
                // No request was sent, so the mask is lifted here because no response will arrive
                // to lift it.
                MakeCanClickOrNot(true);
            }
        }
        else
        {
            NoticeManager.Instance.PopNormalNotice(string.Empty, 13559, ColorTag.Tone1, new Vector3(67, 0, 0));
        }
    }
    private void InfoBtnClick(GameObject go, bool isPressed)
    {
        StringBuilder content = new StringBuilder();
        // Joins text entries 13631 to 13635, placing the cached separator string between
        // consecutive entries but not after the last.
        content.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13631) + EncodedStringCache.GetString279());
        content.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13632) + EncodedStringCache.GetString279());
        content.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13633) + EncodedStringCache.GetString279());
        content.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13634) + EncodedStringCache.GetString279());
        content.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13635));
        TipsManager.GetInstance().Show(go, isPressed, new LocalizedText2(content.ToString(), ColorTag.Tone1), 22, 430);
    }
    private bool CheckProtectState()
    {
        bool ret = false;
        // Positive remaining time means protected; zero or below means not.
        int restTime = GameContext.GetInstance().GetRoleData().SnatchProtectDeadline() - GameUtility.GetServerTimestamp();
        if (restTime > 0)
            ret = true;
        return ret;
    }
    private bool CheckSnatchTime()
    {
        bool ret = false;
        // The window bounds are inclusive: with a start of 36000 and an end of 43200, both 36000
        // and 43200 count as inside.
        int curTime = GameUtility.GetServerSecondOfDay();
        GameConfig.QMGetEnergyConfig snatchChipTimeConfig = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(QMDailyGetEnergyType.ROB_CHIP);
        if (curTime >= snatchChipTimeConfig.iStartTime && curTime <= snatchChipTimeConfig.iEndTime)
        {
            ret = true;
        }
        return ret;
    }
    private void ShowWarningScreen(int textId)
    {
        string main = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(textId);
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NO_CHANGE, SCREEN_TYPE.COMMON_TIP_SCREEN);
        CommonTipScreen screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.COMMON_TIP_SCREEN).GetComponent<CommonTipScreen>();
        // Confirming the warning still opens the prop screen, so the warning only delays it.
        screen.Init(string.Empty, main, OpenUseAvoidSnatchPropScreen);
    }
    private void OpenUseAvoidSnatchPropScreen()
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NO_CHANGE, SCREEN_TYPE.PROMPT_USE_RESOURCE_PROP_SCREEN);
        GameObject screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PROMPT_USE_RESOURCE_PROP_SCREEN);
        PromptUseResPropScreen script = screen.GetComponent<PromptUseResPropScreen>();
        // The prop screen is initialised only if the component is present on the page.
        if (script != null)
        {
            script.Init(PromptId.ANTI_ROBBERY_PROP);
        }
    }
    private void OnRecComposeMsg(int result, object res)
    {
        GameProtocol.Zone_Compose_Response msg = (GameProtocol.Zone_Compose_Response)res;
        // Result 0 means success; any other result only lifts the mask.
        if (result == 0)
        {            
            mComposeEffect.Stop();
            // Stop before Play restarts the effect even if it is still running.
            mComposeEffect.Play();            
            // Normal compose with a cooldown ends by stopping the effect and unmasking after its
            // duration, via a method invoked by cached name. Special compose, or compose without a
            // cooldown, goes to the reward coroutine.
            if (SnatchState.HasComposeCD(msg.iItemid) && (msg.iType != (int)ACC_COMPOSE_TYPE.SPECIAL_ACC))
            {
                Invoke(EncodedStringCache.GetHasCDCallbackName(), mComposeEffect.Duration);
            }
            else
            {
                StartCoroutine(DoAfterComposeEffect_NoCD(msg.iItemid));
            }
        }
        else
        {
            MakeCanClickOrNot(true);
        }
    }
    private void DoAfterComposeEffect_HasCD()
    {
        mComposeEffect.Stop();
        MakeCanClickOrNot(true);
    }
    private IEnumerator DoAfterComposeEffect_NoCD(int accID)
    {
        Debug.Log(EncodedStringCache.GetAccIdLogPrefix() + accID);
        // Waits out the effect before showing the reward, so the effect and the item screen do not
        // overlap.
        yield return new WaitForSeconds(mComposeEffect.Duration);
        mComposeEffect.Stop();
        // Builds a single-entry reward list of amount 1 for the composed accessory, for the
        // item-get screen.
        GameProtocol.SingleDropInfo sdi = new GameProtocol.SingleDropInfo();
        sdi.iDropType = 215;
        sdi.iDropID = accID;
        sdi.iDropAmt = 1;
        List<GameProtocol.SingleDropInfo> dropInfos = new List<GameProtocol.SingleDropInfo>();
        dropInfos.Add(sdi);
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NO_CHANGE, SCREEN_TYPE.ITEM_GET_SCREEN);
        GameObject getScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ITEM_GET_SCREEN);                
        JewelryConfig accConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(dropInfos[0].iDropID) as JewelryConfig;        
        string strTip = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(137200);        
        // Special accessories use the generic titled reward screen; others use the compose-success
        // entry point.
        if (accConfig.IsSpecial)
        {
            getScreen.GetComponent<ItemGetScreen>().ChangeTitleAndInit(dropInfos, strTip, strTip, null);
        }
        else
        {
            getScreen.GetComponent<ItemGetScreen>().InitOnComposeAccSuccess(strTip, dropInfos);
        }
        // Refreshes before unmasking, so input returns only after the list reflects the new chip
        // counts.
        RefreshSelectedAccInfos();
        MakeCanClickOrNot(true);
    }
    private void RefreshSelectedAccInfos()
    {
        var acc = SnatchState.SelectedAcc();
        bool haveTicket = false;
        // Only accessories and accessory chips can count as still combinable. Any other type falls
        // back to rebuilding the list.
        if (acc.ResourceType == ECONOMY_RESOURCE_TYPE.ACCESSORY)
        {
            haveTicket = SnatchState.CanComposeEquip(acc.Id);
        }
        else if (acc.ResourceType == ECONOMY_RESOURCE_TYPE.ACCESSORY_CHIP)
        {
            haveTicket = SnatchState.CanComposeProp(acc.Id);
        }
        // If the accessory can still be composed it stays selected; otherwise the whole list is
        // rebuilt.
        if (haveTicket)
        {
            UnityMiddleWare.Log(EncodedStringCache.GetAccRemainLogPrefix() + acc.Id);
            mItemsManager.SelectThisAcc(acc);
        }
        else
        {
            UnityMiddleWare.Log(EncodedStringCache.GetAccNoRemainLogPrefix() + acc.Id);
            mItemsManager.Show();
        }
    }
    public void MakeCanClickOrNot(bool b)
    {
        // The front mask covers the screen exactly while clicks are disallowed.
        mFrontMask.SetActive(!b);
        if (mOnMakeCanNotClick != null)
        {
            mOnMakeCanNotClick(b);
        }
    }
    private void OnRecClearCDMsg(int result, object res)
    {
        if (result == 0)
        {
            mComposeEffect.Stop();
            mComposeEffect.Play();
            // Immediate compose always goes through the reward coroutine, whatever the cooldown
            // state.
            GameProtocol.Zone_ImdtCompose_Response msg = (GameProtocol.Zone_ImdtCompose_Response)res;
            StartCoroutine(DoAfterComposeEffect_NoCD(msg.iItemid));
        }
        else
        {
            MakeCanClickOrNot(true);
        }
    }
    private void OnRecItemsAmountChangeMsg(int result, object res)
    {
        // Runs on every item change whatever the result code, so the selection tracks the new
        // inventory.
        RefreshSelectedAccInfos();
    }
    public void LocateThisAcc(int accId)
    {
        // Ids that are not jewelry configs are ignored; otherwise the accessory's sub-type picks
        // the tab before the item manager scrolls to it.
        JewelryConfig acc = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(accId) as JewelryConfig;
        if (acc != null)
        {
            SnatchState.CurSelectedTag((QMEquipmentSubType)acc.GetConfig().iSub_type);
            SetTagBtnsState();
            mItemsManager.LocateThisAcc(accId);
        }
    }
}
