/*
 * Lists players applying to join the guild and lets members with the needed rights accept or
 * reject one applicant or all of them. On enable it checks rights, then either asks GuildManager
 * for a fresh list or, within five seconds of the last fetch, rebuilds rows from the cached list.
 * The public Respone methods rebuild the view after replies. Rows are pooled: ReleaseAllChild
 * parks them under mPool, and GetChildDemo reuses one or clones mDemo. Each row's name carries its
 * list index so the click handlers can map a button back to an applicant. mCurClickIndex and
 * mCurIsAccess carry the last choice from click to reply.
 */
using System;
using System.Collections.Generic;
using Activities;
using App.Smithy;
using Display;
using GameProtocol;
using Strings;
using Traps;
using UnityEngine;

[global::System.Reflection.Obfuscation(Exclude=true)]
public class GuildDealApplyScreen : BaseUI
{
	/// <summary>
	/// Caches the widget transforms that every later method uses, and registers this screen with
	/// GuildManager.
	/// </summary>
	private void Awake ()
	{
		this.mTran = base.transform;
		this.mAllOkBtn = this.mTran.FindChild(EncodedStringCache.aiL());
		this.mAllNoBtn = this.mTran.FindChild(EncodedStringCache.ail());
		this.mDemo = this.mTran.FindChild(EncodedStringCache.aig());
		this.mPool = this.mTran.FindChild(EncodedStringCache.aiG());
		this.mTable = this.mTran.FindChild(EncodedStringCache.aif());
		UIEventListener.Get(this.mTran.FindChild(EncodedStringCache.od()).gameObject).onClick = new UIEventListener.VoidDelegate(this.OnCloseClick);
		GuildManager.GetInstance().RegisterScreen(this);
	}
	
