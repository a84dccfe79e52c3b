/*
 * Keeps journey store items in a static dictionary keyed by iItemIndex, cleared on each Init, and
 * returns a row by that key.
 */
using System.Collections.Generic;

/// <summary>
/// 武将之旅商店配置
/// </summary>
public class QMHeroJourneyStoreConfigManager : GenericBaseConfManager<GameConfig.QMJourneyStoreConfig>
{
    private static Dictionary<int, GameConfig.QMJourneyStoreConfig> m_configs = new Dictionary<int, GameConfig.QMJourneyStoreConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();

        LoadConfigFile("QMJourneyStoreConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMJourneyStoreConfig config_unit)
    {
        if (config_unit != null)
        {
            int id = config_unit.iItemIndex;
            // A repeated item index is logged and ends the program through ForceExit.
            if (m_configs.ContainsKey(id))
            {
                UnityMiddleWare.LogError("QMHeroJourneyStoreConfigManager AddConfigUnit, repeated  id " + id);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                    m_configs.Add(id, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMHeroJourneyStoreConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// An unknown item index returns null without logging.
    /// </summary>
    public GameConfig.QMJourneyStoreConfig GetStoreConfigByID(int itemid){
        if (m_configs.ContainsKey(itemid))
        {
            return m_configs[itemid];
        }
        return null;
    }
}
