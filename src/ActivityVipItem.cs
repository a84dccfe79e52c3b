/*
 * Fills one row of a VIP reward list from a QMVipRewardConfig: the VIP level title, a recharge
 * progress line, a claim or recharge button and up to four reward slots. The owner calls Init with
 * the config, which fills the text, then the button state, then the rewards. Refresh later repeats
 * only the text and button steps. The button state and the claim click read the player's VIP level
 * and claimed VIP rewards from GameContext. Claiming first checks bag space against the box
 * contents, then sends the reward request keyed by this row's VIP level.
 */
using UnityEngine;
using GameConfig;
using GameProtocol;
using System.Collections.Generic;
using Strings;
using Display;
using Battle2;
using Traps;
using Game.Requests;
using PlayerData = Traps.PlayerData;

[System.Reflection.Obfuscation(Exclude = true)]
public class ActivityVipItem : MonoBehaviour
{
	private Transform mTran;

	/// <summary>
	/// Row data set by the public Init. Every fill step reads iVipLevel or iBoxId from it, so Init
	/// must come before Refresh.
	/// </summary>
	private QMVipRewardConfig mVipRewardConfig;

	/// <summary>
	/// mono around
	/// </summary>
	private void Awake()
	{
		mTran = this.transform;
	}

	/// <summary>
	/// Init the specified vipRewardConfig.
	/// </summary>
	/// <param name="vipRewardConfig">Vip reward config.</param>
	public void Init(QMVipRewardConfig vipRewardConfig)
	{
		mVipRewardConfig = vipRewardConfig;

		Init();
	}

	/// <summary>
	/// init
	/// </summary>
	private void Init()
	{
		FillTextContent();
		SetBtnStatus();
		FillRewardList();
	}

	/// <summary>
	/// Refresh this instance.
	/// </summary>
	public void Refresh()
	{
		// update btn
		FillTextContent();
		// Rewards are not refilled here. The button is evaluated again so that a level just
		// claimed switches to the grey claimed state.
		SetBtnStatus();
	}

	/// <summary>
	/// fill ui nesscission
	/// </summary>
	private void FillTextContent()
	{
		// vip number
		QMUILabelExtend vipNumberLabel = mTran.FindChild(EncodedStringCache.GetString718()).GetComponent<QMUILabelExtend>();
		string vipNumberText = LocalizedText2.GetTextByIdFormat(202254, new object[] { mVipRewardConfig.iVipLevel });
		vipNumberLabel.SetText(vipNumberText);
		
		// condition
		QMUILabelExtend conditionLabel = mTran.FindChild(EncodedStringCache.GetString719()).GetComponent<QMUILabelExtend>();
		int hasRecharge = GameContext.GetInstance().GetSelfPlayer().GetRechargeAmount();
		// Holds the player's current VIP level, not an amount. It is compared below with this
		// row's level.
		int needRecharge = GameContext.GetInstance().GetSelfPlayer().GetVipLevel();
		int nextVipNeedRecharge = 500;
		
		LocalizedText2 conditionTextInfo = null;
		// The recharge target for this row comes from the VIP config one level below it. For a row
		// at level 3, GetVIPConfig(2).iIRechargeAmt is the target.
		QMVipConfig vipConfig = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(mVipRewardConfig.iVipLevel - 1);
		if (vipConfig != null)
		{
			if (vipConfig.iIRechargeAmt > 0)
			{
				nextVipNeedRecharge = vipConfig.iIRechargeAmt;
				
				// Once the player has reached this row's level, progress is shown as complete.
				// With a target of 1000 and 5000 recharged, the text reads 1000 against 1000
				// instead of 5000.
				if (needRecharge >= mVipRewardConfig.iVipLevel)
				{
					hasRecharge = nextVipNeedRecharge;
				}
			}
			else
			{
				// A non-positive target is treated as no target, so the recharged amount is shown
				// against itself.
				nextVipNeedRecharge = hasRecharge;
			}

			// The current amount is tinted Tone23 when the row's level is reached and Tone33
			// otherwise. It is followed by an untinted separator and the target.
			conditionTextInfo = new LocalizedText2(hasRecharge.ToString(), needRecharge >= mVipRewardConfig.iVipLevel ? ColorTag.Tone23 : ColorTag.Tone33);
			conditionTextInfo = conditionTextInfo + new LocalizedText2(EncodedStringCache.GetString46() + nextVipNeedRecharge.ToString());
		}
		else
		{
			// With no VIP config for the level below, a fixed text replaces the progress line.
			conditionTextInfo = new LocalizedText2(EncodedStringCache.GetString739());
		}
		conditionLabel.SetText(conditionTextInfo);
	}

