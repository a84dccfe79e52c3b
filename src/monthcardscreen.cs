/*
 * Shows one recharge card panel, either a month card or a recharge-return card. Show fills in the
 * tip texts, the title sprite, the reward slots from the card's reward box, the days left, and the
 * claim or claimed state. Claiming sends a reward request and raises a front mask that blocks the
 * buttons until OnRecGetRewardMsg handles the GET_REWARD_RESULT reply; that handler pops item
 * notices and refreshes the button. InitSelf is guarded by mSelfInited, so Show may run before
 * Awake.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Display;
using App.Smithy;
using Activities;
using Battle2;
using Game.Requests;
using Strings;

[Obfuscation(Exclude = true)]
public class MonthCardScreen : MonoBehaviour
{
    /// <summary>
    /// Set by Show; the claim handler, the reply handler and SetButtonState all read it.
    /// </summary>
    public RECHARGE_TYPE CurrentCardType;    
    bool mSelfInited = false;

    /// <summary>
    /// Reward slots. Only the first count entries are shown, and only the first two have their x
    /// position set.
    /// </summary>
    public List<Transform> mRewardTrans = new List<Transform>();

    QMUILabelExtend mTipLabel1;
    QMUILabelExtend mTipLabel2;
    QMUILabelExtend mRestTimeLabel;
    UISprite mTitle;
    GameObject mGetRewardBtn;
    GameObject mQuickBuyBtn;
    GameObject mGottenTag;

    /// <summary>
    /// Mask object found three parents up; it is active while a claim is waiting for its reply.
    /// </summary>
    GameObject mFrontMask;
    void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }
    void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;
            mTipLabel1 = transform.FindChild("TipLabel1").GetComponent<QMUILabelExtend>();
            mTipLabel2 = transform.FindChild("TipLabel2").GetComponent<QMUILabelExtend>();
            mRestTimeLabel = transform.FindChild("RestTimeLabel").GetComponent<QMUILabelExtend>();
            mTitle = transform.FindChild("Title").GetComponent<UISprite>();
            mGetRewardBtn = transform.FindChild("GetRewardBtn").gameObject;
            mQuickBuyBtn = transform.FindChild("QuickBuyBtn").gameObject;
            mGottenTag = transform.FindChild("GottenTag").gameObject;
            // Depends on this panel sitting exactly three levels below the object that holds
            // FrontMask.
            mFrontMask = transform.parent.parent.parent.FindChild("FrontMask").gameObject;

            UIEventListener.Get(mGetRewardBtn).onClick = GetRewardBtnClick;
            UIEventListener.Get(mQuickBuyBtn).onClick = QuickBuyBtnClick;
        }
    }
    void OnEnable()
    {
        // Clears a mask that was left active if the panel was disabled before a reply arrived.
        MakeButtonsCanClickOrNot(true);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.GET_REWARD_RESULT, OnRecGetRewardMsg);
    }

    void OnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.GET_REWARD_RESULT, OnRecGetRewardMsg);
    }


    public void Show(RECHARGE_TYPE cardType)
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
        CurrentCardType = cardType;
        //base info
        if (CurrentCardType == RECHARGE_TYPE.RECHARGE_TYPE_MONTH_CARD)
        {
            mTipLabel1.SetText(13767);
            mTipLabel2.SetText(13768);
        }
        else if (CurrentCardType == RECHARGE_TYPE.RECHARGE_TYPE_RECHARGE_RETURN_CARD)
        {
            mTipLabel1.SetText(13770);
            mTipLabel2.SetText(13771);
        }    
        if (CurrentCardType == RECHARGE_TYPE.RECHARGE_TYPE_MONTH_CARD)
        {
            mTitle.spriteName = "full_yuekatequan";
        }
        else if (CurrentCardType == RECHARGE_TYPE.RECHARGE_TYPE_RECHARGE_RETURN_CARD)
        {
            mTitle.spriteName = "full_putongyuekatequan";
        }

        //rewards
        GameConfig.QMClientRechargeConfig config = GameContext.GetInstance().GetMyselfPlayer().GetRechargeConfigByType(CurrentCardType);
        // Rewards come from the box named by the card's iContinueBoxID.
        GameConfig.QMRewardBoxConfig boxConfig = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(config.iContinueBoxID);
        int rewardListCount = boxConfig.iRewardBoxItemCount;
        // Slots past the reward count are hidden. For slots 0 and 1, x depends on the count: with
        // 1 reward, slot 0 is at 55; with 2, slots are at -15 and 147.5; with 3 or more, at -115
        // and 15.5. Later slots keep their own positions.
        for (int i = 0; i < mRewardTrans.Count; ++i)
        {
            Transform trans = mRewardTrans[i];
            if (i >= rewardListCount)
            {
                trans.gameObject.SetActive(false);
            }
            else
            {
                trans.gameObject.SetActive(true);

                if (i == 0)
                {
                    Vector3 pos = trans.localPosition;
                    if (rewardListCount == 1)
                    {
                        pos.x = 55f;
                    }
                    else if (rewardListCount == 2)
                    {
                        pos.x = -15f;
                    }
                    else
                    {
                        pos.x = -115f;
                    }
                    trans.localPosition = pos;
                }
                if (i == 1)
                {
                    Vector3 pos = trans.localPosition;
                    if (rewardListCount == 2)
                    {
                        pos.x = 147.5f;
                    }
                    else
                    {
                        pos.x = 15.5f;
                    }
                    trans.localPosition = pos;
                }

                GameConfig.QMRewardBoxItem rewardInfo = boxConfig.astRewardBoxItemList[i];
                ECONOMY_RESOURCE_TYPE sourceType = ConfigTypeConverter.ConvertResourceType(rewardInfo.iType);
                trans.FindChild("Icon").GetComponent<QuaAndIconAttach>().Init(sourceType, rewardInfo.iItemId,QuaAndIconAttach.CheckType.PREVIEW);
                string count = rewardInfo.iItemCount.ToString();
                trans.FindChild("Amount/Number").GetComponent<QMUILabelExtend>().SetText(count);
                    Vector3 bgSize = trans.FindChild("Amount/BG").localScale;
                    // Background width is 25 plus 11 for each digit after the first, capped at 97:
                    // "150" gives 47, and an 8-digit count would give 102, which is capped to 97.
                    bgSize.x = 25 + (count.Length - 1) * 11;
                    if (bgSize.x > 97)
                    {
                        bgSize.x = 97;
                    }
                    trans.FindChild("Amount/BG").localScale = bgSize;
            }   
        }
        SetButtonState();

        // Colour Tone24 is used while days remain and Tone32 once they reach zero or below.
        ColorTag format = ColorTag.Tone32;
        if (GameContext.GetInstance().GetMyselfPlayer().GetRechargeLeftDays(CurrentCardType) > 0)
        {
            format = ColorTag.Tone24;
        }
        string date_text = LocalizedText2.ApplyColor(GameContext.GetInstance().GetMyselfPlayer().GetRechargeLeftDays(CurrentCardType).ToString(), format);
        // Text 135586 is formatted with the coloured day count.
        string MonthCardTimeRest_str = LocalizedText2.GetTextByIdColoredFormat(135586, ColorTag.Tone1, new object[] { date_text });
        mRestTimeLabel.SetText(MonthCardTimeRest_str);   
    }

    void SetButtonState()
    {         
        // Exactly one of the claim button and the claimed tag is shown.
        bool getted = GameContext.GetInstance().GetMyselfPlayer().IsRechargeRewardTakenToday(CurrentCardType);
        mGetRewardBtn.SetActive(!getted);
        mGottenTag.SetActive(getted);
    }

    void GetRewardBtnClick(GameObject go)
    {
        // A claim is only sent while days remain and today's reward has not been taken; if it has
        // been taken, the click does nothing. With zero or fewer days, the recharge prompt opens
        // with text 13769.
        int rest_day = GameContext.GetInstance().GetMyselfPlayer().GetRechargeLeftDays(CurrentCardType);
        if (rest_day > 0)
        {
            bool getReward = GameContext.GetInstance().GetMyselfPlayer().IsRechargeRewardTakenToday(CurrentCardType);
            if (!getReward)
            {
                // The mask is raised before sending, and OnRecGetRewardMsg lowers it once any
                // reply is handled.
                MakeButtonsCanClickOrNot(false);
                int ShopID = GameContext.GetInstance().GetMyselfPlayer().GetRechargeConfigByType(CurrentCardType).iShopID;
                AnalyticsManager.Instance().SetDiamondSource(ClaimKind.ACTIVE_MONTH_CARD, string.Empty);  
                GetRewardRequest.SendGetReward(GameConfig.QMRewardModule.QM_REWARD_MODULE_RECHARGE_RECEIVE_REWARD, ShopID);                
            }
        }
        else
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NULL_SCREEN, SCREEN_TYPE.PROMPT_RECHARGE_SCREEN);
            GameObject go2 = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PROMPT_RECHARGE_SCREEN);
            go2.GetComponent<PromptRechargeScreen>().Init(13769);
        }
    }

    void QuickBuyBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NULL_SCREEN, SCREEN_TYPE.DIAMOND_MALL);
    }

    void OnRecGetRewardMsg(int result, object res)
    {
        if (result == 0)
        {
            // Every GET_REWARD_RESULT reply reaches this handler, so only replies for the
            // recharge-receive module are turned into notices.
            GameProtocol.Zone_GetReward_Response getRewardMsg = (GameProtocol.Zone_GetReward_Response)res;
            GameConfig.QMRewardModule rewardType = (GameConfig.QMRewardModule)getRewardMsg.iRewardType;
            if (rewardType == GameConfig.QMRewardModule.QM_REWARD_MODULE_RECHARGE_RECEIVE_REWARD)
            {
                if (getRewardMsg.stDropList != null)
                {
                    List<LocalizedText2> noticeList = new List<LocalizedText2>();
                    List<GameProtocol.SingleDropInfo> rewardList =  getRewardMsg.stDropList.stSingleDropInfo;
                    for (int i=0;i<rewardList.Count;++i)
                    {
                        GameProtocol.SingleDropInfo cii = rewardList[i];
                        ECONOMY_RESOURCE_TYPE sourceType = ConfigTypeConverter.ConvertResourceType(cii.iDropType);
                        string itemName = QMNGUITools.GetColoredName(sourceType,cii.iDropID);
                        // The first and third replacements swap the same two cached strings in
                        // opposite directions, with the second replacement between them.
                        itemName = itemName.Replace(EncodedStringCache.GetString708(), EncodedStringCache.GetString709());
                        itemName = itemName.Replace(EncodedStringCache.GetString223(), EncodedStringCache.GetString710());
                        itemName = itemName.Replace(EncodedStringCache.GetString709(), EncodedStringCache.GetString708()); 
                        itemName = itemName.Replace(EncodedStringCache.GetString711(), EncodedStringCache.GetString712()); 
                        
                        string number = new LocalizedText2(EncodedStringCache.GetString713()+cii.iDropAmt.ToString(),ColorTag.Tone14).GetText();
                        string getGettedResource = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15361);
                        getGettedResource = new LocalizedText2(getGettedResource,ColorTag.Tone14).GetText();
                        string notice = getGettedResource + itemName + number;
                        // For diamonds and both gold types, two cached strings are removed from
                        // the name and the parts are joined with a cached separator.
                        if (sourceType == ECONOMY_RESOURCE_TYPE.QM_ECONOMY_QM_DIAMOND || sourceType == ECONOMY_RESOURCE_TYPE.QM_ECONOMY_QM_GOLD || sourceType == ECONOMY_RESOURCE_TYPE.QM_ECONOMY_SABAC_GOLD)
                        {
                            itemName = itemName.Replace(EncodedStringCache.GetString714(), string.Empty);
                            itemName = itemName.Replace(EncodedStringCache.GetString715(), string.Empty);
                            notice = getGettedResource + EncodedStringCache.GetString226() +itemName + EncodedStringCache.GetString226()+number;
                        }
                        LocalizedText2 noticet = new LocalizedText2(notice);
                        noticeList.Add(noticet);
                    }
                    NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(string.Empty, ColorTag.Tone1), noticeList, Vector3.zero, NoticeStyle.BAG_SCREEN);
                }
                // The button is refreshed only for recharge-module replies; the mask is lowered
                // for every reply.
                SetButtonState();
            }
        }
        else
        {
            // On failure, a notice shows a cached string followed by the result code.
            NoticeManager.Instance.PopNormalNotice(string.Empty,EncodedStringCache.GetString716()+result, ColorTag.Tone1, new Vector3(65, 0, 0));
        }
        MakeButtonsCanClickOrNot(true);
    }

    /// <summary>
    /// An active mask means the buttons cannot be clicked, so true hides it.
    /// </summary>
    void MakeButtonsCanClickOrNot(bool canOrNot)
    {
        mFrontMask.SetActive(!canOrNot);
    }
}
