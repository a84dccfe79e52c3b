/*
 * Runs the qualifying shop window: it shows the player's qualify coin count, the next refresh time
 * and the refresh cost, and fills goods slots from the player's qualifying goods list. On enable
 * it registers the load and buy response callbacks. It then either hides the view and requests the
 * goods list when none is held, or shows the held list at once. OnDisable removes both callbacks
 * and clears hasOpen, the flag that tells a first fill after opening apart from a later refresh.
 */
using System.Collections.Generic;
using UnityEngine;
using Strings;
using App.Smithy;
using GameConfig;
using GameProtocol;
using Display;
using GameRequests;
using Battle2;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class QualifyShopView : MonoBehaviour {

    private Transform mTrans;
    private Transform mask;
    private Transform closeBtn;
    private QMUILabelExtend badgeCount;
    private QMUILabelExtend refreshtext;
    private QMUILabelExtend refreshtime;
    private QMUILabelExtend refreshCount;
    private QMUILabelExtend refreshBtnText;
    private Transform refreshBtn;
    private Transform goodsList;
    /// <summary>
    /// False until the first goods fill after each enable; once it is true, every further fill pops
    /// notice 17836.
    /// </summary>
    private bool hasOpen;
    private GameObject mView;
    private QMQualifyingStoreFreshConfigManager refreshConfigManager;

    void Awake()
    {
        mTrans = transform;
        mView = mTrans.FindChild(EncodedStringCache.ShopViewPath()).gameObject;
        mask = mTrans.FindChild(EncodedStringCache.MaskPath());
        closeBtn = mTrans.FindChild(EncodedStringCache.QuitButtonPath());
        goodsList = mTrans.FindChild(EncodedStringCache.GoodsListPath());
        badgeCount = mTrans.FindChild(EncodedStringCache.BadgeCountPath()).GetComponent<QMUILabelExtend>();
        refreshBtn = mTrans.FindChild(EncodedStringCache.RefreshBtnPath());
        refreshtext = mTrans.FindChild(EncodedStringCache.RefreshTextPath()).GetComponent<QMUILabelExtend>();
        refreshtime = mTrans.FindChild(EncodedStringCache.RefreshTimePath()).GetComponent<QMUILabelExtend>();
        refreshCount = mTrans.FindChild(EncodedStringCache.RefreshCountPath()).GetComponent<QMUILabelExtend>();
        refreshBtnText = mTrans.FindChild(EncodedStringCache.RefreshBtnTextPath()).GetComponent <QMUILabelExtend>();
        UIEventListener.Get(closeBtn.gameObject).onClick      = CloseClick;
        UIEventListener.Get(mask.gameObject).onClick          = CloseClick;
        UIEventListener.Get(refreshBtn.gameObject).onClick    = RefreshClick;
        refreshtext.SetText(LocalizedText2.GetTextById(17834));
        refreshBtnText.SetText(LocalizedText2.GetTextById(17833));
        refreshConfigManager = QMConfigCenter.Instance.QualifyingStoreFreshConfigManager;

    }

    private void Init()
    {
        badgeCount.SetText(GameContext.Instance().LocalPlayerInfo.GetQualifyCoin().ToString());
        refreshtime.SetText(GameUtility.GetNextTriggerTimeText(refreshConfigManager.GetConfig().iFreshScheduleId));
        // The refresh cost depends on MRefreshTimes, the count of refreshes already done;
        // RefreshClick makes the same lookup for its coin check.
        refreshCount.SetText(refreshConfigManager.GetCostAmount(GameContext.Instance().LocalPlayerInfo.QualifyingGoods.MRefreshTimes).ToString());
    }

    void OnEnable()
    {
        // Registered before any request in this method is sent, so the reply to the load below
        // reaches OnRefreshGoodsBack.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSGID_Zone_GUILD_SHOPLOAD_RESPONSE, OnRefreshGoodsBack);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSGID_ZONE_GUILD_SHOPBUY_RESPONSE, OnBuyGoodsBack);

        // Hiding the view keeps the empty shop out of sight until OnRefreshGoodsBack makes it
        // active again.
        if (GameContext.Instance().LocalPlayerInfo.QualifyingGoods.MGoodsList.Count <= 0)
        {
            mView.SetActive(false);
            GuildShopLoadRequest.Send(QMRandShopType.QUALIFYING_SHOP);
        }else
        {
            // Calling the response handler directly reuses the fill path; hasOpen is false at this
            // point, so no refresh notice appears.
            OnRefreshGoodsBack(0, null);
        }
        
    }

    void OnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSGID_Zone_GUILD_SHOPLOAD_RESPONSE, OnRefreshGoodsBack);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSGID_ZONE_GUILD_SHOPBUY_RESPONSE, OnBuyGoodsBack);
        hasOpen = false;
    }

    void OnRefreshGoodsBack(int result, object res)
    {
        if (hasOpen)
        {
            NoticeManager.Instance.PopNotice(string.Empty, 17836, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }
        hasOpen = true;
        mView.SetActive(true);
        Init();
        FillGoodsList(GameContext.Instance().LocalPlayerInfo.QualifyingGoods.MGoodsList);
    }

    void OnBuyGoodsBack(int result, object res)
    {
        NoticeManager.Instance.PopNotice(string.Empty, 17832, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        // The response object is cast to int and used as the bought goods id, which every slot
        // then receives.
        RefreshGoodsInfo((int)res);
    }
    void FillGoodsList(List<int> goodsIDs)
    {
        for (int i = 0; i < goodsList.childCount; i++)
        {
            // With 6 slots and 4 ids, slots 0 to 3 show goods and slots 4 and 5 are hidden; ids
            // beyond the slot count are not shown.
            goodsList.GetChild(i).gameObject.SetActive(i < goodsIDs.Count);
            // activeInHierarchy also needs every parent to be active, so a slot under an inactive
            // parent is skipped and keeps its old goods.
            if (goodsList.GetChild(i).gameObject.activeInHierarchy)
            {
                goodsList.GetChild(i).GetComponent<QualifyGoodsItem>().ShowGoods(goodsIDs[i]);
            }
        }
    }

    void RefreshGoodsInfo(int targetGoodsID)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.QUALIFYING_GETAWARD, SCREEN_TYPE.NONE);
        for (int i = 0; i < goodsList.childCount; i++)
        {
            // Hidden slots are updated too, because this loop does not check whether a slot is
            // active.
            goodsList.GetChild(i).GetComponent<QualifyGoodsItem>().UpdateInfo(targetGoodsID);
        }
    }

    void RefreshClick(GameObject go)
    {
        // The coin check uses the cost for the current refresh count; with too few coins, notice
        // 17835 is shown and no request is sent.
        if (GameContext.Instance().LocalPlayerInfo.GetQualifyCoin() >= refreshConfigManager.GetCostAmount(GameContext.Instance().LocalPlayerInfo.QualifyingGoods.MRefreshTimes))
        {
            GuildShopRefreshRequest.Send(QMRandShopType.QUALIFYING_SHOP);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, 17835, ColorTag.Tone6, NoticeStyle.DefaultParam);
        }
    }

    void CloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.COC_QUALIFY_STEADY_WIN_SCREEN, SCREEN_TYPE.NONE);
    }
}
