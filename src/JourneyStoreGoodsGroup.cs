/*
 * Row of store cells: Init hands goods IDs to the cells in order and hides the unused ones.
 * UpdateInfo forwards a purchase update to the cells that are shown.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class JourneyStoreGoodsGroup : MonoBehaviour
{
    public List<JourneyStoreGoods> mItems;
    public void Init(List<int> goodsIDs)
    {
        if (goodsIDs == null)
        {
            UnityMiddleWare.LogError("InitErr! InitHeroStepGroup's goodsIDs is null");
            return;
        }
        // Too many IDs aborts without touching any cell. Fewer IDs hide the trailing cells, so one
        // ID with two cells hides the second.
        if (goodsIDs.Count > mItems.Count)
        {
            UnityMiddleWare.LogError("InitErr! goodsIDs Count is wrong");
            return;
        }
        for (int i = 0; i < mItems.Count; i++)
        {
            mItems[i].gameObject.SetActive(i < goodsIDs.Count);
            // activeInHierarchy also needs the row itself to be active, so cells of an inactive
            // row get no data.
            if (mItems[i].gameObject.activeInHierarchy)
            {
                mItems[i].ShowGoods(goodsIDs[i]);
            }
        }
    }

    public void UpdateInfo(int targetGoodsID)
    {
        for (int i = 0; i < mItems.Count; i++)
        {
            if (mItems[i].gameObject.activeInHierarchy)
            {
                mItems[i].UpdateInfo(targetGoodsID);
            }
        }
    }
}
