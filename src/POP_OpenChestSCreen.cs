/*
 * Popup for three chest tiers (gold, silver and bronze), each paired with a key item. It shows how
 * many chests and keys the player holds. A tier's button either opens one chest, opens the shared
 * buy popup for a key or a chest, or shows an item detail page for the chest. While enabled it
 * listens for bag list and store purchase replies and redraws the counts when they arrive. Opening
 * a chest sends a use-item request and adds a one-shot bag list callback that, on success, redraws
 * the counts and shows the dropped items. The tips panel shows only while its child is held down.
 */
using UnityEngine;
using GameProtocol;
using System.Collections.Generic;
using System.Reflection;
using Battle2;
using Display;
using Strings;
using Traps;
using IntroBehaviours;
using Game.Requests;
using PlayerData = Traps.PlayerData;

//开启宝箱
[Obfuscation(Exclude = true)]
public class POP_OpenChestSCreen : MonoBehaviour
{
    //青铜宝箱ID
    private const int BRONZECHEST_ID = 93001;
    //白银宝箱ID
	private const int SILVERCHEST_ID = 93002;
    //黄金宝箱ID
	private const int GOLDCHEST_ID = 93003;
    //青铜钥匙ID
    private const int BRONZE_ID = 93101;
    //白银钥匙ID
	private const int SILVER_ID = 93102;
    //黄金钥匙ID
	private const int GOlD_ID = 93103;
	
    private Transform m_closebtn;
    /// <summary>
    /// Each box is a panel that holds a button child, a name label, two caption labels and two
    /// count labels; the same child names are used under all three boxes.
    /// </summary>
    public GameObject mGoldBox;
    public GameObject mSilverBox;
    public GameObject mBronzeBox;
    private Transform m_tips;
    /// <summary>
    /// Set on each OnEnable; every count, lookup and VIP check in this class reads it.
    /// </summary>
    private PlayerData my_self;

    /// <summary>
    /// Tips panel; it is active only while the tips child is pressed.
    /// </summary>
    private Transform mShow;
    //从商城点击购买的时候置活，燃火砖这块
    public GameObject m_buyGoodsPop_Common;
	// Use this for initialization
	void Awake ()
    {
        // Both the close button and a second child close the popup. The tips child uses onPress
        // instead of onClick, so the panel follows press and release.
        m_closebtn = transform.FindChild(EncodedStringCache.jK());
		m_tips = transform.FindChild(EncodedStringCache.OJ());
        mShow = transform.FindChild (EncodedStringCache.Oj ());
        UIEventListener.Get(m_closebtn.gameObject).onClick = (go) =>
        {
            CloseScreenBtn(go);
        };
        UIEventListener.Get(transform.FindChild(EncodedStringCache.OK()).gameObject).onClick = (go) =>
        {
            CloseScreenBtn(go);
        };
        UIEventListener.Get(m_tips.gameObject).onPress = (go,IsPress)=>{
            ShowTipsScreen(go,IsPress);
        };
        // The same-named button child under each box is routed to that tier's handler.
        UIEventListener.Get(mGoldBox.transform.Find(EncodedStringCache.GB()).gameObject).onClick = (go) =>
        {
            GoldBoxBtn(go);
        };
		UIEventListener.Get(mSilverBox.transform.Find(EncodedStringCache.GB()).gameObject).onClick = (go) =>
        {
            SilverBoxBtn(go);
        };
		UIEventListener.Get(mBronzeBox.transform.Find(EncodedStringCache.GB()).gameObject).onClick = (go) =>
        {
            BronzeBoxBtn(go);
        };
	}
	
