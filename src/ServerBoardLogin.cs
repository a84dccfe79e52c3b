/*
 * Shows a login notice board whose title, button and body texts come from BoardDataManager each
 * time the object is enabled. Awake saves the scroll panel's starting position and clip range, and
 * every enable restores them so the text opens unscrolled.
 */
using System;
using System.Reflection;
using Battle2;
using GameProtocol;
using Strings;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class ServerBoardLogin : MonoBehaviour
{
	private void Awake()
	{
		this.mTotalText = base.transform.FindChild(EncodedStringCache.jj());
		this.mCloseBtn = base.transform.FindChild(EncodedStringCache.jK());
		this.mText = base.transform.FindChild(EncodedStringCache.jk());
		this.mPanel = base.transform.FindChild(EncodedStringCache.jL());
		this.mRange = this.mPanel.GetComponent<UIPanel>().clipRange;
		this.mLocalPosition = this.mPanel.localPosition;
	}

	private void OnEnable()
	{
		this.mSelfBoard = BoardDataManager.Instance.GetBoardContent();
		// Plain assignment replaces the handler, so running this on each enable does not stack
		// calls.
		UIEventListener.Get(this.mCloseBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.CloseScreen);
		if (this.mPanel.GetComponent<SpringPanel>() != null)
		{
			// DestroyImmediate removes any SpringPanel at once. A plain Destroy would keep it
			// until the end of the frame, where it could still move the panel after the reset
			// below.
			UnityEngine.Object.DestroyImmediate(this.mPanel.GetComponent<SpringPanel>());
		}
		this.mPanel.localPosition = this.mLocalPosition;
		this.mPanel.GetComponent<UIPanel>().clipRange = this.mRange;
		this.InitContents();
	}

	private void InitContents()
	{
		this.mTotalText.GetComponent<QMUILabelExtend>().SetText(this.mSelfBoard.TitleContent);
		this.mCloseBtn.FindChild(EncodedStringCache.jl()).GetComponent<QMUILabelExtend>().SetText(this.mSelfBoard.ButtonContent);
		this.mText.GetComponent<QMUILabelExtend>().SetText(this.mSelfBoard.TotalContent);
	}

	private void CloseScreen(GameObject go)
	{
		base.gameObject.SetActive(false);
	}

	private BoardContent mSelfBoard = new BoardContent();

	private Transform mTotalText;

	private Transform mCloseBtn;

	private Transform mText;

	private Vector3 mLocalPosition;

	private Vector4 mRange;

	private Transform mPanel;
}
