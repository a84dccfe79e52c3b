/*
 * Shows the guild auction history as a pooled table of GuildAuctionRecordItem rows. The screen
 * listens for RESP_GUILD_BOOTY_INFO only while enabled. Each response reloads the record list from
 * GuildManager and restarts the table, whose callback fills every row from that list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Activities;
using Display;
using GameConfig;
using GameProtocol;
using Strings;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class GuildAuctionRecordScreen : BaseUI
{
	private void Awake()
	{
		this.mTrans = base.transform;
		this.mAuctionDemo = this.mTrans.FindChild(EncodedStringCache.aiE());
		this.mTable = this.mTrans.FindChild(EncodedStringCache.aie());
		UIEventListener.Get(this.mTrans.FindChild(EncodedStringCache.jz()).gameObject).onClick = new UIEventListener.VoidDelegate(this.OnCloseClick);
		UIEventListener.Get(this.mTrans.FindChild(EncodedStringCache.hv()).gameObject).onClick = new UIEventListener.VoidDelegate(this.OnCloseClick);
	}

	protected override void LogicOnEnable()
	{
		this.EndLogic();
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.RESP_GUILD_BOOTY_INFO, new ProtocolHandlerBase.ProtocolDelegate(this.RefreshItem));
	}

	protected override void LogicOnDisable()
	{
		HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.RESP_GUILD_BOOTY_INFO, new ProtocolHandlerBase.ProtocolDelegate(this.RefreshItem));
	}

	private void RefreshItem(int result, object obj)
	{
		// The protocol result and payload are ignored; the records are always read back from
		// GuildManager.
		this.mrewardSet.Clear();
		this.mrewardSet = GuildManager.GetInstance().GetBootyAuctionRecords();
		this.InitRewards(this.mTable);
	}

	private void InitRewards(Transform Icontable)
	{
		QMUITableManager component = Icontable.GetComponent<QMUITableManager>();
		// The row count comes from a fresh GetBootyAuctionRecords call, while InitItems indexes
		// mrewardSet, so both must have the same length.
		component.StartManager(GuildManager.GetInstance().GetBootyAuctionRecords().Count, 0, this.mAuctionDemo.gameObject, new QMUITableManager.ResetGameObjectContent(this.InitItems));
	}

	private void InitItems(int index, GameObject go)
	{
		// Rows are named with a 1-based suffix: index 0 gets 1.
		go.name = EncodedStringCache.aiF() + (index + 1);
		go.GetComponent<GuildAuctionRecordItem>().Init(this.mrewardSet[index]);
	}

	private void OnCloseClick(GameObject go)
	{
		// Only deactivates this panel; GuildAuctionScreen.OnRecordClick activates it again.
		this.mTrans.gameObject.SetActive(false);
	}

	private Transform mTrans;

	private Transform mAuctionDemo;

	private Transform mTable;

	private List<GuildBooty> mrewardSet = new List<GuildBooty>();
}
