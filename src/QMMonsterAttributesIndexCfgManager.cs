/*
 * Stores per-level monster attribute rows under an (index id, monster level) key, and a duplicate
 * key logs an error and forces an exit. GetConfig returns null without logging, which leaves the
 * level-1 fallback to MonsterConfig.InitSomeAttributesBy. ComputeSign reduces the loaded values to
 * a single hash.
 */
using GameConfig;
using System.Collections.Generic;
using System.Text;

public class QMMonsterAttributesIndexCfgManager : GenuineBaseConfManager<QMMonsterAttributesIndexConfig>
{
    private static Dictionary<TupleClass<int, int>, QMMonsterAttributesIndexConfig> m_configs = new Dictionary<TupleClass<int, int>, QMMonsterAttributesIndexConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMMonsterAttributesIndexConfig");
        base.Init(load_over_delg);
    }


    protected override void AddConfigUnit(QMMonsterAttributesIndexConfig config_unit)
    {
        if (config_unit != null)
        {
            int indexId = config_unit.iIndexId;
            int monsterLev = config_unit.iMonsterLevel;

            TupleClass<int, int> key = new TupleClass<int, int>(indexId, monsterLev);
            if (m_configs.ContainsKey(key))
            {
                UnityMiddleWare.LogError("QMMonsterAttributesIndexCfgManager AddConfigUnit, repeated!!");
                UnityMiddleWare.ForceExit();
                return;
            }

            m_configs.Add(key, config_unit);
        }
        else
        {
            UnityMiddleWare.LogError("QMMonsterAttributesIndexCfgManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// Appends the listed fields of every row, in dictionary enumeration order, into one string and
    /// returns its string hash. The result therefore depends on both the values and the order in
    /// which the rows were added.
    /// </summary>
    protected override int ComputeSign()
    {
        StringBuilder sb = new StringBuilder();
        foreach (QMMonsterAttributesIndexConfig cfg in m_configs.Values)
        {
            sb.Append(cfg.iMonsterLevel);
            sb.Append(cfg.iAttack);
            sb.Append(cfg.iHitRate);
            sb.Append(cfg.iHp);
            sb.Append(cfg.iLuckyDefenseRate);
            sb.Append(cfg.iLuckyRate);
            sb.Append(cfg.iMagicDefense);
            sb.Append(cfg.iMissRate);
            sb.Append(cfg.iPhysiczalviNiase);
        }
        return sb.ToString().GetHashCode();
    }

    /// <summary>
    /// A miss returns null silently. Callers must handle it, as InitSomeAttributesBy does by
    /// retrying level 1.
    /// </summary>
    public QMMonsterAttributesIndexConfig GetConfig(int indexId, int monsterLev)
    {
        TupleClass<int, int> key = new TupleClass<int, int>(indexId, monsterLev);
        if (m_configs.ContainsKey(key))
        {
            return m_configs[key];
        }
        else
        {
            return null;
        }
    }
}
