/*
 * Adds long-press copy and paste to a chat label. A press starts a coroutine that counts down
 * about one second; releasing or dragging fast enough stops it first. When the countdown ends, the
 * operation popup appears at the touch point with copy, paste and background buttons. Copy stores
 * the label's text in a static cache shared by every instance, and paste appends that cache to the
 * UIInput on the label's parent or on the label itself.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Strings;
using GameConfig;

[ObfuscationAttribute(Exclude = true)]
public class ChatCopyPaste : MonoBehaviour
{
	/// <summary>
	/// Static, so text copied from one label can be pasted into any other instance's input.
	/// </summary>
	static string mCachedText = string.Empty;
	bool mCanPaste;
	public Transform mOperationTrans;
	public QMUILabelExtend mTargetLabel;
	Camera mCurrentCam;
	GameObject mCopyBtn;
	GameObject mPasteBtn;
	Transform mBg;

	const float mPressCheckTime = 1f; //长按触发时间
	const float mCheckMoveSpeed = 5f; //输入框滑动时，检测出的滑动速度

	Vector2 mTouchPos; //触摸屏幕的位置
	private void Awake()
	{
		if (mOperationTrans != null)
		{
			mCopyBtn = mOperationTrans.FindChild(EncodedStringCache.Iz()).gameObject;
			mPasteBtn = mOperationTrans.FindChild(EncodedStringCache.iA()).gameObject;
			mBg = mOperationTrans.FindChild(EncodedStringCache.Hz());
			mCurrentCam = RootUIManager.Instance.GetRootOfScreen(SCREEN_TYPE.SCREEN_CHAT).GetComponent<Camera>();
			// A component converts to true when it exists, so pasting is allowed when either the
			// parent or the label has a UIInput.
			mCanPaste = mTargetLabel.transform.parent.GetComponent<UIInput>() || mTargetLabel.GetComponent<UIInput>();
		}
	}

	private void OnPress(bool pressed)
	{
		if (pressed && CanOperate)
		{
			mTouchPos = Input.mousePosition;
			StartCoroutine(StartHandlePress());
		}
		if (!pressed)
		{
			// Releasing before the countdown ends cancels the popup.
			StopAllCoroutines();
		}
	}

	private void OnDrag(Vector2 delta)
	{
		// Any single drag step whose delta length is 5 or more counts as scrolling and cancels the
		// pending long press.
		if (Vector2.Distance(delta, Vector2.zero) >= mCheckMoveSpeed)
		{
			StopAllCoroutines();
		}
	}

	IEnumerator StartHandlePress()
	{
		// Skips the press frame itself; the countdown then subtracts each frame's deltaTime, so at
		// 60 fps it takes about 60 frames.
		yield return 0;
		float t = mPressCheckTime;
		while (t > 0f)
		{
			t -= Time.deltaTime;
			yield return 0;
		}
		ShowOperation();
	}

	private void ShowOperation()
	{
		UIEventListener.Get(mCopyBtn).onClick = OnCopyBtnClick;
		UIEventListener.Get(mPasteBtn).onClick = OnPasteBtnClick;
		UIEventListener.Get(mBg.gameObject).onClick = OnBgClick;
		mOperationTrans.gameObject.SetActive(true);
		// The paste button appears only for an editable target and only once something has been
		// copied.
		mPasteBtn.SetActive(mCanPaste && !string.IsNullOrEmpty(mCachedText));
		if (mCurrentCam != null)
		{
			// Converts the saved screen touch point through the chat camera into world space and
			// then into the popup parent's local space, keeping the popup's own z.
			Vector3 touchPos = mTouchPos;
			Vector3 worldTouchPos = mCurrentCam.ScreenToWorldPoint(touchPos);
			Vector3 posLocal = mOperationTrans.parent.InverseTransformPoint(worldTouchPos);
			Vector3 localPos = mOperationTrans.localPosition;
			localPos.x = posLocal.x;
			localPos.y = posLocal.y;
			mOperationTrans.localPosition = localPos;
		}

		// Only reached through the coroutine, which starts only when CanOperate has confirmed the
		// camera exists. The background is centered on the camera and keeps its own z.
		Vector3 worldBgPos = mCurrentCam.transform.TransformPoint(Vector3.zero);
		worldBgPos.z = mBg.position.z;
		mBg.position = worldBgPos;
	}

	private void OnCopyBtnClick(GameObject go)
	{
		mCachedText = mTargetLabel.GetText();
		mOperationTrans.gameObject.SetActive(false);
	}

	private void OnPasteBtnClick(GameObject go)
	{
		var inputObj = mTargetLabel.transform.parent.GetComponent<UIInput>();
		if(inputObj == null)
		{
			inputObj = mTargetLabel.GetComponent<UIInput>();
		}
		// Appends to the existing input text rather than replacing it.
		inputObj.text += mCachedText;
		mOperationTrans.gameObject.SetActive(false);
	}

	private void OnBgClick(GameObject go)
	{
		mOperationTrans.gameObject.SetActive(false);
	}

	bool CanOperate
	{
		get
		{
			// mCurrentCam is set only in Awake when mOperationTrans is assigned, so an instance
			// without it never operates.
			return mOperationTrans != null && mTargetLabel != null && mCurrentCam != null;
		}
	}
}