	/// <summary>
	/// set button status
	/// </summary>
	private void SetBtnStatus()
	{
		// btn
		Transform btnGroup = mTran.FindChild(EncodedStringCache.GetString717());
		Transform alreadyGrey = mTran.FindChild(EncodedStringCache.GetString722());
		PlayerData player = GameContext.GetInstance().GetSelfPlayer();


		// vip get
		List<int> rewardList = player.GetRewardList().VipRewardList;
		// Claimed VIP rewards are recorded by VIP level, so the row counts as claimed when its
		// level is in the list. In that case only the grey marker is shown.
		if (rewardList.Contains(mVipRewardConfig.iVipLevel))
		{
			btnGroup.gameObject.SetActive(false);
			alreadyGrey.gameObject.SetActive(true);
		}
		else
		{
			btnGroup.gameObject.SetActive(true);
			alreadyGrey.gameObject.SetActive(false);

			// condition
			if (player.GetVipLevel() >= mVipRewardConfig.iVipLevel)
			{
				// A level the player has reached gets the claim sprite, text 17368 and
				// OnGetRewardClick.
				btnGroup.FindChild(EncodedStringCache.GetString723()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetString724();
				btnGroup.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17368, ColorTag.Tone1));
				btnGroup.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.Outline;
				// onClick is assigned, not added, so repeated Refresh calls leave a single handler
				// on the button.
				UIEventListener.Get(btnGroup.gameObject).onClick = OnGetRewardClick;
			}
			else
			{
				// A level not yet reached gets the other sprite, text 28001 and a click that leads
				// to recharging.
				btnGroup.FindChild(EncodedStringCache.GetString723()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetString740();
				btnGroup.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(28001, ColorTag.Tone1));
				btnGroup.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.Outline;
				UIEventListener.Get(btnGroup.gameObject).onClick = OnTowardRechargeClick;
			}
		}
	}

	/// <summary>
	/// fill reward to ui
	/// </summary>
	private void FillRewardList()
	{
		QMRewardBoxConfig rewardBoxConfig = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(mVipRewardConfig.iBoxId);
		
		// Each box item becomes (resource type, item id, count), with the config type converted to
		// ECONOMY_RESOURCE_TYPE. Only the first iRewardBoxItemCount entries of the array are read.
		List<TupleStruct<ECONOMY_RESOURCE_TYPE, int, int>> rewardList = new List<TupleStruct<ECONOMY_RESOURCE_TYPE, int, int>>();
		if (rewardBoxConfig != null)
		{
			for (int index = 0; index < rewardBoxConfig.iRewardBoxItemCount; ++index)
			{
				QMRewardBoxItem boxItem = rewardBoxConfig.astRewardBoxItemList[index];
				rewardList.Add(new TupleStruct<ECONOMY_RESOURCE_TYPE, int, int>(ConfigTypeConverter.ConvertResourceType(boxItem.iType), boxItem.iItemId, boxItem.iItemCount));
			}
		}
		
		// With a missing or empty box, the slots are left as they are.
		if (rewardList.Count <= 0)
		{
			return;
		}
		
		Transform rewardTableParent = mTran.FindChild(EncodedStringCache.GetString726());
		
		// The row has four fixed slots whose names end in 1 to 4. With two rewards, slots 1 and 2
		// are filled and slots 3 and 4 are hidden. Rewards past the fourth are not shown.
		for (int index = 0; index < 4; ++index)
		{
			Transform rewardTable = rewardTableParent.FindChild(EncodedStringCache.GetString727() + (index + 1).ToString());
			
			// active light
			if (index < rewardList.Count)
			{
				rewardTable.gameObject.SetActive(true);
				FillRewardItemContent(rewardTable, rewardList[index]);
			}
			else
			{
				rewardTable.gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// fill reward item content
	/// </summary>
	private void FillRewardItemContent(Transform item, TupleStruct<ECONOMY_RESOURCE_TYPE, int, int> rewardInfo)
	{
		QMUILabelExtend labelNeedHidden = item.FindChild(EncodedStringCache.GetString728()).GetComponent<QMUILabelExtend>();
		// SetResourceLabel is applied to this label and its text is then cleared, so no text from
		// that call is displayed.
		GameUtility.SetResourceLabel(labelNeedHidden, rewardInfo.Value1, rewardInfo.Value2);
		labelNeedHidden.SetText(string.Empty);
		
		// label2
		item.FindChild(EncodedStringCache.GetString729()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(rewardInfo.Value3.ToString()));
		
		// back sprite need resize
		item.FindChild(EncodedStringCache.GetString730()).GetComponent<BackFitLabel>().OnReSetBackScaleByLabel();

		// quality and icon
		item.FindChild(EncodedStringCache.GetString705()).GetComponent<QuaAndIconAttach>().Init(rewardInfo.Value1, rewardInfo.Value2, QuaAndIconAttach.CheckType.PREVIEW);

		// check taozhuang
		EquipConfig equipConfig = null;
		// The suit marker needs an equipment config. Equip rewards use their id directly, and
		// props of equip type point to equipment through UseParam. Any other reward leaves
		// equipConfig null.
		if (rewardInfo.Value1 == ECONOMY_RESOURCE_TYPE.RES_ID_EQUIP)
		{
			equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(rewardInfo.Value2);
		}
		else if (rewardInfo.Value1 == ECONOMY_RESOURCE_TYPE.RES_ID_PROP)
		{
			PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(rewardInfo.Value2);
			if (propConfig != null && propConfig.Type == PROP_TYPE.PROP_TYPE_EQUIP)
			{
				equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(propConfig.UseParam);
			}
		}
		
		Transform taozhuangLight = item.FindChild(EncodedStringCache.GetString731());
		
		// The marker shows only for a NormalEquipConfig with a non-zero SuitId. Otherwise it is
		// hidden, which also resets a reused slot.
		if (equipConfig != null && equipConfig is NormalEquipConfig && (equipConfig as NormalEquipConfig).SuitId != 0)
		{
			taozhuangLight.gameObject.SetActive(true);
		}
		else
		{
			taozhuangLight.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// go to recharge
	/// </summary>
	/// <param name="go">Go.</param>
	private void OnTowardRechargeClick(GameObject go)
	{
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_ILLEGAL, SCREEN_TYPE.SCREEN_RECHARGE);
	}
	
	/// <summary>
	/// when click get reward
	/// </summary>
	/// <param name="go">Go.</param>
	private void OnGetRewardClick(GameObject go)
	{
		// check bag 
		bool check = GameContext.GetInstance().GetSelfPlayer().GetBag().IsBagFull(GetDropList());
		// IsBagFull is given the box contents from GetDropList. The request is sent only when it
		// returns false, and this method shows no notice otherwise.
		if (!check)
		{
			// send ger reward
			GetRewardRequest.SendGetReward(QMRewardModule.QM_REWARD_MODULE_VIP, mVipRewardConfig.iVipLevel);
		}
	}

	/// <summary>
	/// get reward content droplist to save test for bag
	/// </summary>
	/// <returns>The used toit emam list.</returns>
	private List<SingleDropInfo> GetDropList()
	{
		List<SingleDropInfo> allDropList = new List<SingleDropInfo>();
		
		// Reads the same reward box as FillRewardList but keeps the raw config type in iDropType
		// instead of the converted one.
		QMRewardBoxConfig rewardBoxConfig = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(mVipRewardConfig.iBoxId);
		if (rewardBoxConfig != null)
		{
			for (int index = 0; index < rewardBoxConfig.iRewardBoxItemCount; ++index)
			{
				QMRewardBoxItem boxItem = rewardBoxConfig.astRewardBoxItemList[index];
				enResourceType rewardType = (enResourceType)boxItem.iType;
				SingleDropInfo singleItem = null;
				// ENERGY entries are merged into an entry already in the list with the same item
				// id, adding the counts. Two ENERGY items with id 5 and counts 10 and 20 give one
				// entry of 30. Items of every other type are appended, even when repeated.
				if (rewardType == enResourceType.ENERGY)
				{
					for (int innerIndex = 0; innerIndex < allDropList.Count; ++innerIndex)
					{
						if (allDropList[innerIndex].iDropID == boxItem.iItemId)
						{
							singleItem = allDropList[innerIndex];
							singleItem.iDropAmt += boxItem.iItemCount;
							break;
						}
					}

					// No match was found, so this ENERGY item starts its own entry.
					if (singleItem == null)
					{
						singleItem = new SingleDropInfo();
						singleItem.iDropID = boxItem.iItemId;
						singleItem.iDropType = boxItem.iType;
						singleItem.iDropAmt = boxItem.iItemCount;
						allDropList.Add(singleItem);
					}
				}
				else
				{
					singleItem = new SingleDropInfo();
					singleItem.iDropID = boxItem.iItemId;
					singleItem.iDropType = boxItem.iType;
					singleItem.iDropAmt = boxItem.iItemCount;
					allDropList.Add(singleItem);
				}
			}
		}
		
		return allDropList;

	}

}
