/*
 * Holds purchase-count data for mysterious store goods: a mutable per-goods record of daily and
 * total counts, a struct snapshot of the same counts, a store item that fetches its config when
 * built, and a bought-versus-maximum limit check.
 */
using UnityEngine;

namespace Traps
{
	public class PurchaseRecord
	{
		private int m_goodsID;
		private int m_dailyBuyCount;
		private int m_totalBuyCount;

		public PurchaseRecord(int id,int daily_buy,int total_buy)
		{
			m_goodsID = id; 
			m_dailyBuyCount = daily_buy;
			m_totalBuyCount = total_buy;
		}

		public int GoodsId
		{
			get { return m_goodsID; }
		}

		public int DailyBuyCount
		{
			get { return m_dailyBuyCount; }
			set { m_dailyBuyCount = value; }
		}

		public int TotalBuyCount
		{
			get { return m_totalBuyCount; }
			set { m_totalBuyCount = value; }
		}

		/// <summary>
		/// Clears only the daily count; the total count survives the reset.
		/// </summary>
		public void ResetDailyCount()
		{
			m_dailyBuyCount = 0;
		}
	}

	/// <summary>
	/// As a struct, each copy is independent, so SetTotalBuyCount changes only the copy it is
	/// called on.
	/// </summary>
	public struct PurchaseSnapshot
	{
		public int GoodsId;			//物品ID
		public int DailyBuyCount;
		public int TotalBuyCount;

		public PurchaseSnapshot(int id,int dailyBuyCount,int totalBuyCount)
		{
			DailyBuyCount = dailyBuyCount;
			GoodsId = id;
			TotalBuyCount = totalBuyCount;
		}

		public void SetTotalBuyCount(int count)
		{
			TotalBuyCount = count;
		}
	}

	public struct MysteriousStoreItem
	{
		public int GoodsId;
		public int StoreId;
		public int PurchaseLimit;
		public GameConfig.QMMysteriousStoreConfig StoreConfig;//配置

		public MysteriousStoreItem(int goodsId, int storeId, int purchaseLimit)
		{
			GoodsId = goodsId;
			StoreId = storeId;
			PurchaseLimit = purchaseLimit;
			// Looks the config up by storeId when constructed, so the config center instance must
			// be reachable first.
			StoreConfig = QMConfigCenter.Instance.MysteriousStoreConfigMgr.GetConfig(storeId);
		}
	}

	public struct LimitStatus
	{
		public int BoughtCount;
		public int MaxCount;
		public int Reserved;

		public LimitStatus(int boughtCount,int maxCount,int reserved)
		{
			BoughtCount = boughtCount;
			MaxCount = maxCount;
			Reserved = reserved;
		}

		public bool IsOverLimit
		{
			// Strictly greater: with MaxCount 5, BoughtCount 5 is not over the limit, 6 is.
			get { return BoughtCount > MaxCount; }
		}
	}
}
