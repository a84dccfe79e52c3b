/*
 * Runs the quantity-and-price logic of a store purchase popup. SetGoodsID loads the store config
 * that every other method reads, and SetMaxBuyAmount works out how many units may be chosen from
 * purchase limits and bag space. ChangeAmount keeps the chosen count in range, and ChangePrice
 * turns that count into a total using a discounted, flat or tiered per-unit price. ConfirmClick
 * then either reports that nothing can be bought, sends the purchase request, or switches to the
 * diamond mall screen when diamonds fall short. Subclasses drive these calls and the display, and
 * nothing here refreshes the price on its own.
 */
using UnityEngine;
using System.Collections.Generic; 
using GameConfig;
using System.Reflection;
using App.Smithy;
using Battle2;
using Display;
using Game.Requests;
using Traps;

[Obfuscation(Exclude = true)]
public class BuyGoodsPopBasic : MonoBehaviour 
{
	protected int m_goodsID;
    public int GoodsID { get { return m_goodsID; } }

    /// <summary>
    /// Null until SetGoodsID runs, so every method that reads it must be called after SetGoodsID.
    /// </summary>
    protected QMStoreConfig m_config;

    protected int m_maxAmount;//最大可选数量   不需要重新计算
	protected int m_currentAmount = 1;//当前玩家选择的数量
    protected int m_currentPrice;//当前要花的钻石或金币    会自动重新计算

    /// <summary>
    /// NoticeTheReasonOfCanNotAdding also compares m_maxAmount with this value to tell that the
    /// maximum came from this cap rather than from a limit or the bag.
    /// </summary>
    private int MAX_SELECT_AMOUNT_ONE_TIME = 999;//单次最大购买数量



    public virtual void SetGoodsID(int id)
    {
        m_goodsID = id;

        m_config = QMConfigCenter.Instance.StoreConfigMgr.GetStoreConfig(m_goodsID);
    }

    protected virtual void ChangeAmount(int n)
    {
        m_currentAmount += n;

		#region 判断是否超出上限
		// The upper clamp applies only when adding, so a decrease never triggers the notice. The
		// floor below then keeps at least one unit selected, even when m_maxAmount is zero or
		// negative.
		if (m_currentAmount > m_maxAmount && n > 0)
		{
			m_currentAmount = m_maxAmount;
            NoticeTheReasonOfCanNotAdding(); 
		}
        #endregion

		if (m_currentAmount <= 0)
		{
			m_currentAmount = 1;
		}
    }

