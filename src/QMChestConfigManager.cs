/*
 * Holds chest rows from QMChestConfig, keyed by iId, in a static dictionary shared by every
 * instance. Init empties it and starts the load, AddConfigUnit stores rows with unique ids, and
 * GetChestConfig returns one row by box id.
 */
using System.Collections.Generic;
using GameConfig;

public class QMChestConfigManager:GenericBaseConfManager<GameConfig.QMChestConfig>
{
	public QMChestConfigManager()
	{
		
	}
	
	static Dictionary<int, QMChestConfig> m_configs = new Dictionary<int, QMChestConfig>();
    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMChestConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMChestConfig config_unit)
    {
        if (config_unit != null)
        {
            int id = config_unit.iId;
            // On a duplicate box id, the code logs it and calls ForceExit. The Add is skipped so
            // it cannot throw.
            if (m_configs.ContainsKey(id) != false)
            {
                UnityMiddleWare.LogError("QMChestConfigManager AddConfigUnit, repeated box id " + id);
                UnityMiddleWare.ForceExit();
                return;
            }
            m_configs.Add(id, config_unit);
        }
        else
        {
            UnityMiddleWare.LogError("QMChestConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public QMChestConfig GetChestConfig(int box_id)
    {
        QMChestConfig config = null;
        if (m_configs.ContainsKey(box_id) != false)
        {
            config = m_configs[box_id];
        }
        // Testing the result rather than the key means an id that was never loaded is logged, and
        // null goes back to the caller.
        if (config == null)
        {
            UnityMiddleWare.LogError("QMChestConfigManager GetChestConfig config is null boxId is " + box_id);
        }

        return config;
    }
}
