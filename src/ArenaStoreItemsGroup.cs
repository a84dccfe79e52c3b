using System.Collections.Generic;
using UnityEngine;

/// <summary>
///（此类与【此游戏中的类】耦合）每组竞技场商品代码解耦
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class ArenaStoreItemsGroup : MonoBehaviour
{
    public List<ArenaStoreGoods> mItems;

    public void Init(List<TupleStruct<int, int>> goodsIDs)
    {
        if (goodsIDs == null)
        {
            UnityMiddleWare.LogError("group里索引到的商品节点个数为空！");
            return;
        }
        // The list may hold fewer ids than slots (the last group); the spare slots are hidden. A
        // longer list leaves the whole group as it was.
        if (goodsIDs.Count > mItems.Count)
        {
            UnityMiddleWare.LogError("商品数量不等于预制商品槽位数量,以goods为准！");
            return;
        }

        for (int i = 0; i < mItems.Count; i++)
        {
            mItems[i].gameObject.SetActive(i < goodsIDs.Count);
            // This reads activeInHierarchy, so an inactive parent means nothing is shown.
            if (mItems[i].gameObject.activeInHierarchy)
            {
                mItems[i].ShowGoods(goodsIDs[i]);
            }
        }
    }

    public void UpdateInfo(TupleStruct<int, int> targetGoodsID)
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
