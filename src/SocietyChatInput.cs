/*
 * Guild-channel input: text and voice work only while the player is in a guild. Text sends are
 * spaced by at least iSendGap seconds, read from the channel config in Awake. A voice press starts
 * a recording and a release ends it through the shared handler.
 */
using System.Reflection;
using UnityEngine;
using GameConfig;
using Activities;
using Display;
using ZoneRequests;
using App.Smithy;

[Obfuscation(Exclude = true)]
public class SocietyChatInput : BaseChatInput
{
	private float mSendGap;

	/// <summary>
	/// Starts at -100 so that the first send passes whenever the gap is at most Time.time + 100.
	/// </summary>
	private float mLastSendTime = -100f;

	protected override void Awake()
	{
		base.Awake();
		mCurrentChannel = GameConfig.QMChatChannalType.QM_CCFT_GUILD;
		mSendGap = QMConfigCenter.Instance.ChatParamsConfigMgr.GetConfig(mCurrentChannel).iSendGap;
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
		if (!GuildManager.GetInstance().IsInGuild())
		{
			NoticeManager.Instance.PopNotice(string.Empty, 26014, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
		}
		else if (Time.time - mLastSendTime >= mSendGap)
		{
			mLastSendTime = Time.time;
			if (CheckContentAndNotice())
			{
				TalkMessageRequest.Send(mCurrentChannel, mTxtContent_input.text);
			}
		}
		else
		{
			NoticeManager.Instance.PopNotice(string.Empty, 26004, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
		}
	}

	protected override void SwitchToKeyboardBtnClick(GameObject go)
	{
		base.SwitchToKeyboardBtnClick(go);
	}

	protected override void RecVoiceBtnPress(GameObject go, bool pressed)
	{
		base.RecVoiceBtnPress(go, pressed);
		if (!LoginBridge.Enabled)
		{
			if (pressed)
			{
				NoticeManager.Instance.PopNotice(string.Empty, 26019, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
			}
		}
		else if (!GuildManager.GetInstance().IsInGuild() && pressed)
		{
			NoticeManager.Instance.PopNotice(string.Empty, 26014, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
		}
		else
		{
			if (pressed)
			{
				mRecHandler.StartRec(mCurrentChannel);
			}
			if (!pressed)
			{
				mRecHandler.EndRec();
			}
		}
	}

	protected override void OnRecSendResponseMsg(int result, object res)
	{
		base.OnRecSendResponseMsg(result, res);
	}
}
