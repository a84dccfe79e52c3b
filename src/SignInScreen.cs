/*
 * Main sign-in screen: it shows the month's signed-in progress, three cumulative tier reward
 * buttons, an info tip and the daily reward grid owned by SignInRewardItemsManager. On enable it
 * registers DoOnReceiveSignInMsg for reward replies and draws everything from SignInData. The tier
 * buttons open SignInRewardsScreen through ShowRewardsBySignInProgress. When a successful sign-in
 * or combine reward reply arrives, it redraws and pops one notice listing each drop. It then
 * forwards every reply, successful or not, through OnReceiveSignInMsg, which SignInRewardsScreen
 * subscribes to while it is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Activities;
using App.Smithy;
using Display;
using GameProtocol;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class SignInScreen : PopRegisteredInScreenType
{
	/// <summary>
	/// Signature of the forwarding hook; it carries the already cast reward reply.
	/// </summary>
	public delegate void VoidDelegate(Zone_GetReward_Response response);

	private GameObject mCloseBtn;

	private SignInRewardItemsManager mRewardsManager;

	private UISlider mSignInProgress;

	private GameObject mRewardBtn1;

	private GameObject mRewardBtn2;

	private GameObject mRewardBtn3;

	private GameObject mInfoBtn;

	private QMUILabelExtend mSignedInCount;

	/// <summary>
	/// Public delegate field that SignInRewardsScreen adds its handler to and removes it from; it
	/// is invoked last in DoOnReceiveSignInMsg.
	/// </summary>
	public VoidDelegate OnReceiveSignInMsg;

	private void Awake()
	{
		// Every control is looked up under "FullScreen_12Days_Item", and a missing child fails
		// here with a null reference.
		Transform transform = base.transform.FindChild("FullScreen_12Days_Item");
		mCloseBtn = transform.FindChild("Button_Close").gameObject;
		mRewardsManager = transform.FindChild("SignInRewardItemsManager").GetComponent<SignInRewardItemsManager>();
		mSignedInCount = transform.FindChild("CurDaysLabel").GetComponent<QMUILabelExtend>();
		mSignInProgress = transform.FindChild("GD_Process").GetComponent<UISlider>();
		Transform buttons = transform.FindChild("Buttons");
		mRewardBtn1 = buttons.FindChild("Button_01_01").gameObject;
		mRewardBtn2 = buttons.FindChild("Button_01_02").gameObject;
		mRewardBtn3 = buttons.FindChild("Button_01_03").gameObject;
		mInfoBtn = transform.FindChild("Button_Info").gameObject;
		UIEventListener.Get(mCloseBtn).onClick = CloseBtnClick;
		UIEventListener.Get(mRewardBtn1).onClick = RewardBtn1Click;
		UIEventListener.Get(mRewardBtn2).onClick = RewardBtn2Click;
		UIEventListener.Get(mRewardBtn3).onClick = RewardBtn3Click;
		// The info button uses onPress instead of onClick so that InfoBtnClick receives the
		// pressed state and the tip can follow press and release.
		UIEventListener.Get(mInfoBtn).onPress = InfoBtnClick;
		ShowConfigTexts();
	}

	private void ShowConfigTexts()
	{
		Transform transform = base.transform.FindChild("FrontLayerLabels");
		string stringByTextID = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(21004);
		transform.FindChild("RFD_Title").GetComponent<QMUILabelExtend>().SetText(stringByTextID);
		stringByTextID = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(21005);
		transform.FindChild("GD_Title").GetComponent<QMUILabelExtend>().SetText(stringByTextID);
		stringByTextID = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(21006);
		transform.FindChild("CurDaysTagLabel").GetComponent<QMUILabelExtend>().SetText(stringByTextID);
	}

	protected override void LogicOnEnable()
	{
		base.LogicOnEnable();
		// The reply callback is registered before the first draw, so a reply to a claim made on
		// this screen finds its handler.
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.RESP_GET_REWARD, DoOnReceiveSignInMsg);
		Show();
		mRewardsManager.Show();
		EndLogic();
	}

	protected override void LogicOnDisable()
	{
		base.LogicOnDisable();
		HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.RESP_GET_REWARD);
	}

	private void Show()
	{
		UITexture icon1 = mRewardBtn1.transform.FindChild("Icon").GetComponent<UITexture>();
		UITexture icon2 = mRewardBtn2.transform.FindChild("Icon").GetComponent<UITexture>();
		UITexture icon3 = mRewardBtn3.transform.FindChild("Icon").GetComponent<UITexture>();
		// Reward tier from SignInData: each reached tier shows its icon with "QyShader_UI/Normal"
		// and each unreached tier with "3DStandard". Example: tier 2 gives icons 1 and 2 normal
		// and icon 3 "3DStandard"; any value other than 1, 2 or 3 treats every icon as unreached.
		int signInCount = SignInData.GetRewardTier();
		if (signInCount == 3)
		{
			icon1.shader = Shader.Find("QyShader_UI/Normal");
			icon2.shader = Shader.Find("QyShader_UI/Normal");
			icon3.shader = Shader.Find("QyShader_UI/Normal");
		}
		else if (signInCount == 2)
		{
			icon1.shader = Shader.Find("QyShader_UI/Normal");
			icon2.shader = Shader.Find("QyShader_UI/Normal");
			icon3.shader = Shader.Find("3DStandard");
		}
		else if (signInCount == 1)
		{
			icon1.shader = Shader.Find("QyShader_UI/Normal");
			icon2.shader = Shader.Find("3DStandard");
			icon3.shader = Shader.Find("3DStandard");
		}
		else
		{
			icon1.shader = Shader.Find("3DStandard");
			icon2.shader = Shader.Find("3DStandard");
			icon3.shader = Shader.Find("3DStandard");
		}
		SetConstantSignInRewardAnimation();
		int count = SignInData.GetSignedInDays().Count;
		int daysInMonth = GameUtility.GetDaysInServerMonth();
		// The double casts avoid integer division. Example: 10 signed days in a 30-day server
		// month gives a slider value of about 0.333.
		double sliderValue = (double)count * 1.0 / (double)daysInMonth;
		mSignInProgress.sliderValue = (float)sliderValue;
		// The day count is coloured with Tone11 and inserted as the argument of text 21003.
		string content = new LocalizedText2(count.ToString(), ColorTag.Tone11).GetText();
		LocalizedText2 mst = new LocalizedText2(21003, ColorTag.Tone0, new object[] { content });
		mSignedInCount.SetText(mst.GetText());
	}

	private void SetConstantSignInRewardAnimation()
	{
		ShowScaleAnima();
	}

	/// <summary>
	/// Uses the same per-tier rule as ShowScaleAnima but shakes each "RFDItemBgGet" background. The
	/// shake amount is (0.005, 0.01, 0), lasting 0.4 seconds after a 1-second delay with linear
	/// easing.
	/// </summary>
	private void ShowShakeAnima()
	{
		int signInCount = SignInData.GetRewardTier();
		Hashtable hashtable = new Hashtable();
		hashtable.Add("amount", new Vector3(0.005f, 0.01f, 0f));
		hashtable.Add("time", 0.4f);
		hashtable.Add("delay", 1f);
		hashtable.Add("easetype", iTween.EaseType.linear);
		if (signInCount >= 1 && !SignInData.IsSevenDaysRewarded())
		{
			GameObjectUtil.Shake(mRewardBtn1.transform.FindChild("RFDItemBgGet").gameObject, hashtable);
		}
		else
		{
			GameObjectUtil.StopShake(mRewardBtn1.transform.FindChild("RFDItemBgGet").gameObject);
		}
		if (signInCount >= 2 && !SignInData.IsFifteenDaysRewarded())
		{
			GameObjectUtil.Shake(mRewardBtn2.transform.FindChild("RFDItemBgGet").gameObject, hashtable);
		}
		else
		{
			GameObjectUtil.StopShake(mRewardBtn2.transform.FindChild("RFDItemBgGet").gameObject);
		}
		if (signInCount >= 3 && !SignInData.IsFullDaysRewarded())
		{
			GameObjectUtil.Shake(mRewardBtn3.transform.FindChild("RFDItemBgGet").gameObject, hashtable);
		}
		else
		{
			GameObjectUtil.StopShake(mRewardBtn3.transform.FindChild("RFDItemBgGet").gameObject);
		}
	}

	/// <summary>
	/// A tier pulses when it is reached but not yet claimed. Tier 1 needs a reward tier of at least
	/// 1 and the seven-day reward unclaimed, tier 2 at least 2 with the fifteen-day reward
	/// unclaimed, and tier 3 at least 3 with the full-month reward unclaimed. Otherwise the tween
	/// is disabled and the scale reset to one, so the background does not stay at a mid-tween size.
	/// </summary>
	private void ShowScaleAnima()
	{
		int signInCount = SignInData.GetRewardTier();
		if (signInCount >= 1 && !SignInData.IsSevenDaysRewarded())
		{
			mRewardBtn1.transform.FindChild("RFDItemBgGet").GetComponent<TweenScale>().enabled = true;
		}
		else
		{
			mRewardBtn1.transform.FindChild("RFDItemBgGet").GetComponent<TweenScale>().enabled = false;
			mRewardBtn1.transform.FindChild("RFDItemBgGet").localScale = Vector3.one;
		}
		if (signInCount >= 2 && !SignInData.IsFifteenDaysRewarded())
		{
			mRewardBtn2.transform.FindChild("RFDItemBgGet").GetComponent<TweenScale>().enabled = true;
		}
		else
		{
			mRewardBtn2.transform.FindChild("RFDItemBgGet").GetComponent<TweenScale>().enabled = false;
			mRewardBtn2.transform.FindChild("RFDItemBgGet").localScale = Vector3.one;
		}
		if (signInCount >= 3 && !SignInData.IsFullDaysRewarded())
		{
			mRewardBtn3.transform.FindChild("RFDItemBgGet").GetComponent<TweenScale>().enabled = true;
		}
		else
		{
			mRewardBtn3.transform.FindChild("RFDItemBgGet").GetComponent<TweenScale>().enabled = false;
			mRewardBtn3.transform.FindChild("RFDItemBgGet").localScale = Vector3.one;
		}
	}

	private void CloseBtnClick(GameObject go)
	{
		// After closing, the base class's OpenNeedOpenScreen runs.
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SIGN_IN_SCREEN, (SCREEN_TYPE)(-1));
		OpenNeedOpenScreen();
	}

	private void RewardBtn1Click(GameObject go)
	{
		ShowRewardsBySignInProgress(1);
	}

	private void RewardBtn2Click(GameObject go)
	{
		ShowRewardsBySignInProgress(2);
	}

	private void RewardBtn3Click(GameObject go)
	{
		ShowRewardsBySignInProgress(3);
	}

	private void ShowRewardsBySignInProgress(int progress)
	{
		// The rewards popup page is switched in first, then its component is fetched and given the
		// tier.
		RootUIManager.Instance.SwitchTargetScreen((SCREEN_TYPE)(-1), SCREEN_TYPE.SIGN_IN_REWARDS);
		SignInRewardsScreen component = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SIGN_IN_REWARDS).GetComponent<SignInRewardsScreen>();
		component.InitByProgress(progress);
	}

	private void InfoBtnClick(GameObject go, bool isPressed)
	{
		// Joins five config texts with newlines, without a trailing one, and hands the press state
		// to TipsManager along with the text.
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(21008) + "\n");
		stringBuilder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(21009) + "\n");
		stringBuilder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(21010) + "\n");
		stringBuilder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(21011) + "\n");
		stringBuilder.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(21012));
		TipsManager.GetInstance().Show(go, isPressed, new LocalizedText2(stringBuilder.ToString(), ColorTag.Tone1), 22, 500);
	}

	private void DoOnReceiveSignInMsg(int result, object response)
	{
		// The reply is cast before the result is checked, because it is forwarded through
		// OnReceiveSignInMsg whatever the result.
		Zone_GetReward_Response zone_GetReward_Response = (Zone_GetReward_Response)response;
		if (result == 0)
		{
			GameConfig.QMRewardModule iRewardType = (GameConfig.QMRewardModule)zone_GetReward_Response.iRewardType;
			if (iRewardType == GameConfig.QMRewardModule.QMRM_COMBINE_REWARD || iRewardType == GameConfig.QMRewardModule.QMRM_FOR_SIGN)
			{
				// Redraws the icons, animations and progress so that a newly claimed tier stops
				// pulsing.
				Show();
				List<LocalizedText2> list = new List<LocalizedText2>();
				List<SingleDropInfo> stSingleDropInfo = zone_GetReward_Response.stDropList.stSingleDropInfo;
				for (int i = 0; i < stSingleDropInfo.Count; i++)
				{
					SingleDropInfo singleDropInfo = stSingleDropInfo[i];
					ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(singleDropInfo.iDropType);
					string text = QMNGUITools.GetColoredName(type, singleDropInfo.iDropID);
					// BRACKET_BEGIN serves as a placeholder: TAG_END is swapped out, "</c>"
					// becomes "</color>", and TAG_END is restored. Any "</c>" inside TAG_END is
					// therefore left unchanged.
					text = text.Replace(ColorMst.TAG_END, TagName.BRACKET_BEGIN);
					text = text.Replace("</c>", "</color>");
					text = text.Replace(TagName.BRACKET_BEGIN, ColorMst.TAG_END);
					text = text.Replace(TagName.BRACKETS_END, TagName.BRACKETS_END_WITH_SLASH);
					// The amount is prefixed with BRACKETS_BEGIN and coloured Tone14; it follows
					// the Tone14 text 15361 and the item name in the notice line.
					string amountText = new LocalizedText2(TagName.BRACKETS_BEGIN + singleDropInfo.iDropAmt.ToString(), ColorTag.Tone14).GetText();
					string content = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15361);
					content = new LocalizedText2(content, ColorTag.Tone14).GetText();
					string noticeText = content + text + amountText;
					// For sky crystal and gold, the name is set apart from the prefix and the
					// amount with TagName.BLANK on both sides.
					if (type == ECONOMY_RESOURCE_TYPE.ERT_VIRTUAL_SKY_CRYSTAL || type == ECONOMY_RESOURCE_TYPE.ERT_VIRTUAL_GOLD)
					{
						text.Replace("</color>", string.Empty);
						text.Replace(TagName.BRACKETS_BEGIN, string.Empty);
						noticeText = content + TagName.BLANK + text + TagName.BLANK + amountText;
					}
					LocalizedText2 item = new LocalizedText2(noticeText);
					list.Add(item);
				}
				// All drop lines are popped together as a single notice in NEEDTIMES style.
				NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(string.Empty, ColorTag.Tone1), list, Vector3.zero, NoticeStyle.NEEDTIMES);
			}
		}
		// Forwarded for every reply, including failures and unrelated reward types, so subscribers
		// must check iResult and iRewardType themselves.
		if (OnReceiveSignInMsg != null)
		{
			OnReceiveSignInMsg(zone_GetReward_Response);
		}
	}
}
