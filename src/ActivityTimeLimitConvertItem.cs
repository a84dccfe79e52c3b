/*
 * Displays one row of a timed exchange: the required input items, the reward it yields, how many
 * exchanges remain, and an exchange button. Init and Refresh rebuild the row in a fixed order.
 * FillItemList fills the slots and, through FillRewardItemContent, records the first requirement
 * the player's holdings cannot meet in mConvertNoReachCondition. SetBtnStatus then reads that
 * record to style the button. On click, a recorded shortfall is handed to NoReachPrompt. Otherwise
 * the hero and equipment ids to consume are gathered and an exchange request is sent at most once
 * until the next Init.
 */
using Activities;
using App.Smithy;
using Battle2;
using Buffs;
using Display;
using GameProtocol;
using GameRequests;
using IntroBehaviours;
using System.Collections.Generic;
using Traps;
using UnityEngine;

/// <summary>
/// 限时兑换随机奖励等级节点 脚本类
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class ActivityTimeLimitConvertItem : MonoBehaviour
{
    /// <summary>
    /// Cached in Awake; every lookup in Init and the fill methods goes through it, so Init has to
    /// run after Awake.
    /// </summary>
    protected Transform mTran;
    /// <summary>
    /// The activity this row belongs to; here it is only read for the batch id when the exchange
    /// request is sent.
    /// </summary>
    protected ExchangeActivity mConvertData;
    /// <summary>
    /// This row's exchange entry, which supplies the requirement list, target reward, condition
    /// parameter, exchanged count, title and reward id.
    /// </summary>
    protected ActivityRewardEntry mConvertItemData;
    /// <summary>
    /// The first unmet requirement found while filling the slots, or null when every shown
    /// requirement is met. It is cleared at the start of each FillItemList, read by SetBtnStatus to
    /// grey the button, and read by NoReachPrompt to block the exchange.
    /// </summary>
    protected ConvertNoReachCondition mConvertNoReachCondition;
    /// <summary>
    /// Set once a request is sent so repeated clicks do not send again; only Init clears it, and
    /// Init runs again through Refresh when the screen gets a successful response.
    /// </summary>
    protected bool mIsCovertClick;

    /// <summary>
    /// Records why the exchange cannot go ahead. IsNotReachCount means too few of an item.
    /// IsNeedSmelt means there are enough in total but too few pass the stricter test that
    /// OnConvertClick uses to pick items to consume.
    /// </summary>
    public class ConvertNoReachCondition
    {
        public ECONOMY_RESOURCE_TYPE ItemType;
        public bool IsNotReachCount;
        public bool IsNeedSmelt;
        public int ItemId;

        /// <summary>
        /// The second argument is stored as IsNotReachCount; callers pass true when the owned count
        /// is below the requirement.
        /// </summary>
        public ConvertNoReachCondition(ECONOMY_RESOURCE_TYPE itemType, bool isReachCount, bool isNeedSmelt, int itemId)
        {
            this.ItemType = itemType;
            this.IsNotReachCount = isReachCount;
            this.IsNeedSmelt = isNeedSmelt;
            this.ItemId = itemId;
        }

        /// <summary>
        /// Used for currency-like types, where no specific item id is needed and ItemId stays 0.
        /// </summary>
        public ConvertNoReachCondition(ECONOMY_RESOURCE_TYPE itemType, bool isReachCount, bool isNeedSmelt)
        {
            this.ItemType = itemType;
            this.IsNotReachCount = isReachCount;
            this.IsNeedSmelt = isNeedSmelt;
            this.ItemId = 0;
        }
    }

    void Awake()
    {
        mTran = transform;
        // The click handler is attached once here; Init and Refresh only change the button's look
        // and state.
        UIEventListener.Get(mTran.FindChild(ActivityDataManager.ActivityConstHandle.ConvertBtn).gameObject).onClick = OnConvertClick;
    }

    /// <summary>
    /// Must be called before Refresh, because Refresh reuses the activity and entry stored here.
    /// </summary>
    public void Init(ExchangeActivity convertData, ActivityRewardEntry convertItemData)
    {
        mConvertData = convertData;
        mConvertItemData = convertItemData;
        Init();
    }

    public void Refresh()
    {
        Init();
    }

    private void Init()
    {
        // Order matters here. FillItemList rebuilds mConvertNoReachCondition, and SetBtnStatus
        // reads it to choose the grey or green sprite. Calling them the other way round would
        // style the button from the previous pass.
        mIsCovertClick = false;
        FillTextContent();
        FillItemList();
        SetBtnStatus();
    }

    /// <summary>
    /// 文本赋值填充
    /// </summary>
    protected virtual void FillTextContent()
    {
        QMUILabelExtend titleLabel = mTran.FindChild(ActivityDataManager.ActivityConstHandle.TitleLabel).GetComponent<QMUILabelExtend>();
        titleLabel.SetText(new LocalizedText2(mConvertItemData.GetTitle()));

        QMUILabelExtend conditionLabel = mTran.FindChild(ActivityDataManager.ActivityConstHandle.ConditionLabel).GetComponent<QMUILabelExtend>();
        // Remaining exchanges are the condition parameter minus the exchanges already made,
        // floored at 0. For example, parameter 3 with 1 exchanged shows 2 in Tone23, then the
        // separator and 3. With 3 exchanged it shows 0 in Tone33.
        int restLevel = mConvertItemData.GetConditionParam() - mConvertItemData.GetExchangedCount();
        restLevel = (restLevel >= 0) ? restLevel : 0;
        LocalizedText2 condition = null;
        condition = new LocalizedText2(270216);
        condition += new LocalizedText2(restLevel.ToString(), restLevel != 0 ? ColorTag.Tone23 : ColorTag.Tone33);
        condition += new LocalizedText2(ActivityDataManager.ActivityConstHandle.NumSeparateSymbol + mConvertItemData.GetConditionParam().ToString());
        conditionLabel.SetText(condition);
    }

    /// <summary>
    /// 设置按钮显示状态
    /// </summary>
    private void SetBtnStatus()
    {
        Transform btnNoClick = mTran.FindChild(ActivityDataManager.ActivityConstHandle.ConvertBtn);
        Transform btnClicked = mTran.FindChild(ActivityDataManager.ActivityConstHandle.ClickEndFlag);
        // Once the exchanged count reaches the condition parameter, the button is hidden and the
        // ClickEndFlag object is shown instead; this is the same point at which FillTextContent
        // shows 0 remaining.
        if (mConvertItemData.GetExchangedCount() >= mConvertItemData.GetConditionParam())
        {
            btnNoClick.gameObject.SetActive(false);
            btnClicked.gameObject.SetActive(true);
        }
        else
        {
            btnNoClick.gameObject.SetActive(true);
            btnClicked.gameObject.SetActive(false);
            btnNoClick.FindChild(ActivityDataManager.ActivityConstHandle.LabelName).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15143, ColorTag.Tone1));

            // A recorded shortfall only changes the sprite and label effect. The button stays
            // active, so OnConvertClick can still route the player through NoReachPrompt.
            if (null != mConvertNoReachCondition)
            {
                btnNoClick.FindChild(ActivityDataManager.ActivityConstHandle.BtnSprite).GetComponent<UISprite>().spriteName = ActivityDataManager.ActivityConstHandle.GreySprite;
                btnNoClick.FindChild(ActivityDataManager.ActivityConstHandle.LabelName).GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.None;
            }
            else
            {
                btnNoClick.FindChild(ActivityDataManager.ActivityConstHandle.BtnSprite).GetComponent<UISprite>().spriteName = ActivityDataManager.ActivityConstHandle.GreenSprite;
                btnNoClick.FindChild(ActivityDataManager.ActivityConstHandle.LabelName).GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.Outline;
            }
        }
    }

    /// <summary>
    /// 物品列表赋值填充
    /// </summary>
    protected virtual void FillItemList()
    {
        // Cleared first so that only requirements checked in this pass can block the exchange;
        // FillRewardItemContent keeps the first shortfall it meets.
        mConvertNoReachCondition = null;
        Transform itemTable = mTran.FindChild(ActivityDataManager.ActivityConstHandle.ItemTable);
        int seq;
        int itemCount = 0;
        Vector3 currentPositon = Vector3.zero;
        // Slots 1, 3 and 5 hold requirements 0, 1 and 2, so at most three requirements appear.
        // Each shown slot is placed at x = 40 + 60 × the number of slots already shown. For
        // example, with two requirements, slots 1, 2 and 3 land at 40, 100 and 160, and slots 4
        // and 5 are hidden.
        for (int id = 1; id <= 5; id++)
        {
            Transform itemTran = itemTable.FindChild(ActivityDataManager.ActivityConstHandle.ItemPrefix + id.ToString());
            if (0 == id % 2)
            {
                // Slot 2 gives seq 1 and slot 4 gives seq 2, so an even slot shows only when the
                // requirement after it exists; even slots are positioned but never filled.
                seq = (id - 2) / 2 + 1;
                if (seq < mConvertItemData.GetConditionList().Count)
                {
                    itemTran.gameObject.SetActive(true);
                    currentPositon = itemTran.localPosition;
                    currentPositon.x = 40 + 60 * itemCount;
                    itemTran.localPosition = currentPositon;
                    ++itemCount;
                }
                else
                {
                    itemTran.gameObject.SetActive(false);
                }
            }
            else
            {
                // An odd slot maps to requirement index (id − 1) / 2: 1→0, 3→1, 5→2.
                seq = (id - 1) / 2;
                if (seq < mConvertItemData.GetConditionList().Count)
                {
                    itemTran.gameObject.SetActive(true);
                    currentPositon = itemTran.localPosition;
                    currentPositon.x = 40 + 60 * itemCount;
                    itemTran.localPosition = currentPositon;
                    ++itemCount;
                    ResourceRequirement dropData = mConvertItemData.GetConditionList()[(id - 1) / 2];
                    ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(dropData.GetDropType());
                    TupleStruct<ECONOMY_RESOURCE_TYPE, int, int> dropItem = new TupleStruct<ECONOMY_RESOURCE_TYPE, int, int>(type, dropData.GetDropId(), dropData.GetAmount());
                    // Passing true makes FillRewardItemContent compare the requirement against the
                    // player's holdings and possibly record a shortfall.
                    FillRewardItemContent(itemTran, dropItem, true);
                }
                else
                {
                    itemTran.gameObject.SetActive(false);
                }
            }
        }

        // Slot 6 always goes right after the last shown slot; in the two-requirement example it
        // lands at x = 220.
        Transform itemSplit = itemTable.FindChild(ActivityDataManager.ActivityConstHandle.ItemPrefix + 6.ToString());
        currentPositon = itemSplit.localPosition;
        currentPositon.x = 40 + 60 * itemCount;
        itemSplit.localPosition = currentPositon;
        ++itemCount;

        // Slot 7 shows the exchange result one step further right (x = 280 in the same example).
        // It is filled with false, so holdings are not checked and it never records a shortfall.
        Transform itemResult = itemTable.FindChild(ActivityDataManager.ActivityConstHandle.ItemPrefix + 7.ToString());
        currentPositon = itemResult.localPosition;
        currentPositon.x = 40 + 60 * itemCount;
        itemResult.localPosition = currentPositon;
        ECONOMY_RESOURCE_TYPE resultType = ConfigTypeConverter.ConvertResourceType(mConvertItemData.GetConvertTargetItem().GetDropType());
        int resultTypeId = mConvertItemData.GetConvertTargetItem().GetDropId();
        int resultTypeAcount = mConvertItemData.GetConvertTargetItem().GetAmount();
        TupleStruct<ECONOMY_RESOURCE_TYPE, int, int> resultItem = new TupleStruct<ECONOMY_RESOURCE_TYPE, int, int>(resultType, resultTypeId, resultTypeAcount);
        FillRewardItemContent(itemResult, resultItem, false);
    }

    /// <summary>
    /// 奖励物品内容赋值填充
    /// </summary>
    protected void FillRewardItemContent(Transform item, TupleStruct<ECONOMY_RESOURCE_TYPE, int, int> rewardInfo, bool isViewHave)
    {
        // Fills one slot's name, icon, suit flag and count. rewardInfo holds the type, id and
        // required amount. When isViewHave is true, the owned amount is looked up per type and
        // compared with the requirement.
        QMUILabelExtend labelName = item.FindChild(ActivityDataManager.ActivityConstHandle.RewardName).GetComponent<QMUILabelExtend>();
        QMUILabelExtend labelCount = item.FindChild(ActivityDataManager.ActivityConstHandle.RewardCount).GetComponent<QMUILabelExtend>();

        GameUtility.SetResourceLabel(labelName, rewardInfo.Value1, rewardInfo.Value2);

        item.FindChild(ActivityDataManager.ActivityConstHandle.IconSprite).GetComponent<QuaAndIconAttach>().Init(rewardInfo.Value1, rewardInfo.Value2, QuaAndIconAttach.CheckType.PREVIEW);

        EquipConfig equipConfig = null;
        // Starts at the required amount. The result slot and any type without a case below
        // therefore display as fully met and never block the exchange.
        float countHave = rewardInfo.Value3;
        if (isViewHave)
        {
            bool flag = false;
            switch (rewardInfo.Value1)
            {
                case ECONOMY_RESOURCE_TYPE.PROP_SUIT_PIECE:
                    {
                        // If no prop config exists, countHave keeps the required amount and no
                        // shortfall is recorded.
                        PropConfig originProperty = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(rewardInfo.Value2);
                        if (null != originProperty)
                        {
                            if (PROP_TYPE.PROP_TYPE_EQUIP == originProperty.Type)
                            {
                                equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(originProperty.UseParam);
                            }
                            countHave = GameContext.GetInstance().GetPackManager().GetPackCount(rewardInfo.Value2);
                        }

                        // The null check keeps the earliest shortfall across all slots; later
                        // slots cannot overwrite it.
                        if (null == mConvertNoReachCondition && countHave < rewardInfo.Value3)
                        {
                            mConvertNoReachCondition = new ConvertNoReachCondition(ECONOMY_RESOURCE_TYPE.PROP_SUIT_PIECE, true, false, rewardInfo.Value2);
                        }
                    }

                    break;
                case ECONOMY_RESOURCE_TYPE.EQUIP:
                    {
                        equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(rewardInfo.Value2);
                        // flag comes back true when there is enough matching equipment in total
                        // but too little passes the stricter test. A plain count shortfall takes
                        // priority over it when the record is built.
                        countHave = GetConsumeEquipCount(rewardInfo.Value2, rewardInfo.Value3, ref flag);

                        if (null == mConvertNoReachCondition)
                        {
                            if (countHave < rewardInfo.Value3)
                            {
                                mConvertNoReachCondition = new ConvertNoReachCondition(ECONOMY_RESOURCE_TYPE.EQUIP, true, false, rewardInfo.Value2);
                            }
                            else if (flag)
                            {
                                mConvertNoReachCondition = new ConvertNoReachCondition(ECONOMY_RESOURCE_TYPE.EQUIP, false, true, rewardInfo.Value2);
                            }
                        }
                    }
                    break;
                case ECONOMY_RESOURCE_TYPE.M_HERO_SOUL:
                    {
                        // Same scheme for heroes: a count shortfall is recorded first, and the
                        // flag only matters when the total is enough.
                        countHave = GetConsumeHeroCount(rewardInfo.Value2, rewardInfo.Value3, ref flag);

                        if (null == mConvertNoReachCondition)
                        {
                            if (countHave < rewardInfo.Value3)
                            {
                                mConvertNoReachCondition = new ConvertNoReachCondition(ECONOMY_RESOURCE_TYPE.M_HERO_SOUL, true, false, rewardInfo.Value2);
                            }
                            else if (flag)
                            {
                                mConvertNoReachCondition = new ConvertNoReachCondition(ECONOMY_RESOURCE_TYPE.M_HERO_SOUL, false, true, rewardInfo.Value2);
                            }
                        }
                    }
                    break;
                case ECONOMY_RESOURCE_TYPE.ACTIVITY_YAO_SHI_BI:
                    {
                        // Currency-like types compare the balance from GetAsset with the amount
                        // and only ever record a count shortfall.
                        countHave = GameContext.GetInstance().GetPackManager().GetAsset(ECONOMY_RESOURCE_TYPE.ACTIVITY_YAO_SHI_BI);
                        if (null == mConvertNoReachCondition && countHave < rewardInfo.Value3)
                        {
                            mConvertNoReachCondition = new ConvertNoReachCondition(ECONOMY_RESOURCE_TYPE.ACTIVITY_YAO_SHI_BI, true, false, 0);
                        }
                    }
                    break;
                case ECONOMY_RESOURCE_TYPE.M_COPPER:
                    {
                        countHave = GameContext.GetInstance().GetPackManager().GetAsset(ECONOMY_RESOURCE_TYPE.M_COPPER);
                        if (null == mConvertNoReachCondition && countHave < rewardInfo.Value3)
                        {
                            mConvertNoReachCondition = new ConvertNoReachCondition(ECONOMY_RESOURCE_TYPE.M_COPPER, true, false);
                        }
                    }
                    break;
                case ECONOMY_RESOURCE_TYPE.M_GOLD:
                    {
                        countHave = GameContext.GetInstance().GetPackManager().GetAsset(ECONOMY_RESOURCE_TYPE.M_GOLD);
                        if (null == mConvertNoReachCondition && countHave < rewardInfo.Value3)
                        {
                            mConvertNoReachCondition = new ConvertNoReachCondition(ECONOMY_RESOURCE_TYPE.M_GOLD, true, false);
                        }
                    }
                    break;
                case ECONOMY_RESOURCE_TYPE.HERO_EXP:
                    {
                        countHave = GameContext.GetInstance().GetPackManager().GetAsset(ECONOMY_RESOURCE_TYPE.HERO_EXP);
                        if (null == mConvertNoReachCondition && countHave < rewardInfo.Value3)
                        {
                            mConvertNoReachCondition = new ConvertNoReachCondition(ECONOMY_RESOURCE_TYPE.HERO_EXP, true, false);
                        }
                    }
                    break;
                case ECONOMY_RESOURCE_TYPE.PERSONAL_PVE_GLORY_COIN:
                    {
                        countHave = GameContext.GetInstance().GetPackManager().GetAsset(ECONOMY_RESOURCE_TYPE.PERSONAL_PVE_GLORY_COIN);
                        if (null == mConvertNoReachCondition && countHave < rewardInfo.Value3)
                        {
                            mConvertNoReachCondition = new ConvertNoReachCondition(ECONOMY_RESOURCE_TYPE.PERSONAL_PVE_GLORY_COIN, true, false);
                        }
                    }
                    break;
                case ECONOMY_RESOURCE_TYPE.ARENA_POINT:
                    {
                        countHave = GameContext.GetInstance().GetPackManager().GetAsset(ECONOMY_RESOURCE_TYPE.ARENA_POINT);
                        if (null == mConvertNoReachCondition && countHave < rewardInfo.Value3)
                        {
                            mConvertNoReachCondition = new ConvertNoReachCondition(ECONOMY_RESOURCE_TYPE.ARENA_POINT, true, false);
                        }
                    }
                    break;
                case ECONOMY_RESOURCE_TYPE.ACTIVITY_HUAN_YU_BI:
                    {
                        countHave = GameContext.GetInstance().GetPackManager().GetAsset(ECONOMY_RESOURCE_TYPE.ACTIVITY_HUAN_YU_BI);
                        if (null == mConvertNoReachCondition && countHave < rewardInfo.Value3)
                        {
                            mConvertNoReachCondition = new ConvertNoReachCondition(ECONOMY_RESOURCE_TYPE.ACTIVITY_HUAN_YU_BI, true, false);
                        }
                    }
                    break;
            }
        }
        else
        {
            // Without the holdings check, only the equipment config is looked up, so the suit flag
            // can still show on the result item.
            if (rewardInfo.Value1 == ECONOMY_RESOURCE_TYPE.PROP_SUIT_PIECE)
            {
                PropConfig originProperty = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(rewardInfo.Value2);
                if (null != originProperty)
                {
                    if (PROP_TYPE.PROP_TYPE_EQUIP == originProperty.Type)
                    {
                        equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(originProperty.UseParam);
                    }
                }
            }
            else if (rewardInfo.Value1 == ECONOMY_RESOURCE_TYPE.EQUIP)
            {
                equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(rewardInfo.Value2);
            }
        }

        Transform suitFlag = item.FindChild(ActivityDataManager.ActivityConstHandle.SuitFlag);
        // The suit flag shows only for normal equipment with a nonzero SuitId; jewellery and other
        // configs hide it.
        if (null != equipConfig && equipConfig is NormalEquipConfig && ((NormalEquipConfig)equipConfig).SuitId != 0)
        {
            suitFlag.gameObject.SetActive(true);
        }
        else
        {
            suitFlag.gameObject.SetActive(false);
        }

        // Shows the smaller of owned and required. For example, required 5 with 3 owned gives 3 in
        // Tone33, and with 7 owned gives 5 in Tone23.
        LocalizedText2 countText = new LocalizedText2(countHave < rewardInfo.Value3 ? countHave.ToString() : rewardInfo.Value3.ToString(), countHave < rewardInfo.Value3 ? ColorTag.Tone33 : ColorTag.Tone23);
        if (isViewHave)
        {
            // Item types append the separator and the required amount, giving 3 then /5. Currency
            // types replace the text with only the required amount, coloured by whether the
            // balance covers it.
            if (rewardInfo.Value1 == ECONOMY_RESOURCE_TYPE.PROP_SUIT_PIECE || rewardInfo.Value1 == ECONOMY_RESOURCE_TYPE.EQUIP
                || rewardInfo.Value1 == ECONOMY_RESOURCE_TYPE.M_HERO_SOUL)
            {
                countText += new LocalizedText2(ActivityDataManager.ActivityConstHandle.NumSeparateSymbol + rewardInfo.Value3.ToString());
            }
            else
            {
                countText = new LocalizedText2(rewardInfo.Value3.ToString(), countHave < rewardInfo.Value3 ? ColorTag.Tone33 : ColorTag.Tone23);
            }
        }

        labelCount.SetText(countText);

        // Called last, after both labels have their text, so it works from the final label
        // contents.
        item.FindChild(ActivityDataManager.ActivityConstHandle.BackContent).GetComponent<BackFitLabel>().OnReSetBackScaleByLabel();
    }

    /// <summary>
    /// Counts matching equipment whose FightIndex is −1 and returns that count. Items that also
    /// pass the stricter test are counted separately: level at most 1 and not refined for normal
    /// equipment, or ItemCount 0 for jewellery. isNeedSmelt is true when the total reaches
    /// needCount but the stricter count does not; for example, need 2 with 3 matches, 1 passing,
    /// returns 3 and true. Returns 0 when the config is neither type.
    /// </summary>
    private int GetConsumeEquipCount(int equipId, int needCount, ref bool isNeedSmelt)
    {
        EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(equipId);

        int curCount = 0;
        int curNoLockPractiseCardCount = 0;
        if (equipConfig is NormalEquipConfig)
        {
            BagContainer equipDataList = GameContext.GetInstance().GetPackManager().GetBagManager().GetItemsByBagType(GameConfig.QMBagType.NORMAL_EQUIP);
            for (int i = 0; i < equipDataList.Items().Count; ++i)
            {
                NormalEquipment normalEquip = equipDataList.Items()[i].GetItemAsset() as NormalEquipment;
                if (((EquipmentBase)normalEquip).FightIndex == -1 && normalEquip.ItemId() == equipId)
                {
                    ++curCount;
                }

                if (((EquipmentBase)normalEquip).FightIndex == -1 && ((EquipmentBase)normalEquip).GetLevel() <= 1 && !normalEquip.IsRefined() && normalEquip.ItemId() == equipId)
                {
                    ++curNoLockPractiseCardCount;
                }
            }
        }
        else if (equipConfig is JewelryConfig)
        {
            BagContainer equipDataList = GameContext.GetInstance().GetPackManager().GetBagManager().GetItemsByBagType(GameConfig.QMBagType.JEWELRY);
            for (int i = 0; i < equipDataList.Items().Count; ++i)
            {
                JewelryItem2 normalEquip = equipDataList.Items()[i].GetItemAsset() as JewelryItem2;
                if (((EquipmentBase)normalEquip).FightIndex == -1 && normalEquip.ItemId() == equipId)
                {
                    ++curCount;
                }

                if (((EquipmentBase)normalEquip).FightIndex == -1 && ((EquipmentBase)normalEquip).GetLevel() <= 1 && normalEquip.ItemCount() == 0 && normalEquip.ItemId() == equipId)
                {
                    ++curNoLockPractiseCardCount;
                }
            }
        }

        if (curCount >= needCount && curNoLockPractiseCardCount < needCount)
        {
            isNeedSmelt = true;
        }
        else
        {
            isNeedSmelt = false;
        }

        return curCount;
    }

    /// <summary>
    /// Same scheme for heroes. It counts heroes of the soldier id that IsComposeCardUse does not
    /// report. The stricter count adds DegreeStage 0, TrainLevel 1 and Star not above the config's
    /// BaseStar, the same test OnConvertClick uses to pick heroes.
    /// </summary>
    private int GetConsumeHeroCount(int soldierId, int needCount, ref bool isNeedSmelt)
    {
        List<Hero> herosTemp = GameContext.GetInstance().GetPackManager().GetHeroBysoldierId(soldierId);
        int curCount = 0;
        int curNoLockPractiseCardCount = 0;

        for (int i = 0; i < herosTemp.Count; ++i)
        {
            Hero heroTemp = herosTemp[i];
            if (null != heroTemp && !GameContext.GetInstance().GetPackManager().IsComposeCardUse(heroTemp))
            {
                ++curCount;
            }
            if (null != heroTemp && !GameContext.GetInstance().GetPackManager().IsComposeCardUse(heroTemp) && heroTemp.DegreeStage() == 0 && heroTemp.TrainLevel() == 1 && heroTemp.Star() <= heroTemp.Config().BaseStar)
            {
                ++curNoLockPractiseCardCount;
            }
        }

        // For example, need 1 with 2 counted heroes and none passing sets isNeedSmelt. With 0
        // counted heroes it stays false, and the caller records a count shortfall instead.
        if (curCount >= needCount && curNoLockPractiseCardCount < needCount)
        {
            isNeedSmelt = true;
        }
        else
        {
            isNeedSmelt = false;
        }

        return curCount;
    }

    private void OnConvertClick(GameObject go)
    {
        // Any shortfall recorded during the last fill stops the exchange here, after NoReachPrompt
        // has shown its notice or switched screens.
        if (NoReachPrompt())
        {
            return;
        }

        // Collects what the request will consume: hero Uids and equipment SlotIds. They are chosen
        // with the same strict tests as the Get*Count helpers, so the picked items are the ones
        // counted as passing.
        List<int> heros = new List<int>();
        List<int> equips = new List<int>();

        for (int i = 0; i < mConvertItemData.GetConditionList().Count; ++i)
        {
            ResourceRequirement dropItemData = mConvertItemData.GetConditionList()[i];
            ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(dropItemData.GetDropType());
            if (type == ECONOMY_RESOURCE_TYPE.M_HERO_SOUL)
            {
                List<Hero> herosTemp = GameContext.GetInstance().GetPackManager().GetHeroBysoldierId(dropItemData.GetDropId());
                int curCount = 0;
                for (int j = 0; j < herosTemp.Count; ++j)
                {
                    Hero heroTemp = herosTemp[j];
                    // curCount caps the picks at the required amount; the loop keeps scanning but
                    // adds nothing more once the cap is reached.
                    if (null != heroTemp && !GameContext.GetInstance().GetPackManager().IsComposeCardUse(heroTemp) && heroTemp.DegreeStage() == 0 && heroTemp.TrainLevel() == 1 && heroTemp.Star() <= heroTemp.Config().BaseStar && curCount < dropItemData.GetAmount())
                    {
                        heros.Add(heroTemp.Uid());
                        ++curCount;
                    }
                }
            }
            else if (type == ECONOMY_RESOURCE_TYPE.EQUIP)
            {
                int curCount = 0;
                EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(dropItemData.GetDropId());
                if (equipConfig is NormalEquipConfig)
                {
                    BagContainer equipDataList = GameContext.GetInstance().GetPackManager().GetBagManager().GetItemsByBagType(GameConfig.QMBagType.NORMAL_EQUIP);
                    for (int j = 0; j < equipDataList.Items().Count; ++j)
                    {
                        NormalEquipment normalEquip = equipDataList.Items()[j].GetItemAsset() as NormalEquipment;

                        if (((EquipmentBase)normalEquip).FightIndex == -1 && ((EquipmentBase)normalEquip).GetLevel() <= 1 && !normalEquip.IsRefined() && normalEquip.ItemId() == dropItemData.GetDropId())
                        {
                            // After the cap is reached, the next qualifying match ends the scan.
                            if (curCount < dropItemData.GetAmount())
                            {
                                equips.Add(normalEquip.SlotId());
                                ++curCount;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
                else if (equipConfig is JewelryConfig)
                {
                    BagContainer equipDataList = GameContext.GetInstance().GetPackManager().GetBagManager().GetItemsByBagType(GameConfig.QMBagType.JEWELRY);
                    for (int j = 0; j < equipDataList.Items().Count; ++j)
                    {
                        JewelryItem2 normalEquip = equipDataList.Items()[j].GetItemAsset() as JewelryItem2;
                        if (((EquipmentBase)normalEquip).FightIndex == -1 && ((EquipmentBase)normalEquip).GetLevel() <= 1 && normalEquip.ItemCount() == 0 && normalEquip.ItemId() == dropItemData.GetDropId())
                        {
                            if (curCount < dropItemData.GetAmount())
                            {
                                equips.Add(normalEquip.SlotId());
                                ++curCount;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        // The request goes out at most once per Init, and only if the bag has room for the target
        // reward. A full bag sends nothing and leaves mIsCovertClick false, so a later click can
        // try again.
        if (false == mIsCovertClick && IsBagEnergy())
        {
            // The batch id comes from the activity, and the reward id comes from this row's entry.
            ActExchangeRequest.Send(((ActivityEntry)mConvertData).GetBatchId(), mConvertItemData.GetRewardId(), equips, heros);
            mIsCovertClick = true;
        }
    }

    /// <summary>
    /// 背包空间检测
    /// </summary>
    private bool IsBagEnergy()
    {
        // Builds a one-entry drop list from the target reward and returns the negation of
        // IsBagFull for it.
        List<SingleDropInfo> dropItemList = new List<SingleDropInfo>();
        SingleDropInfo tempItem = new SingleDropInfo();
        tempItem.iDropID = mConvertItemData.GetConvertTargetItem().GetDropId();
        tempItem.iDropType = mConvertItemData.GetConvertTargetItem().GetDropType();
        tempItem.iDropAmt = mConvertItemData.GetConvertTargetItem().GetAmount();
        dropItemList.Add(tempItem);
        if (true == GameContext.GetInstance().GetPackManager().GetBagManager().IsBagFull(dropItemList))
            return false;

        return true;
    }

    /// <summary>
    /// 不可操作提示弹窗检测
    /// </summary>
    private bool NoReachPrompt()
    {
        // Returns true whenever a shortfall is recorded, even where the matching branch shows
        // nothing, so OnConvertClick always stops. Returns false only when nothing was recorded.
        if (null != mConvertNoReachCondition)
        {
            switch (mConvertNoReachCondition.ItemType)
            {
                case ECONOMY_RESOURCE_TYPE.PROP_SUIT_PIECE:
                    {
                        if (mConvertNoReachCondition.IsNotReachCount)
                        {
                            // A count shortfall of an item pops a notice that includes the missing
                            // item's name in its quality colour.
                            PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mConvertNoReachCondition.ItemId);
                            LocalizedText2 resName = new LocalizedText2(propConfig.NameId, QMNGUITools.GetFontColorByQuality(propConfig.Quality));
                            NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(270214, ColorTag.Tone1, resName.GetText()), NoticeStyle.DefaultParam);
                        }
                    }
                    break;
                case ECONOMY_RESOURCE_TYPE.EQUIP:
                    {
                        if (mConvertNoReachCondition.IsNotReachCount)
                        {
                            EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(mConvertNoReachCondition.ItemId);
                            LocalizedText2 equipName = new LocalizedText2(equipConfig.Name, QMNGUITools.GetFontColorByQuality(equipConfig.Quality));
                            NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(270214, ColorTag.Tone1, equipName.GetText()), NoticeStyle.DefaultParam);
                        }
                        else if (mConvertNoReachCondition.IsNeedSmelt)
                        {
                            // When there are enough items but too few qualify, this opens the
                            // EQUIP_SMELT screen and points its prompt at the equipment list; the
                            // hero branch below targets HERO_LIST instead.
                            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.EQUIP_SMELT);
                            GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.EQUIP_SMELT);
                            if (null != obj)
                            {
                                obj.GetComponent<PromptTowardFunctionScreen>().Init(GameConfig.QMModuleType.QM_EQUIP_SMELT, PromptTarget.EQUIP_LIST);
                            }
                        }
                    }
                    break;
                case ECONOMY_RESOURCE_TYPE.M_HERO_SOUL:
                    {
                        if (mConvertNoReachCondition.IsNotReachCount)
                        {
                            HeroConfig heroConfig = QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(mConvertNoReachCondition.ItemId);
                            LocalizedText2 heroName = new LocalizedText2(heroConfig.SoldierNameID, QMNGUITools.GetFontColorByHeroQuality(heroConfig.Quality));
                            NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(270214, ColorTag.Tone1, heroName.GetText()), NoticeStyle.DefaultParam);
                        }
                        else if (mConvertNoReachCondition.IsNeedSmelt)
                        {
                            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.EQUIP_SMELT);
                            GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.EQUIP_SMELT);
                            if (null != obj)
                            {
                                obj.GetComponent<PromptTowardFunctionScreen>().Init(GameConfig.QMModuleType.QM_EQUIP_SMELT, PromptTarget.HERO_LIST);
                            }
                        }
                    }
                    break;
                case ECONOMY_RESOURCE_TYPE.ACTIVITY_YAO_SHI_BI:
                    {
                        if (mConvertNoReachCondition.IsNotReachCount)
                        {
                            // A shortfall of this currency opens the same screen with
                            // PromptTarget.COPY.
                            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.EQUIP_SMELT);
                            GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.EQUIP_SMELT);
                            if (null != obj)
                            {
                                obj.GetComponent<PromptTowardFunctionScreen>().Init(GameConfig.QMModuleType.QM_EQUIP_SMELT, PromptTarget.COPY);
                            }
                        }
                    }
                    break;
                case ECONOMY_RESOURCE_TYPE.M_COPPER:
                    {
                        if (mConvertNoReachCondition.IsNotReachCount)
                        {
                            // For copper and gold, a shortfall only switches to another screen.
                            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.ADVANCE_LOTTERY);
                        }
                    }
                    break;
                case ECONOMY_RESOURCE_TYPE.M_GOLD:
                    {
                        if (mConvertNoReachCondition.IsNotReachCount)
                        {
                            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.STORE_SUB_SCREEN);
                        }
                    }
                    break;
                case ECONOMY_RESOURCE_TYPE.PERSONAL_PVE_GLORY_COIN:
                    {
                        if (mConvertNoReachCondition.IsNotReachCount)
                        {
                            // For these currencies, a shortfall only pops a fixed notice.
                            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202017), ColorTag.Tone9, NoticeStyle.DefaultParam);
                        }
                    }
                    break;
                case ECONOMY_RESOURCE_TYPE.ARENA_POINT:
                    {
                        if (mConvertNoReachCondition.IsNotReachCount)
                        {
                            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202018), ColorTag.Tone9, NoticeStyle.DefaultParam);
                        }
                    }
                    break;
                case ECONOMY_RESOURCE_TYPE.HERO_EXP:
                    {
                        if (mConvertNoReachCondition.IsNotReachCount)
                        {
                            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.EQUIP_SMELT);
                            GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.EQUIP_SMELT);
                            if (null != obj)
                            {
                                obj.GetComponent<PromptTowardFunctionScreen>().Init(GameConfig.QMModuleType.QM_EQUIP_SMELT, PromptTarget.EXPCAT);
                            }
                        }
                    }
                    break;
                case ECONOMY_RESOURCE_TYPE.ACTIVITY_HUAN_YU_BI:
                {
                    if (mConvertNoReachCondition.IsNotReachCount)
                    {
                        NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202019), ColorTag.Tone9, NoticeStyle.DefaultParam);
                    }
                }
                break;
            }

            return true;
        }

        return false;
    }
}
