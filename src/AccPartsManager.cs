/*
 * Shows the chips needed to compose one accessory and drives its compose, clear-cooldown and
 * presto-compose buttons. Init stores the accessory and calls Show, which lays out one AccPart per
 * needed chip using the position set that matches the chip count. Update re-reads the cooldown and
 * presto state from SnatchState about twice a second and toggles the buttons to match. The click
 * handlers open a shared confirmation dialog whose callback sends the request, masking the owning
 * SnatchChipSlectionScreen until its response handler unmasks it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using GameConfig;
using App.Smithy;
using Battle2;
using Display;
using Game.Requests;
using ProgressRequests;
using Strings;
[Obfuscation(Exclude = true)]
public class AccPartsManager : MonoBehaviour
{
    /// <summary>
    /// Owning screen; its MakeCanClickOrNot is set to false before each compose request and is
    /// reset by that screen's response handlers.
    /// </summary>
    public SnatchChipSlectionScreen mAccSelectScreen;
    /// <summary>
    /// Must hold exactly three entries, as must the four- and six-entry lists below, or InitSelf
    /// leaves mPositions empty.
    /// </summary>
    public List<Transform> mPositionsThree = new List<Transform>();
    public List<Transform> mPositionsFour = new List<Transform>();
    public List<Transform> mPositionsSix = new List<Transform>();
    /// <summary>
    /// Pool of chip widgets reused for every accessory; it must be at least as large as the largest
    /// chip count, because Show force-exits otherwise.
    /// </summary>
    public List<AccPart> mParts = new List<AccPart>();
    /// <summary>
    /// Resting position captured once; hiding shifts away from it and showing returns to it.
    /// </summary>
    private Vector3 mChipsParentOriginPos;
    private AccItemsManager.AccData mCurrentAcc;
    private QuaAndIconAttach mComposeTargetQuaAndIcon;
    private QMUILabelExtend mComposeTargetName;
    private GameObject mComposeBtn;
    private GameObject mClearCDBtn;
    private GameObject mPrestoComposeBtn;
    private QMUILabelExtend mPrestoComposeTip_label;
    private QMUILabelExtend mRestCDTime_label;
    /// <summary>
    /// Maps a chip count (3, 4 or 6) to its layout, so Show can pick the slots by needParts.Count.
    /// </summary>
    private Dictionary<int, List<Transform>> mPositions = new Dictionary<int, List<Transform>>();
    /// <summary>
    /// Lets InitSelf run once, whether Awake or Show reaches it first.
    /// </summary>
    private bool mSelfInited = false;
    /// <summary>
    /// Seconds since the last button refresh; -1 forces a refresh on the next Update.
    /// </summary>
    private float mTimeCounter = -1f;
    private void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }
    private void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;
            // Must be read before MakeItemsCanNotSeen moves the transform, or the offset position
            // would become the new origin.
            mChipsParentOriginPos = transform.localPosition;
            mComposeTargetQuaAndIcon = transform.FindChild(EncodedStringCache.GetComposeTargetPath()).GetComponent<QuaAndIconAttach>();
            mComposeTargetName = transform.FindChild(EncodedStringCache.GetComposeTargetNamePath()).GetComponent<QMUILabelExtend>();
            // These buttons and labels are siblings under the parent rather than children of this
            // object.
            mComposeBtn = transform.parent.FindChild(EncodedStringCache.GetComposeBtnPath()).gameObject;
            mClearCDBtn = transform.parent.FindChild(EncodedStringCache.GetClearCDBtnPath()).gameObject;
            mPrestoComposeBtn = transform.parent.FindChild(EncodedStringCache.GetPrestoComposeBtnPath()).gameObject;
            mRestCDTime_label = transform.parent.FindChild(EncodedStringCache.GetRestCDTimePath()).GetComponent<QMUILabelExtend>();
            mPrestoComposeTip_label = transform.parent.FindChild(EncodedStringCache.GetPrestoComposeTipPath()).GetComponent<QMUILabelExtend>();
            UIEventListener.Get(mClearCDBtn).onClick = ClearCDBtnClick;
            UIEventListener.Get(mPrestoComposeBtn).onClick = PrestoComposeBtnClick;
            // If any list has the wrong count, no layouts are registered, and every later Show
            // fails its ContainsKey check, logs and force-exits.
            if (CheckPositionsAmount())
            {
                mPositions.Add(3, mPositionsThree);
                mPositions.Add(4, mPositionsFour);
                mPositions.Add(6, mPositionsSix);
            }
        }
    }
    /// <summary>
    /// Tests all three lists without stopping early, so a single run logs every wrong count.
    /// </summary>
    private bool CheckPositionsAmount()
    {
        bool canContinue = true;
        if (mPositionsThree.Count != 3)
        {
            canContinue = false;
            UnityMiddleWare.LogError(EncodedStringCache.GetPositionsThreeError());
        }
        if (mPositionsFour.Count != 4)
        {
            canContinue = false;
            UnityMiddleWare.LogError(EncodedStringCache.GetPositionsFourError());
        }
        if (mPositionsSix.Count != 6)
        {
            canContinue = false;
            UnityMiddleWare.LogError(EncodedStringCache.GetPositionsSixError());
        }
        return canContinue;
    }
    private void OnEnable()
    {
        // Keeps the chips off-screen until Init supplies an accessory and Show lays them out.
        MakeItemsCanNotSeen();
        var moduleOpenConfig = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(GameConfig.QMModuleType.COMMODITIES_DECOMPOSITION);
        // The presto tip appears only while the role's VIP level is below the level that unlocks
        // the module, and it shows that level as its text argument.
        if (GameContext.GetInstance().GetRoleData().GetVipLevel() < moduleOpenConfig.iIModuleOpenVip)
        {
            mPrestoComposeTip_label.gameObject.SetActive(true);
            mPrestoComposeTip_label.SetText(new LocalizedText2(137212, ColorTag.Tone24, new string[] { moduleOpenConfig.iIModuleOpenVip.ToString() }));
        }
        else
        {
            mPrestoComposeTip_label.gameObject.SetActive(false);
        }
    }
    private void OnDisable()
    {
        gameObject.SetActive(false);
    }
    private void Update()
    {
        if (mCurrentAcc != null)
        {
            // Refreshes on the first frame after Init and then whenever more than 0.5 s has built
            // up, instead of querying SnatchState on every frame.
            if (mTimeCounter == -1f || mTimeCounter > 0.5f)
            {
                mTimeCounter = 0;
                // Presto compose and normal compose are exclusive: when presto is shown, the
                // compose button and the clear-cooldown group are both hidden.
                bool showPrestoComposeBtn = IfPrestoComposeBtnShouldShow();
                mPrestoComposeBtn.SetActive(showPrestoComposeBtn);
                if (showPrestoComposeBtn)
                {
                    mComposeBtn.SetActive(false);
                    mClearCDBtn.transform.parent.gameObject.SetActive(false);
                }
                else
                {
                    int cdTime = SnatchState.GetComposeRestTime(mCurrentAcc.Id);
                    // The compose button appears only when no cooldown remains; the clear-cooldown
                    // group appears only while a cooldown is recorded and still running.
                    mComposeBtn.SetActive(cdTime <= 0);
                    mClearCDBtn.transform.parent.gameObject.SetActive(SnatchState.HasComposeCD(mCurrentAcc.Id) && cdTime > 0);
                    if (mClearCDBtn.activeInHierarchy)
                    {
                        mRestCDTime_label.SetText(GameUtility.FormatHoursMinutesSeconds(cdTime));
                    }
                }
                if (mPrestoComposeTip_label.gameObject.activeInHierarchy)
                {
                    Vector3 pos = mPrestoComposeTip_label.transform.localPosition;
                    // Places the tip lower (-220 rather than -200) when the compose button is
                    // hidden.
                    pos.y = mComposeBtn.activeInHierarchy ? -200 : -220;
                    mPrestoComposeTip_label.transform.localPosition = pos;
                }
            }
            // Only counts time while an accessory is set, so no refresh happens before Init.
            mTimeCounter += Time.deltaTime;
        }
    }
    public void Init(AccItemsManager.AccData accData)
    {
        // Resets the timer so the buttons reflect the new accessory on the next frame.
        mTimeCounter = -1f;
        mCurrentAcc = accData;
        Show();
    }
    private void Show()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
        // Hides the parts while they are being repositioned; MakeItemsCanSeen brings them back
        // only if a layout was found.
        MakeItemsCanNotSeen();
        var tabType = mCurrentAcc.ResourceType;
        var id = mCurrentAcc.Id;
        var name = QMNGUITools.GetColoredName(tabType, id);
        mComposeTargetName.SetText(name);
        mComposeTargetQuaAndIcon.Init(tabType, id, QuaAndIconAttach.CheckType.PREVIEW);
        var needParts = QMConfigCenter.Instance.PropConfigManager.GetNeededChips(id);
        // For example, with 4 needed chips and 6 pooled parts, parts 0–3 take the four-slot
        // positions and chip ids in order, and parts 4 and 5 are hidden.
        if (needParts.Count <= mParts.Count)
        {
            if (mPositions.ContainsKey(needParts.Count))
            {
                List<Transform> currentPositions = mPositions[needParts.Count];
                for (int i = 0; i < mParts.Count; ++i)
                {
                    if (i >= needParts.Count)
                    {
                        mParts[i].gameObject.SetActive(false);
                        continue;
                    }
                    mParts[i].gameObject.SetActive(true);
                    mParts[i].transform.localPosition = currentPositions[i].localPosition;
                    mParts[i].Init(needParts[i]);
                }
                MakeItemsCanSeen();
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.GetPartsAmountError() + needParts.Count);
                UnityMiddleWare.ForceExit();
            }
        }
        else
        {
            UnityMiddleWare.LogError(EncodedStringCache.GetPartsMaxAmountError());
            UnityMiddleWare.ForceExit();
        }
    }
    private bool IfPrestoComposeBtnShouldShow()
    {
        // Presto compose is offered when there is no cooldown or it has expired, the role meets
        // both the VIP and level unlocks, and the chips are not already complete.
        var cdTime = SnatchState.GetComposeRestTime(mCurrentAcc.Id);
        var composed = SnatchState.HasComposeCD(mCurrentAcc.Id);
        var modConfig = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(GameConfig.QMModuleType.COMMODITIES_DECOMPOSITION);
        var vipOpen = modConfig.iIModuleOpenVip;
        var levelOpen = modConfig.iIModuleOpenLevel;
        var alreadyComposed = SnatchState.HasAllChips(mCurrentAcc.Id);
        // The composed && cdTime <= 0 branch reduces to cdTime <= 0. For example, composed with
        // cdTime 30 gives false; composed with cdTime 0, VIP and level met and chips incomplete
        // gives true.
        bool ret = (!composed || (composed && cdTime <= 0)) && 
                    (GameContext.GetInstance().GetRoleData().GetVipLevel() >= vipOpen && GameContext.GetInstance().GetRoleData().GetLevel() >= levelOpen) &&
                    !alreadyComposed;
        return ret;
    }
    private void MakeItemsCanSeen()
    {
        // Showing and hiding move the transform instead of deactivating it; OnDisable deactivates
        // this object, so SetActive is not used for this.
        transform.localPosition = mChipsParentOriginPos;
    }
    private void MakeItemsCanNotSeen()
    {
        var pos = mChipsParentOriginPos; ; 
        // A 10000-unit shift on both axes puts the parts off-screen while they stay active.
        pos.x += 10000;
        pos.y += 10000;
        transform.localPosition = pos;        
    }
    private void ClearCDBtnClick(GameObject go)
    {
        // Opens the shared tip dialog with the diamond cost of clearing the cooldown; confirming
        // it calls DoClearCDLogic.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NO_CHANGE, SCREEN_TYPE.COMMON_TIP_SCREEN);
        CommonTipScreen screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.COMMON_TIP_SCREEN).GetComponent<CommonTipScreen>();
        string titleStr = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15226);
        string OriginWarningStr = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(137208);
        // The detail list holds a title, a warning and an empty third line.
        List<string> detailList = new List<string> {titleStr, OriginWarningStr, string.Empty};
        screen.Init(string.Empty, detailList, ECONOMY_RESOURCE_TYPE.TYPE_DIAMOND, SnatchState.GetClearCDCost(mCurrentAcc.Id), DoClearCDLogic);
    }
    private void DoClearCDLogic()
    {
        // The VIP gate here uses the COMMODITIES_COMPOSE3 unlock entry, not the one used for the
        // presto tip; a missing entry counts as locked and shows notice 137207.
        var moduleOpenConfig = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(GameConfig.QMModuleType.COMMODITIES_COMPOSE3);
        if (moduleOpenConfig != null && GameContext.GetInstance().GetRoleData().GetVipLevel() >= moduleOpenConfig.iIModuleOpenVip)
        {
            // If the cooldown has already expired by the time the dialog is confirmed, nothing is
            // sent.
            if (SnatchState.GetComposeRestTime(mCurrentAcc.Id) > 0)
            {
                if(SnatchState.GetClearCDCost(mCurrentAcc.Id) <= GameContext.GetInstance().GetRoleData().GetDiamond())
                {
                    // Masks the screen before sending; OnRecClearCDMsg on the owning screen
                    // unmasks it on failure or after the effect.
                    mAccSelectScreen.MakeCanClickOrNot(false);
                    ImmediateComposeRequest.Send(mCurrentAcc.Id);
                }
                else
                {
                    //Jump to buy diamond
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NO_CHANGE, SCREEN_TYPE.RECHARGE_SCREEN);
                }
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, 137207, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }
    private void PrestoComposeBtnClick(GameObject go)
    {
        // Presto compose needs at least one ticket item whose id equals the accessory id; without
        // one, the player is pointed to where tickets come from.
        bool haveTicket = GameContext.GetInstance().GetRoleData().CountByTypeAndId(ECONOMY_RESOURCE_TYPE.TYPE_SMO_PROP, mCurrentAcc.Id) > 0;
        if (haveTicket)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NO_CHANGE, SCREEN_TYPE.COMMON_TIP_SCREEN);
            CommonTipScreen screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.COMMON_TIP_SCREEN).GetComponent<CommonTipScreen>();
            string titleStr = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15226);
            string haveHoleStr = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(137211);
            // The hint's argument is the number of chips the player still lacks.
            string holeTipStr = new LocalizedText2(137213, ColorTag.Tone1, new string[] { SnatchState.CountMissingChips(mCurrentAcc.Id).ToString() }).GetText();
            List<string> detailList = new List<string> { titleStr, haveHoleStr, holeTipStr };
            screen.Init(string.Empty, detailList, ECONOMY_RESOURCE_TYPE.TYPE_DIAMOND, SnatchState.GetPrestoComposeCost(mCurrentAcc.Id), DoPrestoComposeLogic);
        }
        else
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NO_CHANGE, SCREEN_TYPE.PROMPT_TOWARD_FUNCTION_SCREEN);
            GameObject screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PROMPT_TOWARD_FUNCTION_SCREEN);
            screen.GetComponent<PromptTowardFunctionScreen>().Init(QMModuleType.SMO_COMPOSE_COMMODITIES, PromptTarget.COMPOSE_TICKET);
        }
    }
    private void DoPrestoComposeLogic()
    {
        // Re-checks diamonds at confirm time, since the balance may have changed while the dialog
        // was open.
        if (GameContext.GetInstance().GetRoleData().GetDiamond() >= SnatchState.GetPrestoComposeCost(mCurrentAcc.Id))
        {
            mAccSelectScreen.MakeCanClickOrNot(false);
            var needParts = QMConfigCenter.Instance.PropConfigManager.GetNeededChips(mCurrentAcc.Id);
            // Sends the first needed chip as the request's chip argument, so the chip list must
            // not be empty.
            ComposeRequest.SendComposeWithType(needParts[0], mCurrentAcc.Id, ACC_COMPOSE_TYPE.SPECIAL_ACC);
        }
        else
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NO_CHANGE, SCREEN_TYPE.RECHARGE_SCREEN);
        }
    }
}
