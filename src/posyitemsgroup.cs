/*
 * Shows the first bag slots on a fixed set of item objects. Object i is active only when bagItems
 * has an entry i, and any entries beyond mItemsObjs.Count are ignored.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameConfig;
using Display;
using Traps;
using System.Reflection;
[Obfuscation(Exclude  = true)]
public class PosyItemsGroup : MonoBehaviour
{
    public List<GameObject> mItemsObjs;

    public void Init(List<BagSlot> bagItems, OperationType types, GraverItem.DealWithDelegate onBagItemClick,int index)
    {
        for (int i = 0; i < mItemsObjs.Count; i++)
        {
            mItemsObjs[i].SetActive(i < bagItems.Count);

            // activeInHierarchy is also false when an ancestor is inactive, so items of a hidden
            // group are not initialised.
            if (mItemsObjs[i].activeInHierarchy)
            {
             mItemsObjs[i].GetComponent<GraverItem>().InitGraverItem(bagItems[i], types, onBagItemClick, index);
            }
        }
    }
}
