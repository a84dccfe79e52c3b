/*
 * Limits dragging to the vertical axis: while pressed and the parent is not moving, the item moves
 * by delta.y divided by rateY, z is pinned at -50 and mIsDrag is set.
 */
using UnityEngine;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class PvpCurrentTeamItem : PveCurrentTeamItem
{
    protected override void OnDrag(Vector2 delta)
    {
        if (!mParent.IsMove && mIsPress)
        {
            mIsDrag = true;
            Vector3 newPosition = mTran.localPosition;
            newPosition.y = newPosition.y + delta.y / rateY;
            newPosition.z = -50;
            mTran.localPosition = newPosition;
        }
    }
}
