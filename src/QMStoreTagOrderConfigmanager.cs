/*
 * Maps each store tag type to its ordering config in a static dictionary. Rows are keyed by iType
 * cast to QMStoreTagType, and a repeated type logs an error and forces an exit. Init clears the
 * dictionary first so a reload does not trip that check.
 */
using System.Collections.Generic;
using UnityEngine;

public class QMStoreTagOrderConfigmanager : GenericBaseConfManager<GameConfig.QMStoreTagOrderConfig>
{


    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();

        LoadConfigFile("QMStoreTagOrderConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMStoreTagOrderConfig config_unit)
    {
        if (config_unit != null)
        {
            // The cast does not check the value, so a number outside the enum's named members is
            // still stored under that number.
            GameConfig.QMStoreTagType tagType = (GameConfig.QMStoreTagType)config_unit.iType;

            if (m_configs.ContainsKey(tagType))
            {
                UnityMiddleWare.LogError("QMStoreTagOrderConfigmanager AddConfigUnit, repeated  type: " + tagType);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(tagType, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMStoreTagOrderConfigmanager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// An unknown type logs an error and returns null, so callers must handle null.
    /// </summary>
    public GameConfig.QMStoreTagOrderConfig GetConfig(GameConfig.QMStoreTagType type)
    {
        GameConfig.QMStoreTagOrderConfig config = null;

        if (m_configs.ContainsKey(type))
        {
            config = m_configs[type];
        }
        else
        {
            UnityMiddleWare.LogError("GenericBaseConfManager GetConfig, config unit is not this type !" + type);
        }

        return config;
    }

    /// <summary>
    /// Returns the stored dictionary itself, so changes made through it affect every later
    /// GetConfig call.
    /// </summary>
    public Dictionary<GameConfig.QMStoreTagType, GameConfig.QMStoreTagOrderConfig> GetAllData()
    {
        return m_configs;
    }

    private static Dictionary<GameConfig.QMStoreTagType, GameConfig.QMStoreTagOrderConfig> m_configs = new Dictionary<GameConfig.QMStoreTagType, GameConfig.QMStoreTagOrderConfig>();
}
