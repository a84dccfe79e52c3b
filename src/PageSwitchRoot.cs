/*
 * Pages through its active children by sliding this transform sideways so the selected child lines
 * up with mCenter_trans. Children are ranked left to right by local x on each change, and
 * mCurIndex is the position in that order. SwitchPage steps one page from drag input, SwitchPageTo
 * jumps to a page counted from the first, and both end in ChangePage, which moves the root and
 * reports the new index through OnPageSwitch.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Reflection;

[Obfuscation(Exclude = true)]
public class PageSwitchRoot : MonoBehaviour
{
	public delegate void OneParamDelegate(int theParam);

    public float mSwitchDuration = .2f;
    public Transform mCenter_trans;
    /// <summary>
    /// Called after every page change with the new index, even when clamping leaves the index
    /// unchanged.
    /// </summary>
    public OneParamDelegate OnPageSwitch;
	public bool mSwitchEffectOpen = false;

	int mCurIndex = 0;

    public void SwitchPage(int direction)
	{
		if (direction != 0)
        {
			// Any negative direction becomes -1 and any positive one 1, so one call moves one page
			// at most.
			ChangePage(direction < 0 ? -1 : 1, mSwitchEffectOpen);
		}
    }

	// switch page with effect
	void ChangePage(int amount)
	{
		ChangePage(amount, true);
	}

    void ChangePage(int amount, bool needEffect)
    {
        List<Transform> allChildren = AllActiveChildren;
        // With no active children nothing moves and the index is kept.
        if (allChildren.Count > 0)
        {
            mCurIndex += amount;
            // The index is clamped only on the side it moved toward, e.g. with 3 pages, index 2
            // plus 1 stays 2 and index 0 minus 1 stays 0.
            if (amount < 0)
            {
                if (mCurIndex < 0)
                {
                    mCurIndex = 0;
                }
            }
            else if (amount > 0)
            {
                if (mCurIndex > allChildren.Count - 1)
                {
                    mCurIndex = allChildren.Count - 1;
                }
            }

            Transform allPerson = allChildren[mCurIndex];
            Vector3 posPageSelect = transform.parent.InverseTransformPoint(allPerson.position);
            Vector3 posPageCenter = transform.parent.InverseTransformPoint(mCenter_trans.position);
            Vector3 pos = transform.localPosition;
            // Shifts the root by the gap between the center point and the chosen child in the
            // parent's space, e.g. center at 0 and child at 300 move the root from 0 to -300.
            pos.x = pos.x + posPageCenter.x - posPageSelect.x;
            if (needEffect)
            {
                TweenPosition tp = TweenPosition.Begin(gameObject, mSwitchDuration, pos);
                tp.method = UITweener.Method.EaseInOut;
            }
            else
            {
                gameObject.transform.localPosition = pos;
            }

            if (OnPageSwitch != null)
            {
                OnPageSwitch(mCurIndex);
            }
        }
    }


	public void SwitchPageTo(int targetPage)
	{
		SwitchPageTo(targetPage, true);
	}
	public void SwitchPageTo(int targetPage, bool needEffect)
	{
        if (targetPage < 0)
        {
            return;
        }

		// Starting from 0 makes targetPage an absolute index; a target past the last page lands on
		// the last one, e.g. 7 with 3 pages gives 2.
		mCurIndex = 0;
        ChangePage(targetPage, needEffect);
	}

    List<Transform> AllActiveChildren
    {
        get
        {
            List<Transform> childTrans = new List<Transform>();
            int allChildCount = transform.childCount;
            for (int i = 0; i < allChildCount; ++i)
            {
                Transform childTran = transform.GetChild(i);
                if (childTran.gameObject.activeInHierarchy)
                {
                    childTrans.Add(childTran);
                }
            }
            // Ascending local x, so index 0 is the leftmost active child and hierarchy order
            // doesn't affect page order.
            childTrans.Sort((Transform left, Transform right) => {
                if (left == null && right != null)
                {
                    return 1;
                }
                else if (left != null && right == null)
                {
                    return -1;
                }
                else if(left == null && right == null)
                {
                    return 0;
                }
                else if (left.localPosition.x < right.localPosition.x)
                {
                    return -1;
                }
                else if (left.localPosition.x == right.localPosition.x)
                {
                    return 0;
                }
                else if (right.localPosition.x < left.localPosition.x)
                {
                    return 1;
                }
                return 0;
            });
            return childTrans;
        }
    }
    public int CurrentPage
    {
        get { return mCurIndex; }
    }
}
