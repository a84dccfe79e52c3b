/*
 * Maps guild position IDs to their records in a static dictionary shared across instances. Init
 * clears it before loading, and AddConfigUnit keeps only the first record per iPositionID.
 * GetPositionConfigByID returns null for IDs that were never loaded.
 */
using System.Collections.Generic;

public class QMGuildPositionConfigManager : GenericBaseConfManager<GameConfig.QMGuildPositionConfig>
{
    //Key  positionID
    private static Dictionary<int, GameConfig.QMGuildPositionConfig> m_configs = new Dictionary<int, GameConfig.QMGuildPositionConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        base.LoadConfigFile("QMGuildPositionConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMGuildPositionConfig config_unit)
    {
        if (config_unit != null)
        {
            var key = config_unit.iPositionID;
            // A repeated position ID is dropped without any log.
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

    public GameConfig.QMGuildPositionConfig GetPositionConfigByID(int positionID)
    {
        if (m_configs.ContainsKey(positionID))
        {
            return m_configs[positionID];
        }

        return null;
    }
}
