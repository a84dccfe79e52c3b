/*
 * Fills one rank reward row of a time-limited treasure activity: the rank range text, a claim
 * button, an optional reward the player picks from a reward box, and a fixed reward item. Init
 * takes the activity data and the row's config, then fills the labels, the button state and both
 * reward slots. The first slot opens a selection screen and receives the choice back through
 * SetRewardItem1Config, which stores it and refills the slot. Claiming passes a chain of checks,
 * each showing a notice and stopping on failure, before the rank reward request is sent. A
 * successful score reward ack updates the button again.
 */
using UnityEngine;
using System.Collections.Generic;
using GameConfig;
using GameProtocol;
using Strings;
using Display;
using Battle2;
using IntroBehaviours;
using Activities;
using GameRequests;
using App.Smithy;

[System.Reflection.Obfuscation(Exclude = true)]
public class ScoreRewardItem : MonoBehaviour
{
	private Transform mTran;

	private TimeLimitTreasureActivity mTreasureData;

	private QMTimeLimitTreasureScoreRewardConfig mRewardConfig;

	/// <summary>
	/// Reward picked on the selection screen. It is null until one is chosen, and it is sent with
	/// the claim and counted in the bag check.
	/// </summary>
	private QMPVPRandomReward mSelectReward;

	// 加号精灵
	private GameObject mAddSpriteObj;

	/// <summary>
	/// Set by SetBtnStatus and passed to the selection screen as whether choosing is allowed.
	/// </summary>
	private bool mIsCanSelect;

	/// <summary>
	/// mono start
	/// </summary>
	private void Awake()
	{
		mTran = this.transform;
		
		Transform rewardItem1 = mTran.FindChild(EncodedStringCache.GetString754());
		// Clicking the first reward slot opens the selection screen.
		UIEventListener.Get(rewardItem1.gameObject).onClick = OnItemSelectClick;

		mAddSpriteObj = mTran.FindChild(EncodedStringCache.GetString755()).gameObject;
	}
	
