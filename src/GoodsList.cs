/*
 * Builds one shelf of store goods for a single tag. It filters all store config entries by tag and
 * sorts the matches by iGoodsOrder. It then instantiates one StoreGoods item per entry under
 * m_table and has the UITable lay them out. Item clicks pass through ShowBuyGoodsPop to the
 * handler set by SetDelegate, and BuyGoodsSuccess refreshes the bought item.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using GameConfig;
using System.Reflection;

[Obfuscation(Exclude = true)] 
public class GoodsList : MonoBehaviour
{
	public delegate void GoodsPopHandler(int goodsID);
	public Transform m_table;
	public GameObject m_goodsDemo;
	/// <summary>
	/// This is read only when an item is clicked, so it may be set after SetType has already built
	/// the items.
	/// </summary>
	GoodsPopHandler m_showGoodsPop;
	QMStoreTagType m_tagType = QMStoreTagType.eShopTag_Default;

	public QMStoreTagType TagType
	{
		get{ return m_tagType; }
	}


	Dictionary<int, QMStoreConfig> m_goodsDic = new Dictionary<int, QMStoreConfig>();

	public void SetType(QMStoreTagType type)
	{
		m_tagType = type;
		CreateGoods ();
	}

	public void SetDelegate(GoodsPopHandler dl)
	{
		m_showGoodsPop = dl;
	}

	void GetGoods()
	{
		m_goodsDic.Clear();
		
		Dictionary<int,QMStoreConfig> dic = QMConfigCenter.Instance.StoreConfigMgr.GetAllData();
		foreach (int key in dic.Keys)
		{
			QMStoreConfig config = dic[key];
			if ( config.iGoodsTagType == (int)m_tagType)
			{
				if (m_goodsDic.ContainsKey(key)){
					UnityMiddleWare.LogError("有两个相同商品id，请查查策划表，商品：" + key);
				}else{
					m_goodsDic.Add(key, config);
				}
			}
		}
	}

	void CreateGoods()
	{
		// m_goodsDic is rebuilt first, and both the sorted list and the items are taken from it.
		GetGoods ();
		List<QMStoreConfig> tmpConfigList = GetSortedGoodsConfigList ();
		foreach (QMStoreConfig config in tmpConfigList) {
			GameObject tmpGO = UnityMiddleWare.InstantiateGameObject(m_goodsDemo);
			tmpGO.transform.parent = m_table;
			tmpGO.transform.localPosition = Vector3.zero;
			tmpGO.transform.localScale = Vector3.one;
			// 设置购买按钮的回调
			tmpGO.GetComponent<StoreGoods>().SetDelegate(ShowBuyGoodsPop);
			tmpGO.GetComponent<StoreGoods>().SetGoodsID(config.iGoodsID);
		}
		// Forces the table to lay out the newly parented items.
		m_table.GetComponent<UITable>().repositionNow = true;
	}

	List<QMStoreConfig> GetSortedGoodsConfigList()
	{
		List<QMStoreConfig> tmpConfigList = new List<QMStoreConfig>();
		foreach (int id in m_goodsDic.Keys) {
			tmpConfigList.Add(m_goodsDic[id]);
		}
		tmpConfigList.Sort(CompareGoodsConfigList);

		return tmpConfigList;
	}

	/// <summary>
	/// Sorts ascending by iGoodsOrder, with null entries last. Equal orders compare as 0, and
	/// List.Sort is not stable, so the relative order of such goods is not fixed.
	/// </summary>
	int CompareGoodsConfigList(QMStoreConfig left, QMStoreConfig right)
	{
		if (left == null && right == null){
			return 0;
		}else if (left != null && right == null){
			return -1;
		}else if (left == null && right != null){
			return 1;
		}else{
			if(left.iGoodsOrder == right.iGoodsOrder){
				return 0;
			}else if (left.iGoodsOrder < right.iGoodsOrder){
				return -1;
			}else if (left.iGoodsOrder > right.iGoodsOrder){
				return 1;
			}else{
				return 0;
			}
		}
	}

	void ShowBuyGoodsPop(int goodsID)
	{
		m_showGoodsPop.Invoke(goodsID);
	}

	public void BuyGoodsSuccess(int goodsID)
	{
		// Scans the item children of m_table, refreshes the first one whose id matches and stops
		// there.
		foreach (Transform tf in m_table)
		{
			StoreGoods config = tf.GetComponent<StoreGoods>();
			if (config.GoodsID == goodsID){
				config.SetDynamicInfo();
				break;
			}
		}
	}
}
