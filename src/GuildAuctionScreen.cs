/*
 * Lists the guild booties up for auction with a countdown to the daily auction end, and routes a
 * bid click to either a first-bid popup or the bid panel. On enable the screen registers with
 * GuildManager, takes the booty list, computes the remaining seconds and starts a pooled table.
 * Each booty id maps to one GuildAuctionItem in mEachBootyItem, and OnTargetShow binds that item
 * to whichever row the table supplies. The dictionary is cleared on disable, and RefreshBooty adds
 * items for new ids before resizing the table.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;
using Strings;
using UnityEngine;
using ZoneRequests;

[Obfuscation(Exclude = true)]
public class GuildAuctionScreen : BaseUI
{
	private void Awake()
	{
		this.mTran = base.transform;
		this.mTable = this.mTran.FindChild(EncodedStringCache.aif());
		this.mPool = this.mTran.FindChild(EncodedStringCache.aiG());
		this.mDemo = this.mTran.FindChild(EncodedStringCache.aig());
		this.mAuctionScreen = this.mTran.FindChild(EncodedStringCache.aiH());
		this.mRecordScreen = this.mTran.FindChild(EncodedStringCache.aih());
		this.mFirstAuctionScreen = this.mTran.FindChild(EncodedStringCache.aiI());
		this.mTimeLabel = this.mTran.FindChild(EncodedStringCache.aii()).GetComponent<QMUILabelExtend>();
		UIEventListener.Get(this.mTran.FindChild(EncodedStringCache.od()).gameObject).onClick = new UIEventListener.VoidDelegate(this.OnCloseClick);
		UIEventListener.Get(this.mTran.FindChild(EncodedStringCache.aiJ()).gameObject).onPress = new UIEventListener.BoolDelegate(this.OnTipPress);
		UIEventListener.Get(this.mTran.FindChild(EncodedStringCache.aij()).gameObject).onClick = new UIEventListener.VoidDelegate(this.OnRecordClick);
	}

	private void OnRecordClick(GameObject go)
	{
		// The record request is sent before the record panel is shown. That panel fills itself
		// when its RESP_GUILD_BOOTY_INFO callback fires.
		GuildAuctionRecordRequest.Send();
		this.mRecordScreen.gameObject.SetActive(true);
	}

	protected override void LogicOnEnable()
	{
		GuildManager.GetInstance().RegisterScreen(this);
		this.mBootyList = GuildManager.GetInstance().GetBootiesWithReward();
		this.CalculateTime();
		this.InitAllBooty();
		this.EndLogic();
	}

	private void CalculateTime()
	{
		// Counts seconds until GetAuctionOverTime, a second-of-day value; once today's end has
		// passed, it counts to the same time tomorrow. Example: end 72000 and now 75600 give 72000
		// + 86400 - 75600 = 82800, and an end equal to now gives 0.
		int num = GameUtility.GetServerSecondOfDay();
		int getAuctionOverTime = QMConfigCenter.Instance.GuildConfigManager.GetAuctionOverTime;
		if (getAuctionOverTime >= num)
		{
			this.mLeftSeconds = getAuctionOverTime - num;
		}
		else
		{
			this.mLeftSeconds = getAuctionOverTime + 24 * 3600 - num;
		}
	}

	private void InitAllBooty()
	{
		this.mEachBootyItem.Clear();
		QMUITableManager component = this.mTable.GetComponent<QMUITableManager>();
		for (int i = 0; i < this.mBootyList.Count; i++)
		{
			GuildAuctionItem value = new GuildAuctionItem(this);
			// Booty ids must be unique here, because Dictionary.Add throws on a duplicate key.
			this.mEachBootyItem.Add(this.mBootyList[i].id, value);
		}
		component.StartManager(this.mBootyList.Count, 0, this.mDemo.gameObject, new QMUITableManager.ResetGameObjectContent(this.OnTargetShow));
		this.ShowLeftTime();
	}

	private void OnTargetShow(int index, GameObject go)
	{
		// Indexes outside mBootyList are ignored and the row is left untouched.
		if (index >= 0 && index < this.mBootyList.Count)
		{
			int id = this.mBootyList[index].id;
			GuildAuctionItem item = this.mEachBootyItem[id];
			go.name = EncodedStringCache.aiK() + index;
			item.Bind(go.transform, this.mBootyList[index]);
		}
	}

	/// <summary>
	/// The table is refreshed using only the new count; ids not yet in mEachBootyItem get a new
	/// item first.
	/// </summary>
	public void RefreshBooty(List<int> boodyID)
	{
		this.mBootyList = GuildManager.GetInstance().GetBootiesWithReward();
		if (this.mBootyList != null)
		{
			for (int i = 0; i < this.mBootyList.Count; i++)
			{
				if (!this.mEachBootyItem.ContainsKey(this.mBootyList[i].id))
				{
					this.mEachBootyItem.Add(this.mBootyList[i].id, new GuildAuctionItem(this));
				}
			}
			this.mTable.GetComponent<QMUITableManager>().RefreshTableItem(this.mBootyList.Count);
		}
	}

	private void ShowLeftTime()
	{
		if (this.mLeftSeconds > 0)
		{
			this.mTran.FindChild(EncodedStringCache.aik()).GetComponent<QMUILabelExtend>().SetText(136110);
			string text = GameUtility.FormatHoursMinutesSeconds(this.mLeftSeconds);
			this.mTran.FindChild(EncodedStringCache.aii()).GetComponent<QMUILabelExtend>().SetText(text);
		}
		else
		{
			// At zero the label keeps its last text and the end time is recomputed. The new value
			// rolls over to the next day unless the server second still equals the end time.
			this.CalculateTime();
		}
	}

	private void Update()
	{
		// Time builds up every frame, but a tick happens only when more than one second has
		// gathered and time remains. Resetting to 0 drops the fractional excess, so each tick
		// spans a little over one second.
		this.mTempTime += Time.deltaTime;
		if (this.mTempTime > 1f && this.mLeftSeconds > 0)
		{
			this.mTempTime = 0f;
			// Without the time label, the countdown does not advance at all.
			if (this.mTimeLabel != null)
			{
				this.mLeftSeconds--;
				if (this.mLeftSeconds > 0)
				{
					this.mIsTimeEnough = true;
				}
				else
				{
					this.mIsTimeEnough = false;
				}
				this.ShowLeftTime();
			}
		}
	}

	private void OnCloseClick(GameObject go)
	{
		// Writes 0 under a key prefixed with the player's id, so the value is kept per player. It
		// then refreshes the GUILD_BOOTY red point before leaving the screen.
		PlayerPrefs.SetInt(GameContext.GetInstance().GetSelfPlayerData().GetPlayerId().ToString() + EncodedStringCache.Fw(), 0);
		RedPointManager.RefreshNotice(RedPointManager.NoticeType.GUILD_BOOTY);
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_GUILD, SCREEN_TYPE.SCREEN_GUILD_AFFLATUS);
	}

	private void OnTipPress(GameObject go, bool ispress)
	{
		// Five localized tip strings are joined, with the same separator string between each pair.
		string value = new LocalizedText2(136150).GetText() + EncodedStringCache.GetString279() + new LocalizedText2(136151).GetText() + EncodedStringCache.GetString279() + new LocalizedText2(136152).GetText() + EncodedStringCache.GetString279() + new LocalizedText2(136153).GetText() + EncodedStringCache.GetString279() + new LocalizedText2(136154).GetText();
		TipsManager.GetInstance().Show(go, ispress, new LocalizedText2(value), 22, 650);
	}

	public void OnAuctionClick(GuildBooty clickBooty)
	{
		// A booty whose iRoleId is zero or negative opens the first-auction panel with an
		// AuctionConfirmPopup; any other booty opens the bid panel with an AuctionBidPanel. Each
		// click builds a new popup object on the same panel transform.
		if (clickBooty.iRoleId <= 0)
		{
			this.mFirstAuctionScreen.gameObject.SetActive(true);
			AuctionConfirmPopup popup = new AuctionConfirmPopup(clickBooty, this.mFirstAuctionScreen);
			popup.Bind();
		}
		else
		{
			this.mAuctionScreen.gameObject.SetActive(true);
			AuctionBidPanel panel = new AuctionBidPanel(clickBooty, this.mAuctionScreen);
			panel.Show();
		}
	}

	private void RestoreAllChild()
	{
		if (this.mTable != null)
		{
			int num = 0;
			int childCount = this.mTable.childCount;
			for (num = 0; num < childCount; num++)
			{
				// Always takes child 0, because moving a child under mPool removes it from mTable
				// and shifts the next child to index 0. The count is read before the loop because
				// childCount falls as children move.
				Transform child = this.mTable.GetChild(0);
				if (child != null && this.mPool != null)
				{
					child.parent = this.mPool;
					child.gameObject.SetActive(false);
				}
			}
		}
	}

	private Transform GetChildFromPool()
	{
		if (this.mPool != null)
		{
			Transform transform = null;
			if (this.mPool.childCount > 0)
			{
				// Reuses the first pooled child, or clones mDemo when the pool is empty; either
				// way the result is parented under mPool, and the caller has to move it. Returns
				// null when there is no pool, or when the pool is empty and there is no demo.
				transform = this.mPool.GetChild(0);
			}
			else if (this.mDemo != null)
			{
				GameObject gameObject = UnityEngine.Object.Instantiate(this.mDemo.gameObject) as GameObject;
				if (gameObject != null)
				{
					transform = gameObject.transform;
				}
			}
			if (transform != null)
			{
				transform.parent = this.mPool;
			}
			return transform;
		}
		return null;
	}

	protected override void LogicOnDisable()
	{
		// InitAllBooty rebuilds the items on the next enable.
		this.mEachBootyItem.Clear();
	}

	private const int TIME_GAP = 1;

	public const int ONE_ADD = 20;

	public const int TWO_ADD = 50;

	public const int THREE_ADD = 100;

	private Transform mTran;

	private Transform mTable;

	private Transform mPool;

	private Transform mDemo;

	private QMUILabelExtend mTimeLabel;

	private Transform mAuctionScreen;

	private Transform mRecordScreen;

	private Transform mFirstAuctionScreen;

	private int mLeftSeconds;

	private float mTempTime;

	private List<GuildBooty> mBootyList = new List<GuildBooty>();

	private Dictionary<int, GuildAuctionItem> mEachBootyItem = new Dictionary<int, GuildAuctionItem>();

	private bool mIsTimeEnough = true;
}
