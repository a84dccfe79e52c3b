/*
 * Shows the VIP activity screen: the player's VIP level and progress toward the next level, three
 * tip texts, and a scrolled list of VIP reward rows, each driven by an ActivityVipItem. Awake
 * caches the scroll panel with its start position and clip range. OnEnable registers two protocol
 * callbacks and fills everything, and OnDisable removes the same callbacks. A successful VIP
 * reward claim refreshes the existing rows, while a server recharge notice rebuilds the list. Each
 * rebuild resets the panel and hands row creation to UITableManager with FillRewardItemContent as
 * the fill callback. A coroutine then jumps the panel toward the first claimable reward.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameConfig;
using GameProtocol;
using Strings;
using Display;
using Battle2;
using Traps;
using PlayerData = Traps.PlayerData;

[System.Reflection.Obfuscation(Exclude = true)]
public class ActivityVipScreen : MonoBehaviour
{
	private Transform mTran;
	private Transform mPanelTran;
	private Transform mTableTran;
	
	/// <summary>
	/// The panel's start position and clip range are captured in Awake. FillRewardList restores
	/// both before each rebuild, so a scrolled panel starts from the same place.
	/// </summary>
	private Vector3 mPanelPosition = Vector3.zero;
	private Vector4 mPanelRange = Vector4.zero;
	
	/// <summary>
	/// player self
	/// </summary>
	private PlayerData mSelfPlayer;
	
	/// <summary>
	/// The reward vip list.
	/// </summary>
	private List<QMVipRewardConfig> mVipRewardList;

	/// <summary>
	/// The reward item table list.
	/// </summary>
	private List<GameObject> mRewardItemTranList;

	private const string REWARD = "reward";

	/// <summary>
	/// mono
	/// </summary>
	private void Awake()
	{
		mTran = this.transform;
		
		mPanelTran = mTran.FindChild(EncodedStringCache.GetString733());
		mTableTran = mPanelTran.FindChild(EncodedStringCache.GetString734());
		
		mPanelPosition = mPanelTran.localPosition;
		mPanelRange = mPanelTran.GetComponent<UIPanel>().clipRange;

		// Player reference used for the VIP level reads in FillCurrentVip. The other methods fetch
		// the player from GameContext again.
		mSelfPlayer = GameContext.GetInstance().GetSelfPlayer();
	}
	
	/// <summary>
	/// when enable
	/// </summary>
	private void OnEnable()
	{
		// Callbacks are added here and removed in OnDisable, so the screen reacts to claim acks
		// and recharge notices only while enabled. Init then refills the screen on every enable.
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ID_GC_GET_REWARD_ACK, new ProtocolHandlerBase.ProtocolDelegate(RewardGetSuccess));
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ID_GC_SERVER_RECHAR, new ProtocolHandlerBase.ProtocolDelegate(ServerRechargeNotice));
		Init();
	}
	
	/// <summary>
	/// on disable
	/// </summary>
	private void OnDisable()
	{
		HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.ID_GC_GET_REWARD_ACK, new ProtocolHandlerBase.ProtocolDelegate(RewardGetSuccess));
		HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.ID_GC_SERVER_RECHAR, new ProtocolHandlerBase.ProtocolDelegate(ServerRechargeNotice));
	}

	/// <summary>
	/// get reward success
	/// </summary>
	/// <param name="result">Result.</param>
	/// <param name="obj">Object.</param>
	private void RewardGetSuccess(int result, object obj)
	{
		// Only successful acks are handled. obj is cast to QMRewardModule, so the ack payload must
		// be that enum, and acks for other modules are ignored.
		if (result == 0)
		{
			// type
			QMRewardModule module = (QMRewardModule)obj;
			if (module == QMRewardModule.QM_REWARD_MODULE_VIP)
			{
				// Refresh updates the text and button state on each table child that has an
				// ActivityVipItem, without rebuilding the list.
				for (int i = 0; i < mTableTran.childCount; ++i)
				{
					Transform child = mTableTran.GetChild(i);
					ActivityVipItem item = child.GetComponent<ActivityVipItem>();
					if (item != null)
					{
						item.Refresh();
					}
				}
			}
		}
	}

	/// <summary>
	/// server recharge notice
	/// </summary>
	/// <param name="result">Result.</param>
	/// <param name="obj">Object.</param>
	private void ServerRechargeNotice (int result, object obj)
	{
		// After a recharge, the tips and the whole reward list are rebuilt so that each row's
		// button and progress use the new VIP level.
		FillVipPrompt();
		FillRewardList();
	}

	/// <summary>
	/// Init this instance.
	/// </summary>
	private void Init()
	{
		FillLabelMessage();
		FillRewardList();
	}
	
	/// <summary>
	/// Fills the label message.
	/// </summary>
	private void FillLabelMessage()
	{
		// title
		mTran.FindChild(EncodedStringCache.GetString735()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(122150, ColorTag.Tone1));

		FillCurrentVip();
		FillVipPrompt();
	}
	
	/// <summary>
	/// fill current vip
	/// </summary>
	private void FillCurrentVip()
	{
	 	// Vip levle
		mTran.FindChild(EncodedStringCache.GetString741()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetString447() + mSelfPlayer.GetVipLevel()));

		// Progress is measured against the current level's config, whose iIRechargeAmt is the
		// total needed for the next level.
		int haveRecharge = GameContext.GetInstance().GetSelfPlayer().GetRechargeAmount();
		int needRecharge = 500;
		QMVipConfig vipConfig = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(mSelfPlayer.GetVipLevel());
		if (vipConfig != null)
		{
			UISlider slider = mTran.FindChild(EncodedStringCache.GetString742()).GetComponent<UISlider>();
			if (vipConfig.iIRechargeAmt > 0)
			{
				needRecharge = vipConfig.iIRechargeAmt;
				// With 300 recharged and 1000 needed, the slider is set to 0.3 and the label shows
				// both numbers. The remaining-amount text shows 700, and the next-level label
				// shows the current level plus one.
				float value = haveRecharge*1.0f/needRecharge;
				if (slider != null)
				{
					slider.sliderValue = value;
					slider.transform.FindChild(EncodedStringCache.GetString743()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetString744(), ColorTag.Tone1, new object[] { haveRecharge, needRecharge }));
				}
				mTran.FindChild(EncodedStringCache.GetString745()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13601));
				mTran.FindChild(EncodedStringCache.GetString746()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13602, ColorTag.Tone1, new object[] { needRecharge - haveRecharge }));
				mTran.FindChild(EncodedStringCache.GetString747()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetString447() + (mSelfPlayer.GetVipLevel() + 1)));
			}
			else
			{
				mTran.FindChild(EncodedStringCache.GetString748()).gameObject.SetActive(false);

				// A non-positive target marks the top level. One group is hidden and the amount is
				// set against itself, so the slider is full, or 0 when nothing has been recharged.
				// A fixed text is shown instead.
				needRecharge = haveRecharge;
				float value = 0.0f;
				if (needRecharge != 0)
				{
					value = haveRecharge * 1.0f / needRecharge;
				}
				if (slider != null)
				{
					slider.sliderValue = value;
					slider.transform.FindChild(EncodedStringCache.GetString743()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetString744(), ColorTag.Tone1, new object[] { haveRecharge, needRecharge }));
				}
				mTran.FindChild(EncodedStringCache.GetString749()).gameObject.SetActive(true);
				mTran.FindChild(EncodedStringCache.GetString749()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(136080));
				// 已是超VIP
			}
		}
		
		// The table is enabled and repositioned after the children above are shown or hidden, so
		// its layout matches the visible children.
		UITable vipRecharge = mTran.FindChild(EncodedStringCache.GetString748()).GetComponent<UITable>();
		if (vipRecharge != null)
		{
			vipRecharge.enabled = true;
			vipRecharge.Reposition();
		}
	}

	/// <summary>
	/// Fills the vip prompt.
	/// </summary>
	private void FillVipPrompt()
	{
		if(mTran != null)
		{
			// tip 1,2,3
			Transform tipGroup = mTran.FindChild(EncodedStringCache.GetString750());
			tipGroup.FindChild(EncodedStringCache.GetString751()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(122151));
			tipGroup.FindChild(EncodedStringCache.GetString752()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(122154));
			tipGroup.FindChild(EncodedStringCache.GetString753()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(122152));
		}
	}
	
	/// <summary>
	/// Fills the reward list and init
	/// </summary>
	private void FillRewardList()
	{
		if (mPanelTran != null && mTableTran != null)
		{
			// The reward configs are reloaded on every fill. FillRewardItemContent, GetIndex and
			// MoveToIndex all index into mVipRewardList.
			mVipRewardList = QMConfigCenter.Instance.VipRewardConfigManager.GetAllVipRewards();

			mPanelTran.localPosition = mPanelPosition;
			mPanelTran.GetComponent<UIPanel>().clipRange = mPanelRange;

			// A SpringPanel left from an earlier scroll would keep moving the panel after the
			// reset above, so it is removed at once with DestroyImmediate.
			SpringPanel spring = mPanelTran.GetComponent<SpringPanel>();
			if (spring != null)
				DestroyImmediate(spring);

			// The table sits at this position while rows are built. It is moved to its final
			// position at the end of MoveToIndex.
			mTableTran.localPosition = new Vector3(1200, 190, 0);
			// Passes the row count, the starting index from GetIndex and the first child as the
			// row template. FillRewardItemContent is the callback that fills a row object for an
			// index.
			mTableTran.GetComponent<UITableManager>().StartUITableManager(mVipRewardList.Count, GetIndex(), mTableTran.GetChild(0).gameObject, FillRewardItemContent);
			
			// The jump is delayed to MoveToIndex, which waits 0.1 seconds before reading the
			// table.
			StartCoroutine(MoveToIndex());
		}
	}

	/// <summary>
	/// Fills the reward item content.
	/// </summary>
	/// <param name="index">Index.</param>
	/// <param name="go">Go.</param>
	private void FillRewardItemContent(int index, GameObject go)
	{
		if (index < 0 || index > mVipRewardList.Count)
		{
			return;
		}
		
		// Each row object is renamed with its index and reuses its ActivityVipItem if present.
		// Rows filled again therefore do not get a second component.
		go.name = EncodedStringCache.GetString148() + index.ToString();
		
		ActivityVipItem item = go.GetComponent<ActivityVipItem>();
		if (item == null)
		{
			item = go.AddComponent<ActivityVipItem>();
		}
		item.Init(mVipRewardList[index]);
	}

	/// <summary>
	/// Moves to index.
	/// </summary>
	/// <returns>The to index.</returns>
	private IEnumerator MoveToIndex()
	{
		yield return new WaitForSeconds(0.1f);

		int index = 0;
		index = GetIndex();
		// The jump target depends on where the first claimable index sits among the table's
		// children. With 10 children, index 3 targets 5.5. Index 8, the second to last, targets
		// 9.5 because 3f / 2 is 1.5. Index 9, the last, targets 9.5.
		if (index + 1 == mTableTran.childCount - 1)			// last three
		{
			mPanelTran.GetComponent<UIDragablePanelExtend>().JumpToTargetIndex(mTableTran.childCount, 2.5f, index + 3f / 2);
		}
		else if (index + 1 < mTableTran.childCount - 1)		// not last
		{
			mPanelTran.GetComponent<UIDragablePanelExtend>().JumpToTargetIndex(mTableTran.childCount, 2.5f, index + 2.5f);
		}
		else if (index + 1 == mTableTran.childCount)			// last
		{
			mPanelTran.GetComponent<UIDragablePanelExtend>().JumpToTargetIndex(mTableTran.childCount, 2.5f, index + 1.0f / 2);
		}
		else if (mVipRewardList.Count - index < 2.5f)
		{
			mPanelTran.GetComponent<UIDragablePanelExtend>().JumpToTargetIndex(mTableTran.childCount, 2.5f, 8);
		}
		else
		{
			mPanelTran.GetComponent<UIDragablePanelExtend>().JumpToTargetIndex(mTableTran.childCount, 2.5f, 6.5f);
		}
		
		// Moves the table to its final position after the jump, replacing the build-time position
		// set in FillRewardList.
		mTableTran.localPosition = new Vector3(-320, 190, 0);
	}

	private int GetIndex()
	{
		// Returns the first reward whose level the player has reached but not claimed, or 0 when
		// there is none. With levels 1 to 5, VIP level 3 and level 1 claimed, the result is 1, the
		// row for level 2.
		int index = 0;
		for (int rewardIndex = 0; rewardIndex < mVipRewardList.Count; ++rewardIndex)
		{
			if (!GameContext.GetInstance().GetSelfPlayer().GetRewardList().VipRewardList.Contains(mVipRewardList[rewardIndex].iVipLevel)
			    && GameContext.GetInstance().GetSelfPlayer().GetVipLevel() >= mVipRewardList[rewardIndex].iVipLevel)
			{
				index = rewardIndex;
				break;
			}
		}

		return index;
	}
	
	/// <summary>
	/// compare two gameobjexct
	/// </summary>
	/// <param name="left">Left.</param>
	/// <param name="right">Right.</param>
	private int CompareGameobjectPos(GameObject left, GameObject right)
	{
		// inside compare
		if (left.transform.localPosition.y > right.transform.localPosition.y)
		{
			return -1;
		}
		else if (left.transform.localPosition.y < right.transform.localPosition.y)
		{
			return 1;
		}

		return 0;
	}
}
