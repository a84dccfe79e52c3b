/*
 * Binds one guild auction booty to a list row, a confirm popup or a raise panel. GuildAuctionItem
 * fills a row and hands bid clicks back to its GuildAuctionScreen with the bound booty.
 * AuctionConfirmPopup bids at the current price, and AuctionBidPanel offers three raises taken
 * from the guild config. Each class keeps the booty and a Transform, finds child widgets by cached
 * names, and sets the item name, icon, count, suit mark, holder name and price. Bids go out
 * through GuildManager.SendGuildRequestZ as booty id, increment and resulting total, and the popup
 * or panel then hides its own GameObject.
 */
using System.Collections.Generic;
using Display;
using Strings;
using Traps;
using UnityEngine;
using GameProtocol;

namespace Activities
{
	/// <summary>
	/// Row view for one auction booty. It keeps the parent screen so a bid click can be passed back
	/// together with the bound booty.
	/// </summary>
	public class GuildAuctionItem
	{
		/// <summary>
		/// Returns the bound booty's id, or -1 before Bind or after binding a null booty. The
		/// setter stores nothing.
		/// </summary>
		public int ItemId
		{
			get
			{
				if (this.mItemBooty != null)
				{
					return this.mItemBooty.id;
				}
				return -1;
			}
			set
			{
			}
		}
		
		public GuildAuctionItem (GuildAuctionScreen parent)
		{
			this.parentSc = parent;
		}
		
		/// <summary>
		/// OnAuctionClick can only fire after this runs, because the click handler is attached
		/// here. With a null itemTran it only records the booty and transform and touches no
		/// widgets. Otherwise booty must be non-null, since its fields are read without checks.
		/// </summary>
		public void Bind (UnityEngine.Transform itemTran, GameProtocol.GuildBooty booty)
		{
			this.mItemBooty = booty;
			this.mItemTran = itemTran;
			if (this.mItemTran != null)
			{
				ECONOMY_RESOURCE_TYPE resourceType = ConfigTypeConverter.ConvertResourceType(this.mItemBooty.RewardType);
				QMNGUITools.SetItemNameWithColorAndEffect(resourceType, this.mItemBooty.RewardId, this.mItemTran.FindChild(EncodedStringCache.jQ()).GetComponent<QMUILabelExtend>());
				// When the booty's role id equals the player's, the bid button is hidden and the
				// other child is shown, so no handler is attached. Any other holder gets the
				// button wired to OnAuctionClick.
				if (this.mItemBooty.iRoleId == global::Battle2.GameContext.GetInstance().RoleID())
				{
					this.mItemTran.FindChild(EncodedStringCache.jq()).gameObject.SetActive(false);
					this.mItemTran.FindChild(EncodedStringCache.jR()).gameObject.SetActive(true);
				}
				else
				{
					this.mItemTran.FindChild(EncodedStringCache.jq()).gameObject.SetActive(true);
					this.mItemTran.FindChild(EncodedStringCache.jR()).gameObject.SetActive(false);
					UIEventListener.Get(this.mItemTran.FindChild(EncodedStringCache.jq()).gameObject).onClick = new UIEventListener.VoidDelegate(this.OnAuctionClick);
				}
				global::QuaAndIconAttach iconAttach = this.mItemTran.FindChild(EncodedStringCache.jr()).GetComponent<global::QuaAndIconAttach>();
				if (iconAttach != null)
				{
					iconAttach.Init(resourceType, this.mItemBooty.RewardId, global::QuaAndIconAttach.CheckType.PREVIEW);
					iconAttach.transform.FindChild(EncodedStringCache.jS()).GetComponent<QMUILabelExtend>().SetText(this.mItemBooty.RewardNum.ToString());
				}
				UnityEngine.Transform suitMark = this.mItemTran.FindChild(EncodedStringCache.js());
				if (suitMark != null)
				{
					if (GameUtility.IsSuitEquip(resourceType, this.mItemBooty.RewardId))
					{
						suitMark.gameObject.SetActive(true);
					}
					else
					{
						suitMark.gameObject.SetActive(false);
					}
				}
				// A positive role id means someone holds the booty: their name is shown in their
				// talent colour and the timer child is hidden. Otherwise the timer child shows
				// when the booty clears, and the name label gets localized text 15377 with a fixed
				// outline colour.
				if (this.mItemBooty.iRoleId > 0)
				{
					this.mItemTran.FindChild(EncodedStringCache.jT()).gameObject.SetActive(false);
					TeamTalentData talentData = new TeamTalentData(this.mItemBooty.iTalentId);
					ColorTag colorTag = TalentDisplay.GetTalentColorType(talentData.TalentIndex);
					UnityEngine.Color32 color = TalentDisplay.GetTalentColor(talentData.TalentIndex);
					this.mItemTran.FindChild(EncodedStringCache.jt()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(this.mItemBooty.strName, colorTag));
					this.mItemTran.FindChild(EncodedStringCache.jt()).GetComponent<QMUILabelExtend>().effectColor = color;
				}
				else
				{
					this.mItemTran.FindChild(EncodedStringCache.jT()).gameObject.SetActive(true);
					this.mItemTran.FindChild(EncodedStringCache.jT()).GetComponent<QMUILabelExtend>().SetText(TextFormatter.FormatParams(new LocalizedText2(136157).GetText(), new object[]{
						GuildManager.GetInstance().FormatTimeWithPrefix(this.GetClearTime(this.mItemBooty.iDropTime), string.Empty)
					}));
					this.mItemTran.FindChild(EncodedStringCache.jt()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15377, ColorTag.Tone13));
					this.mItemTran.FindChild(EncodedStringCache.jt()).GetComponent<QMUILabelExtend>().effectColor = new UnityEngine.Color32(81, 38, 0, 255);
				}
				this.mItemTran.FindChild(EncodedStringCache.jU()).GetComponent<QMUILabelExtend>().SetText(this.mItemBooty.iOfferPrice.ToString());
			}
		}
		
