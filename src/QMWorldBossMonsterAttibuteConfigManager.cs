/*
 * Keeps world-boss monster attribute rows keyed by monster ID, and turns a monster's effect bytes
 * into a string on request.
 */
using System.Collections.Generic;
using GameConfig;
public class QMWorldBossMonsterAttibuteConfigManager : GenericBaseConfManager<QMWorldBossAttributeConfig>
{
    private static Dictionary<int, QMWorldBossAttributeConfig> m_configs = new Dictionary<int, QMWorldBossAttributeConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();

        LoadConfigFile("QMWorldBossAttributeConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMWorldBossAttributeConfig config_unit)
    {
        if (config_unit != null)
        {
            // Later rows with the same monster ID are ignored silently.
            if (!m_configs.ContainsKey(config_unit.iMonsterID))
            {
                m_configs.Add(config_unit.iMonsterID, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMRechargeMallManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// Converts szMonsterEffect through CommonTools.GetStringFromByteArr on every call. An unknown
    /// ID gives string.Empty instead of null.
    /// </summary>
    public string GetTargetMonsterEffect(int monsterID)
    {
        if (m_configs.ContainsKey(monsterID))
        {
            return CommonTools.GetStringFromByteArr(m_configs[monsterID].szMonsterEffect);
        }
        return string.Empty;
    }
   
}
