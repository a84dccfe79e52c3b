/*
 * Wraps one QMJewelryConfig table row as an EquipConfig. The constructor copies the row's icon,
 * source items, initial attributes and strengthen-unlock attributes into lists and dictionaries
 * once; most other properties read the row directly. An attribute type with an odd code is treated
 * as a percentage throughout. The constructor also fetches the matching quality-train row from
 * QMJewelryQualityTrainConfigManager by special flag, quality and equipment slot, so that table
 * must be loaded before any JewelryConfig is built. The strengthen queries filter or merge the
 * unlock list by level.
 */
using GameProtocol;
using ProtoTable;
using System.Collections.Generic;

public class JewelryConfig : EquipConfig
{
    /// <summary>
    /// Immutable record of one attribute bonus that a jewel gains once its strengthen level reaches
    /// UnLockLevel; AValue stays the raw table integer even when IsPercent is true.
    /// </summary>
    public class StrengthenUnlockAttConfig
    {
        public StrengthenUnlockAttConfig(int level, SOLDIER_ATTRIBUTE_TYPE type, bool isPercent, int value)
        {
            UnLockLevel = level;
            AType = type;
            IsPercent = isPercent;
            AValue = value;
        }
        public int UnLockLevel
        {
            get;private set;
        }

        public SOLDIER_ATTRIBUTE_TYPE AType
        {
            get;private set;
        }

        public int AValue
        {
            get;private set;
        }

        public bool IsPercent
        {
            get;private set;
        }

        public override string ToString()
        {
            // Concatenates the fields with no separator, so level 5, type 3, value 100, not
            // percent gives "53100False".
            return UnLockLevel.ToString() + (int)AType + AValue.ToString() + IsPercent;
        }
    }

    private GameConfig.QMJewelryConfig m_config;
    private GameConfig.QMJewelryQualityTrainConfig m_qualityTrainConfig;

    private List<SourceItem> mSourceItemList = new List<SourceItem>();

    /// <summary>
    /// Initial attributes are split by kind: odd type codes land here as value/1000, and even codes
    /// go into mInitIntAttributeList as raw integers.
    /// </summary>
    private Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> mInitPercentAttributeList = new Dictionary<SOLDIER_ATTRIBUTE_TYPE, float>();
    private Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> mInitIntAttributeList = new Dictionary<SOLDIER_ATTRIBUTE_TYPE, int>();

    /// <summary>
    /// Kept in table order, which GetStrengthNextlockAttribute relies on.
    /// </summary>
    private List<StrengthenUnlockAttConfig> mStrengthenUnlockAttributeList = new List<StrengthenUnlockAttConfig>();

    public JewelryConfig(GameConfig.QMJewelryConfig config)
    {
        m_config = config;

        EquipId = m_config.iJewelry_id;

        // The byte array is decoded once into Icon and then dropped from the row, so later readers
        // of GetConfig().szIcon see null.
        Icon = CommonTools.GetStringFromByteArr(m_config.szIcon);

        m_config.szIcon = null;
        //source
        mSourceItemList.Clear();
        // Only the first iSource_count entries of the array are read.
        for (int i = 0; i < m_config.iSource_count; ++i)
        {
            GameConfig.QMSourceItem sourceItem = m_config.astSource_item_list[i];
            SourceItem source = new SourceItem(sourceItem);
            mSourceItemList.Add(source);
        }

        //initAttribute
        mInitPercentAttributeList.Clear();
        for (int i = 0; i < m_config.iInit_attribute_count; ++i)
        {
            GameConfig.AttributeItem attributeItem = m_config.astInit_attribute_list[i];
            // An odd type code means percent, so a stored 150 becomes 0.15f. Dictionary.Add throws
            // if the same converted type appears twice.
            if (attributeItem.iAttributeType % 2 == 1)
            {
                mInitPercentAttributeList.Add(ConfigTypeConverter.ConvertAttributeType(attributeItem.iAttributeType), attributeItem.iAttributeValue * 1.0f / 1000.0f);
            }
            else
            {
                this.mInitIntAttributeList.Add(ConfigTypeConverter.ConvertAttributeType(attributeItem.iAttributeType), attributeItem.iAttributeValue);
            }
        }

        //strengthAttribute
        mStrengthenUnlockAttributeList.Clear();
        for (int i = 0; i < m_config.iStrengthen_attribute_count; ++i)
        {
            GameConfig.StrengthenUnlockAttributeItem strengthenAttItem = m_config.astStrengthen_attribute_list[i];
            SOLDIER_ATTRIBUTE_TYPE attType = ConfigTypeConverter.ConvertAttributeType(strengthenAttItem.iAttributeType);
            // The percent flag follows the same odd-code rule, but the value is not divided by
            // 1000 here.
            StrengthenUnlockAttConfig uAttCofig = new StrengthenUnlockAttConfig(strengthenAttItem.iLevel, attType, strengthenAttItem.iAttributeType % 2 == 1, strengthenAttItem.iAttributeValue);
            mStrengthenUnlockAttributeList.Add(uAttCofig);
        }

        // Only exactly 1 counts as special, unlike the stack, only and sell flags below, where any
        // nonzero value is true.
        IsSpecial = m_config.iIs_special == 1;

        // Must come after the IsSpecial assignment; Quality and EquipPos are read from m_config.
        // If no row matches, the lookup logs and returns null, and the quality-train properties
        // then throw NullReferenceException.
        m_qualityTrainConfig = QMConfigCenter.Instance.JewelryQualityTrainConfigManager.GetJewelryQualityTrainConfig(IsSpecial,Quality,EquipPos);
    }