		/// <summary>
		/// Gives the seconds until the configured clear second of day, choosing the branch by
		/// whether dropTime falls on the same day-of-month as now. Example with a clear time of
		/// 36000 and 30000 seconds into the day: a booty dropped on another day gives 6000, and one
		/// dropped today gives 36000 + 56400 = 92400, the next day's clear. The first branch is
		/// negative once secondOfDay is past the clear time.
		/// </summary>
		private int GetClearTime (int dropTime)
		{
			int secondOfDay = GameUtility.GetServerSecondOfDay();
			int now = GameUtility.GetServerTimestamp();
			int clearTime;
			if (GameUtility.ToDateTimeFromSeconds(now).Day != GameUtility.ToDateTimeFromSeconds(dropTime).Day)
			{
				clearTime = QMConfigCenter.Instance.GuildConfigManager.GetAuctionClearTime - secondOfDay;
			}
			else
			{
				clearTime = QMConfigCenter.Instance.GuildConfigManager.GetAuctionClearTime + (86400 - secondOfDay);
			}
			return clearTime;
		}
		
		/// <summary>
		/// Gives the seconds from now to the next clear second of day, wrapping past midnight. With
		/// a clear time of 36000, at 30000 it gives 6000, and at 40000 it gives 36000 + 46400 =
		/// 82400.
		/// </summary>
		private int GetLeftTime ()
		{
			int secondOfDay = GameUtility.GetServerSecondOfDay();
			int clearTime = QMConfigCenter.Instance.GuildConfigManager.GetAuctionClearTime;
			if (clearTime >= secondOfDay)
			{
				return clearTime - secondOfDay;
			}
			return clearTime + (86400 - secondOfDay);
		}
		
		private void OnAuctionClick (UnityEngine.GameObject go)
		{
			this.parentSc.OnAuctionClick(this.mItemBooty);
		}
		
		private UnityEngine.Transform mItemTran;
		
		private GameProtocol.GuildBooty mItemBooty;
		
		private int mIndex = -1;
		
