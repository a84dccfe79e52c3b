/*
 * Scrolls a layered scene horizontally by moving the camera parent. Press and Drag calls come in
 * from outside, and after release Update keeps the camera coasting with decaying momentum.
 * Press(true) clears momentum and any spring, Drag moves the camera at once and builds momentum,
 * and Press(false) can restore the last drag momentum when the view is out of bounds. Camera moves
 * from these paths go through SetCameraPostion, which clamps x to the scene range and shifts each
 * parallax layer. When the view passes the scene edge, CalculateConstrainOffset measures the
 * overshoot and Update springs the camera back with SpringMover.
 */
using System;
using System.Reflection;
using UnityEngine;
using Strings;
using Activities;
using App.Smithy;

namespace App.Smithy
{
	public class SpringMover
	{
		/// <summary>
		/// Moves current one spring step toward target. Once it is within threshold, it snaps
		/// exactly to target and clears isMoving, which ends the caller's spring. With a threshold
		/// of 0 it snaps only when the step lands exactly on target.
		/// </summary>
		public static Vector3 StepTowards(float deltaTime, Vector3 current, Vector3 target, float threshold, float strength,ref bool isMoving)
        {
            Vector3 position = current;
            position = NGUIMath.SpringLerp(position, target, strength, deltaTime);
            if (threshold >= (target - position).magnitude)
            {
                position = target;
                isMoving = false;
            }

            return position;
		}
	}
}

[Obfuscation(Exclude = true)]
public class MainSceneScript : IgnoreTimeScale
{
    /// <summary>
    /// Awake finds the scene camera and the clouds as children of this transform, so it must be
    /// assigned before Awake runs.
    /// </summary>
    public Transform mCameraparent = null;
	public Transform[] mLayers = new Transform[0];
	/// <summary>
	/// Parallel to mLayers: SetCameraPostion reads one speed factor per layer index, so this array
	/// needs at least as many entries as mLayers.
	/// </summary>
	public float[] mMoveSpeedScale = new float[0];
	private Camera mCamera = null;
	private Transform mScene = null;
	private Transform mClouds = null;
	/// <summary>
	/// Scales drag offsets into momentum: 0.01 * 35 gives 0.35 per unit of drag.
	/// </summary>
	private float momentumAmount = 35f;
	private Vector2 mMomentum = Vector2.zero;
	/// <summary>
	/// Axis mask with x 1 and y 0, so drags and scroll feed only horizontal movement.
	/// </summary>
	private Vector2 scale = new Vector2(1f, 0f);
	private bool mDragStarted = false;
	private bool mPressed = false;
	private float mScroll = 0f;
	private UIRoot mRoot = null;
	private float mStrength = 10f;
	private bool mSpringStart = false;
	private Vector3 mSpringTargetPos = Vector3.zero;
	/// <summary>
	/// Drag multiplier: 1 while the view is in bounds, and reduced by Drag while it is past the
	/// edge, which gives the drag resistance.
	/// </summary>
	private float mDragAmount = 1f;
	/// <summary>
	/// Upper limit for mDragAmount while the view is out of bounds.
	/// </summary>
	private float mZuni = 0.1f;
	/// <summary>
	/// Snap distance for the current spring, fixed on its first frame; 0 means it is not set yet.
	/// </summary>
	private float mThreshold = 0f;
	private Vector2 mLastMomentum = Vector2.zero;

	void Awake()
	{
		// The camera and clouds hang under mCameraparent, while the scene root is a child of this
		// object.
		mCamera = mCameraparent.FindChild(EncodedStringCache.GetSceneCameraName()).GetComponent<Camera>();
        mScene = transform.FindChild(EncodedStringCache.GetSceneRootName());
		mClouds = mCameraparent.FindChild(EncodedStringCache.GetCloudsName());
		
		mRoot = NGUITools.FindInParents<UIRoot>(gameObject);

		mSpringStart = false;
		// The spring target starts at the current camera position, and mSpringStart is false, so
		// no spring runs until ConstrainToBounds arms one.
		mSpringTargetPos = mCameraparent.position;
	}

	/// <summary>
	/// Gets the scene camera.
	/// </summary>
	public Camera SceneCamera
	{
		get
		{
			return mCamera;
		}
	}

	/// <summary>
	/// 动态加载的场景由于并不能指定父物体，设定场景父物体
	/// </summary>
	/// <param name="layerName"></param>
	/// <param name="go"></param>
	public void SetLayerParent(string layerName, GameObject go)
	{
		foreach (Transform t in mLayers)
		{
			if (t.name.Equals(layerName))
			{
				go.transform.parent = t;
			}
		}
	}

