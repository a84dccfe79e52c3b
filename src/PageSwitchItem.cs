/*
 * Turns a horizontal drag on this page into a page change on its PageSwitchRoot. Drag deltas are
 * summed between press and release, and on release a total past mSwitchValue in either direction
 * moves one page.
 */
using UnityEngine;
using System.Reflection;

[Obfuscation(Exclude = true)]
public class PageSwitchItem : MonoBehaviour
{
	public PageSwitchRoot mRoot;
    public float mSwitchValue = 50f;          // page index will change if drag distance exceed this value
    Vector2 mPressPosition = new Vector2(0, 0);
    float mDraggedDistance = 0f;

	void Awake()
	{
		BoxCollider boxCollider = GetComponent<BoxCollider>();
		// Handlers are hooked only when a BoxCollider, a root and a positive threshold exist;
		// otherwise the item ignores input.
		if (boxCollider != null && mRoot != null && mSwitchValue > 0)
		{
			UIEventListener listener = UIEventListener.Get(gameObject);
			listener.onPress = OnPagePress;
			listener.onDrag = OnPageDrag;
		}
	}

	void OnPagePress(GameObject go, bool pressed)
	{
        if (pressed)
        {
            mDraggedDistance = 0f;
        }
        else
        {
            // Dragging right goes back a page and dragging left goes forward; with the default 50,
            // a total of +60 calls SwitchPage(-1), -60 calls SwitchPage(1), and ±50 changes
            // nothing.
            if (mDraggedDistance > mSwitchValue)
            {
                mRoot.SwitchPage(-1);
            }
            else if (mDraggedDistance < -mSwitchValue)
            {
                mRoot.SwitchPage(1);
            }
        }
	}

    void OnPageDrag(GameObject go, Vector2 deltaDistance)
    {
        // Only the x part counts, so vertical movement never changes the page.
        mDraggedDistance += deltaDistance.x;
    }
}
