/*
 * Fills a fixed pool of item objects from bag slots: object i is shown and initialised with slot i
 * only while i is below bagItems.Count, so surplus objects are hidden and surplus slots never
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Traps;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class GraverGroup : MonoBehaviour {

    public List<GameObject> mItemsObjs;

    public void Init(List<BagSlot> bagItems,OperationType types,GraverItem.DealWithDelegate onBagItemClick,int index)
    {
        for(int i = 0;i < mItemsObjs.Count;i++)
        {
            mItemsObjs [i].SetActive (i < bagItems.Count);
            if (mItemsObjs [i].activeInHierarchy) {
                mItemsObjs [i].GetComponent<GraverItem> ().InitGraverItem (bagItems [i], types, onBagItemClick,index);
            }
        }
    }
}