    //提示不能加数量的原因
    private void NoticeTheReasonOfCanNotAdding()
    {
        string content = string.Empty;

        // Picks the message by matching m_maxAmount against the value each limit would give.
        // Anything that matches neither the single-time cap nor bag capacity times
        // iActualItemAmount falls through to the purchase-count messages.
        if (m_maxAmount == MAX_SELECT_AMOUNT_ONE_TIME) {
            string str = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13617);
            LocalizedText2 s = new LocalizedText2(str, ColorTag.DefaultNoticeText, new object[] { MAX_SELECT_AMOUNT_ONE_TIME.ToString() });
            content = s.GetText();
        }// 单次购买不能超过999 
        else if (m_maxAmount == GameContext.Instance()._CurrentPlayerData.GetBagManager().
            GetRestCapacity(ECONOMY_RESOURCE_TYPE.ERT_ITEM, m_config.iActualItemID) * m_config.iActualItemAmount)
        {
            content = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13618);
        }//背包容量不足
        else 
        {
            int stringID = 0;
            // The text ID depends only on whether the player's VIP level is below the number of
            // VIP configs.
            if (GameContext.Instance()._CurrentPlayerData.GetVipLevel() < QMConfigCenter.Instance.VIPConfigManager.GetVIPConfigNums())
            {
                stringID = 15391;
            }
            else
            {
                stringID = 15437;
            }
            content = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(stringID);
        }//已达到次数限制 

        NoticeManager.Instance.PopNotice(string.Empty, content, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
    }

    protected virtual void ChangePrice()
    {
        m_currentPrice = GetTotalCost(); 
    }

    int GetTotalCost()
    { 
        // A discount flag of 1 overrides tiered pricing entirely, so every unit costs
        // iDiscountPrice.
        if (m_config.iIfDiscount == 1)
        {
            return m_config.iDiscountPrice * m_currentAmount;
        }
        else
        {
            int resultInt = GetTotalCostAfterIncreasing();

            return resultInt;
        }
    }

    int GetTotalCostAfterIncreasing()
    {
        int resultInt = 0;

        Dictionary<int, PurchaseRecord> dic = GameContext.Instance()._CurrentPlayerData.Dic_StoreBuyCountInfos;

        int hasBoughtCount = 0;
        // The counter used matches the limit type: the daily count for daily-limited goods and the
        // lifetime count otherwise. With no record, pricing starts from the first purchase.
        if (dic.ContainsKey(m_goodsID))
        {
            if (m_config.iIfLimitDailyBuyCount == 1)
            {
                hasBoughtCount = dic[m_goodsID].DailyBuyCount;
            }
            else
            {
                hasBoughtCount = dic[m_goodsID].TotalBuyCount;
            }
        }

        if (m_config.iPriceAreasCount == 0)//如果为0 则价格不随着购买次数变化 
        {
            resultInt = m_currentAmount * m_config.iOriginPrice;
        }
        else
        {
            for (int i = 0; i < m_currentAmount; i++)
            {
                int onePrice = 0;

                // Each unit is priced by its overall purchase number, so the units in one order
                // can span several tiers.
                int buyIndex = i + 1 + hasBoughtCount;

                for (int j = 0; j < m_config.iPriceAreasCount; j++)
                {
                    int limitCount = m_config.astPriceAreasInfos[j].iLimitBuyCount_Max;

                    // Areas are scanned in array order, the first whose max covers buyIndex wins,
                    // and the last area is the fallback. Example: maxes 5 and 10 at prices 10 and
                    // 20, with 4 already bought and 3 units chosen, give indices 5, 6 and 7,
                    // costing 10 + 20 + 20 = 50.
                    if (buyIndex <= limitCount || j == m_config.iPriceAreasCount - 1)
                    {
                        onePrice = m_config.astPriceAreasInfos[j].iPrice;

                        break;
                    }
                }

                resultInt += onePrice;
            }
        }

        return resultInt;
    }
     
    protected void SetMaxBuyAmount()
    { 
		// A daily limit takes precedence when both flags are set, and the last branch handles
		// goods with only a total limit.
		if (m_config.iIfLimitDailyBuyCount == 0 && m_config.iIfLimitTotalBuyCount == 0)//配表为不限制
		{
			m_maxAmount = MAX_SELECT_AMOUNT_ONE_TIME;//先根据配表设置
		}
		else if (m_config.iIfLimitDailyBuyCount == 1)//配表为每天限制
		{
			int dailyHasBoughtCount = 0;//填配表数据
			// For VIP-limited goods the cap is the matching item's entry in the current VIP
			// level's config. It stays 0 when no entry matches the item.
			if (m_config.iIfVipLimitBuyCount == 1)
			{
				QMVipConfig config = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(GameContext.Instance()._CurrentPlayerData.GetVipLevel()); 
				QMVipLimitBuyCountItem[] items = config.astLimitBuyCountItemList;
				for (int i = 0; i < items.Length; i++)
				{
					if (items[i].iLimitedItemID == m_config.iActualItemID)
					{ 
						dailyHasBoughtCount = items[i].iLimitedItemBuyCount;
						break;
					}
				} 
			}
			else
			{
                dailyHasBoughtCount = m_config.iDailyLimitBuyCount;
			}
 

			Dictionary<int, PurchaseRecord> dic = GameContext.Instance()._CurrentPlayerData.Dic_StoreBuyCountInfos;
			
			if (dic.ContainsKey(m_goodsID))
			{
				// This can be zero or negative when the record already reaches the cap, and
				// ConfirmClick then refuses the purchase.
				m_maxAmount = dailyHasBoughtCount - GameContext.Instance()._CurrentPlayerData.Dic_StoreBuyCountInfos[m_goodsID].DailyBuyCount;//剩余可购买
			}
			else
			{
				m_maxAmount = dailyHasBoughtCount;
			}
		}
		else//配表为总数限制
		{
			Dictionary<int, PurchaseRecord> dic = GameContext.Instance()._CurrentPlayerData.Dic_StoreBuyCountInfos;

			if (dic.ContainsKey(m_goodsID))
			{
				m_maxAmount = m_config.iTotalLimitBuyCount - GameContext.Instance()._CurrentPlayerData.Dic_StoreBuyCountInfos[m_goodsID].TotalBuyCount;//剩余可购买
			}
			else
			{
				m_maxAmount = m_config.iTotalLimitBuyCount;
			}
		}

        //背包限制
        int bagHasCount = GameContext.Instance()._CurrentPlayerData.GetBagManager().
            GetRestCapacity(ECONOMY_RESOURCE_TYPE.ERT_ITEM, m_config.iActualItemID);
        // Caps the count so that units times iActualItemAmount fit in the remaining bag capacity,
        // using integer division: a capacity of 10 with 3 items per unit allows 3 units.
        if (m_maxAmount * m_config.iActualItemAmount > bagHasCount)
        {
            m_maxAmount = bagHasCount / m_config.iActualItemAmount;
        }
    }  

    protected virtual void ConfirmClick(GameObject go)
	{ 
        // The limit check comes first, so a sold-out item shows a notice instead of sending a
        // request or opening the mall. m_currentPrice must already match m_currentAmount, which
        // this class only ensures through ChangePrice.
        if (m_maxAmount <= 0)
        {
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202202), ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }
        else if (GameContext.Instance()._CurrentPlayerData.GetDiamond() >= m_currentPrice)
        {
            MallBuyItemRequest.Send(m_goodsID, m_currentAmount);
        }
        else
        {
            // 钻石不足，显示是否充值
            RootUIManager.Instance.SwitchTargetScreen((SCREEN_TYPE)(-1), SCREEN_TYPE.DIAMOND_MALL);
        }
	}

    protected void CancelClick(GameObject go)
    { 
        gameObject.SetActive(false);  
    }

    public void BuySuccess()
    {
        CancelClick(gameObject);
    } 

    protected void Reset()
    {
        // The huge negative step drives the count down to the floor of 1. Because the call goes
        // through ChangeAmount, any override of it also runs.
        ChangeAmount(-100000000);
    }
}
