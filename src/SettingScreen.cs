/*
 * Runs the settings panel. Awake binds seven button clicks and fills in the server name and
 * account id, and OnEnable syncs the BGM and sound icons with AudioController's current flags.
 * Each audio click first toggles the controller state and then redraws its icon from the new flag.
 * The other buttons either activate the gift exchange object or ask RootUIManager to switch
 * screens.
 */
using UnityEngine;
using Strings;
using Battle2;

[System.Reflection.Obfuscation(Exclude = true)]
public class SettingScreen : MonoBehaviour {
	
	public GameObject m_giftExchangeBtn;
	
	public GameObject m_feedBackExchangeBtn;
	
	public GameObject m_audioControlBtn;
	
	public GameObject m_board_btn;
	
	public GameObject m_bgmControlBtn;
	
	public GameObject m_giftExchangeScreen;
	
	public GameObject m_AtlasShowBtn;
	
	public GameObject m_mask;
	
	public QMUILabelExtend mCurrentServerName;
	
	public QMUILabelExtend mAccountId;
	
	/// <summary>
	/// Server name and account id are read once here and do not refresh if they change while the
	/// object lives.
	/// </summary>
	void Awake () {
		UIEventListener.Get(m_giftExchangeBtn).onClick = GiftExChangeClick;
		UIEventListener.Get(m_feedBackExchangeBtn).onClick = FeedbackClick;
		UIEventListener.Get(m_bgmControlBtn).onClick = BgmControlClick;
		UIEventListener.Get(m_audioControlBtn).onClick = AudioControlClick;
		UIEventListener.Get(m_mask).onClick = MaskClick;
		UIEventListener.Get(m_AtlasShowBtn).onClick = AtlasShowClick;
		UIEventListener.Get(m_board_btn).onClick = BoardBtnClick;
		mCurrentServerName.SetText(GameContext.Instance().ServerName());
		mAccountId.SetText(GameContext.Instance().GetPlayerData().GetPlayerId().ToString());
	}
	
	/// <summary>
	/// Icons are refreshed on every enable because audio state may have changed elsewhere while the
	/// panel was hidden.
	/// </summary>
	void OnEnable()
	{
		SetBgmControlBg();
		SetAudioControlBg();
	}
	
	void BoardBtnClick(GameObject go)
	{
		// Passes NONE as the first screen, unlike MaskClick and AtlasShowClick, which pass
		// MAIN_CITY_SCREEN.
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.SMALL_BOARD_SCREEN);
	}
	
	void GiftExChangeClick(GameObject go)
	{
		// The gift exchange screen is switched on directly as a GameObject rather than through
		// RootUIManager.
		m_giftExchangeScreen.SetActive(true);
	}
	
	void FeedbackClick(GameObject go)
	{
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.FEEDBACK);
	}
	
	/// <summary>
	/// The toggle runs before the icon refresh, so the icon reflects the new state.
	/// </summary>
	void BgmControlClick(GameObject go)
	{
		ChangeBgmState();
		SetBgmControlBg();
	}
	
	/// <summary>
	/// Reads the current flag and calls the opposite method. For example, if IsBgmOn is true,
	/// TurnOffBgm is called.
	/// </summary>
	void ChangeBgmState()
	{
		if(AudioController.Instance.IsBgmOn == true)
		{
			AudioController.Instance.TurnOffBgm();
		}
		else
		{
			AudioController.Instance.TurnOnBgm();
		}
	}
	
	/// <summary>
	/// The icon depends only on IsBgmOn at the time of the call, so it shows whatever the
	/// controller reports, whoever changed it.
	/// </summary>
	void SetBgmControlBg()
	{
		if(AudioController.Instance.IsBgmOn == true)
		{
			// The sprite child is found by name on each call, and only its sprite name is swapped.
			m_bgmControlBtn.transform.FindChild(EncodedStringCache.GetSpriteNodeName()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetBgmOnSpriteName();
		}
		else
		{
			m_bgmControlBtn.transform.FindChild(EncodedStringCache.GetSpriteNodeName()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetBgmOffSpriteName();
		}
	}
	
	void AudioControlClick(GameObject go)
	{
		ChangeAudioState();
		SetAudioControlBg();
	}
	
	/// <summary>
	/// Works like ChangeBgmState but uses the IsAudioOn flag and the audio on/off methods.
	/// </summary>
	void ChangeAudioState()
	{
		if(AudioController.Instance.IsAudioOn == true)
		{
			AudioController.Instance.TurnOffAudio();
		}
		else
		{
			AudioController.Instance.TurnOnAudio();
		}
	}
	
	/// <summary>
	/// Picks the on or off sprite from IsAudioOn, the same way SetBgmControlBg picks from IsBgmOn.
	/// </summary>
	void SetAudioControlBg()
	{
		if(AudioController.Instance.IsAudioOn == true)
		{
			m_audioControlBtn.transform.FindChild(EncodedStringCache.GetSpriteNodeName()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetAudioOnSpriteName();
		}
		else
		{
			m_audioControlBtn.transform.FindChild(EncodedStringCache.GetSpriteNodeName()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetAudioOffSpriteName();
		}
	}
	
	void MaskClick(GameObject go)
	{
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MAIN_CITY_SCREEN, SCREEN_TYPE.NONE);
	}
	
	void AtlasShowClick(GameObject go)
	{
		// Uses the same first screen as MaskClick but also names the atlas view as the second
		// screen.
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MAIN_CITY_SCREEN, SCREEN_TYPE.ATLAS_SHOW_VIEW_SCREEN);
	}
}