    /// <summary>
    /// 设置场景摄像机位置
    /// </summary>
    /// <param name="local"></param>
	public void SetCameraPostion(Vector2 local)
	{
		// The old position is kept so the layers can be shifted by the camera's actual move after
		// clamping.
		Vector3 localPos = mCameraparent.localPosition;

        // Clamp x so half a screen width to either side of the camera stays inside the scene.
        // Example: min x -1000 and screen width 960 give a lower limit of -520.
        if (local.x < (MainSceneManager.GetInstance().GetMinScenePoint().x + GameConstant.AutoScreenSize.x / 2.0f))
        {
            local.x = (MainSceneManager.GetInstance().GetMinScenePoint().x + GameConstant.AutoScreenSize.x / 2.0f);
		}

        // The upper limit is the absolute value of max x minus half the screen width.
        if (local.x > Mathf.Abs((MainSceneManager.GetInstance().GetMaxScenePoint().x - GameConstant.AutoScreenSize.x / 2.0f)))
		{
            local.x = Mathf.Abs((MainSceneManager.GetInstance().GetMaxScenePoint().x - GameConstant.AutoScreenSize.x / 2.0f));
		}

		// Converting the Vector2 to a Vector3 sets z to 0.
		mCameraparent.localPosition = local;

		for (int i = 0; i < mLayers.Length; i++)
		{
			//计算位移
            float deltaDis = (localPos.x - mCameraparent.localPosition.x) / GameConstant.SceneAdjust * mMoveSpeedScale[i];

			Vector3 lp = new Vector3(mLayers[i].localPosition.x - deltaDis, mLayers[i].localPosition.y, mLayers[i].localPosition.z);
			mLayers[i].localPosition = lp;
			// The clouds move only alongside layer index 4, by half of that layer's deltaDis and
			// with the opposite sign.
			if (i == 4 && mClouds != null)
			{
                lp = new Vector3(mClouds.localPosition.x + deltaDis / 2, mClouds.localPosition.y, mClouds.localPosition.z);
				mClouds.localPosition = lp;
			}
		}
	}

	/// <summary>
	/// Kick off the dragging logic.
	/// </summary>
	public void Press(bool isPressed)
	{
		// A new press clears the started flag, so Drag swallows the first drag event after it.
		if (isPressed)
		{
			mDragStarted = false;
		}
		mPressed = isPressed;

		if (isPressed)
		{
			// Remove all momentum on press
			mMomentum = Vector2.zero;
			mLastMomentum = Vector2.zero;
			mScroll = 0f;
			mSpringStart = false;
			mThreshold = 0f;
		}
		else if (ConstrainToBounds(false) && mMomentum.magnitude <= 0.01f)
		{
			mMomentum = mLastMomentum;
		}
	}

	
	/// <summary>
	/// Drag event listener
	/// </summary>
	/// <param name="delta"></param>
	public void Drag(Vector2 delta)
	{
		// The first drag after a press only marks the drag as started; its delta is not applied.
		if (!mDragStarted)
		{
			mDragStarted = true;
			return;
		}
		
		
		// Dragging does nothing while FeatureSwitches reports IsBaodian.
		if (FeatureSwitches.GetInstance().IsBaodian())
		{
			return;
		}
		
		// Lets NGUI judge click versus drag from this touch's delta.
		UICamera.currentTouch.clickNotification = UICamera.ClickNotification.BasedOnDelta;
		
		// Adjust the delta accordingly
		if (mRoot != null)
		{
			// Converts screen pixels into UI units.
			delta *= mRoot.pixelSizeAdjustment;
		}

		// Negated, so the camera moves against the drag direction. The y part is zeroed by scale.
		Vector2 movementOffset = Vector2.Scale(delta * mDragAmount, -scale);
		SetCameraPostion(mCameraparent.localPosition + (Vector3)movementOffset);
		// Past the edge, mDragAmount becomes max(0.1 - overshoot, 0). An overshoot of 0.1 or more
		// therefore stops further drag movement.
		float magnitude = CalculateConstrainOffset().magnitude;
		if (magnitude > 0f)
		{
			mDragAmount = Mathf.Max(mZuni - CalculateConstrainOffset().magnitude, 0f);
		}
		else
		{
			mDragAmount = 1f;
		}
		
		// Lerping by 0.67 adds 67% of offset * 0.35 to the momentum. Example: an x offset of -10
		// adds about -2.35.
		mMomentum = Vector2.Lerp(mMomentum, mMomentum + movementOffset * (0.01f * momentumAmount), 0.67f);

		// Kept so Press(false) can restore it once momentum has run out.
		mLastMomentum = mMomentum;
	}

