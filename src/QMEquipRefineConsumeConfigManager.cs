/*
 * Indexes equipment refine cost rows by equipment id and then by refine level, so one row can be
 * fetched per (equipment, level) pair. Init empties the shared static table, loads the file, then
 * hands over to the base class. Each loaded row passes through AddConfigUnit, and
 * GetEquipRefineConsumeConfig reads the result.
 */
using System.Collections.Generic;
using GameConfig;

public class QMEquipRefineConsumeConfigManager : GenericBaseConfManager<QMEquipRefineConsumeConfig>
{
    /// <summary>
    /// key1 = equipId ,key2 = refineLevel
    /// </summary>
    static Dictionary<int, Dictionary<int, QMEquipRefineConsumeConfig>> m_configs = new Dictionary<int, Dictionary<int, QMEquipRefineConsumeConfig>>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        // The table is static, so it is emptied before loading; otherwise rows from an earlier
        // load would trip the duplicate check in AddConfigUnit.
        m_configs.Clear();
        LoadConfigFile("QMEquipRefineConsumeConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMEquipRefineConsumeConfig config_unit)
    {
        if (config_unit == null)
        {
            UnityMiddleWare.LogError("QMEquipRefineConsumeConfigManager AddConfigUnit, config unit is null !");
            return;
        }
        int equipId = config_unit.iEquipId;
        int refineLevel = config_unit.iRefineLevel;
        // The inner dictionary for an equipment id is created on its first row, and later rows for
        // that id are added into it. A repeated (equipId, refineLevel) pair logs and force-exits,
        // so at most one row is kept per pair.
        if (m_configs.ContainsKey(equipId))
        {
            Dictionary<int, QMEquipRefineConsumeConfig> levelConfigs = m_configs[equipId];
            if (levelConfigs.ContainsKey(refineLevel))
            {
                UnityMiddleWare.LogError("QMEquipRefineConsumeConfigManager AddConfigUnit, repeated refineLevel this equipId" + equipId);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                levelConfigs.Add(refineLevel, config_unit);
            }
        }
        else
        {
            Dictionary<int, QMEquipRefineConsumeConfig> levelConfigs = new Dictionary<int, QMEquipRefineConsumeConfig>();
            levelConfigs.Add(refineLevel, config_unit);
            m_configs.Add(equipId, levelConfigs);
        }

    }

    public QMEquipRefineConsumeConfig GetEquipRefineConsumeConfig(int equipId,int refineLevel)
    {
        // Both keys must exist. For example, equip 1001 with only levels 1 and 2 loaded gives null
        // for level 3, as does an unknown equipId.
        if (m_configs.ContainsKey(equipId) && m_configs[equipId].ContainsKey(refineLevel))
            return m_configs[equipId][refineLevel];

        return null;
    }
}
