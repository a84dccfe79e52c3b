/*
 * Awake finds the QMUIDraggableCamera once, from the hidden serialized target (adding the
 * component there if absent) or else from the nearest parent. The handlers then pass press, drag
 * and scroll on only while this component is enabled, its object active and a camera is set.
 */
using UnityEngine;

/// <summary>
/// Forwards press, drag and scroll events to a draggable camera.
/// </summary>
[ExecuteInEditMode]
[System.Reflection.Obfuscation(Exclude = true)]
public class QMUIDragCamera : IgnoreTimeScale 
{
    public QMUIDraggableCamera draggableCamera;

    [SerializeField]
	[HideInInspector]
	Component target;

	void Awake()
	{
		if (target != null)
		{
			if (draggableCamera == null)
			{
				draggableCamera = target.GetComponent<QMUIDraggableCamera>();
				
				if (draggableCamera == null)
				{
					draggableCamera = target.gameObject.AddComponent<QMUIDraggableCamera> ();
				}
			}

            // Cleared so the serialized target is consumed once.
            target = null;
		}
		else if (draggableCamera == null)
		{
            draggableCamera = NGUITools.FindInParents<QMUIDraggableCamera>(gameObject);
		}
	}

	void OnPress (bool isPressed)
	{
		if (enabled && NGUITools.GetActive(gameObject)
			&& draggableCamera != null)
		{
			draggableCamera.Press(isPressed);
		}
	}

	void OnDrag (Vector2 delta)
	{
		if (enabled && NGUITools.GetActive(gameObject)
			&& draggableCamera != null)
		{
			draggableCamera.Drag(delta);
		}
	}

	void OnScroll (float delta)
	{
		if (enabled && NGUITools.GetActive(gameObject)
            && draggableCamera != null)
		{
			draggableCamera.Scroll(delta);
		}
	}
}
