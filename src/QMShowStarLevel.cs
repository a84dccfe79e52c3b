/*
 * Shows a given number of stars using the children of this transform as star slots. The children
 * are ordered left to right by local x. Extra slots are cloned from the leftmost one when the
 * request exceeds the existing children. The first starAmount slots are activated and the rest
 * hidden. Finally the row is shifted horizontally so that it stays aligned for the shown count.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class QMShowStarLevel : MonoBehaviour
{
    /// <summary>
    /// Reused scratch list, rebuilt from the current children on every call.
    /// </summary>
    private List<Transform> mChilds = new List<Transform>();

    public float mOriginX = -340f;

    /// <summary>
    /// Clones are parented to this transform and never destroyed, so a later call counts them as
    /// ordinary children.
    /// </summary>
    public void ShowStarsByAmount(int starAmount)
    {
        mChilds.Clear();
        for (int i = 0; i < base.transform.childCount; i++)
        {
            Transform child = base.transform.GetChild(i);
            mChilds.Add(child);
        }
        // Sorting by x means "first N active" always reveals stars from the left.
        mChilds.Sort(new Comparison<Transform>(CompareTran));
        // This is captured before cloning, so it holds the original child count that the offset
        // below relies on.
        int childCount = base.transform.childCount;
        // At least two children are needed to measure the spacing. With a single child no clones
        // are made, and any stars beyond it are simply not shown.
        if (starAmount > childCount && mChilds.Count > 1)
        {
            float spacing = mChilds[1].localPosition.x - mChilds[0].localPosition.x;
            for (int j = childCount; j < starAmount; j++)
            {
                GameObject star = UnityMiddleWare.InstantiateGameObject(mChilds[0].gameObject);
                star.transform.parent = mChilds[0].parent;
                star.transform.localScale = mChilds[0].localScale;
                // Each clone goes one spacing to the right of the current last entry, which is the
                // clone added just before it. The y and z values are copied from the first star.
                star.transform.localPosition = new Vector3(mChilds[(mChilds.Count - 1)].localPosition.x + spacing, mChilds[0].localPosition.y, mChilds[0].localPosition.z);
                mChilds.Add(star.transform);
            }
        }
        for (int k = 0; k < mChilds.Count; k++)
        {
            Transform one = mChilds[k];
            if (k >= starAmount)
            {
                one.gameObject.SetActive(false);
            }
            else
            {
                one.gameObject.SetActive(true);
            }
        }
        // For example, with 5 children and 3 stars, x = -340 + (5 - 3) * 7.5 = -325. With 7 stars
        // the count difference is -2, so x = -355.
        float x = mOriginX + ((float)childCount - (float)starAmount) * 7.5f;
        Vector3 localPosition = base.transform.localPosition;
        localPosition.x = x;
        base.transform.localPosition = localPosition;
    }

    /// <summary>
    /// Orders transforms by local x, ascending. A null on either side compares as equal.
    /// </summary>
    private int CompareTran(Transform left, Transform right)
    {
        if (left != null && right != null)
        {
            if (left.localPosition.x < right.localPosition.x)
            {
                return -1;
            }
            if (left.localPosition.x > right.localPosition.x)
            {
                return 1;
            }
            return 0;
        }
        return 0;
    }
}
