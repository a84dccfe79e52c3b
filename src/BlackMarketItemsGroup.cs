/*
 * Drives a fixed list of goods cells for one row. It hands each visible cell a slot id and config
 * from two parallel lists, and hides the cells beyond the list length.
 */
using System.Collections.Generic;
using System.Reflection;
using GameConfig;
using Strings;

[Obfuscation(Exclude = true)]
public class BlackMarketItemsGroup : UnityEngine.MonoBehaviour
{
    public List<BlackMarketGoodsItem> mItems;


	public void Init(List<int> slotIds, List<BlackMarketGoodsConfig> goodsInfos)
	{
        if (slotIds == null || goodsInfos == null)
        {
            // Null lists or lists of unequal length log an error and leave every cell as it was.
            UnityMiddleWare.LogError(DataConfigTool.News114);
            return;
        }

        if(slotIds.Count!=goodsInfos.Count)
        {
            UnityMiddleWare.LogError(DataConfigTool.News370);
            return;
        }


        for (int i = 0; i < mItems.Count; i++)
        {
            // With 2 cells and 1 entry, cell 0 is initialised and cell 1 is hidden.
            mItems[i].gameObject.SetActive(i<slotIds.Count);
            
            if(mItems[i].gameObject.activeInHierarchy)
            {
                mItems[i].Init(slotIds[i], goodsInfos[i]);
            }
        }
	}


}