	/// <summary>
	/// mIsUseAccess is cleared on every open, so the follow-up requests on disable cover only
	/// accepts sent during this visit. Example: reopening 3 seconds after the last fetch reuses the
	/// cached list. After 6 seconds a new request is sent, and the table stays empty until
	/// ResponeGetAllApplies runs.
	/// </summary>
	protected override void LogicOnEnable ()
	{
		this.mIsUseAccess = false;
		this.mHasPowerToAccess = GuildManager.GetInstance().CanPerformGuildAction(GuildAction.B, GuildManager.GetInstance().GetSelfPosition(), 0);
		if (TimeScale.RealtimeSinceStartup() - GuildManager.GetInstance().GetLastGetAllAppliesTime() > 5f)
		{
			GuildManager.GetInstance().SendGuildRequestU2();
		}
		else
		{
			this.EndLogic();
			this.mAllApplys = GuildManager.GetInstance().GetAllApplyer();
			this.InitButtons();
			this.InitListPanel();
			if (this.mAllApplys.Count <= 0)
			{
				NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(17409), NoticeStyle.DefaultParam);
			}
		}
	}
	
	/// <summary>
	/// The buttons are live only with rights and at least one applicant. Otherwise the alternate
	/// children are shown, handlers are cleared and the press animation is turned off, so clicks do
	/// nothing.
	/// </summary>
	private void InitButtons ()
	{
		if (this.mHasPowerToAccess && this.mAllApplys.Count > 0)
		{
			this.mAllOkBtn.FindChild(EncodedStringCache.GY()).gameObject.SetActive(true);
			this.mAllOkBtn.FindChild(EncodedStringCache.Gy()).gameObject.SetActive(false);
			this.mAllOkBtn.FindChild(EncodedStringCache.aiM()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17311));
			this.mAllNoBtn.FindChild(EncodedStringCache.GY()).gameObject.SetActive(true);
			this.mAllNoBtn.FindChild(EncodedStringCache.Gy()).gameObject.SetActive(false);
			this.mAllNoBtn.FindChild(EncodedStringCache.aiM()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17312));
			UIEventListener.Get(this.mAllOkBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnAllOKClick);
			UIEventListener.Get(this.mAllNoBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnAllNoClick);
			this.mAllNoBtn.GetComponent<QMButtonPlayAnimation>().enabled = true;
			this.mAllOkBtn.GetComponent<QMButtonPlayAnimation>().enabled = true;
		}
		else
		{
			this.mAllOkBtn.FindChild(EncodedStringCache.GY()).gameObject.SetActive(false);
			this.mAllOkBtn.FindChild(EncodedStringCache.Gy()).gameObject.SetActive(true);
			this.mAllOkBtn.FindChild(EncodedStringCache.aim()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17311));
			this.mAllNoBtn.FindChild(EncodedStringCache.GY()).gameObject.SetActive(false);
			this.mAllNoBtn.FindChild(EncodedStringCache.Gy()).gameObject.SetActive(true);
			this.mAllNoBtn.FindChild(EncodedStringCache.aim()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17312));
			UIEventListener.Get(this.mAllOkBtn.gameObject).onClick = null;
			UIEventListener.Get(this.mAllNoBtn.gameObject).onClick = null;
			this.mAllNoBtn.GetComponent<QMButtonPlayAnimation>().enabled = false;
			this.mAllOkBtn.GetComponent<QMButtonPlayAnimation>().enabled = false;
		}
	}
	
	/// <summary>
	/// Rebuilds every row from mAllApplys. It must run after any change to the list so that row
	/// names stay in step with list indexes.
	/// </summary>
	private void InitListPanel ()
	{
		if (this.mTable.parent.GetComponent<UIDragablePanelExtend>().panel != null)
		{
			this.mTable.parent.GetComponent<UIDragablePanelExtend>().ResetPosition();
		}
		// Returning all rows to the pool first lets GetChildDemo hand them out again instead of
		// cloning new ones.
		this.ReleaseAllChild();
		// Any earlier click index is dropped because the rows are renumbered.
		this.mCurClickIndex = -1;
		for (int index = 0; index < this.mAllApplys.Count; index++)
		{
			GameProtocol.BasicPlayerSummary applyer = this.mAllApplys[index];
			// Reparenting the row under mTable below takes it out of the pool, so the next call
			// returns a different pooled row or a new clone.
			Transform item = this.GetChildDemo();
			if (item != null && applyer != null)
			{
				item.gameObject.SetActive(true);
				// The row name is the prefix plus the loop index, and the click handlers strip the
				// prefix and parse the rest. A null applicant gets no row, but its index is not
				// reused, so names stay aligned with mAllApplys.
				item.name = EncodedStringCache.aiN() + index;
				item.parent = this.mTable;
				item.localPosition = UnityEngine.Vector3.zero;
				item.localScale = UnityEngine.Vector3.one;
				ColorTag colorTag = TalentDisplay.GetTalentColorType((int)applyer.iTalent);
				UnityEngine.Color32 color = TalentDisplay.GetTalentColor((int)applyer.iTalent);
				item.FindChild(EncodedStringCache.ain()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(applyer.strNickName, colorTag));
				item.FindChild(EncodedStringCache.ain()).GetComponent<QMUILabelExtend>().effectColor = color;
				item.FindChild(EncodedStringCache.jQ()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.Hr() + applyer.iRoleLevel));
				item.FindChild(EncodedStringCache.aiO()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.Ep() + applyer.iViplv));
				string iconName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName((int)applyer.iHeadImgId);
				item.FindChild(EncodedStringCache.Kr()).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, EncodedStringCache.hU());
				item.FindChild(EncodedStringCache.KR()).GetComponent<HeadIconBgHandler>().Show(applyer.iViplv);
				// An iIsOnLine of zero shows label 17402 followed by the formatted time since last
				// logout. Any other value shows label 17402 followed by label 17315 in Tone22.
				if (applyer.iIsOnLine == 0)
				{
					string offlineText = GuildManager.GetInstance().FormatRemainingTime((int)applyer.iLastLogOutTime);
					item.FindChild(EncodedStringCache.Kk()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17402) + new LocalizedText2(offlineText));
				}
				else
				{
					item.FindChild(EncodedStringCache.Kk()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17402) + new LocalizedText2(17315, ColorTag.Tone22));
				}
				// Without rights, each row shows its disabled children and both of its buttons
				// have no handler.
				if (this.mHasPowerToAccess)
				{
					item.FindChild(EncodedStringCache.aio()).gameObject.SetActive(true);
					item.FindChild(EncodedStringCache.aiP()).gameObject.SetActive(false);
					item.FindChild(EncodedStringCache.aip()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17313));
					item.FindChild(EncodedStringCache.aiQ()).gameObject.SetActive(true);
					item.FindChild(EncodedStringCache.aiq()).gameObject.SetActive(false);
					item.FindChild(EncodedStringCache.aiR()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17314));
					UIEventListener.Get(item.FindChild(EncodedStringCache.ly()).gameObject).onClick = new UIEventListener.VoidDelegate(this.OnOneOkClick);
					UIEventListener.Get(item.FindChild(EncodedStringCache.air()).gameObject).onClick = new UIEventListener.VoidDelegate(this.OnOneNoClick);
					item.FindChild(EncodedStringCache.ly()).GetComponent<QMButtonPlayAnimation>().enabled = true;
					item.FindChild(EncodedStringCache.air()).GetComponent<QMButtonPlayAnimation>().enabled = true;
				}
				else
				{
					item.FindChild(EncodedStringCache.aio()).gameObject.SetActive(false);
					item.FindChild(EncodedStringCache.aiP()).gameObject.SetActive(true);
					item.FindChild(EncodedStringCache.aiS()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17313));
					item.FindChild(EncodedStringCache.aiQ()).gameObject.SetActive(false);
					item.FindChild(EncodedStringCache.aiq()).gameObject.SetActive(true);
					item.FindChild(EncodedStringCache.ais()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17314));
					UIEventListener.Get(item.FindChild(EncodedStringCache.ly()).gameObject).onClick = null;
					UIEventListener.Get(item.FindChild(EncodedStringCache.air()).gameObject).onClick = null;
					item.FindChild(EncodedStringCache.ly()).GetComponent<QMButtonPlayAnimation>().enabled = false;
					item.FindChild(EncodedStringCache.air()).GetComponent<QMButtonPlayAnimation>().enabled = false;
				}
			}
		}
		this.mTable.GetComponent<UITable>().Reposition();
	}
	
	/// <summary>
	/// Replaces the local list with GuildManager's applicants, then redraws the buttons and rows.
	/// </summary>
	public void ResponeGetAllApplies ()
	{
		this.EndLogic();
		this.mAllApplys = GuildManager.GetInstance().GetAllApplyer();
		this.InitButtons();
		this.InitListPanel();
		if (this.mAllApplys.Count <= 0)
		{
			NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(17409), NoticeStyle.DefaultParam);
		}
	}
	
	/// <summary>
	/// Drops the applicant recorded by the last single click if that index is still in range, then
	/// redraws. The notice follows the mCurIsAccess value set by that click.
	/// </summary>
	public void ResponeDealApply ()
	{
		if (this.mCurClickIndex >= 0 && this.mCurClickIndex < this.mAllApplys.Count)
		{
			this.mAllApplys.RemoveAt(this.mCurClickIndex);
		}
		this.InitListPanel();
		if (this.mCurIsAccess)
		{
			NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(17399), NoticeStyle.DefaultParam);
		}
		else
		{
			NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(17400), NoticeStyle.DefaultParam);
		}
	}
	
	/// <summary>
	/// Empties the local list after an accept-all or reject-all reply. It shows the notice for the
	/// choice that OnAllOKClick or OnAllNoClick recorded.
	/// </summary>
	public void ResponeDealAllApply ()
	{
		this.mAllApplys.Clear();
		if (this.mCurIsAccess)
		{
			NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(17399), NoticeStyle.DefaultParam);
		}
		else
		{
			NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(17400), NoticeStyle.DefaultParam);
		}
		this.InitListPanel();
	}
	
	/// <summary>
	/// Relies on the clicked button being a direct child of a row named in InitListPanel, because
	/// the parsed index selects the applicant. The third argument 0 marks an accept, matching 1 in
	/// OnOneNoClick for a reject.
	/// </summary>
	private void OnOneOkClick (UnityEngine.GameObject go)
	{
		if (go != null)
		{
			string itemName = go.transform.parent.name;
			itemName = itemName.Substring(EncodedStringCache.aiN().Length);
			int index = 0;
			if (int.TryParse(itemName, out index))
			{
				GameProtocol.BasicPlayerSummary applyer = this.mAllApplys[index];
				if (applyer != null)
				{
					this.mCurIsAccess = true;
					this.mCurClickIndex = index;
					GuildManager.GetInstance().SendGuildRequestO2((int)applyer.iRoleId, (int)applyer.iUin, 0);
					// Only accepts set this flag, so LogicOnDisable sends its follow-up requests
					// after any accept but not after rejections alone.
					this.mIsUseAccess = true;
				}
			}
		}
	}
	
	private void OnOneNoClick (UnityEngine.GameObject go)
	{
		if (go != null)
		{
			string itemName = go.transform.parent.name;
			itemName = itemName.Substring(EncodedStringCache.aiN().Length);
			int index = 0;
			if (int.TryParse(itemName, out index))
			{
				GameProtocol.BasicPlayerSummary applyer = this.mAllApplys[index];
				if (applyer != null)
				{
					this.mCurIsAccess = false;
					this.mCurClickIndex = index;
					GuildManager.GetInstance().SendGuildRequestO2((int)applyer.iRoleId, (int)applyer.iUin, 1);
				}
			}
		}
	}
	
	/// <summary>
	/// Leaves this screen by switching the apply slot to eScreenMax.
	/// </summary>
	private void OnCloseClick (UnityEngine.GameObject go)
	{
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.eScreenGuildAplly, SCREEN_TYPE.eScreenMax);
	}
	
	/// <summary>
	/// Does nothing when the list is empty. The argument 0 here and 1 in OnAllNoClick select the
	/// two outcomes of the W request.
	/// </summary>
	private void OnAllOKClick (UnityEngine.GameObject go)
	{
		if (this.mAllApplys.Count > 0)
		{
			this.mCurIsAccess = true;
			this.mIsUseAccess = true;
			GuildManager.GetInstance().SendGuildRequestW(0);
		}
	}
	
	private void OnAllNoClick (UnityEngine.GameObject go)
	{
		if (this.mAllApplys.Count > 0)
		{
			this.mCurIsAccess = false;
			GuildManager.GetInstance().SendGuildRequestW(1);
		}
	}
	
	/// <summary>
	/// Returns the first pooled row, or a fresh clone of mDemo when the pool is empty. It returns
	/// null when mPool is missing or cloning fails, and InitListPanel skips that row.
	/// </summary>
	private UnityEngine.Transform GetChildDemo ()
	{
		if (this.mPool != null)
		{
			if (this.mPool.childCount > 0)
			{
				return this.mPool.GetChild(0);
			}
			GameObject newObject = UnityMiddleWare.InstantiateGameObject(this.mDemo.gameObject);
			if (newObject != null)
			{
				return newObject.transform;
			}
			return null;
		}
		return null;
	}
	
	/// <summary>
	/// The children are copied to a list first because reparenting them changes mTable's child
	/// indexes during the walk.
	/// </summary>
	private void ReleaseAllChild ()
	{
		List<UnityEngine.Transform> children = new List<UnityEngine.Transform>();
		for (int i = 0; i < this.mTable.childCount; i++)
		{
			children.Add(this.mTable.GetChild(i));
		}
		for (int j = 0; j < children.Count; j++)
		{
			children[j].parent = this.mPool;
			children[j].gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Parks all rows in the pool so the next open starts from an empty table. The K and T requests
	/// go out only if an accept was sent while the screen was open.
	/// </summary>
	protected override void LogicOnDisable ()
	{
		this.ReleaseAllChild();
		if (this.mIsUseAccess)
		{
			GuildManager.GetInstance().SendGuildRequestK();
			GuildManager.GetInstance().SendGuildRequestT();
		}
	}
	
	private const string ITEM_NAME = "APPLY_";
	
	private UnityEngine.Transform mTran;
	
	private UnityEngine.Transform mAllOkBtn;
	
	private UnityEngine.Transform mAllNoBtn;
	
	private UnityEngine.Transform mDemo;
	
	private UnityEngine.Transform mPool;
	
	private UnityEngine.Transform mTable;
	
	/// <summary>
	/// True when the pending reply is for an accept, false when it is for a reject.
	/// </summary>
	private bool mCurIsAccess;
	
	/// <summary>
	/// Set by any accept during this visit and read on disable.
	/// </summary>
	private bool mIsUseAccess;
	
	/// <summary>
	/// Result of the rights check for GuildAction.B at the player's position, taken on each enable.
	/// </summary>
	private bool mHasPowerToAccess;
	
	private List<GameProtocol.BasicPlayerSummary> mAllApplys = new List<GameProtocol.BasicPlayerSummary>();
	
	/// <summary>
	/// List index of the applicant waiting for a single accept or reject reply, or -1 when there is
	/// none.
	/// </summary>
	private int mCurClickIndex = -1;
}
