/*
 * Shows one store item and decides whether it can be bought. SetGoodsID loads the store config and
 * fills the static parts once: the amount badge, the discount marker, and the name, icon and
 * description for type 210 goods. SetDynamicInfo recomputes price, purchase count, the
 * remaining-count tip and button state from the player's purchase records and VIP level. It runs
 * again on every OnEnable and after a purchase. A buy click reaches the SetDelegate handler only
 * while the bag has room for the item.
 */
using UnityEngine;
using GameConfig;
using System.Collections.Generic;
using System.Reflection;

[Obfuscation(Exclude = true)] 
public class StoreGoods : MonoBehaviour
{
	public delegate void GoodsIdHandler(int goodsID);
	public QMUILabelExtend m_goodsName;
	public QuaAndIconAttach m_quaAndIcon;
	public QMUILabelExtend m_introduction;
	public GameObject saleGO;
	public GameObject onSaleGO;
	public GameObject canBuyGO;
	public GameObject haveBoughtGO;
	public GameObject m_tipGO;
	public GameObject m_goodsState;
	public GameObject mItemAmount;
	int m_goodsID;
	/// <summary>
	/// This is null until SetGoodsID runs, and OnEnable uses that to skip refreshing an item whose
	/// id is not set yet.
	/// </summary>
	QMStoreConfig m_config;

	/// <summary>
	/// Counts purchases so far, daily or total depending on the limit flags. UpdateBuyCount sets
	/// it, and SetBuyCountLabel and UpdateBuyButtonState read it.
	/// </summary>
	int m_buyCount;

	public int GoodsID{
		get{ return m_goodsID; }
	}

	GoodsIdHandler onClick;
	
	void Awake()
	{
		// Fixed label texts and click handlers are set here, before any goods id is known.
		ShowTextFromConfig ();
		UIEventListener.Get( canBuyGO ).onClick = BuyClick;
		UIEventListener.Get( haveBoughtGO ).onClick = HaveBoughtClick;
	}

	void ShowTextFromConfig()
	{
		transform.FindChild("SaleText").GetComponent<QMUILabelExtend>().SetText( 15414 );
		transform.FindChild("OnSaleText1").GetComponent<QMUILabelExtend>().SetText( 15415 );
		transform.FindChild("OnSaleText2").GetComponent<QMUILabelExtend>().SetText( 15415 );
		transform.FindChild("CanBuyText").GetComponent<QMUILabelExtend>().SetText( 15416 );
		transform.FindChild("HaveBoughtText").GetComponent<QMUILabelExtend>().SetText( 15221 );
	}

	void BuyClick(GameObject go)
	{
		// Checks free bag room for the actual item. With no room a notice is shown and the
		// purchase handler is not called.
		if ( Battle2.GameContext.GetInstance().GetSelfPlayerData().GetBagManager().GetRestCapacity(ECONOMY_RESOURCE_TYPE.PROP, m_config.iActualItemID) > 0 ){
			onClick.Invoke(m_goodsID);
		}else{
			NoticeManager.Instance.PopNotice( string.Empty, 13218, Display.ColorTag.DefaultNoticeText, App.Smithy.NoticeStyle.DefaultParam );
		}
	}

	void HaveBoughtClick(GameObject go)
	{
		int textID = 0;
		// For VIP-limited goods, the notice depends on whether the player's VIP level is below the
		// number of VIP config entries.
		if (m_config.iIfVipLimitBuyCount == 1 ){
			if ( Battle2.GameContext.GetInstance().GetSelfPlayerData().GetVipLevel() < QMConfigCenter.Instance.VIPConfigManager.GetVIPConfigNums() ){ // 点击后提示升 VIP 获得更大货量
				textID = 15391;
			}else{
				textID = 15437;
			}
		}else if ( m_config.iDailyLimitBuyCount == 1){ // 每日
			textID = 15437;
		}else{ // 全部
			textID = 13211;
		}
		NoticeManager.Instance.PopNotice( string.Empty, textID, Display.ColorTag.DefaultNoticeText, App.Smithy.NoticeStyle.DefaultParam );
	}
	
	void OnEnable()
	{
		if (m_config != null){
			SetDynamicInfo();
		}
	}

	public void SetDynamicInfo()
	{
		// UpdateBuyCount must run before UpdateBuyButtonState, which reads m_buyCount.
		UpdatePrice();
		UpdateBuyCount();
		UpdateTipState();
		UpdateBuyButtonState();
	}

