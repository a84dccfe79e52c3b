/*
 * Drives one row of a player selection list, in either guild-member or friend mode. An init call
 * stores the record and row index, sets the mode, shows the matching info panel, fills its labels
 * and head icon, and sets the selection circle from the passed flag. A click on the row or its
 * collider child toggles the circle and updates the matching MineTreasureManager selection. It
 * then reports the row index and new state through mItemDelegate. Rows can be selected only when
 * the record passes a check against the unlock level for the IMINESHARE module. SetAllItem and
 * ClearAllItem change only the circle and leave the selection data to the caller.
 */
using UnityEngine;
using GameProtocol;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using Traps;
using PlayerData = Battle2.PlayerData;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class GnomeTreasureSelectItem : MonoBehaviour 
{
	/// <summary>
	/// Record shown in guild-member mode; only the record that matches mCurrentType is read.
	/// </summary>
	GUILD_MEMBER society_info;
	/// <summary>
	/// Record shown in friend mode.
	/// </summary>
	PlayerData firend_info;

	Transform mFriendInfo;
	Transform mSocietyInfo;
	Transform mSelectBox;
	Transform mSelectColider;

	/// <summary>
	/// Starting selection flag passed to InitSociteyItem; it only sets the circle when the content
	/// is filled.
	/// </summary>
	private bool mSocietyControl;
	private bool mFriendControl;
	/// <summary>
	/// Stays UNKNOWN until one of the init methods runs; in that state clicks and SetAllItem do
	/// nothing.
	/// </summary>
	private SelectType mCurrentType;
	/// <summary>
	/// Invoked with the row index and new state after each toggle. ChangeStateClick calls it
	/// without a null check, so the owner must assign it before the row can be clicked.
	/// </summary>
	public mChangeItemNumDelegate mItemDelegate;
	/// <summary>
	/// Minimum level read from the module unlock config; guild members compare iRoleLevel against
	/// it, and friends compare FightValue.
	/// </summary>
	private int OpenLevel;
	/// <summary>
	/// Row position reported back through mItemDelegate, so the owner can update its per-row list.
	/// </summary>
	private int MyIndex;
	
	enum SelectType
	{
		UNKNOWN,
		SOCIETY,
		FRIEND,
	}

	public delegate void mChangeItemNumDelegate(int Index,bool IsTrue);

	void Awake()
	{
		mFriendInfo = transform.FindChild("FriendInfo");
		mSocietyInfo = transform.FindChild("SocietyInfo");
		mSelectBox = transform.FindChild("SelectCricle");
		mSelectColider = transform.FindChild("SelectColider");
		GameConfig.QMModuleOpenConfig openConfig = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf (GameConfig.QMModuleType.IMINESHARE);
		OpenLevel = openConfig.iIModuleOpenLevel;
		// The row itself and its collider child route clicks to the same toggle handler.
		UIEventListener.Get(gameObject).onClick = ChangeStateClick;
		UIEventListener.Get(mSelectColider.gameObject).onClick = ChangeStateClick;
	}
	
	public void InitSociteyItem(GUILD_MEMBER infos,bool IsTrue,int Indexs)
	{
		society_info = infos;
		MyIndex = Indexs;
		mSocietyControl = IsTrue;
		mCurrentType = SelectType.SOCIETY;
		mFriendInfo.gameObject.SetActive (false);
		mSocietyInfo.gameObject.SetActive (true);
		InitSocietyContent ();
	}

	public void InitFriendItem(PlayerData infos,bool IsTrue,int Indexs)
	{
		firend_info = infos;
		mFriendControl = IsTrue;
		MyIndex = Indexs;
		mCurrentType = SelectType.FRIEND;
		mFriendInfo.gameObject.SetActive (true);
		mSocietyInfo.gameObject.SetActive (false);
		InitFriendContent ();
	}

	private void InitSocietyContent()
	{
		// The frame is driven by the VIP level, and the icon name comes from the head image id.
		transform.FindChild ("Header/FreamCtrl").GetComponent<HeadIconBgHandler> ().Show ((int)society_info.iVipLevel);
		string  societyProfileIconName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName((int)society_info.iHeadImgId);
		transform.FindChild ("Header/Sprite").GetComponent<QMUITextureLoader> ().StartLoad (ResourceType.TextureDetail, societyProfileIconName, ResourceType.TextureDetail,"Header");
		ColorTag talentColor = TalentDisplay.GetTalentColorType ((int)society_info.iTalent);
		Color32 talentLabelColor = TalentDisplay.GetTalentColor ((int)society_info.iTalent);
		mSocietyInfo.FindChild ("MyNameLabel").GetComponent<QMUILabelExtend> ().SetText (new LocalizedText2 (society_info.strName, talentColor));
		mSocietyInfo.FindChild ("MyNameLabel").GetComponent<QMUILabelExtend> ().effectColor = talentLabelColor;
		mSocietyInfo.FindChild ("OtherLevelLabel").GetComponent<QMUILabelExtend> ().SetText (new LocalizedText2 ("VIP:" + society_info.iVipLevel));
		mSocietyInfo.FindChild ("MyLevelLabel").GetComponent<QMUILabelExtend> ().SetText (new LocalizedText2 ("LV:" + society_info.iRoleLevel));
		mSocietyInfo.FindChild ("MyPositionLabel").GetComponent<QMUILabelExtend> ().SetText (GuildManager.GetInstance ().GetPositionDisplayName (society_info.iPosition));
		mSocietyInfo.FindChild ("MyPositionLabel").GetComponent<QMUILabelExtend> ().effectColor = GuildManager.GetInstance ().GetPositionColor (society_info.iPosition);
		mSocietyInfo.FindChild("MyActiveValue").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(society_info.iActiveVal.ToString()));
		// A positive logout time is formatted by GuildManager; zero or a negative value shows a
		// fixed text instead.
		if((int)society_info.iLastLogOutTime > 0)
		{
			string strTimeInterval = GuildManager.GetInstance ().FormatRemainingTime((int)society_info.iLastLogOutTime);
			mSocietyInfo.FindChild("OtherLoginTimeLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(strTimeInterval));
		}
		else
		{
			mSocietyInfo.FindChild("OtherLoginTimeLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17315,ColorTag.Tone22));
		}
		// The circle mirrors the flag passed at init, not the manager's current state.
		if(mSocietyControl)
		{
			mSelectBox.gameObject.SetActive(true);
		}
		else
		{
			mSelectBox.gameObject.SetActive(false);
		}
	}
	
	private void InitFriendContent()
	{
		// In friend mode, FightValue fills the level label and Stamina is shown after "VIP:" and
		// also drives the frame.
		mFriendInfo.FindChild ("MyLevelLabel").GetComponent<QMUILabelExtend>().SetText(firend_info.FightValue.ToString());
		mFriendInfo.FindChild ("MyPositionLabel").GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(17402));
		mFriendInfo.FindChild ("OtherLevelLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2("VIP:"+firend_info.Stamina.ToString()));
		string DisplayName = firend_info.Signature;
		// A signature that is not blank after trimming is wrapped in parentheses; the untrimmed
		// text is what gets wrapped.
		if(!string.IsNullOrEmpty(DisplayName.Trim()))
		{
			DisplayName = "(" + DisplayName + ")";
		}
		mFriendInfo.FindChild("MyNameLabel").GetComponent<QMUILabelExtend>().SetText(DisplayName);
		string strtext = null;
		if(firend_info.IsOnline)
		{
			strtext = LocalizedText2.GetTextByIdColored(17315,ColorTag.Tone23);
		}
		else
		{
			string strTimeInterval=string.Empty;
			// Seconds elapsed since the friend's last logout, measured against the server
			// timestamp.
			int lastTime = GameUtility.GetServerTimestamp()-firend_info.LastLogoutTime;
			float oneDayLastTime=(lastTime*1.0f/3600.0f/24.0f);
			// Less than one day is shown in hours, or in minutes when the hour count is zero. For
			// example, 5400 s gives 0.0625 days and floor(1.5) = 1 hour. 90 s gives 0 hours and 1
			// minute. 100000 s gives 1.157 days.
			if(oneDayLastTime < 1.0f)
			{
				int hourLastTime=Mathf.FloorToInt(lastTime*1.0f/3600.0f%24);
				if(hourLastTime == 0)
				{
					int minuteLastTime=Mathf.FloorToInt(lastTime*1.0f/60.0f%60);
					// A minute count of 0 or 1 is always shown as 1.
					if(minuteLastTime > 1)
					{
						strTimeInterval=minuteLastTime.ToString()+ "_"+LocalizedText2.GetTextById(15231);
					}
					else
					{
						strTimeInterval="1_"+LocalizedText2.GetTextById(15231);
					}
				}
				else
				{
					strTimeInterval=hourLastTime.ToString()+ "_"+LocalizedText2.GetTextById(15230);
				}
			}
			else
			{
				// Partial days round up, so 100000 s (1.157 days) shows as 2.
				int dayLastTime=Mathf.CeilToInt(lastTime*1.0f/3600.0f/24.0f);
				strTimeInterval=dayLastTime.ToString()+ "_"+LocalizedText2.GetTextById(15234);
			}
			// The interval is prefixed with another localized text and an underscore, and the
			// whole string is coloured.
			strtext = LocalizedText2.ApplyColor(LocalizedText2.GetTextById(200040)+ "_" + strTimeInterval,ColorTag.Tone33);
		}
		mFriendInfo.FindChild("OtherLoginTimeLabel").GetComponent<QMUILabelExtend>().SetText(strtext);
		QMUITextureLoader mProfileIconPic = transform.FindChild("Header/Sprite").GetComponent<QMUITextureLoader>();
		
		string strProfileIconName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(firend_info.Diamond);
		ColorTag myTalentColor = TalentDisplay.GetTalentColorType (firend_info.Honor);
		mFriendInfo.FindChild ("MyNameLabel").GetComponent<QMUILabelExtend> ().SetText (new LocalizedText2 (firend_info.Guild, myTalentColor));
		transform.FindChild ("Header/FreamCtrl").GetComponent<HeadIconBgHandler> ().Show (firend_info.Stamina);
		mProfileIconPic.StartLoad (ResourceType.TextureDetail, strProfileIconName, ResourceType.TextureDetail,"Header");
		if(mFriendControl)
		{
			mSelectBox.gameObject.SetActive(true);
		}
		else
		{
			mSelectBox.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// The current state is read from the circle's activeSelf. An active circle is always
	/// deselected. An inactive one is selected only when the level check passes; otherwise a notice
	/// is shown and nothing changes. On a change, the manager is updated before mItemDelegate is
	/// called, so the owner's recount sees the new selection.
	/// </summary>
	private void ChangeStateClick(GameObject go)
	{
		if(mCurrentType == SelectType.SOCIETY)
		{
			if(mSelectBox.gameObject.activeSelf)
			{
				mSelectBox.gameObject.SetActive(false);
				MineTreasureManager.SetGuildMemberSelected(society_info,false);
				mItemDelegate(MyIndex,false);
			}
			else if(society_info.iRoleLevel >= OpenLevel)
			{
				mSelectBox.gameObject.SetActive(true);
				MineTreasureManager.SetGuildMemberSelected(society_info,true);
				mItemDelegate(MyIndex,true);
			}
			else
			{
				NoticeManager.Instance.PopNotice("",LocalizedText2.GetTextById(202118),ColorTag.DefaultNoticeText,NoticeStyle.DefaultParam);
			}
		}
		else if(mCurrentType == SelectType.FRIEND)
		{
			if(mSelectBox.gameObject.activeSelf)
			{
				mSelectBox.gameObject.SetActive(false);
				MineTreasureManager.SetFriendSelected(firend_info,false);
				mItemDelegate(MyIndex,false);
			}
			else if(firend_info.FightValue >= OpenLevel)
			{
				mSelectBox.gameObject.SetActive(true);
				MineTreasureManager.SetFriendSelected(firend_info,true);
				mItemDelegate(MyIndex,true);
			}
			else
			{
				NoticeManager.Instance.PopNotice("",LocalizedText2.GetTextById(202118),ColorTag.DefaultNoticeText,NoticeStyle.DefaultParam);
			}
		}
	}

	/// <summary>
	/// Only turns circles on for eligible rows and never turns one off. It does not touch the
	/// manager or call mItemDelegate; the screen handles both.
	/// </summary>
	public void SetAllItem()
	{
		if(mCurrentType == SelectType.SOCIETY)
		{
			if(society_info.iRoleLevel >= OpenLevel)
			{
				mSelectBox.gameObject.SetActive(true);
			}
		}
		else if(mCurrentType == SelectType.FRIEND)
		{
			if(firend_info.FightValue >= OpenLevel)
			{
				mSelectBox.gameObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Hides the circle in either mode, with no level check.
	/// </summary>
	public void ClearAllItem()
	{
		mSelectBox.gameObject.SetActive(false);
	}
}
