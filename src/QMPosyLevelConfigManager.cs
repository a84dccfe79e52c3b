/*
 * Holds inscription level rows from "QMPosyLevelConfig" in a static table keyed by iPosylv, with
 * lookup by level, the highest level present and a first row. Init clears and reloads the table. A
 * repeated level forces an exit, and a lookup of an unknown level logs and returns null.
 */
using System.Collections.Generic;
using GameConfig;

using System.Security.Cryptography;
using ProtoBuf;

public class QMPosyLevelConfigManager : GenericBaseConfManager<QMPosyLevelConfig>
{
    private static Dictionary<int, QMPosyLevelConfig> m_configs = new Dictionary<int, QMPosyLevelConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        this.LoadConfigFile("QMPosyLevelConfig");
        base.Init(load_over_delg);
    }

    /// <summary>
    /// 婃儂統杅
    /// </summary>
    protected override void AddConfigUnit(QMPosyLevelConfig config_unit)
    {
        if (config_unit != null)
        {
            int key = config_unit.iPosylv;
            if (m_configs.ContainsKey(key))
            {
                UnityMiddleWare.LogError("QMPosyLevelConfigManager AddConfigUnit, repeated  level: " + key);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(key, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMPosyLevelConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public QMPosyLevelConfig GetConfig(int posyLev)
    {
        if (m_configs.ContainsKey(posyLev))
        {
            return m_configs[posyLev];
        }
        UnityMiddleWare.LogError("QMPosyLevelConfigManager, not exists: " + posyLev);
        return null;
    }

    public int GetCurrentMaxLevelOfPosy()
    {
        // Scans the keys starting from 0, so an empty table or one with only non-positive levels
        // gives 0; levels 1, 5 and 3 give 5.
        int level = 0;
        List<int> keyList = new List<int>();
        keyList.AddRange(m_configs.Keys);
        for(int i = 0; i < keyList.Count; i++)
        {
            if(level < keyList[i])
            {
                level = keyList[i];
            }
        }
        return level;
    }

    public QMPosyLevelConfig GetFirstConfig()
    {
        // Returns the first row in dictionary enumeration order, which is not guaranteed to be the
        // lowest level; with no rows loaded, configs[0] throws ArgumentOutOfRangeException.
        List<QMPosyLevelConfig> configs = new List<QMPosyLevelConfig>();
        configs.AddRange(m_configs.Values);
        return configs[0];
    }
}