	void UpdatePrice()
	{
		// Only the undiscounted price follows purchase-count tiers. A discounted item always shows
		// its fixed original and discount prices.
		if (m_config.iIfDiscount == 0){ // 无折扣
			saleGO.SetActive(true);
			onSaleGO.SetActive(false);
			saleGO.transform.FindChild("SaleGold").GetComponent<QMUILabelExtend>().SetText( new Display.LocalizedText2( GetPriceAfterIncreasing().ToString()) );
		}else{ // 有折扣
			saleGO.SetActive(false);
			onSaleGO.SetActive(true);
			onSaleGO.transform.FindChild("OnSaleLabel1").GetComponent<QMUILabelExtend>().SetText( new Display.LocalizedText2( m_config.iOriginPrice.ToString()) );
			onSaleGO.transform.FindChild("SaleGold").GetComponent<QMUILabelExtend>().SetText( new Display.LocalizedText2( m_config.iDiscountPrice.ToString() ) );
		}
	}

	int GetPriceAfterIncreasing()
	{
		int price = 0;

		// 如果有递增价格，需要根据购买的次数修改价格
		// 寻找本商品已经购买的次数
		Dictionary<int, Traps.PurchaseRecord> dic = Battle2.GameContext.GetInstance().GetSelfPlayerData().GetStoreInfos();
		int buyCount = 0;
		if ( dic.ContainsKey(m_goodsID)){
			if ( m_config.iIfLimitDailyBuyCount == 1){
				buyCount = dic[m_goodsID].DailyBuyCount;
			}else{
				buyCount = dic[m_goodsID].TotalBuyCount;
			}
		}
		
		// 比较已经购买的次数，和配置里的购买次数，进行大小比较，选出相对应的价格
		if ( m_config.iPriceAreasCount == 0){ // 如果没有递增价格，就用原价
			price = m_config.iOriginPrice;
		}else{ // 如果有递增价格
			// Walks the tiers in order, takes the first whose upper bound covers the next
			// purchase, and falls back to the last tier. Example: maxima 3, 6, 10 with prices 10,
			// 20, 30; after 4 buys nextTime is 5, so tier 1 gives 20; after 12 buys nextTime is
			// 13, no tier covers it, and the last tier gives 30.
			int nextTime = buyCount + 1;
			for (int i = 0; i < m_config.iPriceAreasCount; i++) {
				int max = m_config.astPriceAreasInfos[i].iLimitBuyCount_Max;
				if (nextTime <= max  || i == m_config.iPriceAreasCount - 1){
					price = m_config.astPriceAreasInfos[i].iPrice;
					break;
				}
			}
		}
		return price;
	}

	void UpdateBuyCount()
	{
		Dictionary<int, Traps.PurchaseRecord> dic = Battle2.GameContext.GetInstance().GetSelfPlayerData().GetStoreInfos();
		// Goods with no purchase record count as never bought.
		if ( dic.ContainsKey(m_goodsID)){
			
			if ( m_config.iIfLimitTotalBuyCount == 0){ // 每日
				m_buyCount = dic[m_goodsID].DailyBuyCount;
			}else{ // 全部
				m_buyCount = dic[m_goodsID].TotalBuyCount;
			}
		}else{
			m_buyCount = 0;
		}
		SetBuyCountLabel();
	}

	/// <summary>
	/// 事先的可购买次数-已购买次数才为能购买的次数
	/// </summary>
	void SetBuyCountLabel()
	{
		QMUILabelExtend label = m_tipGO.transform.FindChild("TipLabel").GetComponent<QMUILabelExtend>();
		int canBuyCount = GetCanBuyCount();
		// Example: with 5 allowed and 2 bought, the label shows 3. For goods with no limit the
		// allowed count is int.MaxValue, so a very large number is shown.
		if (  canBuyCount >= m_buyCount ){
			label.SetText( new Display.LocalizedText2((canBuyCount - m_buyCount).ToString()));
		}else{
			label.SetText( new Display.LocalizedText2("--"));
			UnityMiddleWare.LogError("在卖的商品的表现比遗弃的商品还低" + m_goodsID);
		}
		
	}

