/*
 * Turns bond rows into BondConfig objects and indexes them three ways: by bond id, by hero id
 * (non-HERO bonds only), and by bond type plus each related item id. Init empties the three static
 * indexes, then loads the file and hands control to the base class. Each row that reaches
 * AddConfigUnit is wrapped once, and that one BondConfig instance is shared by every index it
 * lands in. ComputeSign hashes the attribute bonus values of all loaded bonds into one integer.
 * The lookup methods return fresh lists, so callers may change them without touching the indexes,
 * but the BondConfig objects inside them are shared.
 */
using System;
using System.Collections.Generic;
using System.Text;

public class BondConfig
{
    public enum BondType
    {
        HERO = 1,
        EQUIP = 2,
        JEWELRY = 3,
        // Names the client code uses that no member above means: new values after its values.
        ATTRIBUTEADDRATE = 4, ATTRIBUTEADDVALUE, ATTRI_ADD_ON, BONDATKPLUS, BONDNORMAL, BONDTIME,
        BOND_TYPE_ACTIVE_SKILL, BOND_TYPE_NORMAL_SKILL, BOND_TYPE_PASSIVE_SKILL, BT_Between_Soldier, FIGHT_STRING, HERO_SKINS,
        HERO_SOULS, MASTER, POSY, SKILL_ADD_ON, SOLDIERNOTCARE,
        // Names the client code uses for the members above (aliases; values unchanged).
        BT_Equip = EQUIP,
        /// <summary>
        /// These aliases share values with HERO and EQUIP, so a cast from iBondType gives the same
        /// value whichever name is used. Comparisons such as Type != HERO treat them all alike.
        /// </summary>
        BT_Soldier = HERO,
        HERO_BOND = HERO,
        HERO_HERO = HERO,
        Hero = HERO,
        Equip = EQUIP,
        Jewelry = JEWELRY,
    }

    /// <summary>
    /// Source row; every property below reads straight from it.
    /// </summary>
    GameConfig.QMBondConfig mConfig;

    /// <summary>
    /// Related ids taken from the row, kept only when positive; QMBondConfigManager uses each one
    /// as an item key.
    /// </summary>
    List<int> mRelateList = new List<int>();

    public int HeroId
    {
        get { return mConfig.iHeroId; }
    }

    public int BondId
    {
        get { return mConfig.iBondId; }
    }

    public int BondNameId
    {
        get { return mConfig.iBondNameId; }
    }

    public int BondDestribeId
    {
        get { return mConfig.iBondDescribeId; }
    }

    /// <summary>
    /// Casts the raw number without a range check, so a value outside the enum still comes back as
    /// a BondType.
    /// </summary>
    public BondType Type
    {
        get { return (BondType)mConfig.iBondType; }
    }

    public List<int> RelateList
    {
        get { return mRelateList; }
    }

    // percent integer
    Dictionary<AttributeType, float> mAttributeAddList = new Dictionary<AttributeType, float>();

    /// <summary>
    /// Reads only the first iBondRelateCount and iAttributeCount entries of the row arrays, and
    /// drops related ids of zero or below. Each attribute value is divided by 100 into a float, so
    /// a stored 250 becomes 2.5. When an attribute type repeats, the error is logged and the first
    /// value stays.
    /// </summary>
    public BondConfig(GameConfig.QMBondConfig config)
    {
        mConfig = config;
        mRelateList.Clear();

        for (int i = 0; i < mConfig.iBondRelateCount; i++)
        {
            if (mConfig.astBondRelateList[i].iRelateId > 0)
            {
                mRelateList.Add(mConfig.astBondRelateList[i].iRelateId);
            }
        }
        mAttributeAddList.Clear();

        for (int i = 0; i < mConfig.iAttributeCount; i++)
        {
            AttributeType att_type = (AttributeType)mConfig.astAttributeList[i].iAttributeType;
            if (mAttributeAddList.ContainsKey(att_type))
            {
                UnityMiddleWare.LogError("new BondConfig attributeAdd attribute is repeated " + att_type);
            }
            else
            {
                mAttributeAddList.Add(att_type, mConfig.astAttributeList[i].iAttributeValue * 1.0f / 100);
            }
        }
    }

    public Dictionary<AttributeType, float> AttributeAddList
    {
        get { return mAttributeAddList; }
    }
}

public class QMBondConfigManager : GenuineBaseConfManager<GameConfig.QMBondConfig>
{
    /// <summary>
    /// The indexes are static, so all instances share them and each Init rebuilds them from empty.
    /// This one is keyed by bond id.
    /// </summary>
    private static Dictionary<int, BondConfig> m_configs = new Dictionary<int, BondConfig>();

    /// <summary>
    /// 英雄id对应当前所有可羁绊配置数据
    /// </summary>
    private static Dictionary<int, List<BondConfig>> m_configs_hero = new Dictionary<int, List<BondConfig>>();

    /// <summary>
    /// 装备或珠宝id对应可羁绊配置数据（BondType--ItemId--BondConfig）
    /// </summary>
    private static Dictionary<BondConfig.BondType, Dictionary<int, List<BondConfig>>> m_configs_item = new Dictionary<BondConfig.BondType, Dictionary<int, List<BondConfig>>>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        m_configs_hero.Clear();
        m_configs_item.Clear();

