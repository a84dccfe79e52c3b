/*
 * Loads journey crossings keyed by iCrossIndex and also sorts each new row into one of two lists
 * by iCrossType. Type 1 goes to the player list, and any other value goes to the box list. Both
 * lists keep load order, so GetPlayerConfigByIndex and GetBoxConfigByIndex take a position in that
 * order, not a crossing index. Init clears all three collections before loading.
 */
using System.Collections.Generic;

/// <summary>
/// 武将之旅配置
/// </summary>
public class QMHeroJourneyConfigManager : GenericBaseConfManager<GameConfig.QMHeroJourneyConfig>
{
    private static Dictionary<int, GameConfig.QMHeroJourneyConfig> m_configs = new Dictionary<int, GameConfig.QMHeroJourneyConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        mPlayers.Clear();
        mBoxs.Clear();

        LoadConfigFile("QMHeroJourneyConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMHeroJourneyConfig config_unit)
    {
        if (config_unit != null)
        {
            int id = config_unit.iCrossIndex;
            // A repeated crossing index ends the program, and the row joins neither list.
            if (m_configs.ContainsKey(id))
            {
                UnityMiddleWare.LogError("QMHeroJourneyConfigManager AddConfigUnit, repeated  id " + id);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(id, config_unit);
                if (config_unit.iCrossType == 1)
                {
                    mPlayers.Add(config_unit);
                }
                else
                {
                    mBoxs.Add(config_unit);
                }
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMHeroJourneyConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// A missing id returns null without logging.
    /// </summary>
    public GameConfig.QMHeroJourneyConfig GetHeroJourneyByID(int index){
        if (m_configs.ContainsKey(index))
        {
            return m_configs[index];
        }
        return null;
    }

    /// <summary>
    /// Unlike m_configs, these lists belong to each instance and are not static.
    /// </summary>
    private List<GameConfig.QMHeroJourneyConfig> mPlayers = new List<GameConfig.QMHeroJourneyConfig>();
    private List<GameConfig.QMHeroJourneyConfig> mBoxs = new List<GameConfig.QMHeroJourneyConfig>();

    /// <summary>
    /// Order follows the dictionary's enumeration, not the player and box lists.
    /// </summary>
    public List<GameConfig.QMHeroJourneyConfig> GetAllJourneyConfig() {
        List<GameConfig.QMHeroJourneyConfig> list = new List<GameConfig.QMHeroJourneyConfig>();
        foreach (GameConfig.QMHeroJourneyConfig config in m_configs.Values)
        {
            list.Add(config);
        }

        return list;

    }

    public GameConfig.QMHeroJourneyConfig GetPlayerConfigByIndex(int index)
    {
        int idx = index;
        // A negative or too-large position gives null; with three players, for example, index 3
        // returns null.
        if (idx >= 0 && mPlayers.Count > idx)
            return mPlayers[idx];
        return null;
    }

    public GameConfig.QMHeroJourneyConfig GetBoxConfigByIndex(int index)
    {
        int idx = index;
        if (idx >= 0 && mBoxs.Count > idx)
            return mBoxs[idx];
        return null;
    }

    public List<GameConfig.QMHeroJourneyConfig> GetAllBoxConfig()
    {
        // Returns a copy, so callers cannot change the stored box list.
        List<GameConfig.QMHeroJourneyConfig> list = new List<GameConfig.QMHeroJourneyConfig>();
        list.AddRange(mBoxs);
        return list;
    }

}