	/// <summary>
	/// 约束场景滚动范围
	/// </summary>
	/// <returns></returns>
	private Vector3 CalculateConstrainOffset()
	{
		// The viewport corners are turned from screen pixels into world space. The scene's min and
		// max points are also taken to world space, from the space of the camera parent's parent,
		// so ConstrainRect compares them in one space.
		Vector3 colLeftBottomScreenPos = new Vector3(mCamera.rect.xMin * Screen.width, mCamera.rect.yMin * Screen.height, 0f);
		Vector3 colRightTopScreenPos = new Vector3(mCamera.rect.xMax * Screen.width, mCamera.rect.yMax * Screen.height, 0f);
		colLeftBottomScreenPos = mCamera.ScreenToWorldPoint(colLeftBottomScreenPos);
		colRightTopScreenPos = mCamera.ScreenToWorldPoint(colRightTopScreenPos);
		
		Vector2 minPos = new Vector2(MainSceneManager.GetInstance().GetMinScenePoint().x, MainSceneManager.GetInstance().GetMinScenePoint().y);
		Vector2 maxPos = new Vector2(MainSceneManager.GetInstance().GetMaxScenePoint().x, MainSceneManager.GetInstance().GetMaxScenePoint().y);
        minPos = UnityMiddleWare.LocalToWorldPoint(mCameraparent.parent, minPos);
        maxPos = UnityMiddleWare.LocalToWorldPoint(mCameraparent.parent, maxPos);

		// Returns the shift that brings the view back inside the scene; a zero vector means the
		// view is in bounds.
		return NGUIMath.ConstrainRect(minPos, maxPos, colLeftBottomScreenPos, colRightTopScreenPos);
	}

	/// <summary>
	/// Constrain the current camera position to be within the panel's bounds.
	/// </summary>
	public bool ConstrainToBounds(bool immediate)
	{
        // Returns true whenever the view is out of bounds. With immediate, the correction is
        // applied at once; otherwise a stiffer spring (strength 30) toward the corrected position
        // is armed for Update.
        if (mCameraparent != null)
		{
			Vector3 constrainOffset = CalculateConstrainOffset();
			if (constrainOffset.magnitude > 0f)
			{
				if (immediate)
				{
                    mCameraparent.position -= constrainOffset;
				}
				else
				{
					mSpringStart = true;
					mStrength = 30f;

                    mSpringTargetPos = mCameraparent.position - constrainOffset;
				}
				return true;
			}
		}

		return false;
	}
	
	/// <summary>
	/// Update the scroll bars, the panel, and apply momentum.
	/// </summary>
	void Update()
	{
		// The frame delta comes from UpdateRealTimeDelta.
		float delta = UpdateRealTimeDelta();

		// While pressed, Drag moves the camera directly and any spring is cancelled.
		if (mPressed)
        {
            mSpringStart = false;
            mThreshold = 0f;
			mScroll = 0f;
		}
		else
		{
			// Pending mScroll is turned into horizontal momentum, then decays toward zero.
			mMomentum += scale * (mScroll * 20f);
			mScroll = NGUIMath.SpringLerp(mScroll, 0f, 20f, delta);

			if (mMomentum.magnitude > 0.001f)
			{
				// SpringDampen returns this frame's movement and decays mMomentum with strength 9.
				SetCameraPostion(mCameraparent.localPosition + (Vector3)NGUIMath.SpringDampen(ref mMomentum, 9f, delta));

				// Don't allow the scroll bars to go outside of the bounds
				// If needed, disable momentum
				if (!ConstrainToBounds(false))
				{
					// Back in bounds, so any spring in progress is dropped.
					mSpringStart = false;
					mThreshold = 0f;
				}

				//快弹回
                if (mSpringStart)
                {
                    // The threshold is fixed on the spring's first frame. Example: a distance of
                    // 200 gives a snap radius of 0.2.
                    if (mThreshold == 0f)
                    {
                        mThreshold = (mSpringTargetPos - mCameraparent.position).magnitude * 0.001f;
                    }

                    Vector3 cal = SpringMover.StepTowards(delta, mCameraparent.position, mSpringTargetPos, mThreshold, mStrength, ref mSpringStart);
					// StepTowards works in world space, but SetCameraPostion takes local
					// coordinates and also clamps and shifts the layers.
					cal = UnityMiddleWare.WorldToLocalPoint(mCameraparent.parent, cal);
					SetCameraPostion(cal);
				}
				// Returning here skips the dampen at the end, so momentum decays only once this
				// frame.
				return;
			}
			else
			{
				// Momentum has died out, so any pending scroll is dropped.
				mScroll = 0f;
			}
		}
		//缓动部分
		NGUIMath.SpringDampen(ref mMomentum, 9f, delta);
	}
}
