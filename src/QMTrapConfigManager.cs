/*
 * Loads trap rows from one table, wraps each in a TrapConfig and keys it by trap id in a static
 * map, then serves traps by id. ComputeSign reduces the timing and work parameters of all loaded
 * traps to one hash.
 */
using System.Collections.Generic;
using System.Text;
using GameConfig;

public class QMTrapConfigManager : GenuineBaseConfManager<QMSkillTrapConfig>
{
    private static Dictionary<int, TrapConfig> m_configs = new Dictionary<int, TrapConfig>();
    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("SkillTrapConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMSkillTrapConfig config_unit)
    {
        if (config_unit != null)
        {
            int id = config_unit.iTrap_id;
            // Duplicate trap ids are logged and force an exit.
            if (!m_configs.ContainsKey(id))
                m_configs.Add(id, new TrapConfig(config_unit));
            else
            {
                UnityMiddleWare.LogError("QMTrapConfigManager AddConfigUnit, repeated config id " + id);
                UnityMiddleWare.ForceExit();
            }
        }
        else
            UnityMiddleWare.LogError("QMTrapConfigManager AddConfigUnit, config unit can NOT be NULL ");
    }

    public TrapConfig GetTrapConfig(int trap_id)
    {
        if (m_configs.ContainsKey(trap_id))
            return m_configs[trap_id];
        else
        {
            // A miss is logged and returns null.
            UnityMiddleWare.LogError("QMTrapConfigManager GetBuffConfig, NOT find match config for trap id " + trap_id);
            return null;
        }
    }

    protected override int ComputeSign()
    {
        // Values are appended with no separator, so a gap time of 1.5 followed by a duration of 2
        // gives "1.52". The hash also depends on the order in which the map yields its entries.
        StringBuilder sb = new StringBuilder();
        foreach (var config in m_configs.Values)
        {
            sb.Append(config.GapTime);
            sb.Append(config.DurationTime);
            for (int i = 0; i < config.WorkEffects.Count; ++i)
                sb.Append(config.WorkEffects[i].WorkParam);
        }
        return sb.ToString().GetHashCode();
    }
}
