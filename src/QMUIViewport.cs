/*
 * Each LateUpdate fits this camera's viewport to the screen rectangle spanned by two marker
 * transforms seen through a source camera. It also scales this camera's orthographic size by the
 * same height fraction.
 */
using UnityEngine;

/// <summary>
/// 附加到相机上，用来控制Unity中的一个矩形区域，类似div
/// </summary>
[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class QMUIViewport : MonoBehaviour
{
    //	源相机
    public		Camera			sourceCamera;
    //	矩形左上角和右下角的Transform位置
    public		Transform		topLeft;
    public		Transform		bottomRight;
	

    //  如果没有显突设置区域起始位置相机坐标，那么使用富矩形父容器centra.
	private		Camera			mCam;
	
	void Start ()
	{
		mCam = camera;
		// With no source camera set, takes the first Camera found on topLeft or its ancestors.
		if( null == sourceCamera && null != topLeft )
		{
			Camera cam = topLeft.GetComponent<Camera>();
			if( null == cam )
			{
				Transform trans = topLeft.parent;
				while( null != trans && null == cam ) 
				{
					cam = trans.GetComponent<Camera>();					
					trans = trans.parent;
				}
			}
			sourceCamera = cam;
		}
	}
	
	void LateUpdate ()
	{
		if( null != topLeft && null != bottomRight ) 
		{
			//	右下角和左上角的屏幕坐标差决定矩形的Rect，
			Vector3 leftUp = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 rightDown = sourceCamera.WorldToScreenPoint(bottomRight.position);

            // Screen y grows upward, so the bottom edge is rightDown.y. Example: on a 1000x500
            // screen with corners at (100,400) and (600,150), the rect is (0.1, 0.3, 0.5, 0.5) and
            // the orthographic size becomes half the source camera's.
            Rect rect = new Rect(leftUp.x / Screen.width, rightDown.y / Screen.height, 
                (rightDown.x - leftUp.x) / Screen.width,
				(leftUp.y - rightDown.y) / Screen.height);

            //	矩形高度取决于角色摄像机的投影空间大小和Rect的高度比
            float orthoSize = sourceCamera.orthographicSize * rect.height;

            if (rect != mCam.rect)
            {
                mCam.rect = rect;
            }

            if (orthoSize != mCam.orthographicSize)
            {
                mCam.orthographicSize = orthoSize;
            }
		}
	}
}