	/// <summary>
	/// on enable
	/// </summary>
	private void OnEnable()
	{
		// Added here and removed in OnDisable, so acks are handled only while the row is enabled.
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ID_GC_GET_SCORE_REWARD_ACK, new ProtocolHandlerBase.ProtocolDelegate(GetRewardSuccess));
	}
	
	/// <summary>
	/// on disable
	/// </summary>
	private void OnDisable()
	{
		HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.ID_GC_GET_SCORE_REWARD_ACK, new ProtocolHandlerBase.ProtocolDelegate(GetRewardSuccess));
	}

	/// <summary>
	/// get reward success
	/// </summary>
	/// <param name="result">Result.</param>
	/// <param name="obj">Object.</param>
	private void GetRewardSuccess(int result, object obj)
	{
		// On success only the button is updated. The reward slots keep their content.
		if (result == 0)
		{
			// outter btn sprite
			SetBtnStatus();
		}
	}
	
	/// <summary>
	/// init
	/// </summary>
	public void Init(TimeLimitTreasureActivity atltd, QMTimeLimitTreasureScoreRewardConfig tltsrc)
	{
		mTreasureData = atltd;
		mRewardConfig = tltsrc;
		// The plus sprite is shown again on every Init, because either reward fill may hide it
		// when its slot is empty.
		mAddSpriteObj.SetActive(true);

		Init();
	}
	
	/// <summary>
	/// init
	/// </summary>
	private void Init()
	{
		FillLabelMessage();
		SetBtnStatus();
		FillRewardItem1();
		FillRewardItem2();
	}

	/// <summary>
	/// fill label message
	/// </summary>
	private void FillLabelMessage()
	{
		Transform rankCondition = mTran.FindChild(EncodedStringCache.GetString718());
		string rankTest = null;
		// rankTest starts null, and string concatenation treats null as empty. A single rank 5
		// gives 5, and ranks 4 to 10 give 4, a separator and 10.
		if (mRewardConfig.iOrderMin == mRewardConfig.iOrderMax)
		{
			rankTest += mRewardConfig.iOrderMin.ToString();
		}
		else
		{
			rankTest = rankTest + mRewardConfig.iOrderMin.ToString() + EncodedStringCache.GetString756() + mRewardConfig.iOrderMax.ToString();
		}
		LocalizedText2 rankConditionContent = new LocalizedText2(270198, ColorTag.Tone1, new object[] { rankTest });
		rankCondition.GetComponent<QMUILabelExtend>().SetText(rankConditionContent);
		
		Transform scoreCondition = mTran.FindChild(EncodedStringCache.GetString757());
		scoreCondition.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mRewardConfig.iText2Id));
	}
	
	/// <summary>
	/// set button status
	/// </summary>
	private void SetBtnStatus()
	{
		// btn
		Transform btnGroup = mTran.FindChild(EncodedStringCache.GetString717());
		Transform alreadyGrey = mTran.FindChild(EncodedStringCache.GetString722());
		
		QMUILabelExtend btnLabel = btnGroup.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>();
		UISprite btnSprite = btnGroup.FindChild(EncodedStringCache.GetString723()).GetComponent<UISprite>();
		
		TimeLimitTreasureActivity.ScoreRewardGetType getReardType = mTreasureData.GetScoreRewardStatus();
		// The config the player can claim is looked up by activity id and the player's title. It
		// is compared by == with this row's config to decide whether this is that row.
		QMTimeLimitTreasureScoreRewardConfig canGetConfig = QMConfigCenter.Instance.TimeLimitTreasureScoreRewardConfigManager.GetRankRewardConfigByRank(((ActivityEntry)mTreasureData).GetActivityId(), mTreasureData.GetTitle());
		// Reset first, so only the claimable branch below enables selection.
		mIsCanSelect = false;
		// The claimable row gets the claim sprite with an outlined label and allows choosing a
		// reward.
		if (getReardType == TimeLimitTreasureActivity.ScoreRewardGetType.CAN_GET && canGetConfig == mRewardConfig)
		{
			btnGroup.gameObject.SetActive(true);
			alreadyGrey.gameObject.SetActive(false);

			// condition
			btnLabel.SetText(16511);
			btnLabel.effectStyle = UILabel.Effect.Outline;
			btnSprite.spriteName = EncodedStringCache.GetString724();
			UIEventListener.Get(btnGroup.gameObject).onClick = OnGetRewardClick;
			mIsCanSelect = true;
		}
		else if (getReardType == TimeLimitTreasureActivity.ScoreRewardGetType.OVER && canGetConfig == mRewardConfig)
		{
			// When the activity reports OVER for this row, only the grey claimed marker is shown.
			btnGroup.gameObject.SetActive(false);
			alreadyGrey.gameObject.SetActive(true);
		}
		else
		{
			// Every other row still shows the button, with a different sprite and no outline. Its
			// click reaches OnGetRewardClick, which shows a notice explaining why the row cannot
			// be claimed.
			btnGroup.gameObject.SetActive(true);
			alreadyGrey.gameObject.SetActive(false);
			
			// condition
			btnLabel.SetText(16511);
			btnSprite.spriteName = EncodedStringCache.GetString725();
			btnLabel.effectStyle = UILabel.Effect.None;
			UIEventListener.Get(btnGroup.gameObject).onClick = OnGetRewardClick;
		}
	}
	
	/// <summary>
	/// fill reward item 1
	/// </summary>
	private void FillRewardItem1()
	{
		Transform item1Tran = mTran.FindChild(EncodedStringCache.GetString754());
		// A positive box id means the first slot holds a chosen reward. It shows the chosen item
		// once one is picked, and the select button before that.
		if (mRewardConfig.iRewardBoxId > 0)
		{
			item1Tran.gameObject.SetActive(true);
			// optional select reward
			Transform selectBtn = item1Tran.FindChild(EncodedStringCache.GetString758());
			Transform resultFrame = item1Tran.FindChild(EncodedStringCache.GetString705());
			QMUILabelExtend labelNeedHidden = item1Tran.FindChild(EncodedStringCache.GetString728()).GetComponent<QMUILabelExtend>();
			
			if (mSelectReward != null)
			{
				// open result frame >
				resultFrame.gameObject.SetActive(true);
				selectBtn.gameObject.SetActive(false);
				
				// set info
				ECONOMY_RESOURCE_TYPE resType = ConfigTypeConverter.ConvertResourceType(mSelectReward.iItemType);
				resultFrame.GetComponent<QuaAndIconAttach>().Init(resType, mSelectReward.iItemID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
				GameUtility.SetResourceLabel(labelNeedHidden, resType, mSelectReward.iItemID);
				
				// check light
				ShowLight(item1Tran, resType, mSelectReward.iItemID);
			}
			else
			{
				labelNeedHidden.SetText(string.Empty);
				selectBtn.gameObject.SetActive(true);
				resultFrame.gameObject.SetActive(false);
			}
		}
		else
		{
			// Without a box, the first slot is hidden and the fixed reward slot is moved to its
			// position. The plus sprite is hidden as well.
			Transform item2Tran = mTran.FindChild(EncodedStringCache.GetString759());
			item2Tran.localPosition = item1Tran.localPosition;

			item1Tran.gameObject.SetActive(false);
			mAddSpriteObj.SetActive(false);
		}
		
	}
	
	/// <summary>
	/// fill reward item 2
	/// </summary>
	private void FillRewardItem2()
	{
		Transform item2Tran = mTran.FindChild(EncodedStringCache.GetString759());
		// A positive item id shows the fixed reward with its count, icon, name label and suit
		// marker. Otherwise the slot and the plus sprite are hidden.
		if (mRewardConfig.iRewardItemID > 0)
		{
			item2Tran.gameObject.SetActive(true);
			// label2
			item2Tran.FindChild(EncodedStringCache.GetString729()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mRewardConfig.iRewardItemCount.ToString()));
			
			// quality and icon
			ECONOMY_RESOURCE_TYPE resType = ConfigTypeConverter.ConvertResourceType(mRewardConfig.iRewardItemType);
			item2Tran.FindChild(EncodedStringCache.GetString705()).GetComponent<QuaAndIconAttach>().Init(resType, mRewardConfig.iRewardItemID, QuaAndIconAttach.CheckType.PREVIEW);
			
			// set label
			QMUILabelExtend labelNeedHidden = item2Tran.FindChild(EncodedStringCache.GetString728()).GetComponent<QMUILabelExtend>();
			GameUtility.SetResourceLabel(labelNeedHidden, resType, mRewardConfig.iRewardItemID);
			
			// check taozhuang
			ShowLight(item2Tran, resType, mRewardConfig.iRewardItemID);	
		}
		else
		{
			item2Tran.gameObject.SetActive(false);
			mAddSpriteObj.SetActive(false);
		}
	}
	
	/// <summary>
	/// show light or not
	/// </summary>
	private void ShowLight(Transform item, ECONOMY_RESOURCE_TYPE rewardType, int reward_id)
	{
		// The marker is hidden first, so a refill leaves it off unless the checks below pass. A
		// missing marker child is tolerated.
		Transform taozhuangLight = item.FindChild(EncodedStringCache.GetString731());
		if (taozhuangLight != null)
		{
			taozhuangLight.gameObject.SetActive(false);
		}

		// check taozhuang
		EquipConfig equipConfig = null;
		// Equipment rewards use their id directly, and props of equip type point to equipment
		// through UseParam. Other types leave equipConfig null.
		switch (rewardType)
		{
		case ECONOMY_RESOURCE_TYPE.RES_ID_EQUIP:
			equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(reward_id);
			break;
		case ECONOMY_RESOURCE_TYPE.RES_ID_PROP:
			PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(reward_id);
			if (propConfig != null && propConfig.Type == PROP_TYPE.PROP_TYPE_EQUIP)
			{
				equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(propConfig.UseParam);
			}
			break;
		default:
			break;
		}
		
		if (equipConfig != null && equipConfig is NormalEquipConfig && taozhuangLight != null && (equipConfig as NormalEquipConfig).SuitId != 0)
		{
			taozhuangLight.gameObject.SetActive(true);
		}
	}

	private void SetRewardItem1Config(QMPVPRandomReward selectReward)
	{
		// Callback given to the selection screen. The choice is stored before the refill so that
		// FillRewardItem1 switches from the select button to the chosen item.
		mSelectReward = selectReward;
		FillRewardItem1();
	}
	
	/// <summary>
	/// on item select click
	/// </summary>
	private void OnItemSelectClick(GameObject go)
	{
		if (mRewardConfig.iRewardBoxId >= 0)
		{
			// Opens the selection screen. If its page object exists, it is given the box id,
			// whether choosing is allowed, and this row's callback.
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_ILLEGAL, SCREEN_TYPE.SCREEN_SCORE_REWARD_SELECT);
			GameObject pgo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_SCORE_REWARD_SELECT);
			if (pgo != null)
				pgo.GetComponent<ScoreRewardSelectScreen>().Init(mRewardConfig.iRewardBoxId, mIsCanSelect, SetRewardItem1Config);
		}
	}
	
	/// <summary>
	/// get reward click
	/// </summary>
	/// <param name="go">Go.</param>
	private void OnGetRewardClick(GameObject go)
	{
		// check if meet condition and exsit treasure
		if (GameUtility.GetServerTimestamp() < mTreasureData.GetActivityType())
		{
			NoticeManager.Instance.PopNotice(string.Empty, 270206, ColorTag.Tone9, NoticeStyle.DefaultParam);
			return;
		}

		// No claimable config for the player's title means nothing can be claimed.
		QMTimeLimitTreasureScoreRewardConfig canGetConfig = QMConfigCenter.Instance.TimeLimitTreasureScoreRewardConfigManager.GetRankRewardConfigByRank(((ActivityEntry)mTreasureData).GetActivityId(), mTreasureData.GetTitle());
		if (canGetConfig == null)
		{
			NoticeManager.Instance.PopNotice(string.Empty, 270207, ColorTag.Tone9, NoticeStyle.DefaultParam);
			return ;
		}

		// can get, but not this one, notice you have no permission for get higher level reward
		if (mTreasureData.GetScoreRewardStatus() == TimeLimitTreasureActivity.ScoreRewardGetType.CAN_GET && canGetConfig != mRewardConfig)
		{
			NoticeManager.Instance.PopNotice(string.Empty, 270205, ColorTag.Tone9, NoticeStyle.DefaultParam);
			return ;
		}

		// A row with a reward box cannot be claimed until a reward has been chosen.
		if (mRewardConfig.iRewardBoxId > 0 && mSelectReward == null)
		{
			// notice
			NoticeManager.Instance.PopNotice(string.Empty, 270199, ColorTag.Tone9, NoticeStyle.DefaultParam);
			return ;
		}

		// The request is sent only up to the activity end time and only when the bag check passes.
		// It carries the batch id and the chosen reward.
		int serverTime = GameUtility.GetServerTimestamp();
		if (serverTime <= ((ActivityEntry)mTreasureData).GetEndTime())
		{
			if (IsBagEnergy())
			{
				ActRankRewardRequest.Send(((ActivityEntry)mTreasureData).GetBatchId(), mSelectReward);
			}
		}
		else
		{
			NoticeManager.Instance.PopNotice(string.Empty, 270177, ColorTag.Tone9, NoticeStyle.DefaultParam);
		}
	}

	/// <summary>
	/// is bag has enough energy for new reward
	/// </summary>
	private bool IsBagEnergy()
	{
		// Collects the fixed reward and the chosen reward, if any, as drop entries with their raw
		// config types. The result is true when CheckDropOverflow reports no overflow.
		List<SingleDropInfo> allDropList = new List<SingleDropInfo>();

		if (mRewardConfig.iRewardItemID > 0)
		{
			SingleDropInfo singleDrop = new SingleDropInfo();
			singleDrop.iDropID = mRewardConfig.iRewardItemID;
			singleDrop.iDropType = mRewardConfig.iRewardItemType;
			singleDrop.iDropAmt = mRewardConfig.iRewardItemCount;
			allDropList.Add(singleDrop);
		}

		if (mSelectReward != null)
		{
			SingleDropInfo singleDrop = new SingleDropInfo();
			singleDrop.iDropID = mSelectReward.iItemID;
			singleDrop.iDropType = mSelectReward.iItemType;
			singleDrop.iDropAmt = mSelectReward.iItemCount;
			allDropList.Add(singleDrop);
		}
		
		if (GameContext.GetInstance().GetSelfPlayer().GetBag().CheckDropOverflow(allDropList))
		{
			return false;
		}

		return true;
	}
}
