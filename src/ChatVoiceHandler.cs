/*
 * Runs voice chat recording and playback through one state field plus callbacks handed to
 * LoginBridge. For recording, StartRec starts a per-frame countdown. EndRec is reached on button
 * release or when time runs out, and it passes OnRecEnd to LoginBridge. The chain then runs
 * OnRecEnd, OnRecognizeFinish and OnUploadFinish, and the last step sends a TalkMessageRequest.
 * For playback, a new PlayRec during playback switches to DIVERT_PLAY so that OnPlayFinish starts
 * the queued message. Background music is muted while recording or playing and restored
 * afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using GameConfig;
using Activities;
using Display;
using Strings;
using ZoneRequests;
using App.Smithy;

[Obfuscation(Exclude = true)]
public class ChatVoiceHandler : MonoBehaviour
{
	public delegate void VoidDelegate(bool isStartPlay, ChatMessage data);

	private Camera mCam;

	private Transform mRecStateInfos_trans;

	private Transform mRecingGroup_trans;

	private Transform mCancelRecGroup_trans;

	private GameConfig.QMChatChannalType mTargetChannel;

	private int mReceiverId;

	private string mReceiverName;

	private bool mIfCanceled;

	private int mAllowedRecTime;

	private int mRecedTime;

	private ChatMessage mCurrentChatMsg;

	private ChatMessage mNextChatMsg;

	public VoidDelegate OnRecPlayingStateChange;

	private string mVoiceText;

	/// <summary>
	/// Default minimum length in seconds; StartRec overwrites it from the channel config.
	/// </summary>
	private int REC_MIN_TIME = 5;

	private string mCurFilePath = string.Empty;

	private QM_VOICE_REC_STATE mCurrentRecState = QM_VOICE_REC_STATE.QM_RS_IDLE;

	/// <summary>
	/// With a minimum of 2 and a limit of 10, a recording cancelled at 5 s cannot be sent, but one
	/// cancelled at 10 s can.
	/// </summary>
	private bool IfCanSend
	{
		get
		{
			return (!mIfCanceled || mRecedTime >= mAllowedRecTime) && mRecedTime >= REC_MIN_TIME;
		}
	}

	private bool mIsRecognizeReady;

	private UIPanel mPanel_anima;

	private float mTimeCounter;

	private int mCurAnimaIndex;

	/// <summary>
	/// Six clip frames for the microphone level animation; the last two repeat the middle ones in
	/// reverse so the bar rises and falls.
	/// </summary>
	private Vector4[] micAnimationPanel_clipRanges = new Vector4[6]
	{
		new Vector4(0f, -35f, 45f, 1f),
		new Vector4(0f, -22f, 45f, 20f),
		new Vector4(0f, -10f, 45f, 45f),
		new Vector4(0f, 0f, 45f, 70f),
		new Vector4(0f, -10f, 45f, 45f),
		new Vector4(0f, -22f, 45f, 20f)
	};

	public float mAnimaSpeed = 0.25f;

	private void Awake()
	{
		mCam = RootUIManager.Instance.GetRootOfScreen(SCREEN_TYPE.ST_WORLD).GetComponent<Camera>();
		mRecStateInfos_trans = base.transform.FindChild(EncodedStringCache.CarpalAlary());
		mRecingGroup_trans = mRecStateInfos_trans.FindChild(EncodedStringCache.ReceiveBlear());
		mCancelRecGroup_trans = mRecStateInfos_trans.FindChild(EncodedStringCache.BrambleMemorandum());
		mPanel_anima = mRecingGroup_trans.FindChild(EncodedStringCache.PrenticeCogent()).GetComponent<UIPanel>();
		mRecStateInfos_trans.gameObject.SetActive(false);
	}

	/// <summary>
	/// While recording, holding the pointer over the status panel's collider marks the recording as
	/// cancelled and swaps the recording and cancel groups.
	/// </summary>
	private void Update()
	{
		if (mCurrentRecState == QM_VOICE_REC_STATE.QM_RS_RECING)
		{
			Vector3 mousePosition = Input.mousePosition;
			Ray ray = mCam.ScreenPointToRay(mousePosition);
			RaycastHit hitInfo;
			mIfCanceled = Physics.Raycast(ray, out hitInfo) && hitInfo.transform == mRecStateInfos_trans;
			mRecingGroup_trans.gameObject.SetActive(!mIfCanceled);
			mCancelRecGroup_trans.gameObject.SetActive(mIfCanceled);
			mTimeCounter += Time.deltaTime;
			// Moves the animation one frame every mAnimaSpeed seconds and wraps back to frame 0
			// after the sixth.
			if (mTimeCounter >= mAnimaSpeed)
			{
				mTimeCounter = 0f;
				mPanel_anima.clipRange = micAnimationPanel_clipRanges[mCurAnimaIndex];
				mCurAnimaIndex++;
				if (mCurAnimaIndex >= micAnimationPanel_clipRanges.Length)
				{
					mCurAnimaIndex = 0;
				}
			}
		}
		// Runs in every state: a middle mouse click calls LoginBridge.ClearResponses.
		if (Input.GetMouseButtonDown(2))
		{
			LoginBridge.ClearResponses();
		}
	}

	private void OnDisable()
	{
		AudioController.Instance.ChangeBgmVolume(1f);
	}

	/// <summary>
	/// If a recording is still running, it is ended with notice 26017. A cancelled recording goes
	/// idle quietly, and one shorter than REC_MIN_TIME shows 26016. Otherwise values[0] is kept as
	/// the file path for the recognition step.
	/// </summary>
	private void OnRecEnd(List<object> values)
	{
		UnityMiddleWare.Log(EncodedStringCache.AureoleAzalea());
		if (mCurrentRecState == QM_VOICE_REC_STATE.QM_RS_RECING)
		{
			mCurrentRecState = QM_VOICE_REC_STATE.QM_RS_IDLE;
			PopLoadingMask.Close();
			NoticeManager.Instance.PopNotice(string.Empty, 26017, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
			EndRec();
		}
		else if (mIfCanceled)
		{
			mCurrentRecState = QM_VOICE_REC_STATE.QM_RS_IDLE;
			PopLoadingMask.Close();
		}
		else if (mRecedTime < REC_MIN_TIME)
		{
			mCurrentRecState = QM_VOICE_REC_STATE.QM_RS_IDLE;
			PopLoadingMask.Close();
			NoticeManager.Instance.PopNotice(string.Empty, 26016, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
		}
		else if (!IfCanSend)
		{
			if (mCurrentRecState == QM_VOICE_REC_STATE.QM_RS_UPLOADING)
			{
				PopLoadingMask.Close();
				NoticeManager.Instance.PopNotice(string.Empty, 26018, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
			}
			mCurrentRecState = QM_VOICE_REC_STATE.QM_RS_IDLE;
		}
		else
		{
			mCurFilePath = (string)values[0];
			LoginBridge.SetNamedResponse(mCurFilePath, OnRecognizeFinish);
		}
	}

	/// <summary>
	/// A status of 0 in values[0] means success; the text in values[2] is stored and sent together
	/// with the voice message.
	/// </summary>
	private void OnRecognizeFinish(List<object> values)
	{
		UnityMiddleWare.Log(EncodedStringCache.CrownForearm() + (string)values[1] + EncodedStringCache.EtchVivaciou() + (int)values[0]);
		if ((int)values[0] == 0)
		{
			mVoiceText = (string)values[2];
			LoginBridge.SetNamedResponseTwo(mCurFilePath, OnUploadFinish);
			return;
		}
		mCurrentRecState = QM_VOICE_REC_STATE.QM_RS_IDLE;
		PopLoadingMask.Close();
		NoticeManager.Instance.PopNotice(string.Empty, 26018, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
	}

	/// <summary>
	/// On success, values[2] is sent as the voice payload along with the recorded seconds and the
	/// recognized text.
	/// </summary>
	private void OnUploadFinish(List<object> values)
	{
		UnityMiddleWare.Log(EncodedStringCache.TweezersTurbid() + (string)values[1] + EncodedStringCache.EtchVivaciou() + (int)values[0]);
		mCurrentRecState = QM_VOICE_REC_STATE.QM_RS_IDLE;
		PopLoadingMask.Close();
		if ((int)values[0] != 0)
		{
			NoticeManager.Instance.PopNotice(string.Empty, 26018, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
		}
		else
		{
			TalkMessageRequest.Send(mTargetChannel, mReceiverId, mReceiverName, (string)values[2], mRecedTime, mVoiceText);
		}
	}

	/// <summary>
	/// In DIVERT_PLAY, the state is left unchanged and a coroutine calls PlayRec with the queued
	/// message. This path returns early, so the volume is not restored and the listener is not told
	/// playback stopped.
	/// </summary>
	private void OnPlayFinish(List<object> values)
	{
		UnityMiddleWare.Log(EncodedStringCache.FalloPrelacy() + (string)values[0]);
		if (mCurrentRecState == QM_VOICE_REC_STATE.QM_RS_DIVERT_PLAY)
		{
			StartCoroutine(Test());
			return;
		}
		if (mCurrentRecState == QM_VOICE_REC_STATE.QM_RS_PLAYING)
		{
			mCurrentRecState = QM_VOICE_REC_STATE.QM_RS_IDLE;
		}
		// Music stays muted if a recording started while playback was running.
		if (mCurrentRecState != QM_VOICE_REC_STATE.QM_RS_RECING && mCurrentRecState != QM_VOICE_REC_STATE.QM_RS_UPLOADING)
		{
			AudioController.Instance.ChangeBgmVolume(1f);
		}
		if (OnRecPlayingStateChange != null)
		{
			OnRecPlayingStateChange(false, mCurrentChatMsg);
		}
	}

	private IEnumerator Test()
	{
		yield return new WaitForSeconds(0.3f);
		PlayRec(mNextChatMsg);
	}

	/// <summary>
	/// Public channels pass receiver id 0 and an empty name.
	/// </summary>
	public void StartRec(GameConfig.QMChatChannalType channal)
	{
		StartRec(channal, 0, string.Empty);
	}

	public void StartRec(GameConfig.QMChatChannalType channal, string receiverName)
	{
		StartRec(channal, 0, receiverName);
	}

	/// <summary>
	/// Refuses to start while recording or uploading. The state is set to RECING before
	/// StopPlayRec, so that call only clears responses and does not reset the state to idle.
	/// </summary>
	public void StartRec(GameConfig.QMChatChannalType channal, int receiverId, string receiverName)
	{
		if (!LoginBridge.get_LoginReady())
		{
			NoticeManager.Instance.PopNotice(string.Empty, 26015, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
			return;
		}
		if (mCurrentRecState == QM_VOICE_REC_STATE.QM_RS_RECING || mCurrentRecState == QM_VOICE_REC_STATE.QM_RS_UPLOADING)
		{
			NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202059), ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
			return;
		}
		mCurrentRecState = QM_VOICE_REC_STATE.QM_RS_RECING;
		StopPlayRec();
		mIfCanceled = false;
		mTargetChannel = channal;
		mReceiverId = receiverId;
		mReceiverName = receiverName;
		QMChatParamsConfig config = QMConfigCenter.Instance.ChatParamsConfigMgr.GetConfig(channal);
		mAllowedRecTime = config.iVoiceTimeLimit;
		REC_MIN_TIME = config.iMinRecTime;
		mRecedTime = 0;
		mRecStateInfos_trans.gameObject.SetActive(true);
		mRecingGroup_trans.gameObject.SetActive(true);
		mCancelRecGroup_trans.gameObject.SetActive(false);
		string hint = LocalizedText2.GetTextByIdColoredFormat(26008, ColorTag.Tone0, new object[] { mAllowedRecTime.ToString() });
		mRecingGroup_trans.FindChild(EncodedStringCache.DacryOvary()).GetComponent<QMUILabelExtend>().SetText(hint);
		string cancelHint = LocalizedText2.GetTextByIdColored(26009, ColorTag.Tone0);
		mCancelRecGroup_trans.FindChild(EncodedStringCache.DikeMinimum()).GetComponent<QMUILabelExtend>().SetText(cancelHint);
		AudioController.Instance.ChangeBgmVolume(0f);
		// The flag turns true in the same call, so the countdown's wait loop is skipped on its
		// first frame.
		mIsRecognizeReady = false;
		string fileName = string.Format(EncodedStringCache.ProvocativeProbabilist(), Application.persistentDataPath, DateTime.Now.ToFileTime());
		LoginBridge.HandleUserTag(fileName);
		mIsRecognizeReady = true;
		StartCoroutine(StartTimeCountDown());
		mCurrentChatMsg = null;
		if (OnRecPlayingStateChange != null)
		{
			OnRecPlayingStateChange(false, mCurrentChatMsg);
		}
	}

	/// <summary>
	/// Waits one frame, then each frame shows the elapsed seconds rounded up, so 0.1 s shows 1.
	/// Once the timer passes mAllowedRecTime, it calls EndRec on its own.
	/// </summary>
	private IEnumerator StartTimeCountDown()
	{
		yield return 0;
		float timer = 0f;
		while (!mIsRecognizeReady && timer <= 3f)
		{
			timer += Time.deltaTime;
		}
		timer = 0f;
		while (timer <= (float)mAllowedRecTime)
		{
			mRecedTime = Mathf.CeilToInt(timer);
			mRecingGroup_trans.FindChild(EncodedStringCache.GinMourn()).GetComponent<QMUILabelExtend>()
				.SetText(mRecedTime + EncodedStringCache.GetString290());
			timer += Time.deltaTime;
			yield return 0;
		}
		EndRec();
	}

	/// <summary>
	/// StopAllCoroutines stops the countdown and any pending replay. The loading mask opened here
	/// is closed later by the callback chain. Only a RECING state moves on, to UPLOADING or to IDLE
	/// if cancelled.
	/// </summary>
	public void EndRec()
	{
		if (!LoginBridge.get_LoginReady())
		{
			return;
		}
		if (mCurrentRecState != QM_VOICE_REC_STATE.QM_RS_IDLE)
		{
			PopLoadingMask.Open();
		}
		mRecStateInfos_trans.gameObject.SetActive(false);
		StopAllCoroutines();
		AudioController.Instance.ChangeBgmVolume(1f);
		if (mCurrentRecState == QM_VOICE_REC_STATE.QM_RS_RECING)
		{
			if (!mIfCanceled)
			{
				mCurrentRecState = QM_VOICE_REC_STATE.QM_RS_UPLOADING;
			}
			else
			{
				mCurrentRecState = QM_VOICE_REC_STATE.QM_RS_IDLE;
			}
			Debug.Log(EncodedStringCache.DitchPress());
			LoginBridge.SetMainResponse(OnRecEnd);
		}
	}

	public void PlayRec(ChatMessage chatMsg)
	{
		if (!LoginBridge.get_LoginReady())
		{
			NoticeManager.Instance.PopNotice(string.Empty, 26015, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
			return;
		}
		if (mCurrentRecState == QM_VOICE_REC_STATE.QM_RS_RECING || mCurrentRecState == QM_VOICE_REC_STATE.QM_RS_UPLOADING)
		{
			return;
		}
		if (mCurrentRecState == QM_VOICE_REC_STATE.QM_RS_PLAYING)
		{
			mNextChatMsg = chatMsg;
			mCurrentRecState = QM_VOICE_REC_STATE.QM_RS_DIVERT_PLAY;
			LoginBridge.ClearResponses();
			return;
		}
		// Messages whose IsTextEmpty returns true are skipped; HttpUrl is what gets played.
		if (!chatMsg.IsTextEmpty())
		{
			mCurrentRecState = QM_VOICE_REC_STATE.QM_RS_PLAYING;
			mCurrentChatMsg = chatMsg;
			AudioController.Instance.ChangeBgmVolume(0f);
			LoginBridge.SetBoundResponse(chatMsg.HttpUrl(), OnPlayFinish);
			if (OnRecPlayingStateChange != null)
			{
				OnRecPlayingStateChange(true, mCurrentChatMsg);
			}
		}
	}

	/// <summary>
	/// Compares messages by HttpUrl and not by reference, and is true only while in PLAYING.
	/// </summary>
	public bool IsThisMsgPlaying(ChatMessage chatMsg)
	{
		bool result = false;
		if (mCurrentChatMsg != null && chatMsg != null)
		{
			result = mCurrentChatMsg.HttpUrl() == chatMsg.HttpUrl() && mCurrentRecState == QM_VOICE_REC_STATE.QM_RS_PLAYING;
		}
		return result;
	}

	/// <summary>
	/// Does nothing unless login is ready, and only the PLAYING state is reset; other states stay
	/// as they are.
	/// </summary>
	public void StopPlayRec()
	{
		if (LoginBridge.get_LoginReady())
		{
			LoginBridge.ClearResponses();
			if (mCurrentRecState == QM_VOICE_REC_STATE.QM_RS_PLAYING)
			{
				mCurrentRecState = QM_VOICE_REC_STATE.QM_RS_IDLE;
			}
		}
	}
}
