/*
 * Every LateUpdate, this fits its camera's viewport to the screen area between two world-space
 * markers as seen by a source camera. It then scales the orthographic size to match that area's
 * height.
 */
using UnityEngine;
using System.Reflection;

/// <summary>
/// Clips the sibling camera attached to the specified object.
/// </summary>

[Obfuscation(Exclude = true)]
[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
    public Camera sourceCamera;
    public Transform topLeft;
    public Transform bottomRight;
    public float fullSize = 1f;
    private Camera mCam;

    void Start ()
    {
        mCam = camera;
        if (sourceCamera == null) sourceCamera = Camera.main;
    }

    void LateUpdate ()
    {
        // Without both markers, the camera keeps its last rect and size.
        if (topLeft != null && bottomRight != null)
        {
            Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
            Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

            // Viewport rects start at the bottom-left, so the bottom marker gives y. With a
            // 1000x500 screen, tl at (100,400) and br at (300,200), the rect is x 0.1, y 0.4,
            // width 0.2, height 0.4, and fullSize 1 gives size 0.4.
            Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height, (br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);
            float orthoSize = fullSize * rect.height;

            // Values are assigned only when they differ.
            if (rect != mCam.rect) mCam.rect = rect;
            if (mCam.orthographicSize != orthoSize) mCam.orthographicSize = orthoSize;
        }
    }
}