        // Clearing must come before loading; otherwise a second Init would meet the repeated-id
        // check against rows from the previous load.
        LoadConfigFile("QMBondConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMBondConfig config_unit)
    {
        if (config_unit != null)
        {
            int uBondId = config_unit.iBondId;
            BondConfig config = new BondConfig(config_unit);
            int uHeroId = config.HeroId;
            BondConfig.BondType type = config.Type;
            // A repeated bond id is fatal: the error is logged and ForceExit is called instead of
            // storing the row by id.
            if (m_configs.ContainsKey(uBondId))
            {
                UnityMiddleWare.LogError("QMBondConfigManager AddConfigUnit, repeated bondId " + uBondId);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(uBondId, config);
            }

            // HERO bonds (type 1 and its aliases) never enter the hero index, so
            // GetBondConfigListByHeroId returns only bonds of other types. A hero whose bonds are
            // all HERO type gets no key at all.
            if (m_configs_hero.ContainsKey(uHeroId))
            {
                if(config.Type != BondConfig.BondType.HERO){
                    m_configs_hero[uHeroId].Add(config);
                }
            }
            else
            {
                if (config.Type != BondConfig.BondType.HERO)
                {
                    List<BondConfig> config_List = new List<BondConfig>();
                    config_List.Add(config);
                    m_configs_hero.Add(uHeroId, config_List);
                }
            }

            // add item config
            if (m_configs_item.ContainsKey(type))
            {
                // Every bond type, HERO included, is indexed here under each related id. If a
                // related id repeats within one row, the bond is added to that id's list twice.
                for (int i = 0; i < config.RelateList.Count; i++)
                {
                    int itemId = config.RelateList[i];
                    if (m_configs_item[type].ContainsKey(itemId))
                    {
                        m_configs_item[type][itemId].Add(config);
                    }
                    else
                    {
                        List<BondConfig> itemId_List = new List<BondConfig>();
                        itemId_List.Add(config);
                        m_configs_item[type].Add(itemId, itemId_List);
                    }
                }
            }
            else
            {
                // For the first bond of a type, the inner map is built locally and attached after
                // the loop. This happens even when the relate list is empty, leaving the type key
                // present with no item ids.
                Dictionary<int, List<BondConfig>> itemField_Dcitrionary = new Dictionary<int, List<BondConfig>>();
                for (int i = 0; i < config.RelateList.Count; i++)
                {
                    int itemId = config.RelateList[i];
                    if (itemField_Dcitrionary.ContainsKey(itemId))
                    {
                        itemField_Dcitrionary[itemId].Add(config);
                    }
                    else
                    {
                        List<BondConfig> item_List = new List<BondConfig>();
                        item_List.Add(config);
                        itemField_Dcitrionary.Add(itemId, item_List);
                    }
                }

                m_configs_item.Add(type, itemField_Dcitrionary);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMBondConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// Joins every bond's attribute bonus values as text, without separators or attribute types,
    /// and returns the hash of that string. For example, bonds with bonuses 2.5 and 10 give the
    /// text "2.510". The order follows dictionary enumeration.
    /// </summary>
    protected override int ComputeSign()
    {
        StringBuilder signBuilder = new StringBuilder();

        BondConfig config;
        for (Dictionary<int, BondConfig>.ValueCollection.Enumerator iter = m_configs.Values.GetEnumerator(); iter.MoveNext(); )
        {
            config = iter.Current;
            float bondValue;
            for (Dictionary<AttributeType, float>.ValueCollection.Enumerator iterAtt = config.AttributeAddList.Values.GetEnumerator(); iterAtt.MoveNext(); )
            {
                bondValue = iterAtt.Current;
                signBuilder.Append(bondValue);
            }
        }
        return signBuilder.ToString().GetHashCode();
    }

    /// <summary>
    /// 通过羁绊配置id获取羁绊配置
    /// </summary>
    public BondConfig GetBondConfigById(int bondId)
    {
        // An unknown id is logged and null is returned, so callers must check for null.
        if (m_configs.ContainsKey(bondId))
        {
            return m_configs[bondId];
        }
        else
        {
            UnityMiddleWare.LogError("QMBondConfigManager GetBondConfigById configs is not this bondId  +" + bondId);
        }

        return null;
    }

    /// <summary>
    /// 通过英雄ID获取对应羁绊配置
    /// </summary>
    public List<BondConfig> GetBondConfigListByHeroId(int heroId)
    {
        // Copies the stored list; an unknown hero gives an empty list, never null.
        List<BondConfig> configList = new List<BondConfig>();
        if (m_configs_hero.ContainsKey(heroId))
        {
            configList.AddRange(m_configs_hero[heroId]);
        }

        return configList;
    }

    /// <summary>
    /// 通过装备或珠宝的道具ID获取对应羁绊配置
    /// </summary>
    public List<BondConfig> GetBondConfigByItemId(BondConfig.BondType type, int itemId)
    {
        // Both the type and the item id must be known; otherwise the result is an empty list.
        List<BondConfig> configList = new List<BondConfig>();
        if (m_configs_item.ContainsKey(type))
        {
            if (m_configs_item[type].ContainsKey(itemId))
            {
                configList.AddRange(m_configs_item[type][itemId]);
            }
        }

        return configList;
    }
}
