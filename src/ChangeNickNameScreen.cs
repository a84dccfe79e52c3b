/*
 * Takes a new nickname from an input field and checks it locally in a fixed order: empty after
 * trimming, forbidden characters, byte length, same as the current name, then the name filter. A
 * name that passes is either sent straight away or, when PlayerCostHelper reports the cost cannot
 * be covered, kept in mNewName while a diamond purchase panel is shown; that panel's confirm
 * button sends the kept name. LogicOnEnable fills the price tip and registers OnRecChangeNickMsg
 * for the change response. A successful response stores the server's name, refreshes the main
 * screen and leaves through CancelBtnClick. mCanClick locks the confirm, random and cancel buttons
 * while a request sent from the confirm button awaits its answer.
 */
using System;
using System.Reflection;
using A;
using App.Smithy;
using ProgressRequests;
using GameProtocol;
using GameConfig;
using Battle2;
using Display;
using Traps;
using Strings;

/// <summary>
/// Paid nickname change popup opened from the person settings screen.
/// </summary>
[Obfuscation(Exclude = true)]
public class ChangeNickNameScreen : PopRegisteredInScreenType
{
        /// <summary>
        /// Awake reads the three buttons and mDiamondBuyTran without null checks, so they must be
        /// assigned before the screen wakes.
        /// </summary>
        public UnityEngine.GameObject mConfirmBtn;
        public UnityEngine.GameObject mCancelBtn;
        public UnityEngine.GameObject mRandomBtn;
        public UnityEngine.GameObject mInput;
        /// <summary>
        /// Template that Reset clones to replace mInput; it must not be the same object as mInput,
        /// because the current mInput is destroyed.
        /// </summary>
        public UnityEngine.GameObject mInputDemo;
        /// <summary>
        /// Code in this file only ever hides this label, in Reset; every validation message goes
        /// through NoticeManager instead.
        /// </summary>
        public QMUILabelExtend mWarning;
        /// <summary>
        /// ShowTips fills an icon and a price label under mTip1 and hides mTip1's owned-count
        /// child, while mTip2 is always hidden.
        /// </summary>
        public UnityEngine.Transform mTip1;
        public UnityEngine.Transform mTip2;
        /// <summary>
        /// Diamond purchase panel, hidden in Awake and filled and shown only by FillDiamondBuy.
        /// </summary>
        public UnityEngine.Transform mDiamondBuyTran;

        /// <summary>
        /// Last name that passed every check in ConfirmBtnClick. It is null until then, and Reset
        /// does not clear it.
        /// </summary>
        private string mNewName;
        /// <summary>
        /// Cleared while a change request is in flight so taps cannot send it twice; restored when
        /// the response arrives.
        /// </summary>
        private bool mCanClick = true;

