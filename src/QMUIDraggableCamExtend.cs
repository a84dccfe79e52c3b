using UnityEngine;

/// <summary>
/// A draggable camera that turns whole pages: on release it settles on the nearest page and
/// reports its index through OnTurnPageFinish.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class QMUIDraggableCamExtend : QMUIDraggableCamera
{
    public delegate void OnTurnPage(int currentPage);

    public OnTurnPage OnTurnPageFinish;

    public float pageWidth = 1f;

    public override void Press(bool isPressed)
    {
        if (!isPressed)
        {
            Vector3 pos = transform.localPosition;
            int page = Mathf.Max(0, Mathf.RoundToInt(pos.x / pageWidth));
            transform.localPosition = new Vector3(page * pageWidth, pos.y, pos.z);
            if (OnTurnPageFinish != null)
            {
                OnTurnPageFinish(page);
            }
        }
        base.Press(isPressed);
    }
}
