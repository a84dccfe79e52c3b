/*
 * Groups PVP random reward rows from QMPVPRandomRewardConfig by iBoxID, so one box id maps to
 * every reward row for that box. Rows that share a box id are appended in arrival order rather
 * than rejected. Init clears the static dictionary before each load.
 */
using System.Collections.Generic;
using GameConfig;

public class QMPvpRandomRewardConfManager : GenericBaseConfManager<QMPVPRandomReward>
{
    public QMPvpRandomRewardConfManager()
    {
    }

    static Dictionary<int, List<QMPVPRandomReward>> m_configs = new Dictionary<int, List<QMPVPRandomReward>>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMPVPRandomRewardConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMPVPRandomReward config_unit)
    {
        if(config_unit != null)
        {
            // The first row for a box creates its list and later rows join it. For example, three
            // rows with box 7 give a list of three.
            int boxId = config_unit.iBoxID;
            if (m_configs.ContainsKey(boxId))
            {
                m_configs[boxId].Add(config_unit);
            }
            else
            {
                List<QMPVPRandomReward> t_configs = new List<QMPVPRandomReward>();
                t_configs.Add(config_unit);
                m_configs.Add(boxId, t_configs);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMArenaStoreCfgManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// Returns the stored list itself, so changes by a caller affect later lookups. Unknown ids are
    /// logged and give null.
    /// </summary>
    public List<QMPVPRandomReward> GetRewardBoxListByBoxId(int boxId)
    {
        if(m_configs.ContainsKey(boxId))
        {
            return m_configs[boxId];
        }
        UnityMiddleWare.LogError("QMPvpRandomRewardConfManager GetRewardBoxListByBoxId, NOT find match config for box id " + boxId);
        return null;
    }
}
