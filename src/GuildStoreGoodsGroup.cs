/*
 * Fills a fixed set of guild shop slots from a list of goods ids by position, and passes purchase
 * updates on to the visible slots.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class GuildStoreGoodsGroup : MonoBehaviour
{
    public List<GuildStoreGoods> mItems;

    /// <summary>
    /// 传入ID
    /// </summary>
    /// <param name="goodsIDs"></param>
    public void Init(List<int> goodsIDs)
    {
        // A null list logs an error and leaves every slot as it was.
        if (goodsIDs == null)
        {
            UnityMiddleWare.LogError("不能为空");
            return;
        }

        for (int i = 0; i < mItems.Count; ++i)
        {
            // Slot i is shown only when the list has an id for it; e.g. 4 slots and ids [7, 9, 12]
            // show slots 0 to 2 and hide slot 3, and ids beyond the slot count are ignored.
            mItems[i].gameObject.SetActive(i < goodsIDs.Count);

            // activeInHierarchy also needs every parent to be active, so slots under an inactive
            // group are not filled.
            if (mItems[i].gameObject.activeInHierarchy)
            {
                mItems[i].ShowGoods(goodsIDs[i]);
            }
        }
    }

    /// <summary>
    /// 购买成功后更新界面信息
    /// </summary>
    /// <param name="targetGoodsID">目标商品索引ID</param>
    public void UpdateInfo(int targetGoodsID)
    {
        for (int i = 0; i < mItems.Count; ++i)
        {
            // Only visible slots get the update, and each one ignores ids other than its own.
            if (mItems[i].gameObject.activeInHierarchy)
            {
                mItems[i].UpdateInfo(targetGoodsID);
            }
        }
    }
}
