/*
 * EquipStrengthenConfig wraps one strengthen row, one per strengthen level. It reshapes that row's
 * sixteen cost columns into a quality then sub type lookup, built once in the constructor.
 * QMEquipStrengthenConfigManager indexes these wrappers by level in a static dictionary. While
 * adding rows it raises MAX_EQUIP_LEVEL, and it calls ForceExit on a repeated level. Lookups log
 * an error and return null or 0 when a key is absent.
 */
using System.Collections.Generic;
using GameConfig;

public class EquipStrengthenConfig
{
    private QMEquipmentStrengthenConfig m_Config;
    private Dictionary<ITEM_QUALITY, Dictionary<GameConfig.QMEquipmentSubType, int>> consumelist=
        new Dictionary<ITEM_QUALITY, Dictionary<GameConfig.QMEquipmentSubType, int>>();
    public EquipStrengthenConfig(QMEquipmentStrengthenConfig config)
    {
        m_Config = config;
        InitConsumeList();
    }

    /// <summary>
    /// Four qualities times four sub types are filled in: white, green, blue and purple against
    /// weapon, coat, helmet and trouser. SUB_TROUSER takes its value from the *_cape columns and
    /// SUB_HELMET from the *_head columns. Any other quality or sub type is absent from the table.
    /// </summary>
    private void InitConsumeList()
    {
        Dictionary<GameConfig.QMEquipmentSubType, int> whitelist = new Dictionary<QMEquipmentSubType, int>();
        whitelist.Add(GameConfig.QMEquipmentSubType.SUB_WEAPON, m_Config.iWhite_weapon);
        whitelist.Add(GameConfig.QMEquipmentSubType.SUB_COAT, m_Config.iWhite_coat);
        whitelist.Add(GameConfig.QMEquipmentSubType.SUB_HELMET, m_Config.iWhite_head);
        whitelist.Add(GameConfig.QMEquipmentSubType.SUB_TROUSER, m_Config.iWhite_cape);
        consumelist.Add(ITEM_QUALITY.EQUIP_WHITE, whitelist);

        Dictionary<GameConfig.QMEquipmentSubType, int> greenlist = new Dictionary<QMEquipmentSubType, int>();
        greenlist.Add(GameConfig.QMEquipmentSubType.SUB_WEAPON, m_Config.iGreen_weapon);
        greenlist.Add(GameConfig.QMEquipmentSubType.SUB_COAT, m_Config.iGreen_coat);
        greenlist.Add(GameConfig.QMEquipmentSubType.SUB_HELMET, m_Config.iGreen_head);
        greenlist.Add(GameConfig.QMEquipmentSubType.SUB_TROUSER, m_Config.iGreen_cape);
        consumelist.Add(ITEM_QUALITY.EQUIP_GREEN, greenlist);

        Dictionary<GameConfig.QMEquipmentSubType, int> bluelist = new Dictionary<QMEquipmentSubType, int>();
        bluelist.Add(GameConfig.QMEquipmentSubType.SUB_WEAPON, m_Config.iBlue_weapon);
        bluelist.Add(GameConfig.QMEquipmentSubType.SUB_COAT, m_Config.iBlue_coat);
        bluelist.Add(GameConfig.QMEquipmentSubType.SUB_HELMET, m_Config.iBlue_head);
        bluelist.Add(GameConfig.QMEquipmentSubType.SUB_TROUSER, m_Config.iBlue_cape);
        consumelist.Add(ITEM_QUALITY.EQUIP_BLUE, bluelist);

        Dictionary<GameConfig.QMEquipmentSubType, int> purplelist = new Dictionary<QMEquipmentSubType, int>();
        purplelist.Add(GameConfig.QMEquipmentSubType.SUB_WEAPON, m_Config.iPurple_weapon);
        purplelist.Add(GameConfig.QMEquipmentSubType.SUB_COAT, m_Config.iPurple_coat);
        purplelist.Add(GameConfig.QMEquipmentSubType.SUB_HELMET, m_Config.iPurple_head);
        purplelist.Add(GameConfig.QMEquipmentSubType.SUB_TROUSER, m_Config.iPurple_cape);
        consumelist.Add(ITEM_QUALITY.EQUIP_PURPLE, purplelist);

    }

    /// <summary>
    /// A missing quality or sub type is logged and returns 0. This is indistinguishable from a
    /// configured cost of 0, so a return of 0 does not prove the pair exists.
    /// </summary>
    public int GetConsumeValue(ITEM_QUALITY quality, QMEquipmentSubType subType)
    {
        int ret = 0;
        if (consumelist.ContainsKey(quality))
        {
            if (consumelist[quality].ContainsKey(subType))
            {
                ret = consumelist[quality][subType];
            }
            else
            {
                UnityMiddleWare.LogError("EquipStrengthenConfig GetConsumeValue, QMEquipmentSubType " + subType);
            }
        }
        else
        {
            UnityMiddleWare.LogError("EquipStrengthenConfig GetConsumeValue, ITEM_QUALITY " + quality);
        }
        return ret;
    }

    public int Level { get { return m_Config.iLevel; } }
}

public class QMEquipStrengthenConfigManager : GenericBaseConfManager<QMEquipmentStrengthenConfig>
{
    /// <summary>
    /// This is raised to the highest level seen in AddConfigUnit and starts at 0. It is an instance
    /// field and Init does not reset it, while m_configs is static and is cleared on every Init.
    /// </summary>
    public int MAX_EQUIP_LEVEL = 0;

    private static Dictionary<int, EquipStrengthenConfig> m_configs = new Dictionary<int, EquipStrengthenConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        base.LoadConfigFile("QMEquipmentStrengthenConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMEquipmentStrengthenConfig config_unit)
    {
        if (config_unit != null)
        {
            int level = config_unit.iLevel;
            // A repeated level is fatal: it is logged and ForceExit is called, and the return
            // keeps the second row out of the index.
            if (m_configs.ContainsKey(level))
            {
                UnityMiddleWare.LogError("QMEquipStrengthenConfigManager AddConfigUnit, repeated level " + level);
                UnityMiddleWare.ForceExit();
                return;
            }
            else
            {
                if (MAX_EQUIP_LEVEL < level)
                {
                    MAX_EQUIP_LEVEL = level;
                }
                // Each row is wrapped once here, so its consume table is built when the row is
                // loaded, not on every lookup.
                EquipStrengthenConfig config = new EquipStrengthenConfig(config_unit);

                m_configs.Add(level, config);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMEquipStrengthenConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// An unknown level is logged and returns null, so callers must check the result before using
    /// it.
    /// </summary>
    public EquipStrengthenConfig GetStrengthenConfig(int level)
    {
        EquipStrengthenConfig config = null;

        if (m_configs.ContainsKey(level))
        {
            config = m_configs[level];
        }
        else
        {
            UnityMiddleWare.LogError("QMEquipStrengthenConfigManager GetStrengthenConfig, level is not" + level);
        }

        return config;
    }

    /// <summary>
    /// This scans every stored level on each call. The result is 0 when nothing is loaded or no
    /// level is positive. For example, levels {1, 2, 3} give 3.
    /// </summary>
    public int GetStrengthenMaxLevel()
    {
        int _level = 0;
        foreach (var v in m_configs.Values)
        {
            if (_level<v.Level)
            {
                _level = v.Level;
            }
        }
        return _level;
    }
}
