/*
 * Holds the alchemy cost rows from AlchemyExpendConfig, keyed by iStart_num, and picks the row
 * that applies to a given alchemy count. Each row covers counts from its own start number up to
 * the next higher start number present.
 */
using System.Collections.Generic;
using GameConfig;

public class QMAlchemyExpendConfigManager : GenericBaseConfManager<GameConfig.QMAlchemyExpendConfig>
{
    public QMAlchemyExpendConfigManager()
    {
    }

    static Dictionary<int, QMAlchemyExpendConfig> m_configs = new Dictionary<int, QMAlchemyExpendConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("AlchemyExpendConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMAlchemyExpendConfig config_unit)
    {
        if (config_unit != null)
        {
            // The start number is the key, so no two rows may begin at the same count.
            int id = config_unit.iStart_num;
            if (m_configs.ContainsKey(id) != false)
            {
                UnityMiddleWare.LogError("QMAlchemyExpendConfigManager AddConfigUnit, repeated soldier id " + id);
                UnityMiddleWare.ForceExit();
                return;
            }
            m_configs.Add(id, config_unit);
        }
        else
        {
            UnityMiddleWare.LogError("QMAlchemyExpendConfigManager AddConfigUnit, config unit is null !");
        }
    }
	
	/// <summary>
	/// Linear scan that keeps the row with the largest iStart_num not above alchemyTimes. With rows
	/// starting at 0, 10 and 30, a count of 15 gives the 10 row and a count of 30 gives the 30 row.
	/// A count below every start returns null without logging.
	/// </summary>
	public QMAlchemyExpendConfig GetQmAlchemyExpendConfig(int alchemyTimes)
    {
		QMAlchemyExpendConfig retConfig = null;
		foreach (QMAlchemyExpendConfig cfg in m_configs.Values)
		{
			if (cfg.iStart_num <= alchemyTimes)
			{
				if (retConfig == null)
				{
					retConfig = cfg;
				}
				else if (cfg.iStart_num > retConfig.iStart_num)
				{
					retConfig = cfg;
				}
			}
		}
		
        return retConfig;
    }
}