		/// <summary>
		/// Screen that receives the bid click together with the bound booty.
		/// </summary>
		private GuildAuctionScreen parentSc;
	}
	
	/// <summary>
	/// Confirmation popup that bids the booty's current offer price with no increment. Bind must
	/// run once to wire the close, cancel and OK buttons and fill the texts.
	/// </summary>
	public class AuctionConfirmPopup
	{
		public AuctionConfirmPopup (GameProtocol.GuildBooty booty, UnityEngine.Transform tran)
		{
			this.mTran = tran;
			this.mBooty = booty;
		}
		
		public void Bind ()
		{
			UIEventListener.Get(this.mTran.FindChild(EncodedStringCache.hv()).gameObject).onClick = new UIEventListener.VoidDelegate(this.OnCloseClick);
			UIEventListener.Get(this.mTran.FindChild(EncodedStringCache.ju()).gameObject).onClick = new UIEventListener.VoidDelegate(this.OnCloseClick);
			UIEventListener.Get(this.mTran.FindChild(EncodedStringCache.jV()).gameObject).onClick = new UIEventListener.VoidDelegate(this.OnOkClick);
			this.mTran.FindChild(EncodedStringCache.jv()).GetComponent<QMUILabelExtend>().SetText(136111);
			this.mTran.FindChild(EncodedStringCache.jW()).GetComponent<QMUILabelExtend>().SetText(136112);
			this.mTran.FindChild(EncodedStringCache.jw()).GetComponent<QMUILabelExtend>().SetText(this.mBooty.iOfferPrice.ToString());
		}
		
		/// <summary>
		/// Sends increment 0 with the booty's iOfferPrice as the total, then hides the popup
		/// without waiting for a reply.
		/// </summary>
		private void OnOkClick (UnityEngine.GameObject go)
		{
			GuildManager.GetInstance().SendGuildRequestZ(this.mBooty.id, 0, this.mBooty.iOfferPrice);
			this.mTran.gameObject.SetActive(false);
		}
		
		private void OnCloseClick (UnityEngine.GameObject go)
		{
			this.mTran.gameObject.SetActive(false);
		}
		
		private UnityEngine.Transform mTran;
		
		private GameProtocol.GuildBooty mBooty;
	}
	
	/// <summary>
	/// Raise panel for one booty. Show fills the detail widgets first and then wires the three
	/// raise buttons, whose amounts come from the guild config.
	/// </summary>
	public class AuctionBidPanel
	{
		public AuctionBidPanel (GameProtocol.GuildBooty booty, UnityEngine.Transform itemTran)
		{
			this.mItemTran = itemTran;
			this.mItemBooty = booty;
		}
		
		public void Show ()
		{
			this.InitDetail();
			this.InitBtns();
		}
		
		private void InitDetail ()
		{
			if (this.mItemTran != null)
			{
				ECONOMY_RESOURCE_TYPE resourceType = ConfigTypeConverter.ConvertResourceType(this.mItemBooty.RewardType);
				QMNGUITools.SetItemNameWithColorAndEffect(resourceType, this.mItemBooty.RewardId, this.mItemTran.FindChild(EncodedStringCache.jX()).GetComponent<QMUILabelExtend>());
				global::QuaAndIconAttach iconAttach = this.mItemTran.FindChild(EncodedStringCache.jx()).GetComponent<global::QuaAndIconAttach>();
				if (iconAttach != null)
				{
					iconAttach.Init(resourceType, this.mItemBooty.RewardId, global::QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
					iconAttach.transform.FindChild(EncodedStringCache.jS()).GetComponent<QMUILabelExtend>().SetText(this.mItemBooty.RewardNum.ToString());
				}
				// Follows the same holder rule as GuildAuctionItem.Bind: a positive role id shows
				// the holder's name in talent colour, otherwise localized text 15377.
				if (this.mItemBooty.iRoleId > 0)
				{
					TeamTalentData talentData = new TeamTalentData(this.mItemBooty.iTalentId);
					ColorTag colorTag = TalentDisplay.GetTalentColorType(talentData.TalentIndex);
					UnityEngine.Color32 color = TalentDisplay.GetTalentColor(talentData.TalentIndex);
					this.mItemTran.FindChild(EncodedStringCache.jY()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.ApplyColor(this.mItemBooty.strName, colorTag));
					this.mItemTran.FindChild(EncodedStringCache.jY()).GetComponent<QMUILabelExtend>().effectColor = color;
				}
				else
				{
					this.mItemTran.FindChild(EncodedStringCache.jY()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdColored(15377, ColorTag.Tone13));
				}
				this.mItemTran.FindChild(EncodedStringCache.jy()).GetComponent<QMUILabelExtend>().SetText(this.mItemBooty.iOfferPrice.ToString());
				UnityEngine.Transform suitMark = this.mItemTran.FindChild(EncodedStringCache.jZ());
				if (suitMark != null)
				{
					if (GameUtility.IsSuitEquip(resourceType, this.mItemBooty.RewardId))
					{
						suitMark.gameObject.SetActive(true);
					}
					else
					{
						suitMark.gameObject.SetActive(false);
					}
				}
			}
		}
		
		private void InitBtns ()
		{
			if (this.mItemTran != null)
			{
				// The list is reloaded on every Show. It must hold at least three entries, because
				// indexes 0 to 2 are read here and in the button handlers.
				this.addPriceList = QMConfigCenter.Instance.GuildConfigManager.GetAuctionAdds();
				UIEventListener.Get(this.mItemTran.FindChild(EncodedStringCache.hv()).gameObject).onClick = new UIEventListener.VoidDelegate(this.OnCloseClick);
				UIEventListener.Get(this.mItemTran.FindChild(EncodedStringCache.jz()).gameObject).onClick = new UIEventListener.VoidDelegate(this.OnCloseClick);
				UIEventListener.Get(this.mItemTran.FindChild(EncodedStringCache.KA()).gameObject).onClick = new UIEventListener.VoidDelegate(this.OnBtn1Click);
				UIEventListener.Get(this.mItemTran.FindChild(EncodedStringCache.Ka()).gameObject).onClick = new UIEventListener.VoidDelegate(this.OnBtn2Click);
				UIEventListener.Get(this.mItemTran.FindChild(EncodedStringCache.KB()).gameObject).onClick = new UIEventListener.VoidDelegate(this.OnBtn3Click);
				this.mItemTran.FindChild(EncodedStringCache.Kb()).GetComponent<QMUILabelExtend>().SetText(this.addPriceList[0].ToString());
				this.mItemTran.FindChild(EncodedStringCache.KC()).GetComponent<QMUILabelExtend>().SetText(this.addPriceList[1].ToString());
				this.mItemTran.FindChild(EncodedStringCache.Kc()).GetComponent<QMUILabelExtend>().SetText(this.addPriceList[2].ToString());
			}
		}
		
		/// <summary>
		/// Sends the first raise as the increment and iOfferPrice plus that raise as the total. For
		/// example, a 500 offer with a 100 raise sends 100 and 600. The panel then closes at once.
		/// </summary>
		private void OnBtn1Click (UnityEngine.GameObject go)
		{
			GuildManager.GetInstance().SendGuildRequestZ(this.mItemBooty.id, this.addPriceList[0], this.mItemBooty.iOfferPrice + this.addPriceList[0]);
			this.OnCloseClick(null);
		}
		
		private void OnBtn2Click (UnityEngine.GameObject go)
		{
			GuildManager.GetInstance().SendGuildRequestZ(this.mItemBooty.id, this.addPriceList[1], this.mItemBooty.iOfferPrice + this.addPriceList[1]);
			this.OnCloseClick(null);
		}
		
		private void OnBtn3Click (UnityEngine.GameObject go)
		{
			GuildManager.GetInstance().SendGuildRequestZ(this.mItemBooty.id, this.addPriceList[2], this.mItemBooty.iOfferPrice + this.addPriceList[2]);
			this.OnCloseClick(null);
		}
		
		private void OnCloseClick (UnityEngine.GameObject go)
		{
			this.mItemTran.gameObject.SetActive(false);
		}
		
		private GameProtocol.GuildBooty mItemBooty;
		
		private UnityEngine.Transform mItemTran;
		
		private System.Collections.Generic.List<int> addPriceList;
	}
}