    public override int Name { get { return m_config.iName; } }

    /// <summary>
    /// Any nonzero table value means true.
    /// </summary>
    public override bool IsStack { get { if (m_config.iIs_stack == 0) { return false; } return true; } }

    public override int StackCount { get { return m_config.iStack_count; } }

    public override bool IsOnly { get { if (m_config.iIs_only == 0) { return false; } return true; } }

    public override bool IsSell { get { if (m_config.iIs_sell == 0) { return false; } return true; } }

    public override GameConfig.enResourceType MoneyType { get { return (GameConfig.enResourceType)(m_config.iMoney_type); } }

    public override int SalePrice { get { return m_config.iPrice_sale; } }

    public override ITEM_QUALITY Quality { get { return ConfigTypeConverter.ConvertItemQuality(m_config.iJewelry_quality); } }

    public override GameProtocol.enHeroEquipType EquipPos { get { return ConfigTypeConverter.ConvertEquipSubType(m_config.iSub_type); } }

    public override int AssignMark { get { return m_config.iAssign_mark; } }

    public override int Stars { get { return m_config.iStars; } }

    public override int Atlas_num { get { return m_config.iAtlas_num; } }

    public override List<SourceItem> SourceItemList { get { return mSourceItemList; } }

    public override int Descripe { get { return m_config.iJewelry_descripe; } }

    public GameConfig.QMJewelryConfig GetConfig() { return m_config; }

    public bool IsSpecial
    {
        get; private set;
    }

    public SOLDIER_ATTRIBUTE_TYPE GrowAttributeType { get { return ConfigTypeConverter.ConvertAttributeType(m_config.iGrow_attribute_type); } }

    public int GrowAttributeValue { get { return m_config.iGrow_attribute_value; } }

    /// <summary>
    /// Same odd-code percent rule as the initial and strengthen attributes.
    /// </summary>
    public bool GrowAttibuteIsPercent { get { return m_config.iGrow_attribute_type % 2 == 1; } }

    /// <summary>
    /// Returns the live dictionary, so changes made by the caller alter this config for every user.
    /// </summary>
    public Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> GetInitPercentAttributeList()
    {
        return mInitPercentAttributeList;
    }

    public Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> GetInitIntAttributeList()
    {
        return mInitIntAttributeList;
    }

    /// 强化解锁属性
    public List<StrengthenUnlockAttConfig> GetStrengthenUnlockAttribute(int level)
    {
        // Collects every unlock entry whose level is at or below the given level, in table order;
        // entries sharing an attribute type stay separate here, while GetStrengthUnlockAttribute
        // merges them.
        List<StrengthenUnlockAttConfig> tempAttributeList = new List<StrengthenUnlockAttConfig>();
        for (int i = 0; i < mStrengthenUnlockAttributeList.Count; ++i)
        {
            StrengthenUnlockAttConfig strengthenUnlockAttributeItem = mStrengthenUnlockAttributeList[i];
            if (strengthenUnlockAttributeItem.UnLockLevel <= level)
            {
                tempAttributeList.Add(strengthenUnlockAttributeItem);
            }
        }
        return tempAttributeList;
    }

