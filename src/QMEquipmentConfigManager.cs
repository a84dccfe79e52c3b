/*
 * Equipment rows are loaded into a static dictionary keyed by equipment id, with each row wrapped
 * as a NormalEquipConfig. Unlike the other managers, Init does not clear that dictionary, so a
 * second load finds every id already present and keeps the earlier entries. After the base class
 * finishes loading, FinishLoadFile fills the slot-to-display-attribute table. ComputeSign hashes
 * the attribute values of NormalEquipConfig and JewelryConfig entries. The listing methods filter
 * entries by EquipPos and sort them by Atlas_num using the comparers at the end.
 */
using System.Collections.Generic;
using System.Text;
using GameConfig;
using GameProtocol;

///<summary>
///装备配置管理
///</summary>
public class QMEquipmentConfigManager : GenuineBaseConfManager<QMEquipmentConfig>
{
    private static Dictionary<int, EquipConfig> m_configs = new Dictionary<int, EquipConfig>();
    private static Dictionary<enHeroEquipType, SOLDIER_ATTRIBUTE_TYPE> m_dic_show_pro = new Dictionary<enHeroEquipType, SOLDIER_ATTRIBUTE_TYPE>();

    /// <summary>
    /// This returns the live static dictionary itself, so callers that modify it change the shared
    /// index.
    /// </summary>
    public static Dictionary<int, EquipConfig> GetConfigs()
    {
        return m_configs;
    }

    public override void Init(LoadOverDelegate load_over_delg)
    {
        base.LoadConfigFile("EquipmentConfig");
        base.Init(load_over_delg);
    }

    protected override void FinishLoadFile(ConfigWWWLoader loader)
    {
        // The base load runs first, and the display table is filled only after it.
        base.FinishLoadFile(loader);
        InitEquipShowPro();
    }