        /// <summary>
        /// Handlers are wired once here and not on each enable, and the purchase panel starts
        /// hidden.
        /// </summary>
        private void Awake()
        {
                UIEventListener.Get(mCancelBtn).onClick = CancelBtnClick;
                UIEventListener.Get(mConfirmBtn).onClick = ConfirmBtnClick;
                UIEventListener.Get(mRandomBtn).onClick = RandomBtnClick;
                mDiamondBuyTran.gameObject.SetActive(false);
        }
        /// <summary>
        /// Ignored while a confirm-button request is pending. OnRecChangeNickMsg sets mCanClick
        /// back to true before calling this, so closing after success is not blocked.
        /// </summary>
        private void CancelBtnClick(UnityEngine.GameObject go)
        {
                if (mCanClick)
                {
                        Reset();
                        // Removes the response callback added in LogicOnEnable before leaving the
                        // screen.
                        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.Zone_ChangeNickName_Response);

                        // Returns to the person settings screen, and OpenNeedOpenScreen runs after
                        // the switch.
                        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.COMMON_SCREEN_PERSON_SETTING, SCREEN_TYPE.INVALID);
                        OpenNeedOpenScreen();
                }
        }

        /// <summary>
        /// Replaces the input with a fresh copy of the template instead of clearing its text,
        /// taking over the old one's name, parent, scale and position.
        /// </summary>
        private void Reset()
        {
                mCanClick = true;
                mWarning.gameObject.SetActive(false);
                // The clone starts empty, so any typed text is dropped along with the old input
                // object.
                UnityEngine.GameObject go = UnityMiddleWare.InstantiateGameObject(mInputDemo);
                go.SetActive(true);
                go.name = mInput.name;
                // The parent is set before the local scale and position are copied, so those local
                // values apply relative to the same parent the old input had.
                go.transform.parent = mInput.transform.parent;
                go.transform.localScale = mInput.transform.localScale;
                go.transform.localPosition = mInput.transform.localPosition;
                // Unity's Destroy takes effect at the end of the frame, but mInput points to the
                // new clone straight after this step.
                UnityEngine.Object.Destroy(mInput);
                mInput = go;
        }

        /// <summary>
        /// The input is read and trimmed even when clicks are locked. Each failed check pops its
        /// own notice and changes no state. For example, input of three spaces trims to an empty
        /// string and shows notice 13593.
        /// </summary>
        private void ConfirmBtnClick(UnityEngine.GameObject go)
        {
                string newName = mInput.GetComponent<UIInput>().text;
                // Names are checked trimmed, so whitespace-only input counts as empty.
                newName = newName.Trim();
                if (mCanClick)
                {
                        if (!string.IsNullOrEmpty(newName))
                        {
                                if (!CheckIllegalCharacter(newName))
                                {
                                        int len = CommonTools.GetStringBytesLength(newName);
                                        // Length is counted in bytes by the helper, so the minimum
                                        // of 3 may be met by fewer characters.
                                        if (len >= 3)
                                        {
                                                // Choosing the current name again is rejected before
                                                // any cost check.
                                                if (newName != GameContext.Instance().GetBaseInfo().GetName())
                                                {
                                                        // The filter runs last, after the cheaper character,
                                                        // length and current-name checks.
                                                        if (NameFilter.IsIllegal(newName))
                                                        {
                                                                NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(17407), ColorTag.Tone1, NoticeStyle.DefaultParam);
                                                        }
                                                        else
                                                        {
                                                                // Kept so the diamond purchase dialog can send the
                                                                // same name later.
                                                                mNewName = newName;
                                                                // The click lock is taken only on this branch. The
                                                                // purchase-panel branch leaves the buttons usable.
                                                                if (PlayerCostHelper.HasEnoughForNickName())
                                                                {
                                                                        mCanClick = false;
                                                                        // mCanClick stays false until OnRecChangeNickMsg
                                                                        // runs for this request.
                                                                        ChangeNickNameRequest.Send(newName);
                                                                }
                                                                else
                                                                {
                                                                        // When the cost cannot be covered, a diamond
                                                                        // purchase dialog is offered instead of a request.
                                                                        FillDiamondBuy();
                                                                }

                                                        }
                                                }
                                                else
                                                {
                                                        NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202195), ColorTag.Tone1, NoticeStyle.DefaultParam);
                                                }
                                        }
                                        else
                                        {
                                                NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202196), ColorTag.Tone1, NoticeStyle.DefaultParam);
                                        }
                                }
                                else
                                {
                                        NoticeManager.Instance.PopNotice(string.Empty, 135950, ColorTag.Tone1, NoticeStyle.DefaultParam);
                                }
                        }
                        else
                        {
                                NoticeManager.Instance.PopNotice(string.Empty, 13593, ColorTag.Tone1, NoticeStyle.DefaultParam);
                        }
                }
        }

        /// <summary>
        /// Returns true when the string contains forbidden characters, so the caller negates it.
        /// </summary>
        private bool CheckIllegalCharacter(string str)
        {
                return GameUtility.ContainsForbiddenChars(str);
        }

        /// <summary>
        /// Overwrites anything typed. The drawn name still goes through every ConfirmBtnClick
        /// check, including length and same-as-current-name, when confirmed.
        /// </summary>
        private void RandomBtnClick(UnityEngine.GameObject go)
        {
                if (mCanClick)
                {
                        string str = null;
                        // Draws random names until one is non-empty and passes the filter; if the
                        // table never yields one, this never returns.
                        while (string.IsNullOrEmpty(str) || NameFilter.IsIllegal(str))
                        {
                                str = QMConfigCenter.Instance.RandomNickNameMgr.GetRandomNickName();
                        }

                        mInput.GetComponent<UIInput>().text = str;
                }
        }


        /// <summary>
        /// The response callback is added on every enable, after ShowTips has read the current cost
        /// config.
        /// </summary>
        protected override void LogicOnEnable()
        {
                // EndLogic is called before the base enable.
                EndLogic();
                base.LogicOnEnable();

                ShowTips();

                HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_ChangeNickName_Response, OnRecChangeNickMsg);
        }
        private void ShowTips()
        {

                // The nickname item config is expected to exist, because its Icon is read without
                // a null check.
                PropConfig propConfig = PlayerCostHelper.GetNickNameItemConfig();
                string iconPath = propConfig.Icon;
                mTip1.FindChild(EMTableFiledName.transSprite).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureLow, EncodedStringCache.GetString977(), new UnityEngine.Vector3(0.38f, 0.38f, 1.0f));

                // The same diamond cost config is read again by FillDiamondBuy and
                // OnFuncAffirmClick, so the tip and the purchase panel show the same amount.
                QMChangeNickNameCostConfig constText = QMConfigCenter.Instance.ChangeNickNameCostCfgMgr.GetDiamondConstConfig();
                int count = 0;
                // Missing cost config shows a price of 0.
                if (constText != null)
                {
                        count = constText.iCostAmount;
                }
                // The diamond icon name is joined directly to the amount. For example, a cost of
                // 50 gives the icon text followed by 50 in Tone9, and text 202197 is appended
                // after it.
                LocalizedText2 str = new LocalizedText2(EMSpriteName.DiamondIcon1 + count.ToString(), ColorTag.Tone9);
                str += new LocalizedText2(202197, ColorTag.Tone1);

                mTip1.FindChild(EncodedStringCache.GetString5359()).GetComponent<QMUILabelExtend>().SetText(str);
                mTip1.FindChild(EMTableFiledName.isHave).gameObject.SetActive(false);
                mTip2.gameObject.SetActive(false);
        }
        /// <summary>
        /// The response object is cast only on success, so a failed result never touches res.
        /// </summary>
        private void OnRecChangeNickMsg(int result, object res)
        {
                // Any response, success or failure, unlocks the buttons.
                mCanClick = true;
                if (result == (int)ErrorID.ERR_SUCCESS)
                {

                        Zone_ChangeNickName_Response response = (Zone_ChangeNickName_Response)res;
                        // The local name is taken from the server's response rather than from the
                        // typed text or mNewName.
                        GameContext.Instance().GetBaseInfo().SetName(response.strName);
                        NoticeManager.Instance.PopNotice(string.Empty, 13594, ColorTag.Tone1, NoticeStyle.DefaultParam);
                        MainUIScreen.Instance.RefreshNickName();
                        // Hides the purchase dialog if the change went through it.
                        if (mDiamondBuyTran.active)
                        {
                                mDiamondBuyTran.gameObject.SetActive(false);
                        }
                        // On success the screen closes through the cancel path, which also resets
                        // input and removes the callback.
                        CancelBtnClick(mCancelBtn);
                }
                else
                {
                        // A failure shows one generic notice and leaves the input and the purchase
                        // panel as they are, so the player can try again.
                        NoticeManager.Instance.PopNotice(string.Empty, 13595, ColorTag.Tone1, NoticeStyle.DefaultParam);
                }
        }


        /// <summary>
        /// The click handlers are assigned with =, so opening the panel more than once replaces
        /// them rather than adding more.
        /// </summary>
        private void FillDiamondBuy()
        {
                mDiamondBuyTran.gameObject.SetActive(true);
                UnityEngine.Transform certainTran = mDiamondBuyTran.FindChild(EMTableFiledName.affirmBtn);
                certainTran.FindChild(EMTableFiledName.label).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15001, ColorTag.Tone1));
                UnityEngine.Transform cancelTran = mDiamondBuyTran.FindChild(EMTableFiledName.cancel);
                cancelTran.FindChild(EMTableFiledName.label).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15135, ColorTag.Tone1));
                UIEventListener.Get(certainTran.gameObject).onClick = OnFuncAffirmClick;
                UIEventListener.Get(cancelTran.gameObject).onClick = OnFuncCancleClick;

                QMChangeNickNameCostConfig cost = QMConfigCenter.Instance.ChangeNickNameCostCfgMgr.GetDiamondConstConfig();
                // Without a cost config, the price and current-balance rows are not filled and
                // keep whatever text they showed before.
                if (cost != null)
                {
                        UnityEngine.Transform restTran = mDiamondBuyTran.FindChild(EMTableFiledName.rest);
                        restTran.FindChild(EMTableFiledName.tLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15226, ColorTag.Tone1));
                        // The price shown here is the same iCostAmount used in the tip and in the
                        // check in OnFuncAffirmClick.
                        int priceValue = cost.iCostAmount;
                        restTran.FindChild(EMTableFiledName.price).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(priceValue.ToString(), ColorTag.Tone23));

                        UnityEngine.Transform currentTran = mDiamondBuyTran.FindChild(EMTableFiledName.current);
                        currentTran.FindChild(EMTableFiledName.tLabel).GetComponent<QMUILabelExtend>().SetText(15236);
                }
        }

        /// <summary>
        /// If the cost config is missing, nothing happens and the panel stays open.
        /// </summary>
        private void OnFuncAffirmClick(UnityEngine.GameObject go)
        {
                QMChangeNickNameCostConfig cost = QMConfigCenter.Instance.ChangeNickNameCostCfgMgr.GetDiamondConstConfig();
                if (cost != null)
                {
                        // Diamonds are checked again locally; too few opens the currency shop
                        // instead of sending.
                        if (GameContext.Instance().GetBaseInfo().GetDiamond() >= cost.iCostAmount)
                        {
                                // This path does not clear mCanClick, so the buttons stay usable
                                // while this request is in flight.
                                ChangeNickNameRequest.Send(mNewName);
                        }
                        else
                        {
                                // The panel is hidden before switching to the currency purchase
                                // screen, so it is closed when the player comes back.
                                mDiamondBuyTran.gameObject.SetActive(false);
                                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.COMMON_CURRENCY_BUY);
                        }
                }

        }
        /// <summary>
        /// Only hides the panel. mNewName is kept, and mCanClick is untouched.
        /// </summary>
        private void OnFuncCancleClick(UnityEngine.GameObject go)
        {
                mDiamondBuyTran.gameObject.SetActive(false);
        }
}
