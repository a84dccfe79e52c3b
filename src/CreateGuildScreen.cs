/*
 * Shows the guild creation form, with a flag picker, a name input and a cost panel, and sends the
 * create request when the player has enough diamonds and the name passes the checks. Awake caches
 * the child transforms and wires the buttons once. Each enable resets the click throttle,
 * registers with GuildManager and refills the three groups before EndLogic. The chosen flag id is
 * kept in GuildManager, not here: InitFlagGroup stores the default id through SetFlagChangeCount,
 * ResponeOnChangeFlag reloads the picture from GetFlagChangeCount, and OnCreateClick sends that
 * same id with the name.
 */
using System.Reflection;
using A;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using GameConfig;
using Strings;
using Traps;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class CreateGuildScreen : BaseUI
{
	private void Awake()
	{
		this.mTran = base.transform;
		this.mFlagGroup = this.mTran.FindChild(EncodedStringCache.aIx());
		this.mNameGroup = this.mTran.FindChild(EncodedStringCache.aIY());
		this.mLimitGroup = this.mTran.FindChild(EncodedStringCache.aIy());
		this.mCreateBtn = this.mTran.FindChild(EncodedStringCache.aIZ());
		this.mInput = this.mNameGroup.FindChild(EncodedStringCache.aIz()).GetComponent<UIInput>();
		this.mTran.FindChild(EncodedStringCache.aiA()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17301));
		this.mCreateBtn.GetComponentInChildren<QMUILabelExtend>().SetText(new LocalizedText2(17301));
		UIEventListener.Get(this.mCreateBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnCreateClick);
		UIEventListener.Get(this.mTran.FindChild(EncodedStringCache.od()).gameObject).onClick = new UIEventListener.VoidDelegate(this.OnCloseClick);
		UIEventListener.Get(this.mTran.FindChild(EncodedStringCache.KI()).gameObject).onClick = new UIEventListener.VoidDelegate(this.OnCloseClick);
	}

	protected override void LogicOnEnable()
	{
		// Reset on every enable, so the first click after opening is not throttled as long as
		// GetNowSeconds is above CREATE_GAP.
		this.mLastCreateTime = 0;
		GuildManager.GetInstance().RegisterScreen(this);
		this.InitFlagGroup();
		this.InitNameGroup();
		this.InitLimitGroup();
		this.EndLogic();
	}

	private void InitFlagGroup()
	{
		this.mFlagGroup.FindChild(EncodedStringCache.fl()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17302));
		this.mFlagGroup.FindChild(EncodedStringCache.aia()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17303));
		QMGuildFlagConfig defaultConfig = QMConfigCenter.Instance.GuildFlagConfigManager.GetDefaultConfig();
		if (defaultConfig != null)
		{
			// Overwrites any earlier flag choice each time the screen is enabled, so a reopened
			// form starts from the default flag.
			GuildManager.GetInstance().SetFlagChangeCount(defaultConfig.iFlagID);
			this.mFlagGroup.FindChild(EncodedStringCache.aiB()).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureMask, CommonTools.GetStringFromByteArr(defaultConfig.szFlagPicName));
		}
		UIEventListener.Get(this.mFlagGroup.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnFlagClick);
	}

	private void InitNameGroup()
	{
		this.mNameGroup.FindChild(EncodedStringCache.fl()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17304));
		this.mInput.defaultText = new LocalizedText2(17305).GetText();
	}

	private void InitLimitGroup()
	{
		this.mLimitGroup.FindChild(EncodedStringCache.aib()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.aiC()) + new LocalizedText2(17307));
		this.mLimitGroup.FindChild(EncodedStringCache.aic()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.aiC()) + new LocalizedText2(17308));
		this.mLimitGroup.FindChild(EncodedStringCache.aiD()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.aiC()) + new LocalizedText2(17309));
		// Shows the same GetCreateGuildCost value that OnCreateClick compares against the player's
		// diamonds.
		this.mLimitGroup.FindChild(EncodedStringCache.aid()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(QMConfigCenter.Instance.GuildConfigManager.GetCreateGuildCost.ToString()));
	}

	protected override void LogicOnDisable()
	{
	}

	public void ResponeOnChangeFlag()
	{
		// Reads the flag id back from GuildManager and reloads the texture child that
		// InitFlagGroup filled. An id with no config leaves the current picture in place.
		QMGuildFlagConfig flagConfigByID = QMConfigCenter.Instance.GuildFlagConfigManager.GetFlagConfigByID(GuildManager.GetInstance().GetFlagChangeCount());
		if (flagConfigByID != null)
		{
			this.mFlagGroup.FindChild(EncodedStringCache.aiB()).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureMask, CommonTools.GetStringFromByteArr(flagConfigByID.szFlagPicName));
		}
	}

	private void OnFlagClick(GameObject go)
	{
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE, SCREEN_TYPE.SCREEN_GUILD_AFFLATUS_EMBLE);
	}

	private void OnCreateClick(GameObject go)
	{
		// The diamond check runs before any name validation. A player short on diamonds gets the
		// purchase prompt and is sent back to the guild index without seeing any name notice.
		if (GameContext.GetInstance().GetSelfPlayerData().GetDiamond() < QMConfigCenter.Instance.GuildConfigManager.GetCreateGuildCost)
		{
			RootUIManager.Instance.OpenDemondPrompt(SCREEN_TYPE.SCREEN_NEED_DIAMOND_GET);
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_GUILD_INDEX, SCREEN_TYPE.SCREEN_NONE);
			return;
		}
		// Throttle example with CREATE_GAP 2: after a request at second 100, clicks at 101 and 102
		// are blocked and a click at 103 is allowed, because the difference must be strictly
		// greater than 2. The timestamp changes only when a request is actually sent.
		if (this.mInput != null && this.CheckName(this.mInput.text) && GameUtility.GetNowSeconds() - this.mLastCreateTime > CREATE_GAP)
		{
			this.mLastCreateTime = GameUtility.GetNowSeconds();
			GuildManager.GetInstance().SendGuildRequestM(this.mInput.text, GuildManager.GetInstance().GetFlagChangeCount());
		}
	}

	private void OnCloseClick(GameObject go)
	{
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_GUILD_INDEX, SCREEN_TYPE.SCREEN_NONE);
	}

	private bool CheckName(string name)
	{
		// The 12 limit is checked against CommonTools.GetStringBytesLength rather than
		// name.Length, and null or empty input gets the same notice. Each failing check pops its
		// own notice and returns, so only the first failure is reported.
		if (string.IsNullOrEmpty(name) || CommonTools.GetStringBytesLength(name) > 12)
		{
			NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(17307), NoticeStyle.DefaultParam);
			return false;
		}
		if (GuildManager.GetInstance().IsValidGuildName(name))
		{
			NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(135950), NoticeStyle.DefaultParam);
			return false;
		}
		if (NameFilter.ContainsSensitiveWord(name))
		{
			NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(17407), NoticeStyle.DefaultParam);
			return false;
		}
		return true;
	}

	/// <summary>
	/// Minimum gap, in the units of GameUtility.GetNowSeconds, between sent create requests; see
	/// OnCreateClick.
	/// </summary>
	private const int CREATE_GAP = 2;

	private Transform mTran;

	private Transform mFlagGroup;

	private Transform mNameGroup;

	private Transform mLimitGroup;

	private Transform mCreateBtn;

	private UIInput mInput;

	/// <summary>
	/// GetNowSeconds value at the last sent create request; it is 0 after each enable.
	/// </summary>
	private int mLastCreateTime;
}
