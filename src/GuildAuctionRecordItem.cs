/*
 * Fills one row of the guild auction record list from a GuildBooty: the item name and icon, the
 * player name coloured by talent, the deal time, the price, and a marker for suit equipment. Init
 * is the entry point. It looks up the child widgets, converts the reward type into resourseType,
 * and then draws the row, so the same row object can be refilled for another record.
 */
using System;
using System.Reflection;
using Display;
using GameConfig;
using GameProtocol;
using Strings;
using Traps;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class GuildAuctionRecordItem : MonoBehaviour
{
	/// <summary>
	/// Runs on every Init, so the child lookups are repeated each time a pooled row is refilled.
	/// </summary>
	private void InitSelf()
	{
		this.mTrans = base.transform;
		this.mNameLabel = this.mTrans.FindChild(EncodedStringCache.jM()).GetComponent<QMUILabelExtend>();
		this.getTipsTable = this.mTrans.FindChild(EncodedStringCache.jm()).GetComponent<UITable>();
		this.mPersionNameLabel = this.mTrans.FindChild(EncodedStringCache.jN()).GetComponent<QMUILabelExtend>();
		this.mAuctionTipsLabel = this.mTrans.FindChild(EncodedStringCache.jn()).GetComponent<QMUILabelExtend>();
		this.mAuctionPriceLabel = this.mTrans.FindChild(EncodedStringCache.jO()).GetComponent<QMUILabelExtend>();
		this.mAuctionConsumeLabel = this.mTrans.FindChild(EncodedStringCache.jo()).GetComponent<QMUILabelExtend>();
		this.mQuaAndIcon = this.mTrans.FindChild(EncodedStringCache.jP()).GetComponent<QuaAndIconAttach>();
	}

	public void Init(GuildBooty reward)
	{
		this.InitSelf();
		this.mreward = reward;
		// Converted once here; Show and SetStreamLightState both branch on the stored value.
		this.resourseType = ConfigTypeConverter.ConvertResourceType(this.mreward.RewardType);
		this.Show();
	}

	private void Show()
	{
		string coloredName = QMNGUITools.GetColoredName(this.resourseType, this.mreward.RewardId);
		this.mNameLabel.SetText(coloredName);
		this.mAuctionConsumeLabel.SetText(new LocalizedText2(15291));
		this.mQuaAndIcon.Init(this.resourseType, this.mreward.RewardId, QuaAndIconAttach.CheckType.PREVIEW);
		// The player name colour and its outline effect colour both come from the talent index of
		// the record's iTalentId.
		TeamTalentData talentData = new TeamTalentData(this.mreward.iTalentId);
		ColorTag color = TalentDisplay.GetTalentColorType(talentData.TalentIndex);
		Color32 effectColor = TalentDisplay.GetTalentColor(talentData.TalentIndex);
		this.mPersionNameLabel.SetText(new LocalizedText2(this.mreward.strName, color));
		this.mPersionNameLabel.effectColor = effectColor;
		this.mAuctionTipsLabel.SetText(TextFormatter.FormatParams(new LocalizedText2(136155).GetText(), new object[]
		{
			GameUtility.FormatDateTimeText(this.mreward.iDealTime)
		}));
		this.mAuctionPriceLabel.SetText(this.mreward.iOfferPrice.ToString());
		// Repositions the table after its labels receive new text, so the layout follows the new
		// content.
		this.getTipsTable.Reposition();
		this.SetStreamLightState();
	}

	private void SetStreamLightState()
	{
		int rewardId = this.mreward.RewardId;
		GameObject gameObject = this.mTrans.FindChild(EncodedStringCache.jp()).gameObject;
		EquipConfig equipConfig = null;
		if (this.resourseType == ECONOMY_RESOURCE_TYPE.RES_PROP)
		{
			PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(rewardId);
			if (propConfig.Type == PROP_TYPE.PROP_TYPE_EQUIP_PAPER)
			{
				equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(propConfig.UseParam);
			}
		}
		else if (this.resourseType == ECONOMY_RESOURCE_TYPE.RES_EQUIP)
		{
			equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(rewardId);
		}
		// Hidden first, so a row reused for a non-suit record drops the marker from its previous
		// record. It is shown only for a NormalEquipConfig with a non-zero SuitId. That config is
		// either the equipment itself or, for a PROP_TYPE_EQUIP_PAPER prop, the equipment whose id
		// is the prop's UseParam.
		gameObject.SetActive(false);
		if (equipConfig != null && equipConfig is NormalEquipConfig && ((NormalEquipConfig)equipConfig).SuitId != 0)
		{
			gameObject.SetActive(true);
		}
	}

	private Transform mTrans;

	private QMUILabelExtend mNameLabel;

	private QMUILabelExtend mPersionNameLabel;

	private QMUILabelExtend mAuctionTipsLabel;

	private QMUILabelExtend mAuctionPriceLabel;

	private QMUILabelExtend mAuctionConsumeLabel;

	private QuaAndIconAttach mQuaAndIcon;

	private ECONOMY_RESOURCE_TYPE resourseType;

	private UITable getTipsTable;

	private GuildBooty mreward;
}
