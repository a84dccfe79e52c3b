using UnityEngine;

/// <summary>
/// A camera that QMUIDragCamera moves by the drags it forwards; OnFinished is raised on release.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class QMUIDraggableCamera : MonoBehaviour
{
    public delegate void OnDragFinished();

    public OnDragFinished OnFinished;

    public Vector2 scale = Vector2.one;

    public float scrollWheelFactor = 0f;

    public virtual void Press(bool isPressed)
    {
        if (!isPressed && OnFinished != null)
        {
            OnFinished();
        }
    }

    /// <summary>
    /// The camera moves against the drag, so the content seems to follow the finger.
    /// </summary>
    public void Drag(Vector2 delta)
    {
        transform.localPosition -= new Vector3(delta.x * scale.x, delta.y * scale.y, 0f);
    }

    public void Scroll(float delta)
    {
        Drag(new Vector2(delta * scrollWheelFactor, delta * scrollWheelFactor));
    }
}