    /// <summary>
    /// Returns the first entry in table order whose unlock level is above level. For example,
    /// unlock levels 5, 10, 15 queried at 7 give the level-10 entry; the result is null once all
    /// are unlocked.
    /// </summary>
    public StrengthenUnlockAttConfig GetStrengthNextlockAttribute(int level)
    {
        StrengthenUnlockAttConfig unLockAttributeItem = null;
        for (int i = 0; i < mStrengthenUnlockAttributeList.Count; i++)
        {
            unLockAttributeItem = mStrengthenUnlockAttributeList[i];
            if (unLockAttributeItem.UnLockLevel > level)
            {
                return unLockAttributeItem;
            }
        }

        return null;
    }

    ///强化解锁加成
    public List<StrengthenUnlockAttConfig> GetStrengthUnlockAttribute(int level)
    {
        // Merges unlocked entries per attribute type by summing AValue. Attack 50 at level 5 and
        // Attack 30 at level 10, queried at 12, give one Attack entry of 80 that carries level 10
        // and the later entry's IsPercent.
        List<StrengthenUnlockAttConfig> tempAttributeList = new List<StrengthenUnlockAttConfig>();
        Dictionary<SOLDIER_ATTRIBUTE_TYPE, StrengthenUnlockAttConfig> tempAttributeDic = new Dictionary<SOLDIER_ATTRIBUTE_TYPE, StrengthenUnlockAttConfig>();
        for (int i = 0; i < mStrengthenUnlockAttributeList.Count; ++i)
        {
            StrengthenUnlockAttConfig unLockAttributeItem = mStrengthenUnlockAttributeList[i];
            if (unLockAttributeItem.UnLockLevel <= level)
            {
                if (tempAttributeDic.ContainsKey(unLockAttributeItem.AType))
                {
                    // A new record is built instead of altering the stored one, so
                    // mStrengthenUnlockAttributeList keeps its original values.
                    StrengthenUnlockAttConfig unLoaItem = new StrengthenUnlockAttConfig(
                                                                                    mStrengthenUnlockAttributeList[i].UnLockLevel,
                                                                                    unLockAttributeItem.AType,
                                                                                    mStrengthenUnlockAttributeList[i].IsPercent,
                                                                                     tempAttributeDic[unLockAttributeItem.AType].AValue + mStrengthenUnlockAttributeList[i].AValue);

                    tempAttributeDic[unLockAttributeItem.AType] = unLoaItem;
                }
                else
                    tempAttributeDic.Add(unLockAttributeItem.AType, mStrengthenUnlockAttributeList[i]);
            }
        }
        tempAttributeList.AddRange(tempAttributeDic.Values);
        return tempAttributeList;
    }

    /// <summary>
    /// Returns the internal list itself, not a copy.
    /// </summary>
    public List<StrengthenUnlockAttConfig> GetAllStrengthenUnlockAttribute()
    {
        return mStrengthenUnlockAttributeList;
    }


    #region 品阶培养相关
    /// <summary>
    /// Each of these reads the quality-train row fetched in the constructor and needs it to be
    /// non-null; the strengthen, refine and decompose flags count only when exactly 1.
    /// </summary>
    public bool IsCanStrengthen { get { return this.m_qualityTrainConfig.iIsCanStrengthen == 1; } }
    public bool IsCanRefine { get { return this.m_qualityTrainConfig.iIsCanRefine == 1; } }
    public bool IsCanDeCompose { get { return this.m_qualityTrainConfig.iIsCanDecompose == 1; } }
    public int DecomposePropId { get { return this.m_qualityTrainConfig.iDecomposePropId; } }
    public int DecomposeCount { get { return this.m_qualityTrainConfig.iDecomposePropCount; } }
    public int OfferExperience { get { return this.m_qualityTrainConfig.iOfferExperience; } }
    public int NeedConsumeGold { get { return this.m_qualityTrainConfig.iNeedConsumeGold; } }
    #endregion
}
