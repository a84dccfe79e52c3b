/*
 * Stores game guide steps by guide id and walks them as a chain, where each step names the next
 * one through iNextGuideID. Init clears the shared table and loads the file, and steps arrive
 * through AddConfigUnit. Callers begin with GetNextGameGuideConfigByID(0), which yields the first
 * step, then pass each step's id to get its successor.
 */
using System.Collections.Generic;
using GameConfig;

public class QMGameGuideConfigManager : GenericBaseConfManager<QMGameGuideConfig>
{
    /// <summary>
    /// key==guide_id 
    /// </summary>
   static Dictionary<int , QMGameGuideConfig> m_configs=new Dictionary<int, QMGameGuideConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMGameGuideConfig");
        base.Init(load_over_delg);
    }

    /// <summary>
    /// Only forwards to the base class and adds no behaviour of its own.
    /// </summary>
    protected override void FinishLoadFile(ConfigWWWLoader loader)
    {
        base.FinishLoadFile(loader);
    }

    protected override void AddConfigUnit(QMGameGuideConfig config_unit)
    {
        if (config_unit != null)
        {
            int key = config_unit.iGuideID;
            // Unlike most of these managers, a repeated guide id is only logged, not fatal, and
            // the first row with that id is kept.
            if (m_configs.ContainsKey(key))
            {
                UnityMiddleWare.LogError("QMGameGuideConfigManager has contain guide of " + key);
            }
            else
            {
                m_configs[key] = config_unit;
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMGameGuideConfigManager AddConfigUnit, config unit is null !");
        }
    }
    /// <summary>
    /// 取得每一步的配置信息
    /// </summary>
    public QMGameGuideConfig GetGameGuideConfigByID(int guide_id)
    {
        if(m_configs.ContainsKey(guide_id))
        {
           return m_configs[guide_id] ;
        }
        UnityMiddleWare.LogWarning("QMGameGuideConfigManager GetGameGuideConfigByID, NOT find guide " + guide_id);
        return null;
    }

    public QMGameGuideConfig GetNextGameGuideConfigByID(int cur_guide_id) 
    {
        // Id 0 stands for no step done yet, so it starts the chain.
        if (cur_guide_id == 0)
        {
            return GetFirstGameGuideConfig();
        }

        if (m_configs.ContainsKey(cur_guide_id))
        {
            QMGameGuideConfig cur_config = m_configs[cur_guide_id];
            if (cur_config != null)
            {
                // If the named next id has no row, GetGameGuideConfigByID logs a warning and
                // returns null, which ends the chain.
                return GetGameGuideConfigByID(cur_config.iNextGuideID);
            }

            return null;
        }
        else
        {
            UnityMiddleWare.LogError("QMGameGuideConfigManager GetNextGameGuideConfigByID, NOT find guide " + cur_guide_id);
            return null;

        }
    }
    /// <summary>
    /// 取得第一步的配置信息
    /// </summary>
    public QMGameGuideConfig GetFirstGameGuideConfig()
    {
        // Returns whichever entry the dictionary enumerates first; it is not chosen by id or by
        // chain links. An empty table gives null.
        if (m_configs.Count > 0)
        {
            foreach(QMGameGuideConfig config in m_configs.Values)
            {
                return config;
            }
        }
        return null;
    }
}
