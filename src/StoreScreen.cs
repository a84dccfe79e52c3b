/*
 * Runs the store screen. A row of tag buttons is configured from the tag-order table. Each tag
 * gets one GoodsList under listTrans, created on its first visit and then kept, and only the
 * selected tag's list is shown. Item clicks arrive in ShowBuyGoodsPop, which shows a VIP notice or
 * one of two buy popups. BuyGoodsSuccess pushes a finished purchase to every list and to the open
 * popup. Opening the screen shows the package list, and closing it hides all lists and resets
 * button selection to the default tag.
 */
using System.Collections.Generic;
using UnityEngine;
using GameConfig;
using System;
using System.Reflection;

[Obfuscation(Exclude = true)] 
public class StoreScreen : MonoBehaviour
{
	public List<GameObject> m_tagBtnList;
	public Transform listTrans;
	public GameObject goodsListDemo;
	public GameObject m_buyGoodsPop_Common;
	public GameObject m_buyGoodsPop_Package;
	public GameObject m_closeBtn;

	void Awake()
	{
		UIEventListener.Get(m_closeBtn).onClick = CloseBtnClick;
		SetTagBtn ();
		ChangeTagBtnState(QMStoreTagType.eShopTag_Default);
	}

	void SetTagBtn()
	{
		Dictionary<QMStoreTagType, QMStoreTagOrderConfig> tmpDic = QMConfigCenter.Instance.StoreTagOrderConfigMgr.GetAllData();
		
		// If the table has more tags than the screen has buttons, no button is configured at all.
		if (tmpDic.Count > m_tagBtnList.Count){
			UnityMiddleWare.LogError("表格中的标签数量大于界面上已有的");
			return;
		}
		
		List<QMStoreTagOrderConfig> tmpConfigList = GetSortedTagList (tmpDic);
		// Tags go to buttons in ascending iOrder, and buttons beyond the table's tag count are
		// left as they are.
		for (int i = 0; i < tmpConfigList.Count; i++) {
			StoreTagBtn tag = m_tagBtnList[i].GetComponent<StoreTagBtn>();
			tag.SetDelegate(TagBtnClick);
			tag.SetTagType((QMStoreTagType)tmpConfigList[i].iType);
		}
	}

	
	void ResetTagBtn()
	{
		if (m_tagBtnList != null){
			foreach (GameObject tagGO in m_tagBtnList) {
				if (tagGO.activeSelf){
					tagGO.GetComponent<StoreTagBtn>().Reset();
				}
			}
		}
	}


	public void TagBtnClick(QMStoreTagType type)
	{
		// Buttons update first, then existing lists are shown or hidden by tag, and a list is
		// built only if none exists yet for this tag.
		ChangeTagBtnState(type);
		ChangeGoodsListState(type);
		CreateGoodsList(type);
	}

	void ChangeTagBtnState(QMStoreTagType selectedTagType)
	{
		foreach (GameObject GO in m_tagBtnList) {
			if (GO.activeSelf){
				StoreTagBtn tagBtn = GO.GetComponent<StoreTagBtn>();
				if (tagBtn.TagType == selectedTagType){
					tagBtn.SetSelectState(true);
				}else{
					tagBtn.SetSelectState(false);

				}
			}
		}
	}

	void ChangeGoodsListState(QMStoreTagType selectedTagType)
	{
		foreach (Transform tf in listTrans) {
			GoodsList goodsListScript = tf.GetComponent<GoodsList>();
			if (goodsListScript != null){
				bool visible = false;
				if (goodsListScript.TagType == selectedTagType){
					visible = true;
				}
				goodsListScript.gameObject.SetActive( visible );
			}
		}
	}

	List<QMStoreTagOrderConfig> GetSortedTagList(Dictionary<QMStoreTagType, QMStoreTagOrderConfig> dic)
	{
		List<QMStoreTagOrderConfig> tmpConfigList = new List<QMStoreTagOrderConfig>();
		foreach (QMStoreTagType type in dic.Keys) {
			tmpConfigList.Add(dic[type]);
		}
		tmpConfigList.Sort(CompareTagBtnList);

		return tmpConfigList;
	}

	/// <summary>
	/// Sorts ascending by iOrder, with nulls last. Ties compare as 0, and List.Sort is not stable.
	/// </summary>
	int CompareTagBtnList(QMStoreTagOrderConfig left, QMStoreTagOrderConfig right)
	{
		if (left == null && right == null){
			return 0;
		}else if (left != null && right == null){
			return -1;
		}else if (left == null && right != null){
			return 1;
		}else{
			if(left.iOrder == right.iOrder){
				return 0;
			}else if (left.iOrder < right.iOrder){
				return -1;
			}else if (left.iOrder > right.iOrder){
				return 1;
			}else{
				return 0;
			}
		}
	}