	/// <summary>
	/// 共可购买次数
	/// </summary>
	int GetCanBuyCount()
	{
		int canBuyCount = 0;
		if ( m_config.iIfLimitDailyBuyCount == 0 &&
		    m_config.iIfLimitTotalBuyCount == 0 ){ // 既不限制每日购买总数，也不限制全部购买总数
			
			// int.MaxValue marks no limit. Callers subtract m_buyCount from it, which cannot
			// overflow while the count is not negative.
			canBuyCount = int.MaxValue;
		}else 
		{
			if ( m_config.iIfLimitTotalBuyCount == 0){ // 每日
				
				if ( m_config.iIfVipLimitBuyCount == 1 ){// 这个商品的每日购买次数，由 VIP 等级决定
					GameConfig.QMVipConfig vipConfig = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig( Battle2.GameContext.GetInstance().GetSelfPlayerData().GetVipLevel() );
					
					QMVipLimitBuyCountItem[] infos = vipConfig.astLimitBuyCountItemList;
					// If the VIP config lists no entry for this item, the count stays 0 and
					// nothing can be bought at this VIP level.
					for (int i = 0; i < infos.Length; i++) {
						if ( infos[i].iLimitedItemID == m_config.iActualItemID){
							canBuyCount = infos[i].iLimitedItemBuyCount;
							break;
						}
					}
				}else{ // 直接取商品表中的每日购买次数
					canBuyCount = m_config.iDailyLimitBuyCount;
				}
			}else{ // 全部
				canBuyCount = m_config.iTotalLimitBuyCount;
			}
		}
		return canBuyCount;
	}

	void UpdateTipState()
	{
		// The remaining-count tip shows only for goods with the daily-limit flag set.
		if (m_config.iIfLimitDailyBuyCount == 1){
			m_tipGO.SetActive(true);
		}else
		{
			m_tipGO.SetActive(false);
		}
	}
	
	void UpdateBuyButtonState()
	{
		// A player below the needed VIP level still sees the buy button. If the bag has room, the
		// click reaches StoreScreen.ShowBuyGoodsPop, which shows the VIP notice instead of a
		// popup.
		if ( m_config.iNeededVIPLevel <= Battle2.GameContext.GetInstance().GetSelfPlayerData().GetVipLevel()){
			// Example: with 3 allowed and 3 bought the result is 0, so the bought state replaces
			// the buy button.
			if ( GetCanBuyCount() - m_buyCount > 0 ){
				canBuyGO.SetActive( true );
				haveBoughtGO.SetActive(false);
			}else{
				canBuyGO.SetActive( false );
				haveBoughtGO.SetActive(true);
			}
		}else{
			canBuyGO.SetActive( true );
			haveBoughtGO.SetActive(false);
		}
	}

	public void SetDelegate(GoodsIdHandler dl)
	{
		onClick = dl;
	}

	public void SetGoodsID(int id)
	{
		m_goodsID = id;
		m_config = QMConfigCenter.Instance.StoreConfigMgr.GetStoreConfig(m_goodsID);
		SetInfo ();
	}

	void SetInfo()
	{
		SetStaticInfo ();
		SetDynamicInfo ();
	}

	void SetStaticInfo()
	{
		ShowItemAmount ();
		SetGoodsState();
		
		// Name, icon and description are filled only for goods whose type is 210. Other goods keep
		// what the prefab shows.
		if (m_config.iGoodsType == 210 ){
			SetPropStaticInfo ();
		}
	}

	void ShowItemAmount()
	{
		int amount = m_config.iActualItemAmount;

		// The amount badge is hidden for single items.
		if ( amount == 1 ){
			mItemAmount.SetActive(false );
		}else
		{
			mItemAmount.SetActive(true);
			mItemAmount.transform.FindChild("Amount").GetComponent<QMUILabelExtend>().SetText( amount.ToString() );
		}
	}

	void SetGoodsState()
	{
		if (m_config.iIfDiscount == 1){
			m_goodsState.SetActive( true );
		}else{
			m_goodsState.SetActive( false );
		}
	}

	void SetPropStaticInfo()
	{
		PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig( m_config.iActualItemID );
		// Without a prop config, the name, icon and description are left unchanged. When one
		// exists, the name color follows the prop's quality.
		if (propConfig != null){
			ITEM_QUALITY quality = propConfig.Quality;
			Display.ColorTag color = QMNGUITools.GetFontColorByQuality(quality);
			m_goodsName.SetText(m_config.iGoodsName, color);
			
			m_quaAndIcon.Init( ECONOMY_RESOURCE_TYPE.PROP, m_config.iActualItemID, QuaAndIconAttach.CheckType.PREVIEW );
			
			string str = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(m_config.iGoodsInfoID);
			m_introduction.SetText( str );
		}
	}
}