    protected override void AddConfigUnit(QMEquipmentConfig config_unit)
    {
        if (config_unit != null)
        {
            int Equipment_id = config_unit.iEquipment_id;
            // A repeated equipment id keeps the entry added first. The later row is logged and
            // dropped without stopping the load.
            if (!m_configs.ContainsKey(Equipment_id))
            {
                EquipConfig equipconfig = new NormalEquipConfig(config_unit);
                m_configs.Add(Equipment_id, equipconfig);
            }
            else
            {
                UnityMiddleWare.LogError("QMEquipmentConfigManager AddConfigUnit, the same equipment id has existed, id " + Equipment_id);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMEquipmentConfigManager AddConfigUnit config unit is null !");
        }
    }

    protected override int ComputeSign()
    {
        // Values are appended as digits with no separators, then hashed. For a jewelry entry, each
        // attribute is written as its type number immediately followed by its value. Enumeration
        // order follows the dictionaries involved.
        System.Text.StringBuilder str_builder = new System.Text.StringBuilder();
        foreach (var equip in m_configs.Values)
        {
            if (equip is NormalEquipConfig)
            {
                NormalEquipConfig config = equip as NormalEquipConfig;
                str_builder.Append(config.GrowAttack);
                str_builder.Append(config.GrowHp);
                str_builder.Append(config.GrowMagicDefense);
                str_builder.Append(config.GrowPhyDefense);
                str_builder.Append(config.InitAttack);
                str_builder.Append(config.InitHp);
                str_builder.Append(config.InitMagicDefense);
                str_builder.Append(config.InitPhyDefense);
            }
            else if (equip is JewelryConfig)
            {
                JewelryConfig config = equip as JewelryConfig;
                foreach (var attr_type in config.GetInitIntAttributeList().Keys)
                {
                    str_builder.Append((int)attr_type);
                    str_builder.Append(config.GetInitIntAttributeList()[attr_type]);
                }
                foreach (var attr_type in config.GetInitPercentAttributeList().Keys)
                {
                    str_builder.Append((int)attr_type);
                    str_builder.Append(config.GetInitPercentAttributeList()[attr_type]);
                }
                for (int i = 0; i < config.GetAllStrengthenUnlockAttribute().Count; i++)
                {
                    str_builder.Append(config.GetAllStrengthenUnlockAttribute()[i].ToString());
                }
                str_builder.Append((int)config.GrowAttributeType);
                str_builder.Append(config.GrowAttributeValue);
            }
        }
        return str_builder.ToString().GetHashCode();
    }

    ///<summary>
    ///获取装备配置
    ///</summary>
    public EquipConfig GetEquipmentConfig(int equipment_id)
    {
        // An unknown id logs a warning and returns null. The comparers below dereference this
        // result directly.
        if (m_configs.ContainsKey(equipment_id))
        {
            return m_configs[equipment_id];
        }
        else
        {
            UnityMiddleWare.LogWarning("QMEquipmentConfigManager GetEquipmentConfig, NOT find config for  " + equipment_id);
        }
        return null;
    }

    private void InitEquipShowPro()
    {
        // Clearing first keeps Dictionary.Add from throwing on duplicate keys when FinishLoadFile
        // runs again.
        m_dic_show_pro.Clear();
        m_dic_show_pro.Add(enHeroEquipType.EN_HERO_EQUIP_TYPE_WEAPON, SOLDIER_ATTRIBUTE_TYPE.ATTACK);
        m_dic_show_pro.Add(enHeroEquipType.EN_HERO_EQUIP_TYPE_COAT, SOLDIER_ATTRIBUTE_TYPE.PHYSICAL_DEFENSE);
        m_dic_show_pro.Add(enHeroEquipType.EN_HERO_EQUIP_TYPE_HELMET, SOLDIER_ATTRIBUTE_TYPE.HP);
        m_dic_show_pro.Add(enHeroEquipType.EN_HERO_EQUIP_TYPE_PANTS, SOLDIER_ATTRIBUTE_TYPE.MAGIC_DEFENSE);
    }

    public SOLDIER_ATTRIBUTE_TYPE GetEquipShowType(enHeroEquipType pos)
    {
        // Slots with no entry, such as the two treasure slots, fall back to ATTACK.
        if (m_dic_show_pro.ContainsKey(pos))
        {
            return m_dic_show_pro[pos];
        }
        return SOLDIER_ATTRIBUTE_TYPE.ATTACK;
    }
    ///<summary>
    ///根据装备类型获得对应id
    ///</summary>
    public int GetEquipCategoryStringId(QMEquipmentType qmet)
    {
        // Only armor, jewelry and weapon are mapped, and any other type returns 0.
        int id = 0;
        switch (qmet)
        {
            case QMEquipmentType.ARMOR:
                id = 15061;
                break;
            case QMEquipmentType.JEWELRY:
                id = 10012;
                break;
            case QMEquipmentType.WEAPON:
                id = 15060;
                break;
            default:
                break;
        }
        return id;
    }

    public int GetEquipQualityStringId(ITEM_QUALITY qmeq)
    {
        // Only the four equipment qualities are mapped, and any other quality returns 0.
        int id = 0;
        switch (qmeq)
        {
            case ITEM_QUALITY.EQUIP_WHITE:
                id = 15003;
                break;
            case ITEM_QUALITY.EQUIP_GREEN:
                id = 15057;
                break;
            case ITEM_QUALITY.EQUIP_BLUE:
                id = 15058;
                break;
            case ITEM_QUALITY.EQUIP_PURPLE:
                id = 15059;
                break;
            default:
                break;
        }
        return id;
    }
    ///<summary>
    ///获取普通装备的id列表
    ///</summary>
    public List<int> GetAllNormalEquipId()
    {
        List<int> ret = new List<int>();

        foreach (int i in m_configs.Keys)
        {
            // Only the four regular slots count here: coat, helmet, pants and weapon. Treasure
            // slots are left to GetAllJewelryId.
            if (m_configs[i].EquipPos == enHeroEquipType.EN_HERO_EQUIP_TYPE_COAT
                || m_configs[i].EquipPos == enHeroEquipType.EN_HERO_EQUIP_TYPE_HELMET
                || m_configs[i].EquipPos == enHeroEquipType.EN_HERO_EQUIP_TYPE_PANTS
                || m_configs[i].EquipPos == enHeroEquipType.EN_HERO_EQUIP_TYPE_WEAPON)
            {
                ret.Add(i);
            }
        }

        ret.Sort(CompareNornmalEquip);

        return ret;
    }

    private int CompareNornmalEquip(int left_id, int right_id)
    {
        EquipConfig a_config = GetEquipmentConfig(left_id);
        EquipConfig b_config = GetEquipmentConfig(right_id);
        // The larger Atlas_num sorts first. For example, 5 against 3 returns -1, placing the entry
        // with 5 ahead. Equal values return 1 in both directions and never 0, so the comparer does
        // not fix the order of ties.
        if (a_config.Atlas_num > b_config.Atlas_num)
        {
            return -1;
        }
        return 1;
    }
    ///<summary>
    ///获取宝物列表
    ///</summary>
    public List<int> GetAllJewelryId()
    {
        List<int> ret = new List<int>();

        foreach (int i in m_configs.Keys)
        {
            if (m_configs[i].EquipPos == enHeroEquipType.EN_HERO_EQUIP_TYPE_TREASURE1
                || m_configs[i].EquipPos == enHeroEquipType.EN_HERO_EQUIP_TYPE_TREASURE2)
            {
                // An entry in a treasure slot is listed only if it is a JewelryConfig and
                // IsSpecial is false. An entry of any other type becomes null here and is skipped.
                JewelryConfig config = GetEquipmentConfig(i) as JewelryConfig;
                if (config != null && !config.IsSpecial)
                {
                    ret.Add(i);
                }
            }
        }
        ret.Sort(CompareJewelry);
        return ret;
    }
    public List<EquipConfig> GetAllEquips()
    {
        List<EquipConfig> ret = new List<EquipConfig>();
        // This is a new list, so adding or removing items does not touch the index, but the
        // EquipConfig objects inside are shared.
        ret.AddRange(m_configs.Values);
        return ret;
    }
    private int CompareJewelry(int left_id, int right_id)
    {
        JewelryConfig a_config = GetEquipmentConfig(left_id) as JewelryConfig;
        JewelryConfig b_config = GetEquipmentConfig(right_id) as JewelryConfig;
        // This sorts in ascending Atlas_num, the opposite of CompareNornmalEquip. For example, 3
        // against 5 returns -1. As there, ties return 1 and are not ordered.
        if (a_config.Atlas_num < b_config.Atlas_num)
        {
            return -1;
        }
        return 1;
    }
}