	void CreateGoodsList(QMStoreTagType type)
	{
		// Lists are built once per tag and kept. SetType fills the items right away, and the click
		// handler can be attached afterwards because items read it only when clicked.
		if (!IfHaveGoodsListGO(type)){
			GameObject tmpGO = UnityMiddleWare.InstantiateGameObject(goodsListDemo);
			tmpGO.transform.parent = listTrans;
			tmpGO.transform.localPosition = Vector3.zero;
			tmpGO.transform.localScale = Vector3.one;
			tmpGO.GetComponent<GoodsList>().SetType(type);
			tmpGO.GetComponent<GoodsList>().SetDelegate(ShowBuyGoodsPop);
		}
	}

	bool IfHaveGoodsListGO(QMStoreTagType type)
	{
		bool tmpB = false;
		foreach (Transform tf in listTrans) {
			GoodsList list = tf.GetComponent<GoodsList>();
			if(list != null && list.TagType == type){
				tmpB = true;
				break;
			}
		}
		return tmpB;
	}

	public void BuyGoodsSuccess(int goodsID)
	{
		// Every list gets the id, and each refreshes only its own item with that id, if it has
		// one.
		foreach (Transform tf in listTrans) {
			GoodsList goodsListScript = tf.GetComponent<GoodsList>();
			if (goodsListScript != null){
				goodsListScript.BuyGoodsSuccess(goodsID);
			}
		}

		// A popup hears of the success only if it is open and showing the same goods.
		if (m_buyGoodsPop_Common.activeInHierarchy){
			BuyGoodsPop pop = m_buyGoodsPop_Common.GetComponent<BuyGoodsPop>();
			if (pop.GoodsID == goodsID){
				pop.BuySuccess();
			}
		}

		if (m_buyGoodsPop_Package.activeInHierarchy){
			BuyGoodsPopPackage pop = m_buyGoodsPop_Package.GetComponent<BuyGoodsPopPackage>();
			if (pop.GoodsID == goodsID){
				pop.BuySuccess();
			}
		}
	}

	void ShowBuyGoodsPop(int goodsID)
	{
		QMStoreConfig config = QMConfigCenter.Instance.StoreConfigMgr.GetStoreConfig( goodsID );

		// The VIP check comes first, so goods with an unmet level never open a popup even when
		// their buy button is visible.
		if ( Battle2.GameContext.GetInstance().GetSelfPlayerData().GetVipLevel() < config.iNeededVIPLevel) {
			NoticeManager.Instance.PopNotice(string.Empty, config.iNeedVIPTipID, Display.ColorTag.DefaultNoticeText, App.Smithy.NoticeStyle.DefaultParam);
		}
		else if(config.iGoodsTagType == (int)QMStoreTagType.eShopTag_Package) {	
			m_buyGoodsPop_Package.SetActive(true);
			m_buyGoodsPop_Package.GetComponent<BuyGoodsPopPackage>().SetGoodsID(goodsID);
		}else{
			m_buyGoodsPop_Common.SetActive(true);
			m_buyGoodsPop_Common.GetComponent<BuyGoodsPop>().SetGoodsID(goodsID);
		}
	}

	void CloseBtnClick(GameObject go)
	{
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_32_STORE_SCREEN, SCREEN_TYPE.NONE);
	}

	void OnEnable()
	{
		//打开界面就显示vip 礼包
		QMStoreTagType type = QMStoreTagType.eShopTag_Package;
		ChangeGoodsListState( type );
		CreateGoodsList(type);

	}

	void OnDisable()
	{
		// Lists are hidden, not destroyed, so reopening the screen or a tag reuses the built
		// items, which refresh themselves in OnEnable.
		DisableGoodsListGO();
		ChangeTagBtnState( QMStoreTagType.eShopTag_Default);
	}

	void DisableGoodsListGO()
	{
		foreach (Transform tf in listTrans) {
			GoodsList goodsListScript = tf.GetComponent<GoodsList>();
			if (goodsListScript != null){
				tf.gameObject.SetActive(false);
			}
		}
	}

	

	void ResetGoodsList()
	{
		foreach (Transform tf in listTrans) {
			GoodsList goodsListScript = tf.GetComponent<GoodsList>();
			if (goodsListScript != null){
				GameObject.Destroy(tf.gameObject);
			}
		}
	}
}
