/*
 * Fills one row of the courage trial list with up to two big-level entries. A slot whose ID is 0
 * is hidden, and only visible slots are initialised.
 */
using UnityEngine;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class CourageTrailItemsGroup : MonoBehaviour 
{
    public ActBigLevItem mItem1;

    public ActBigLevItem mItem2;

    public void Init(int bigLevID1, int bigLevID2)
    {
        mItem1.gameObject.SetActive(bigLevID1 != 0);
        mItem2.gameObject.SetActive(bigLevID2 != 0);
        // activeInHierarchy is also false while the row's parent is inactive, so an item is
        // initialised only when both its slot and the row are shown.
        if (mItem1.gameObject.activeInHierarchy)
        {
            mItem1.Init(bigLevID1);
        }
        if (mItem2.gameObject.activeInHierarchy)
        {
            mItem2.Init(bigLevID2);
        }
    }
}
