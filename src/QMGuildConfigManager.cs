/*
 * Holds the single guild settings record and turns its fields into values for callers; the scalar
 * getters return 0 when no record is loaded. The record sits in a static field, so all instances
 * share it, and Init does not reset it before loading. The auction over and clear times are found
 * by resolving a schedule ID through the schedule manager. The first trigger time is then parsed
 * and converted to seconds since midnight.
 */
using System;
using System.Collections.Generic;

public class QMGuildConfigManager : GenericBaseConfManager<GameConfig.QMGuildConfig>
{
    static GameConfig.QMGuildConfig m_config;

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        base.LoadConfigFile("QMGuildConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMGuildConfig config_unit)
    {
        if (config_unit != null)
        {
            m_config = config_unit;
        }
        else
        {
            UnityMiddleWare.LogError("Config unit is null !");
        }
    }

    public int GetGuildMaxMembersCount
    {
        get
        {
            if (m_config != null)
            {
                return m_config.iGuildMemberMax;
            }
            return 0;
        }
    }

    public int GetAuctionOverTime
    {
        get
        {
            if (m_config != null)
            {
                int id = m_config.iAssigneScheduleID;
                GameConfig.QMScheduleConfig scheduleCfg = QMConfigCenter.Instance.ScheduleConfigMgr.GetConfig(id);
                // Only the first trigger entry is read. Its string must parse with
                // Convert.ToDateTime under the current culture, or a FormatException is thrown.
                DateTime dateTime = Convert.ToDateTime(CommonTools.GetStringFromByteArr(scheduleCfg.astTriggerTimeList[0].szTrigTime));
                // Only the time of day counts: a trigger time of 21:30:15 gives 21*3600 + 30*60 +
                // 15 = 77415.
                int overTime = dateTime.Hour * 3600 + dateTime.Minute * 60 + dateTime.Second;
                return overTime;
            }
            return 0;
        }
    }

    public int GetAuctionClearTime
    {
        get
        {
            if (m_config != null)
            {
                int id = m_config.iClearScheduleID;
                GameConfig.QMScheduleConfig scheduleCfg = QMConfigCenter.Instance.ScheduleConfigMgr.GetConfig(id);
                DateTime dateTime = Convert.ToDateTime(CommonTools.GetStringFromByteArr(scheduleCfg.astTriggerTimeList[0].szTrigTime));
                int clearTime = dateTime.Hour * 3600 + dateTime.Minute * 60 + dateTime.Second;
                return clearTime;
            }
            return 0;
        }
    }

    public int GetImpeachTime
    {
        get
        {
            if (m_config != null)
            {
                return m_config.iImpeachTime;
            }
            return 0;
        }
    }

    public int GetCreateGuildCost
    {
        get
        {
            if (m_config != null)
            {
                return m_config.iCreateCostCount;
            }
            return 0;
        }
    }

    public List<int> GetAuctionAdds()
    {
        List<int> addList = new List<int>();
        // Requires a loaded record. The loop covers the full array length, since there is no
        // separate count field.
        for (int i = 0; i < m_config.astAstAddAuction.Length; i++)
        {
            addList.Add(m_config.astAstAddAuction[i].iAddCount);
        }
        return addList;
    }
}
