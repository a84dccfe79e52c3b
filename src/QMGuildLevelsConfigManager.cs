/*
 * Stores guild level records by iCrossID in a static dictionary, cleared by Init before each load.
 * The first record seen for each ID is kept. GetLevelByID is a direct key lookup, and GetAllLevels
 * copies all non-null values into a new list. GetTargetLevelIndex also reports where the match
 * sits in enumeration.
 */
using System.Collections.Generic;

/// <summary>
/// 联盟关卡配置
/// </summary>
public class QMGuildLevelsConfigManager : GenericBaseConfManager<GameConfig.QMGuildLevelsConfig>
{
    //Key  crossID
    private static Dictionary<int, GameConfig.QMGuildLevelsConfig> m_configs = new Dictionary<int, GameConfig.QMGuildLevelsConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        base.LoadConfigFile("QMGuildLevelsConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMGuildLevelsConfig config_unit)
    {
        if (config_unit != null)
        {
            var key = config_unit.iCrossID;
            if (!m_configs.ContainsKey(key))
            {
                m_configs[key] = config_unit;
            }
        }
        else
        {
            UnityMiddleWare.LogError("Config unit is null !");
        }
    }

    public GameConfig.QMGuildLevelsConfig GetLevelByID(int iLevelID)
    {
        if (m_configs.ContainsKey(iLevelID))
        {
            return m_configs[iLevelID];
        }
        return null;
    }

    public GameConfig.QMGuildLevelsConfig GetTargetLevelIndex(int levelID, out int index)
    {
        index = 0;
        int keyIndex = 0;
        GameConfig.QMGuildLevelsConfig target = null;
        // The index counts entries in Dictionary enumeration order, which the type does not
        // guarantee. For example, if 101, 102 and 103 enumerate in that order, asking for 103
        // gives 2. When nothing matches, index stays 0 and null is returned, so index 0 alone is
        // ambiguous.
        foreach (var config in m_configs.Values)
        {
            if (config != null && config.iCrossID == levelID)
            {
                index = keyIndex;
                target = config;
                break;    
            }
            keyIndex++;
        }
        return target;
    }

    public List<GameConfig.QMGuildLevelsConfig> GetAllLevels()
    {
        List<GameConfig.QMGuildLevelsConfig> exits = new List<GameConfig.QMGuildLevelsConfig>();
        foreach (var config in m_configs.Values)
        {
            if (config != null)
            {
                exits.Add(config);
            }
        }
        return exits;
    }

}
