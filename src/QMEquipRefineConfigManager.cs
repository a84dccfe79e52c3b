/*
 * Equipment refine rows are indexed by quality, then equipment sub type, then refine level, in a
 * static three-level dictionary shared by every instance. Init empties that index and then loads
 * the file through the base class, and AddConfigUnit files each row. Duplicate levels are logged
 * and the first row is kept. ComputeSign reduces the stat columns of all stored rows to one hash.
 * The lookup methods read the index, and GetEquipRefineAttributeList turns one row into a list of
 * its positive stats.
 */
using System.Collections.Generic;
using System.Text;
using GameConfig;

///<summary>
///装备精炼配置
///</summary>
public class QMEquipRefineConfigManager : GenuineBaseConfManager<QMEquipmentRefineConfig>
{
    public QMEquipRefineConfigManager()
        : base()
    {
    }

    //ITEM_QUALITY--QMEquipmentSubType--level--config
    private static Dictionary<ITEM_QUALITY, Dictionary<QMEquipmentSubType, Dictionary<int, QMEquipmentRefineConfig>>> m_configs =
        new Dictionary<ITEM_QUALITY, Dictionary<QMEquipmentSubType, Dictionary<int, QMEquipmentRefineConfig>>>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        // The dictionary is static, so clearing it before the load means that re-running Init
        // starts empty. Without this step, every row would hit the duplicate-level branch.
        m_configs.Clear();
        base.LoadConfigFile("QMEquipmentRefineConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMEquipmentRefineConfig config_unit)
    {
        if (config_unit != null)
        {
            // Quality is stored under its converted ITEM_QUALITY value, but the sub type is a raw
            // cast. Lookups must therefore pass the converted quality and the raw sub type.
            ITEM_QUALITY quality = ConfigTypeConverter.ConvertItemQuality(config_unit.iEquip_quality);
            QMEquipmentSubType subType = (QMEquipmentSubType)config_unit.iSub_type;
            int level = config_unit.iRefineLevel;
            if (m_configs.ContainsKey(quality))
            {
                Dictionary<QMEquipmentSubType, Dictionary<int, QMEquipmentRefineConfig>> subconfig = m_configs[quality];
                if (subconfig.ContainsKey(subType))
                {
                    Dictionary<int, QMEquipmentRefineConfig> levelconfig = subconfig[subType];
                    // A repeated quality, sub type and level keeps the row added first. The later
                    // row is only logged, and loading carries on.
                    if (levelconfig.ContainsKey(level))
                    {
                        UnityMiddleWare.LogError("QMEquipRefineConfigManager  GetEquipRefineConfig repeat refine Level this ITEM_QUALITY" + quality + "and this subType" + subType);
                    }
                    else
                    {
                        levelconfig.Add(level, config_unit);
                    }
                }
                else
                {
                    // This is the first row for this sub type under a quality that already exists,
                    // so its level table is created with this row in it.
                    Dictionary<int, QMEquipmentRefineConfig> slevelconfigs = new Dictionary<int, QMEquipmentRefineConfig>();
                    slevelconfigs.Add(level, config_unit);
                    subconfig.Add(subType, slevelconfigs);
                }
            }
            else
            {
                // This is the first row of a new quality, so both inner levels are created, each
                // holding just this row.
                Dictionary<QMEquipmentSubType, Dictionary<int, QMEquipmentRefineConfig>> qualityconfig = new Dictionary<QMEquipmentSubType, Dictionary<int, QMEquipmentRefineConfig>>();
                Dictionary<int, QMEquipmentRefineConfig> slevelconfigs = new Dictionary<int, QMEquipmentRefineConfig>();
                slevelconfigs.Add(level, config_unit);
                qualityconfig.Add(subType, slevelconfigs);
                m_configs.Add(quality, qualityconfig);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMEquipRefineConfigManager AddConfigUnit, config unit is null !");
        }
    }

    protected override int ComputeSign()
    {
        // The eight stat columns of every row are appended as digits with no separators, then
        // hashed with string.GetHashCode. For example, attack 12 followed by crit 3 gives "123",
        // the same text as attack 1 with crit 23. The order follows dictionary enumeration.
        System.Text.StringBuilder str_builder = new System.Text.StringBuilder();
        foreach (var i in m_configs.Keys)
        {
            foreach (var j in m_configs[i].Keys)
            {
                foreach (var k in m_configs[i][j].Values)
                {
                    QMEquipmentRefineConfig config = k;
                    str_builder.Append(config.iAttack);
                    str_builder.Append(config.iCrit);
                    str_builder.Append(config.iCritDefense);
                    str_builder.Append(config.iDodge);
                    str_builder.Append(config.iHit);
                    str_builder.Append(config.iHp);
                    str_builder.Append(config.iMagicDefense);
                    str_builder.Append(config.iPhysiczalviNiase);
                }
            }
        }
        return str_builder.ToString().GetHashCode();
    }

    ///<summary>
    ///获取装备精炼配置
    ///</summary>
    public QMEquipmentRefineConfig GetEquipRefineConfig(ITEM_QUALITY quality, QMEquipmentSubType subType, int refineLevel)
    {
        // All three keys are checked before indexing, so a missing quality, sub type or level
        // gives null instead of an exception.
        if (m_configs.ContainsKey(quality) && m_configs[quality].ContainsKey(subType) && m_configs[quality][subType].ContainsKey(refineLevel))
        {
            return m_configs[quality][subType][refineLevel];
        }
        return null;
    }
    public int GetMaxRefineLevel(ITEM_QUALITY quality, QMEquipmentSubType subType)
    {
        if (m_configs.ContainsKey(quality) && m_configs[quality].ContainsKey(subType))
        {
            // The maximum starts at 0, so the result is 0 when the pair is unknown and also when
            // no stored level is positive. For example, levels {1, 2, 5} give 5.
            int maxLevel = 0;
            foreach (var v in m_configs[quality][subType].Keys)
            {
                if (maxLevel < v)
                {
                    maxLevel = v;
                }
            }
            return maxLevel;
        }
        return 0;
    }

    ///<summary>
    ///装备精炼的属性数值
    ///</summary>
    public List<TupleStruct<SOLDIER_ATTRIBUTE_TYPE, int>> GetEquipRefineAttributeList(ITEM_QUALITY quality, QMEquipmentSubType subType, int refineLevel)
    {
        // The returned list is never null. An unknown quality, sub type and level combination
        // gives an empty list.
        List<TupleStruct<SOLDIER_ATTRIBUTE_TYPE, int>> ret = new List<TupleStruct<SOLDIER_ATTRIBUTE_TYPE, int>>();
        QMEquipmentRefineConfig config = GetEquipRefineConfig(quality, subType, refineLevel);
        if (config != null)
        {
            // Only strictly positive stats are added, always in this fixed order: attack, HP,
            // physical defense (from iPhysiczalviNiase), magic defense, hit, dodge, crit and crit
            // defense. For example, attack 30, HP 0 and hit 5 give [(ATTACK, 30), (HIT_RATE, 5)].
            if (config.iAttack > 0)
            {
                ret.Add(new TupleStruct<SOLDIER_ATTRIBUTE_TYPE, int>(SOLDIER_ATTRIBUTE_TYPE.ATTACK, config.iAttack));
            }
            if (config.iHp > 0)
            {
                ret.Add(new TupleStruct<SOLDIER_ATTRIBUTE_TYPE, int>(SOLDIER_ATTRIBUTE_TYPE.HP, config.iHp));
            }
            if (config.iPhysiczalviNiase > 0)
            {
                ret.Add(new TupleStruct<SOLDIER_ATTRIBUTE_TYPE, int>(SOLDIER_ATTRIBUTE_TYPE.PHYSICAL_DEFENSE, config.iPhysiczalviNiase));
            }
            if (config.iMagicDefense > 0)
            {
                ret.Add(new TupleStruct<SOLDIER_ATTRIBUTE_TYPE, int>(SOLDIER_ATTRIBUTE_TYPE.MAGIC_DEFENSE, config.iMagicDefense));
            }
            if (config.iHit > 0)
            {
                ret.Add(new TupleStruct<SOLDIER_ATTRIBUTE_TYPE, int>(SOLDIER_ATTRIBUTE_TYPE.HIT_RATE, config.iHit));
            }
            if (config.iDodge > 0)
            {
                ret.Add(new TupleStruct<SOLDIER_ATTRIBUTE_TYPE, int>(SOLDIER_ATTRIBUTE_TYPE.DODGE_RATE, config.iDodge));
            }
            if (config.iCrit > 0)
            {
                ret.Add(new TupleStruct<SOLDIER_ATTRIBUTE_TYPE, int>(SOLDIER_ATTRIBUTE_TYPE.CRIT_RATE, config.iCrit));
            }
            if (config.iCritDefense > 0)
            {
                ret.Add(new TupleStruct<SOLDIER_ATTRIBUTE_TYPE, int>(SOLDIER_ATTRIBUTE_TYPE.CRIT_DEFENSE_RATE, config.iCritDefense));
            }
        }
        return ret;
    }
}
