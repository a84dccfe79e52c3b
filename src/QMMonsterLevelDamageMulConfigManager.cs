/*
 * Keeps level-range rows in load order and maps a level distance to an additive damage multiplier.
 * ComputeSign hashes the min, max and multiplier of every row, in list order.
 */
using GameConfig;
using System.Collections.Generic;
using System.Text;

public class QMMonsterLevelDamageMulConfigManager : GenuineBaseConfManager<QMMonsterLevelDamageMulConfig>
{
    private static List<QMMonsterLevelDamageMulConfig> m_configs = new List<QMMonsterLevelDamageMulConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMMonsterLevelDamageMulConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMMonsterLevelDamageMulConfig config_unit)
    {
        if (config_unit != null)
        {
            m_configs.Add(config_unit);
        }
        else
        {
            UnityMiddleWare.LogError("QMMonsterLevelDamageMulConfigManager AddConfigUnit, config unit is null !");
        }
    }

    protected override int ComputeSign()
    {
        StringBuilder sb = new StringBuilder();
        for (int index = 0; index < m_configs.Count; index++)
        {
            QMMonsterLevelDamageMulConfig cfg = m_configs[index];
            sb.Append(cfg.iLevelMin);
            sb.Append(cfg.iLevelMax);
            sb.Append(cfg.fDamageMulAdd);
        }
        return sb.ToString().GetHashCode();
    }

    /// <summary>
    /// The bounds are inclusive, and the first matching row in load order wins, so overlaps are
    /// settled by order. With rows [0,5] giving 0.1 and [6,10] giving 0.2, a distance of 5 gives
    /// 0.1 and 11 gives 0.
    /// </summary>
    public float GetDamageMulAddByLevelDis(int levelDis)
    {
        float ret = 0f;

        for (int index = 0; index < m_configs.Count; ++index)
        {
            if (levelDis >= m_configs[index].iLevelMin && levelDis <= m_configs[index].iLevelMax) 
            {
                ret = m_configs[index].fDamageMulAdd;
                break;
            }
        }

        return ret;
    }
}
