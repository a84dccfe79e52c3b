/*
 * Screen for choosing which guild members or friends take part, in one mode at a time. InitContent
 * copies MineTreasureManager's selection dictionaries and sorts the current mode's records by
 * descending level value (iRoleLevel or FightValue). It then builds a parallel flag list in the
 * same order and starts the table, which fills each row by index through OnFillGnomeSelectItem.
 * Row toggles come back through ChangeOneItemFriends or ChangeOneItemSociety, which store the flag
 * and refresh the count label. The select-all and clear-all buttons update the manager, then the
 * visible rows, then the flag list. Close and confirm both leave the screen and refresh the invite
 * screen when it is open; confirm refuses to leave when nothing is selected.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;
using GameConfig;
using Activities;
using App.Smithy;
using Battle2;
using Display;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class GnomeTreasureSelectPlayersScreen : BaseUI
{
	Transform mTable;
	Transform mPanel;
	Transform mItemDemo;
	Transform mSelectNumber;

	private PlayerSelectType mCurrentType;
	Transform mCloseBtn;
	Transform mSelectAllBtn;
	Transform mMissAllBtn;
	Transform mSelectedNumber;
	Transform mConfirmBtn;

	/// <summary>
	/// Record count for the current mode, used to bound the flag loops in SetAllItem and
	/// ClearAllItem.
	/// </summary>
	private int mCurrentFirendNum = 0;
	private int mCurrentSocietyNum = 0;
	/// <summary>
	/// Candidate-to-selected maps taken from MineTreasureManager; their keys are the records that
	/// get listed.
	/// </summary>
	private Dictionary<PlayerData,bool> mfriendsList = new Dictionary<PlayerData, bool>();
	private Dictionary<GUILD_MEMBER,bool> msocietyList = new Dictionary<GUILD_MEMBER, bool>();
	/// <summary>
	/// Parallel lists: index i of a flag list holds the flag of the i-th sorted record, and rows
	/// are filled by that same index.
	/// </summary>
	private List<bool> societyType = new List<bool> ();
	private List<GUILD_MEMBER> society = new List<GUILD_MEMBER>();
	private List<bool> firendType = new List<bool> ();
	private List<PlayerData> firendList = new List<PlayerData> ();
	public enum PlayerSelectType
	{
		UNKOWN = 0,
		SOCIETY = 1,
		FRIENDS = 2,
	}

	void Awake()
	{
		mPanel = transform.FindChild ("mPanel");
		mTable = mPanel.FindChild("Panel/Table");
		mItemDemo = transform.FindChild("ItemDemo");
		mSelectNumber = transform.FindChild("SelectedPersonNumber");
		mCloseBtn = transform.FindChild("CloseBtn");
		mSelectAllBtn = transform.FindChild("TopBtn/AllSelect");
		mMissAllBtn = transform.FindChild("TopBtn/AllCancel");
		mSelectedNumber = transform.FindChild("Line/Line (3)");
		mConfirmBtn = transform.FindChild("Line/Confirm");
		
		UIEventListener.Get (mCloseBtn.gameObject).onClick = CloseScreenBtn;
		UIEventListener.Get (mMissAllBtn.gameObject).onClick = ClearAllItemScreen;
		UIEventListener.Get (mSelectAllBtn.gameObject).onClick = SelectAllItemScreen;
		UIEventListener.Get (mConfirmBtn.gameObject).onClick = ConfirmBtnClick;
	}

	public void InitContent(int type)
	{
		// The int is cast directly to the enum; a value other than 1 or 2 fills no list and starts
		// no table.
		mCurrentType = (PlayerSelectType)type;
		mfriendsList = MineTreasureManager.GetFriendSelections();		
		msocietyList = MineTreasureManager.GetGuildMemberSelections();	
		InitTextContent ();

		if(mCurrentType == PlayerSelectType.SOCIETY)
		{
			society.Clear();
			society.AddRange(msocietyList.Keys);
			// Sorting is descending by iRoleLevel, so levels 30, 45, 30 become 45, 30, 30. Equal
			// levels compare as 0, so their relative order is not fixed.
			society.Sort(CompareSociety);
			societyType.Clear();
			for(int i=0;i<society.Count;i++)
			{
				// The flags are copied after sorting, so each flag lines up with its record's
				// index.
				societyType.Add(msocietyList[society[i]]);
			}
			mCurrentSocietyNum = msocietyList.Count;
			mTable.GetComponent<QMUITableManager>().StartManager(msocietyList.Count,0,mItemDemo.gameObject,OnFillGnomeSelectItem);
			// The count label shows the manager's selected count, not a count of the local flags.
			mSelectedNumber.FindChild("Text").GetComponent<QMUILabelExtend>().SetText(MineTreasureManager.CountSelectedGuildMembers().ToString());
		}
		else if(mCurrentType == PlayerSelectType.FRIENDS)
		{
			firendList.Clear();
			firendList.AddRange(mfriendsList.Keys);
			firendList.Sort(CompareFriends);
			firendType.Clear();
			for(int i=0;i<firendList.Count;i++)
			{
				firendType.Add(mfriendsList[firendList[i]]);
			}
			mCurrentFirendNum = mfriendsList.Count;
			mTable.GetComponent<QMUITableManager>().StartManager(mfriendsList.Count,0,mItemDemo.gameObject,OnFillGnomeSelectItem);
			mSelectedNumber.FindChild("Text").GetComponent<QMUILabelExtend>().SetText(MineTreasureManager.CountSelectedFriends().ToString());
		}
	}

	private int CompareSociety(GUILD_MEMBER left,GUILD_MEMBER right)
	{
		if(left.iRoleLevel > right.iRoleLevel)
		{
			return -1;
		}
		else if(left.iRoleLevel < right.iRoleLevel)
		{
			return 1;
		}
		return 0;
	}

	private int CompareFriends(PlayerData left,PlayerData right)
	{
		if(left.FightValue > right.FightValue)
		{
			return -1;
		}
		else if(left.FightValue < right.FightValue)
		{
			return 1;
		}
		return 0;
	}

	private void InitTextContent()
	{
		transform.FindChild ("Title/Label (1)").GetComponent<QMUILabelExtend> ().SetText (17745);
		mMissAllBtn.FindChild ("Label").GetComponent<QMUILabelExtend> ().SetText (17747);
		mSelectAllBtn.FindChild ("Label").GetComponent<QMUILabelExtend> ().SetText (17746);
		mSelectedNumber.FindChild ("Text (2)").GetComponent<QMUILabelExtend> ().SetText (17749);
		mConfirmBtn.FindChild ("Label").GetComponent<QMUILabelExtend> ().SetText (17748);
	}
	
	private void OnFillGnomeSelectItem(int index,GameObject go)
	{ 
		// Rows are renamed by index, so a reused row object takes the name of whatever index it
		// now shows.
		go.name = "Item"+index;
		GnomeTreasureSelectItem gnomeTreasureItem = go.GetComponent<GnomeTreasureSelectItem>();
		// Rows that already carry the component are reused rather than given another one.
		if(gnomeTreasureItem == null)
		{
			gnomeTreasureItem = go.AddComponent<GnomeTreasureSelectItem>();
		}

		if(mCurrentType == PlayerSelectType.SOCIETY)
		{
			// An index past the record count leaves the row unfilled.
			if(index < msocietyList.Count)
			{
				// The handler is assigned only once, so a reused row keeps the first handler it
				// was given.
				if(gnomeTreasureItem.mItemDelegate == null)
				{
					gnomeTreasureItem.mItemDelegate = ChangeOneItemSociety;
				}
				gnomeTreasureItem.InitSociteyItem(society[index],societyType[index],index);
			}
		}
		else if(mCurrentType == PlayerSelectType.FRIENDS)
		{
			if(index < mfriendsList.Count)
			{
				if(gnomeTreasureItem.mItemDelegate == null)
				{
					gnomeTreasureItem.mItemDelegate = ChangeOneItemFriends;
				}
				gnomeTreasureItem.InitFriendItem(firendList[index],firendType[index],index);
			}
		}
	}

	private void CloseScreenBtn(GameObject go)
	{
		// Closing also runs the manager's select-by-level for the current mode before the screen
		// is switched away.
		if(mCurrentType == PlayerSelectType.FRIENDS)
		{
			MineTreasureManager.SelectFriendsByLevel();
		}
		else if(mCurrentType == PlayerSelectType.SOCIETY)
		{
			MineTreasureManager.SelectGuildMembersByLevel();
		}
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SELECT_CARRY_PLAYERS,SCREEN_TYPE.UNKNOWN);
		if(RootUIManager.Instance.GetIsPageOpen(SCREEN_TYPE.GNOME_MAIN_UI))
		{
			GameObject  tmepObject=RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.GNOME_MAIN_UI);
			if(tmepObject != null)
			{
				// The invite screen is refreshed only when its page is open and its object is
				// found.
				tmepObject.GetComponent<GnomeTreasureInviteScreen>().OlyRefreshContentsName();
			}
		}
	}
	
	private void ClearAllItemScreen(GameObject go)
	{
		if(mCurrentType == PlayerSelectType.FRIENDS)
		{
			MineTreasureManager.ClearFriendSelection();
		}
		else if(mCurrentType == PlayerSelectType.SOCIETY)
		{
			MineTreasureManager.ClearGuildMemberSelection();
		}
		// The manager selection is cleared first; then rows and flags are reset to match.
		ClearAllItem ();
	}
	
	private void SelectAllItemScreen(GameObject go)
	{
		if(mCurrentType == PlayerSelectType.FRIENDS)
		{
			MineTreasureManager.SelectFriendsByLevel();
		}
		else if(mCurrentType == PlayerSelectType.SOCIETY)
		{
			MineTreasureManager.SelectGuildMembersByLevel();
		}
		SetAllItem ();
	}
	
	private void ConfirmBtnClick(GameObject go)
	{
		if(mCurrentType == PlayerSelectType.SOCIETY )
		{
			if(MineTreasureManager.NoGuildMemberSelected())
			{
				NoticeManager.Instance.PopNotice("",17761,ColorTag.DefaultNoticeText,NoticeStyle.DefaultParam);
				return ;
			}
		}
		else if(mCurrentType == PlayerSelectType.FRIENDS )
		{
			if(MineTreasureManager.NoFriendSelected())
			{
				NoticeManager.Instance.PopNotice("",17761,ColorTag.DefaultNoticeText,NoticeStyle.DefaultParam);
				return ;
			}
		}
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SELECT_CARRY_PLAYERS,SCREEN_TYPE.UNKNOWN);
		if(RootUIManager.Instance.GetIsPageOpen(SCREEN_TYPE.GNOME_MAIN_UI))
		{
			GameObject  tmepObject=RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.GNOME_MAIN_UI);
			if(tmepObject != null)
			{
				tmepObject.GetComponent<GnomeTreasureInviteScreen>().OlyRefreshContentsName();
			}
		}
	}
	
	/// <summary>
	/// Turns on the circles of eligible rows and reads the new count from the manager. It then sets
	/// flags for eligible records using the same unlock-level rule as the rows. Flags of ineligible
	/// records keep their previous value.
	/// </summary>
	private void SetAllItem()
	{
		int count=mTable.GetChildCount ();
		int num = 0;
		for(int i=0;i<count;i++)
		{
			// This loop covers only the table's current children, while the flag loop below covers
			// every record.
			mTable.GetChild(i).GetComponent<GnomeTreasureSelectItem>().SetAllItem();
		}
		GameConfig.QMModuleOpenConfig openConfig = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf (GameConfig.QMModuleType.IMINESHARE);
		int OpenLevel = openConfig.iIModuleOpenLevel;
		if(mCurrentType == PlayerSelectType.FRIENDS)
		{
			num = MineTreasureManager.CountSelectedFriends();
			for (int i=0; i<mCurrentFirendNum; i++)
			{
				if(firendList[i].FightValue >= OpenLevel)
				{
					firendType[i] = true;
				}
			}
		}
		else if(mCurrentType == PlayerSelectType.SOCIETY)
		{
			num = MineTreasureManager.CountSelectedGuildMembers();
			for (int i=0; i<mCurrentSocietyNum; i++)
			{
				if(society[i].iRoleLevel >= OpenLevel)
				{
					societyType[i] = true;
				}
			}
		}
		mSelectedNumber.FindChild ("Text").GetComponent<QMUILabelExtend>().SetText(num.ToString());
	}
	
	private void ClearAllItem()
	{
		// Clears the circles of every table child and every flag for the current mode, and sets
		// the label straight to "0" without asking the manager.
		int count=mTable.GetChildCount ();

		for(int i=0;i<count;i++)
		{
			mTable.GetChild(i).GetComponent<GnomeTreasureSelectItem>().ClearAllItem();
		}
		if(mCurrentType == PlayerSelectType.FRIENDS)
		{
			for (int i=0; i<mCurrentFirendNum; i++)
			{
				firendType[i] = false;
			}
		}
		else if(mCurrentType == PlayerSelectType.SOCIETY)
		{
			for (int i=0; i<mCurrentSocietyNum; i++)
			{
				societyType[i] = false;
			}
		}
		mSelectedNumber.FindChild ("Text").GetComponent<QMUILabelExtend> ().SetText ("0");
	}

	/// <summary>
	/// The row has already updated the manager before calling this, so the count read here includes
	/// the toggle.
	/// </summary>
	private void ChangeOneItemFriends(int Index,bool IsTrue)
	{
		int nofriendsNumber = MineTreasureManager.CountSelectedFriends();
		firendType [Index] = IsTrue;
		mSelectedNumber.FindChild ("Text").GetComponent<QMUILabelExtend> ().SetText (nofriendsNumber.ToString());
	}
	
	private void ChangeOneItemSociety(int Index,bool IsTrue)
	{
		int societyNumber = MineTreasureManager.CountSelectedGuildMembers();
		societyType [Index] = IsTrue;
		mSelectedNumber.FindChild ("Text").GetComponent<QMUILabelExtend> ().SetText (societyNumber.ToString());
	}
	/// <summary>
	/// Enabling runs EndLogic, which here only defers to the base screen.
	/// </summary>
	protected override void LogicOnEnable()
	{
		EndLogic();
	}
	
	protected override void LogicOnDisable()
	{
		
	}
	protected override void EndLogic()
	{
		base.EndLogic ();	
	}
}
