/*
 * Keeps a dictionary of items keyed by index and moves only this transform's x. Drag feeds the
 * touch delta into MoveRelative, which shifts the list and passes its new x to every item.
 * Releasing picks the item whose x plus the list's x is closest to zero and springs there through
 * QMSprintList, while JumpToTargetIndex moves straight to the same target.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A horizontal list of QMDragContant items spaced mPadding_x apart. Moving the list tells each
/// registered item how far the list has moved so it can scale itself; on release the list settles
/// on the item nearest the centre.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class QMBaseDragList : MonoBehaviour
{
    public enum MoveActivate
    {
        Scale,
        LimitScale,
    }

    public MoveActivate mMoveActivate = MoveActivate.Scale;

    public float mPadding_x = 200f;

    public float mSpringStrength = 8f;

    private Dictionary<int, QMDragContant> mContants = new Dictionary<int, QMDragContant>();

    public void RegisterDragContant(int index, QMDragContant contant)
    {
        // A repeated index replaces the earlier item.
        mContants[index] = contant;
        // The new item gets the current offset at once, without waiting for the next move.
        contant.DragMoveDistance(transform.localPosition.x);
    }

    public void UnRegisterDragContant(int index)
    {
        mContants.Remove(index);
    }

    public void Press(bool pressed)
    {
        if (!pressed)
        {
            int nearest = -1;
            float minDis = float.MaxValue;
            foreach (KeyValuePair<int, QMDragContant> pair in mContants)
            {
                // Item x plus list x is the item's offset from the parent's origin: an item at 400
                // with the list at -380 scores 20. On a tie, the first item met is kept.
                float dis = Mathf.Abs(pair.Value.transform.localPosition.x + transform.localPosition.x);
                if (dis < minDis)
                {
                    minDis = dis;
                    nearest = pair.Key;
                }
            }
            // Stays -1 when nothing is registered, so a release then does nothing.
            if (nearest >= 0)
            {
                MoveToTargetIndex(nearest);
            }
        }
    }

    public void Drag()
    {
        if (UICamera.currentTouch != null)
        {
            MoveRelative(new Vector3(UICamera.currentTouch.delta.x, 0f, 0f));
        }
    }

    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        foreach (QMDragContant contant in mContants.Values)
        {
            contant.DragMoveDistance(transform.localPosition.x);
        }
    }

    public void MoveToTargetIndex(int index)
    {
        if (mContants.ContainsKey(index))
        {
            QMSprintList.Begin(gameObject, TargetPosition(index), mSpringStrength, null, true);
        }
    }

    public void JumpToTargetIndex(int index)
    {
        if (mContants.ContainsKey(index))
        {
            MoveRelative(TargetPosition(index) - transform.localPosition);
        }
    }

    private Vector3 TargetPosition(int index)
    {
        Vector3 pos = transform.localPosition;
        // Negating the item's x brings that item to zero, while y and z are kept.
        return new Vector3(-mContants[index].transform.localPosition.x, pos.y, pos.z);
    }
}
