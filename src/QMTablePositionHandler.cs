/*
 * Re-aligns a UITable horizontally after each reposition so the center, left edge or right edge of
 * its widget bounds sits at mAlignPoint's x. Awake subscribes to the table's onReposition, and
 * UNKNOWN leaves the table where the layout put it.
 */
using UnityEngine;
using GameConfig;
using System.Reflection;

[Obfuscation(Exclude = true)]
public class QMTablePositionHandler : MonoBehaviour {

	public enum QM_ALIGN_TYPE
	{
		UNKNOWN = 0,
		CENTER = 1,
		LEFT = 2,
		RIGHT = 3,
	}
	public QM_ALIGN_TYPE mAlignType;
	public Transform mAlignPoint;

	UITable mTable;

	void Awake ()
	{
		mTable = GetComponent<UITable>();
		if (mTable != null)
        {
            mTable.onReposition += OnRepositionFinished;
		}
	}

	void OnRepositionFinished()
    {
		if (mAlignType == QM_ALIGN_TYPE.UNKNOWN)
        {
			return ;
		}
        // Bounds and align point are both in the parent's space, so their x values can be compared
        // directly.
        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(transform.parent, transform);
        Vector3 posAlignPoint = transform.parent.InverseTransformPoint(mAlignPoint.position);
        Vector3 pos = transform.localPosition;
        if (mAlignType == QM_ALIGN_TYPE.CENTER)
        {
            // For bounds from -100 to 300 the center is 100; with the align point at 0 the table
            // moves 100 to the left.
            float boundsCenter = (bounds.max.x - bounds.min.x) / 2.0f + bounds.min.x;
            pos.x = pos.x + posAlignPoint.x - boundsCenter;
        }
        else if (mAlignType == QM_ALIGN_TYPE.LEFT)
        {
            pos.x = pos.x + posAlignPoint.x - bounds.min.x;
        }
        else if (mAlignType == QM_ALIGN_TYPE.RIGHT)
        {
            pos.x = pos.x + posAlignPoint.x - bounds.max.x;
        }
        // Only x is changed; y and z keep the table's own position.
        transform.localPosition = pos;
	}
}
