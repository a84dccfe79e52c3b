/*
 * Forwards NGUI press, drag and scroll events received by this object to a QMUIDraggableCamExtend,
 * ignoring them while the component is disabled, the object is inactive or no camera is set. Awake
 * resolves the camera once: from the hidden serialized target, adding the component there if
 * absent, or else from the nearest parent.
 */
using UnityEngine;

/// <summary>
/// 无视TimeScale功能扩展
/// </summary>
[ExecuteInEditMode]
[System.Reflection.Obfuscation(Exclude = true)]
public class QMUIDragCamExtend : IgnoreTimeScale
{
    public QMUIDraggableCamExtend draggableCamera;

    [HideInInspector]
    [SerializeField]
    Component target;

    void Awake()
    {
        if (target != null)
        {
            if (draggableCamera == null)
            {
                draggableCamera = target.GetComponent<QMUIDraggableCamExtend>();

                if (draggableCamera == null)
                {
                    draggableCamera = target.gameObject.AddComponent<QMUIDraggableCamExtend>();
                }
            }

            // target is only used for this one-time resolution and is cleared afterwards.
            target = null;
        }
        else if (draggableCamera == null)
        {
            draggableCamera = NGUITools.FindInParents<QMUIDraggableCamExtend>(gameObject);
        }
    }

    void OnPress(bool isPressed)
    {
        if (enabled && NGUITools.GetActive(gameObject)
            && draggableCamera != null)
        {
            draggableCamera.Press(isPressed);
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (enabled && NGUITools.GetActive(gameObject)
            && draggableCamera != null)
        {
            draggableCamera.Drag(delta);
        }
    }

    void OnScroll(float delta)
    {
        if (enabled && NGUITools.GetActive(gameObject)
            && draggableCamera != null)
        {
            draggableCamera.Scroll(delta);
        }
    }
}
