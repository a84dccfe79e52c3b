/*
 * Popup that lists a set of sign-in rewards and offers a single confirm button for claiming them.
 * SignInScreen opens it and calls InitByProgress with a cumulative tier of 1, 2 or 3, while
 * InitByDayIndex fills it for one day's rewards. Each init picks the single-reward or centred
 * button by reward count, relabels it, and binds it to the handler that matches the claim state. A
 * claim raises a front mask and sends a GetRewardRequest. The reply reaches OnReceiveSignInMsg
 * through the delegate on SignInScreen, which closes the popup on success and lowers the mask in
 * every case.
 */
using System.Collections.Generic;
using System.Reflection;
using Activities;
using App.Smithy;
using Display;
using Game.Requests;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class SignInRewardsScreen : MonoBehaviour
{
	/// <summary>
	/// Guards InitSelf so the child lookups run once. Both init methods call it themselves, so they
	/// work even if they are called before Awake.
	/// </summary>
	private bool mSelfInited;

	private GameObject mConfirmBtn_Center;

	private GameObject mConfirmBtn_One;

	/// <summary>
	/// Whichever of the two buttons the last init chose; only this one is given a click handler.
	/// </summary>
	private GameObject mConfirmBtn_Correct;

	private GameObject mMask;

	private GameObject mFrontMask;

	/// <summary>
	/// Tier given to InitByProgress, which GetContantSignInRewardsBtnClick turns into a day count.
	/// </summary>
	private int mProcess;

	private int mDayIndex;

	private void Awake()
	{
		if (!mSelfInited)
		{
			InitSelf();
		}
	}

	private void InitSelf()
	{
		if (!mSelfInited)
		{
			mSelfInited = true;
			mConfirmBtn_Center = transform.FindChild("Button_Center").gameObject;
			mConfirmBtn_One = transform.FindChild("Button_One").gameObject;
			mMask = transform.FindChild("Mask").gameObject;
			mFrontMask = transform.FindChild("FrontMask").gameObject;
		}
	}

	/// <summary>
	/// Subscribes only while the sign-in screen page exists and is active; otherwise this popup is
	/// not told about reward replies and its mask is never lowered.
	/// </summary>
	private void OnEnable()
	{
		GameObject pageGameObjectByType = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SIGN_IN_SCREEN);
		if (!(pageGameObjectByType == null) && pageGameObjectByType.activeInHierarchy)
		{
			SignInScreen component = pageGameObjectByType.GetComponent<SignInScreen>();
			if (component != null)
			{
				component.OnReceiveSignInMsg += OnReceiveSignInMsg;
			}
		}
	}

	/// <summary>
	/// Unsubscribes under the same condition as OnEnable, so the handler stays attached if that
	/// page was deactivated first.
	/// </summary>
	private void OnDisable()
	{
		GameObject pageGameObjectByType = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SIGN_IN_SCREEN);
		if (!(pageGameObjectByType == null) && pageGameObjectByType.activeInHierarchy)
		{
			SignInScreen component = pageGameObjectByType.GetComponent<SignInScreen>();
			if (component != null)
			{
				component.OnReceiveSignInMsg -= OnReceiveSignInMsg;
			}
		}
	}

	public void InitByProgress(int progress)
	{
		if (!mSelfInited)
		{
			InitSelf();
		}
		List<GameProtocol.SingleDropInfo> needOpenReward = SignInData.GetTierDropList(progress);
		// With no rewards for the tier the method returns before mProcess and any handlers are
		// set, so bindings from an earlier init remain.
		if (needOpenReward.Count <= 0)
		{
			return;
		}
		mProcess = progress;
		ItemGetScreen component = GetComponent<ItemGetScreen>();
		if (component != null)
		{
			component.ChangeTitleAndInitWithoutEffect(needOpenReward, LocalizedText2.GetTextById(202214), LocalizedText2.GetTextById(202214), null);
		}
		if (needOpenReward.Count == 1)
		{
			mConfirmBtn_Correct = mConfirmBtn_One;
		}
		else
		{
			mConfirmBtn_Correct = mConfirmBtn_Center;
		}
		QMUILabelExtend buttonLabel = mConfirmBtn_Correct.transform.FindChild("Label").GetComponent<QMUILabelExtend>();
		UISprite buttonSprite = mConfirmBtn_Correct.transform.FindChild("Sprite").GetComponent<UISprite>();
		// Claimed is tested before reached, so a tier that is already taken always shows text
		// 13306 with the white sprite and a click that does nothing. Example: progress 2 with
		// reward tier 3 and the fifteen-day reward taken lands here.
		if ((progress == 1 && SignInData.IsSevenDaysRewarded()) || (progress == 2 && SignInData.IsFifteenDaysRewarded()) || (progress == 3 && SignInData.IsFullDaysRewarded()))
		{
			buttonSprite.spriteName = "4_public_bai";
			buttonLabel.SetText(LocalizedText2.GetTextById(13306));
			buttonLabel.effectStyle = UILabel.Effect.None;
			UIEventListener.Get(mConfirmBtn_Correct).onClick = HaveGottenBtnClick;
		}
		else if ((progress == 1 && SignInData.GetRewardTier() >= 1) || (progress == 2 && SignInData.GetRewardTier() >= 2) || (progress == 3 && SignInData.GetRewardTier() >= 3))
		{
			buttonSprite.spriteName = "4_public_jin";
			buttonLabel.SetText(LocalizedText2.GetTextById(17368));
			buttonLabel.effectStyle = UILabel.Effect.Outline;
			UIEventListener.Get(mConfirmBtn_Correct).onClick = GetContantSignInRewardsBtnClick;
		}
		else
		{
			buttonSprite.spriteName = "4_public_bai";
			buttonLabel.SetText(LocalizedText2.GetTextById(17368));
			buttonLabel.effectStyle = UILabel.Effect.None;
			UIEventListener.Get(mConfirmBtn_Correct).onClick = CanNotGetBtnClick;
		}
		// Clicking the background mask closes the popup.
		UIEventListener.Get(mMask).onClick = CloseBtnClick;
	}

	private void HaveGottenBtnClick(GameObject go)
	{
	}

	private void GetContantSignInRewardsBtnClick(GameObject go)
	{
		// Maps the tier to the day count sent with the combine reward: 1 becomes 7, 2 becomes 15
		// and 3 becomes 31. Any other value sends 0.
		int rewardDays = 0;
		if (mProcess == 1)
		{
			rewardDays = 7;
		}
		else if (mProcess == 2)
		{
			rewardDays = 15;
		}
		else if (mProcess == 3)
		{
			rewardDays = 31;
		}
		// The front mask goes up before the request, so the claim cannot be sent twice while
		// waiting; OnReceiveSignInMsg lowers it.
		MakeButtonsCanClickOrNot(false);
		AnalyticsManager.Instance().SetDiamondSource(ClaimKind.COMBINE_SIGN_IN_REWARDS_BTN, string.Empty);
		AnalyticsManager.Instance().SetGoldSource(ChatEventKey.COMBINE_SIGN_IN_REWARDS, string.Empty);
		AnalyticsManager.Instance().SetItemSource(ClaimStateKind.CONTINUOUS_SIGN_IN_REWARDS, string.Empty);
		GetRewardRequest.SendGetReward(GameConfig.QMRewardModule.QMRM_COMBINE_REWARD, rewardDays);
	}

	private void CanNotGetBtnClick(GameObject go)
	{
		NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202213), ColorTag.Tone1, NoticeStyle.DefaultParam);
	}

	private void CloseBtnClick(GameObject go)
	{
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SIGN_IN_REWARDS, (SCREEN_TYPE)(-1));
	}

	public void InitByDayIndex(int dayIndex)
	{
		if (!mSelfInited)
		{
			InitSelf();
		}
		// Unlike mProcess in InitByProgress, the index is stored even when the day has no rewards.
		mDayIndex = dayIndex;
		List<GameProtocol.SingleDropInfo> needOpenReward = SignInData.GetDayDropList(dayIndex);
		if (needOpenReward.Count <= 0)
		{
			return;
		}
		ItemGetScreen component = GetComponent<ItemGetScreen>();
		if (component != null)
		{
			component.ChangeTitleAndInitWithoutEffect(needOpenReward, LocalizedText2.GetTextById(202212), LocalizedText2.GetTextById(202212), null);
		}
		if (needOpenReward.Count == 1)
		{
			mConfirmBtn_Correct = mConfirmBtn_One;
		}
		else
		{
			mConfirmBtn_Correct = mConfirmBtn_Center;
		}
		mConfirmBtn_Correct.transform.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(202211));
		mConfirmBtn_Correct.transform.FindChild("Sprite").GetComponent<UISprite>().spriteName = "4_public_jin";
		// A day's rewards always get the gold button and the claim handler; no claimed or
		// unreached state is checked here.
		UIEventListener.Get(mConfirmBtn_Correct).onClick = GetTodaySignInRewardsBtnClick;
		UIEventListener.Get(mMask).onClick = CloseBtnClick;
	}

	private void GetTodaySignInRewardsBtnClick(GameObject go)
	{
		MakeButtonsCanClickOrNot(false);
		AnalyticsManager.Instance().SetDiamondSource(ClaimKind.SIGN_IN_REWARDS_BTN, string.Empty);
		AnalyticsManager.Instance().SetGoldSource(ChatEventKey.SIGN_IN_REWARDS, string.Empty);
		AnalyticsManager.Instance().SetItemSource(ClaimStateKind.NOT_SIGN_IN_REWARDS, string.Empty);
		GetRewardRequest.SendGetReward(GameConfig.QMRewardModule.QMRM_FOR_SIGN, mDayIndex);
	}

	private void OnReceiveSignInMsg(GameProtocol.Zone_GetReward_Response response)
	{
		GameConfig.QMRewardModule iRewardType = (GameConfig.QMRewardModule)response.iRewardType;
		// Only a successful reply of the combine or per-day sign-in type closes the popup;
		// failures and other reward types leave it open.
		if (response.iResult == 0 && (iRewardType == GameConfig.QMRewardModule.QMRM_COMBINE_REWARD || iRewardType == GameConfig.QMRewardModule.QMRM_FOR_SIGN))
		{
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SIGN_IN_REWARDS, (SCREEN_TYPE)(-1));
		}
		// The mask is lowered for every forwarded reply, including failures, so the button can be
		// pressed again.
		MakeButtonsCanClickOrNot(true);
	}

	/// <summary>
	/// True hides the front mask so the buttons can be clicked; false shows it over them.
	/// </summary>
	private void MakeButtonsCanClickOrNot(bool canOrNot)
	{
		mFrontMask.SetActive(!canOrNot);
	}
}
