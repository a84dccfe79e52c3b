/*
 * Private-chat input: both sending text and starting a voice recording need a receiver name that
 * is not empty and is not the player's own nickname. When the typed name matches the stored chat
 * target's sender name, that sender's id goes with the request. Otherwise only the name is sent.
 * SetChatTarget fills the receiver field from a chosen message so that it names the other party.
 */
using System.Reflection;
using UnityEngine;
using GameConfig;
using Activities;
using Battle2;
using Display;
using Strings;
using ZoneRequests;
using App.Smithy;

[Obfuscation(Exclude = true)]
public class PrivateChatInput : BaseChatInput
{
	private UIInput mReceiverInput;

	private ChatMessage mChatTarget;

	protected override void Awake()
	{
		base.Awake();
		mCurrentChannel = GameConfig.QMChatChannalType.QM_CCFT_PRIVATE;
		// The receiver name field is read on every send and on every press of the record button.
		mReceiverInput = base.transform.FindChild(EncodedStringCache.ScribblerScleral()).GetComponent<UIInput>();
	}

	protected override void OnEnable()
	{
		base.OnEnable();
	}

	protected override void OnDisable()
	{
		base.OnDisable();
	}

	protected override void SwitchToVoiceBtnClick(GameObject go)
	{
		base.SwitchToVoiceBtnClick(go);
	}

	protected override void SendTextBtnClick(GameObject go)
	{
		base.SendTextBtnClick(go);
		if (CheckContentAndNotice())
		{
			if (!string.IsNullOrEmpty(mReceiverInput.text))
			{
				if (mReceiverInput.text != GameContext.GetInstance().GetMainPlayer()
					.GetNick())
				{
					// The id is used only when the typed name still equals the stored target's
					// sender; an edited name falls back to sending by name.
					if (mChatTarget != null && mReceiverInput.text == mChatTarget.SenderName())
					{
						TalkMessageRequest.Send(mCurrentChannel, mChatTarget.SenderId(), mChatTarget.SenderName(), mTxtContent_input.text);
					}
					else
					{
						TalkMessageRequest.Send(mCurrentChannel, mReceiverInput.text, mTxtContent_input.text);
					}
				}
				else
				{
					NoticeManager.Instance.PopNotice(string.Empty, 26012, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
				}
			}
			else
			{
				NoticeManager.Instance.PopNotice(string.Empty, 26011, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
			}
		}
	}

	protected override void SwitchToKeyboardBtnClick(GameObject go)
	{
		base.SwitchToKeyboardBtnClick(go);
	}

	/// <summary>
	/// Pressing starts recording and releasing calls EndRec whenever the receiver field is not
	/// empty. A release after a refused start still reaches EndRec, which acts on the handler's own
	/// state.
	/// </summary>
	protected override void RecVoiceBtnPress(GameObject go, bool pressed)
	{
		base.RecVoiceBtnPress(go, pressed);
		// While voice is disabled, a press shows notice 26019 and a release is ignored.
		if (!LoginBridge.Enabled)
		{
			if (pressed)
			{
				NoticeManager.Instance.PopNotice(string.Empty, 26019, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
			}
			return;
		}
		if (!string.IsNullOrEmpty(mReceiverInput.text))
		{
			if (pressed)
			{
				if (mReceiverInput.text != GameContext.GetInstance().GetMainPlayer()
					.GetNick())
				{
					if (mChatTarget != null && mReceiverInput.text == mChatTarget.SenderName())
					{
						mRecHandler.StartRec(mCurrentChannel, mChatTarget.SenderId(), mChatTarget.SenderName());
					}
					else
					{
						mRecHandler.StartRec(mCurrentChannel, mReceiverInput.text);
					}
				}
				else
				{
					NoticeManager.Instance.PopNotice(string.Empty, 26012, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
				}
			}
			if (!pressed)
			{
				mRecHandler.EndRec();
			}
		}
		else
		{
			NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(26011), ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
		}
	}

	protected override void OnRecSendResponseMsg(int result, object res)
	{
		base.OnRecSendResponseMsg(result, res);
	}

	/// <summary>
	/// If the chosen message was sent by the player, the field gets ReceiverName. That name differs
	/// from SenderName, so later sends to that target use the name-only overloads.
	/// </summary>
	public void SetChatTarget(ChatMessage chatTarget)
	{
		mChatTarget = chatTarget;
		if (chatTarget.SenderId() == (long)GameContext.GetInstance().GetMainPlayer().GetPlayerId())
		{
			mReceiverInput.text = chatTarget.ReceiverName();
		}
		else
		{
			mReceiverInput.text = chatTarget.SenderName();
		}
	}
}