    void OnEnable()
    {
        // The player data is refreshed and both reply callbacks are registered before the first
        // draw; OnDisable removes the same two callbacks.
        my_self = GameContext.GetInstance().GetSelfPlayerData();
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.BAG_GOODS_LIST_GW, RefreshThisSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.CALL_BAG_ITEM_STORE_GW, BuyChestSuccess);
		SetText ();
        SetChestNum();
    }

    void OnDisable()
    {
		HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.BAG_GOODS_LIST_GW, RefreshThisSuccess);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.CALL_BAG_ITEM_STORE_GW,BuyChestSuccess);
        HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.BAG_GOODS_LIST_GW);
    }
    /// <summary>
    /// One-shot reply for a chest opening; it unregisters itself even when result is non-zero. On
    /// result 0 it redraws the counts, treats obj as the list of SingleDropInfo, and hands it to
    /// the ITEM_GET screen with title texts 15361 and 202014.
    /// </summary>
    void UsePropChestSuccess(int result, object obj)
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.BAG_GOODS_LIST_GW, UsePropChestSuccess);
        if (result == 0)
        {
            SetChestNum();
            List<GameProtocol.SingleDropInfo> dropList = obj as List<GameProtocol.SingleDropInfo>;
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UNKOWN, SCREEN_TYPE.ITEM_GET);
            GameObject obj_screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ITEM_GET);
            if(obj_screen!=null)
            {
                obj_screen.GetComponent<ItemGetScreen>().ChangeTitleAndInit(dropList,LocalizedText2.GetTextById(15361),LocalizedText2.GetTextById(202014),null);
            }

        }
    }
    //购买宝箱后刷新数量
    void BuyChestSuccess(int result,object obj)
    {
        // On result 0 it hides the buy popup and redraws the counts; on any other result the popup
        // stays open.
        if (result == 0)
        {
            m_buyGoodsPop_Common.SetActive(false);
            SetChestNum();
        }
    }
    //关闭
    private void CloseScreenBtn(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.HANGUP_MAGIC, SCREEN_TYPE.UNKOWN);
    }
    //打开界面或购买成功后刷新宝箱数量
    void RefreshThisSuccess(int result, object obj)
    {
        // Redraws the counts whatever the result.
        SetChestNum();
    }
    /// <summary>
    /// While pressed, the panel is shown and its three pairs of title and body labels are refilled.
    /// The body labels' fonts get verticalSpacing 10 on each press. On release, the panel is
    /// hidden.
    /// </summary>
    void ShowTipsScreen(GameObject go, bool IsPress)
    {
        if (IsPress == true)
        {
            mShow.gameObject.SetActive(true);
            mShow.FindChild(EncodedStringCache.Hd()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13772));
            mShow.FindChild(EncodedStringCache.Ok()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(153902));
            mShow.FindChild(EncodedStringCache.OL()).GetComponent<QMUILabelExtend>().font.verticalSpacing = 10;
            mShow.FindChild(EncodedStringCache.OL()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15390));

            mShow.FindChild(EncodedStringCache.Ol()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(153901));
            mShow.FindChild(EncodedStringCache.OM()).GetComponent<QMUILabelExtend>().font.verticalSpacing = 10;
            mShow.FindChild(EncodedStringCache.OM()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15389));

            mShow.FindChild(EncodedStringCache.Om()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(153900));
            mShow.FindChild(EncodedStringCache.ON()).GetComponent<QMUILabelExtend>().font.verticalSpacing = 10;
            mShow.FindChild(EncodedStringCache.ON()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15388));
        }
        else
        {
            mShow.gameObject.SetActive(false);
        }
    }
	
	void SetText()
	{
        // Tier names use texts 202157 to 202159; the two caption labels under each box get the
        // same texts, 15183 and 13208.
        mGoldBox.transform.FindChild(EncodedStringCache.On()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(202157));
        mSilverBox.transform.FindChild(EncodedStringCache.On()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(202158));
        mBronzeBox.transform.FindChild(EncodedStringCache.On()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(202159));
        mGoldBox.transform.FindChild(EncodedStringCache.OO()).GetComponent<QMUILabelExtend>().SetText(15183);
		mGoldBox.transform.FindChild(EncodedStringCache.Oo()).GetComponent<QMUILabelExtend>().SetText(13208);
		mSilverBox.transform.FindChild(EncodedStringCache.OO()).GetComponent<QMUILabelExtend>().SetText(15183);
		mSilverBox.transform.FindChild(EncodedStringCache.Oo()).GetComponent<QMUILabelExtend>().SetText(13208);
		
		mBronzeBox.transform.FindChild(EncodedStringCache.OO()).GetComponent<QMUILabelExtend>().SetText(15183);
		mBronzeBox.transform.FindChild(EncodedStringCache.Oo()).GetComponent<QMUILabelExtend>().SetText(13208);
    }

    /// <summary>
    /// For each tier, one label gets the key count and the other the chest count, both read live
    /// from the player's bag.
    /// </summary>
    private void SetChestNum()
    {
        mGoldBox.transform.FindChild(EncodedStringCache.OP()).GetComponent<QMUILabelExtend>().SetText(my_self.CountItemById(GOlD_ID).ToString());
        mGoldBox.transform.FindChild(EncodedStringCache.Op()).GetComponent<QMUILabelExtend>().SetText(my_self.CountItemById(GOLDCHEST_ID).ToString());
        mSilverBox.transform.FindChild(EncodedStringCache.OP()).GetComponent<QMUILabelExtend>().SetText(my_self.CountItemById(SILVER_ID).ToString());
        mSilverBox.transform.FindChild(EncodedStringCache.Op()).GetComponent<QMUILabelExtend>().SetText(my_self.CountItemById(SILVERCHEST_ID).ToString());
        mBronzeBox.transform.FindChild(EncodedStringCache.OP()).GetComponent<QMUILabelExtend>().SetText(my_self.CountItemById(BRONZE_ID).ToString());
        mBronzeBox.transform.FindChild(EncodedStringCache.Op()).GetComponent<QMUILabelExtend>().SetText(my_self.CountItemById(BRONZECHEST_ID).ToString());
    }
    /// <summary>
    /// 检测VIP宝箱限购条件
    /// </summary>
    /// <param name="goods_ids"></param>
    /// <returns></returns>
    private bool ControlVipById(int goods_ids)
    {
        GameConfig.QMVipConfig m_vipInfo = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(my_self.GetVipLevel());
        int boughtCount = my_self.GetStoreDailyBuyCount(goods_ids);
        int limitedBuyCount = 0;
        for (int i = 0; i < m_vipInfo.iCountOfLimitedItemKinds; i++)
        {
            if(m_vipInfo.astLimitBuyCountItemList[i].iLimitedItemID ==goods_ids)
            {
                limitedBuyCount = m_vipInfo.astLimitBuyCountItemList[i].iLimitedItemBuyCount ;
                break;
            }
        }
        if (goods_ids == GOLDCHEST_ID)//黄金
        {
            if (limitedBuyCount <= boughtCount)
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UNKOWN, SCREEN_TYPE.BUY_FUNC_POP);
                GameObject screen_obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.BUY_FUNC_POP);
                if (screen_obj != null)
                {
                    screen_obj.GetComponent<FuncBuyScreen>().InitChestVipBoughtCount(GOLDCHEST_ID);
                }
                return false;
            }
            else
                return true;
        }
        else if (goods_ids == SILVERCHEST_ID)//白银
        {
            if (limitedBuyCount <= boughtCount)
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UNKOWN, SCREEN_TYPE.BUY_FUNC_POP);
                GameObject screen_obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.BUY_FUNC_POP);
                if (screen_obj != null)
                {
                    screen_obj.GetComponent<FuncBuyScreen>().InitChestVipBoughtCount(SILVERCHEST_ID);
                }
                return false;
            }
            else
                return true;
        }
        else
            return true;
    }
    /// <summary>
    /// The branch depends on the counts. With both chests and keys held, it opens a chest or shows
    /// its detail page. With no keys but at least one chest, it offers a gold key for sale. With no
    /// chests, it offers a gold chest, provided the VIP limit allows it.
    /// </summary>
    private void GoldBoxBtn(GameObject gos)
    {
        int iGoldBox = my_self.CountItemById(GOLDCHEST_ID);
        int iGoldKey = my_self.CountItemById(GOlD_ID);
        if (iGoldBox != 0 && iGoldKey != 0)
        {
            // If PromptBagFull returns true, the click ends with nothing opened.
            if (GameContext.GetInstance().GetSelfPlayerData().GetBagManager().PromptBagFull())
            {
                return;
            }
            ItemBase propInfo = my_self.FindItemById(GOLDCHEST_ID);
            // Only more than four of each leads to the detail page. For example, 5 chests and 5
            // keys show ItemDetailScreen for the chest item, while 4 chests and 10 keys open a
            // single chest directly.
            if (iGoldBox > 4 && iGoldKey > 4)
            {
                if (propInfo != null)
                {
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UNKOWN, SCREEN_TYPE.AWARD_POP);
                    GameObject itemdeatailscreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.AWARD_POP);
                    if (itemdeatailscreen != null)
                    {
                        itemdeatailscreen.GetComponent<ItemDetailScreen>().SetPropInfo((PropItem)propInfo);
                    }
                }
            }
            else
            {
                // The handler must be added before the request is sent so it catches the reply. It
                // removes itself once the reply arrives, so later bag list replies do not reach it.
                RootUIManager.Instance.DestoryScreenByScreenType(SCREEN_TYPE.AWARD_POP);
                HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.BAG_GOODS_LIST_GW);
                HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.BAG_GOODS_LIST_GW, UsePropChestSuccess);
                // Asks to use one item from the slot that holds the gold chest item found above.
                UseItemRequest.SendUseItem(propInfo.SlotId(),1);
            }
           
        }
        else if (iGoldKey == 0 && iGoldBox > 0)
        {
            GameConfig.QMStoreConfig buy_Info = QMConfigCenter.Instance.StoreConfigMgr.GetStoreConfig(GOlD_ID);
            m_buyGoodsPop_Common.SetActive(true);
            // The shared ChestBuyScreen popup is pointed at the gold key id; BuyChestSuccess hides
            // it after a successful purchase.
            m_buyGoodsPop_Common.GetComponent<ChestBuyScreen>().SetGoodsId(GOlD_ID);
        }
        else if (iGoldBox == 0 && ControlVipById(GOLDCHEST_ID)==true)
        {
            // Because of short-circuit evaluation, ControlVipById runs only when no chests are
            // held; when it returns false, its own popup is already showing and this branch is
            // skipped.
            GameConfig.QMStoreConfig buy_Info = QMConfigCenter.Instance.StoreConfigMgr.GetStoreConfig(GOLDCHEST_ID);
            m_buyGoodsPop_Common.SetActive(true);
            m_buyGoodsPop_Common.GetComponent<ChestBuyScreen>().SetGoodsId(GOLDCHEST_ID);
        }
    }

	/// <summary>
	/// Same branching as GoldBoxBtn, using the silver chest and silver key ids.
	/// </summary>
	private void SilverBoxBtn(GameObject gos)
    {
		int iSilverBox = my_self.CountItemById(SILVERCHEST_ID);
        int iSilverKey = my_self.CountItemById(SILVER_ID);
        if (iSilverBox != 0 && iSilverKey != 0)
        {

            if (GameContext.GetInstance().GetSelfPlayerData().GetBagManager().PromptBagFull())
            {
                return;
            }
            ItemBase propInfo = my_self.FindItemById(SILVERCHEST_ID);
            if (iSilverBox > 4 && iSilverKey > 4)
            {
                if (propInfo != null)
                {
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UNKOWN, SCREEN_TYPE.AWARD_POP);
                    GameObject itemdeatailscreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.AWARD_POP);
                    if (itemdeatailscreen != null)
                    {
                        itemdeatailscreen.GetComponent<ItemDetailScreen>().SetPropInfo((PropItem)propInfo);
                    }
                }
            }
            else
            {
                RootUIManager.Instance.DestoryScreenByScreenType(SCREEN_TYPE.AWARD_POP);
                HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.BAG_GOODS_LIST_GW);
                HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.BAG_GOODS_LIST_GW, UsePropChestSuccess);
                UseItemRequest.SendUseItem(propInfo.SlotId(),1);
            }
        }
        else if (iSilverKey == 0 && iSilverBox > 0)
        {
            GameConfig.QMStoreConfig buy_Info = QMConfigCenter.Instance.StoreConfigMgr.GetStoreConfig(SILVER_ID);
            m_buyGoodsPop_Common.SetActive(true);
            m_buyGoodsPop_Common.GetComponent<ChestBuyScreen>().SetGoodsId(SILVER_ID);
        }
        else if (iSilverBox == 0 && ControlVipById(SILVERCHEST_ID) == true)
        {
            GameConfig.QMStoreConfig buy_Info = QMConfigCenter.Instance.StoreConfigMgr.GetStoreConfig(SILVERCHEST_ID);
            m_buyGoodsPop_Common.SetActive(true);
            m_buyGoodsPop_Common.GetComponent<ChestBuyScreen>().SetGoodsId(SILVERCHEST_ID);
        }
	}

	/// <summary>
	/// Same branching as GoldBoxBtn for bronze, except that the chest purchase branch does not call
	/// ControlVipById; that method returns true for the bronze id in any case.
	/// </summary>
	private void BronzeBoxBtn(GameObject gos)
    {
		int iBronzeBox = my_self.CountItemById(BRONZECHEST_ID);
        int iBronzeKey = my_self.CountItemById(BRONZE_ID);
        if (iBronzeBox != 0 && iBronzeKey != 0)
        {
            if (GameContext.GetInstance().GetSelfPlayerData().GetBagManager().PromptBagFull())
            {
                return;
            }
            ItemBase propInfo = my_self.FindItemById(BRONZECHEST_ID);
            if (iBronzeBox > 4 && iBronzeKey > 4)
            {
                if (propInfo != null)
                {
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UNKOWN, SCREEN_TYPE.AWARD_POP);
                    GameObject itemdeatailscreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.AWARD_POP);
                    if (itemdeatailscreen != null)
                    {
                        itemdeatailscreen.GetComponent<ItemDetailScreen>().SetPropInfo((PropItem)propInfo);
                    }
                }
            }
            else
            {
                RootUIManager.Instance.DestoryScreenByScreenType(SCREEN_TYPE.AWARD_POP);
                HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.BAG_GOODS_LIST_GW);
                HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.BAG_GOODS_LIST_GW, UsePropChestSuccess);
                UseItemRequest.SendUseItem(propInfo.SlotId(),1);
            }
        }
        else if (iBronzeKey == 0 && iBronzeBox > 0)
        {
            GameConfig.QMStoreConfig buy_Info = QMConfigCenter.Instance.StoreConfigMgr.GetStoreConfig(BRONZE_ID);
            m_buyGoodsPop_Common.SetActive(true);
            m_buyGoodsPop_Common.GetComponent<ChestBuyScreen>().SetGoodsId(BRONZE_ID);
        }
        else if (iBronzeBox == 0)
        {
            // Reached only when no bronze chests are held; the popup then offers the bronze chest
            // itself.
            GameConfig.QMStoreConfig buy_Info = QMConfigCenter.Instance.StoreConfigMgr.GetStoreConfig(BRONZECHEST_ID);
            m_buyGoodsPop_Common.SetActive(true);
            m_buyGoodsPop_Common.GetComponent<ChestBuyScreen>().SetGoodsId(BRONZECHEST_ID);
        }
     }
}
