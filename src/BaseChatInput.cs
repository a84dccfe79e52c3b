/*
 * Base input bar for the chat screen, with a keyboard group and a voice group that take turns
 * being shown. Awake finds the children by cached names, hides both switch buttons and wires the
 * click and press handlers. OnEnable subscribes to the talk response and resets the scroll panel's
 * position and clip; OnDisable unsubscribes. SendTextBtnClick is empty here and is left for
 * subclasses, which can use CheckContentAndNotice to reject blank text. The response handler shows
 * a notice and clears the typed text after the player's own text message is sent.
 */
using System;
using System.Reflection;
using UnityEngine;
using GameProtocol;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using Strings;

[ObfuscationAttribute(Exclude = true)]
public class BaseChatInput : MonoBehaviour
{
	protected GameObject mKeyboardGroup_go;
	protected UIInput mTxtContent_input;
	GameObject mSwitchBtn_toVoice;
	GameObject mSendBtn_keyboard;
	protected GameObject mVoiceGroup_go;
	GameObject mRecVoiceBtn;
	GameObject mSwitchBtn_toKeyboard;
	protected Transform mPanelTrans;
	protected GameConfig.QMChatChannalType mCurrentChannel;
	protected ChatVoiceHandler mRecHandler;
	/// <summary>
	/// Position and clip range that SetPanelAttributes applies to the scroll panel on every enable;
	/// subclasses can change them.
	/// </summary>
	protected Vector3 mPanelPos = new Vector3(0, 8.700012f, 0f);
	protected Vector4 mPanelClip = new Vector4(0, -83.70003f, 738f, 372f);
	protected virtual void Awake()
	{
		mKeyboardGroup_go = transform.FindChild(EncodedStringCache.Iv()).gameObject;
		mTxtContent_input = mKeyboardGroup_go.transform.FindChild(EncodedStringCache.IW()).GetComponent<UIInput>();
		mSwitchBtn_toVoice = mKeyboardGroup_go.transform.FindChild(EncodedStringCache.Iw()).gameObject;
		mSendBtn_keyboard = mKeyboardGroup_go.transform.FindChild(EncodedStringCache.IX()).gameObject;
		mVoiceGroup_go = transform.FindChild(EncodedStringCache.Ix()).gameObject;
		mRecVoiceBtn = mVoiceGroup_go.transform.FindChild(EncodedStringCache.IY()).gameObject;
		mSwitchBtn_toKeyboard = mVoiceGroup_go.transform.FindChild(EncodedStringCache.Iy()).gameObject;
		// The scroll panel is found under this object's grandparent, not under this object.
		mPanelTrans = transform.parent.parent.FindChild(EncodedStringCache.IZ());
		mRecHandler = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_CHAT).GetComponent<ChatVoiceHandler>();
		// Both switch buttons start hidden, so neither mode can be toggled until something shows
		// them again.
		mSwitchBtn_toKeyboard.SetActive(false);
		mSwitchBtn_toVoice.SetActive(false);
		UIEventListener.Get(mSwitchBtn_toVoice).onClick = SwitchToVoiceBtnClick;
		UIEventListener.Get(mSendBtn_keyboard).onClick = SendTextBtnClick;
		UIEventListener.Get(mSwitchBtn_toKeyboard).onClick = SwitchToKeyboardBtnClick;
		UIEventListener.Get(mRecVoiceBtn).onPress = RecVoiceBtnPress;
	}

	protected virtual void OnEnable()
	{
		// This is paired with the removal in OnDisable, so a disabled bar no longer reacts to talk
		// responses.
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSG_SC_ZONE_TALK_RESPONSE, OnRecSendResponseMsg);
		SetPanelAttributes();
	}

	protected void SetPanelAttributes()
	{
		// Removing any SpringPanel first keeps an ongoing spring animation from pulling the panel
		// away from the position set next.
		var sp = mPanelTrans.GetComponent<SpringPanel>();
		if (sp != null)
		{
			UnityEngine.Object.Destroy(sp);
		}
		mPanelTrans.localPosition = mPanelPos;
		mPanelTrans.GetComponent<UIPanel>().clipRange = mPanelClip;
	}

	protected virtual void OnDisable()
	{
		HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSG_SC_ZONE_TALK_RESPONSE, OnRecSendResponseMsg);
	}

	protected virtual void SwitchToVoiceBtnClick(GameObject go)
	{
		var param = QMConfigCenter.Instance.ChatParamsConfigMgr.GetConfig(mCurrentChannel);
		// The voice group is shown only when the channel config has iIsOpenVoiceChat equal to 1
		// and the login bridge is ready; otherwise a notice is shown.
		if (param.iIsOpenVoiceChat == 1 && LoginBridge.get_LoginReady())
		{
			mKeyboardGroup_go.SetActive(false);
			mVoiceGroup_go.SetActive(true);
		}
		else
		{
			NoticeManager.Instance.PopNotice(string.Empty, 26001, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
		}
	}

	protected virtual void SendTextBtnClick(GameObject go)
	{
	}

	protected bool CheckContentAndNotice()
	{
		bool ret = false;
		int msgID = 0;
		// Text that is empty after trimming is cleared from the input too, so leftover whitespace
		// does not stay behind.
		if (string.IsNullOrEmpty(mTxtContent_input.text.Trim()))
		{
			mTxtContent_input.text = string.Empty;
			msgID = 26002;
		}
		else
		{
			ret = true;
		}

		if (!ret && msgID != default(System.Int32))
		{
			NoticeManager.Instance.PopNotice("", msgID, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
		}
		return ret;
	}

	protected virtual void SwitchToKeyboardBtnClick(GameObject go)
	{
		mKeyboardGroup_go.SetActive(true);
		mVoiceGroup_go.SetActive(false);
	}

	protected virtual void RecVoiceBtnPress(GameObject go, bool pressed)
	{
		// Tints the button's child sprite gray while it is held and back to white on release.
		UISprite sp = mRecVoiceBtn.transform.FindChild(EncodedStringCache.Hz()).GetComponent<UISprite>();
		Color targetColor = Color.white;
		if (pressed)
		{
			targetColor = Color.gray;
		}
		sp.color = targetColor;
	}

	protected virtual void OnRecSendResponseMsg(int result, object res)
	{
		// A result of 0 means success; any other result is shown directly as the notice id.
		if (result == 0)
		{
			var response = (GameProtocol.Zone_TalkMsg_Response)res;
			if (IsMeSender(response))
			{
				NoticeManager.Instance.PopNotice("", 26005, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
				// A voice message leaves the typed text in place; only a text message clears it.
				if (!IsVoiceMsg(response))
				{
					mTxtContent_input.text = String.Empty;
				}
			}
		}
		else
		{
			NoticeManager.Instance.PopNotice("", result, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
		}
	}

	private bool IsMeSender(GameProtocol.Zone_TalkMsg_Response response)
	{
		bool ret = false;
		// Counts as the player's own only when the response has exactly one entry and that entry's
		// sender is the local player id.
		if (response.stInfo != null && response.stInfo.stInfo.Count == 1 && response.stInfo.stInfo[0].iSenderId == (long)GameContext.GetInstance().GetSelfPlayerData().GetPlayerId())
		{
			ret = true;
		}
		return ret;
	}

	private bool IsVoiceMsg(GameProtocol.Zone_TalkMsg_Response response)
	{
		bool ret = false;
		if (response.stInfo != null && response.stInfo.stInfo.Count == 1)
		{
			// Builds a full ChatMessage just to read IsTextEmpty, which also runs the word filter
			// and the icon lookup.
			ChatMessage msg = new ChatMessage(response.stInfo.stInfo[0]);
			ret = !msg.IsTextEmpty();
		}
		return ret;
	}
}
