/*
 * Loads inscription rows from "QMInscriptionsConfig" into a static table keyed by iInscriptionsId.
 * It offers lookup by id and by level, and computes a sign value from the table's content through
 * its ComputeSign override of GenuineBaseConfManager. Init clears the table before loading, and
 * repeated ids force an exit.
 */
using System.Collections.Generic;
using GameConfig;

using System.Text;
using System.Security.Cryptography;
using ProtoBuf;

public class QMPosyConfigManager : GenuineBaseConfManager<QMInscriptionsConfig>
{ 
    private static Dictionary<int, QMInscriptionsConfig> m_configs = new Dictionary<int, QMInscriptionsConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        this.LoadConfigFile("QMInscriptionsConfig");
        base.Init(load_over_delg);
    }

    /// <summary>
    /// 婃儂統杅
    /// </summary>
    protected override void AddConfigUnit(QMInscriptionsConfig config_unit)
    {
        if (config_unit != null)
        {
            int key = config_unit.iInscriptionsId;
            if (m_configs.ContainsKey(key))
            {
                UnityMiddleWare.LogError("QMPosyConfigManager AddConfigUnit, repeated  id " + key);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(key, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMPosyConfigManager AddConfigUnit, config unit is null !");
        }
    }

    protected override int ComputeSign()
    {
        // Concatenates each row's type, then its first iInital_num pairs of type and number, and
        // hashes the resulting text. The loop also stops at the array length, so a count larger
        // than astInital_list is cut down to it.
        StringBuilder sb = new StringBuilder();
        foreach (QMInscriptionsConfig config in m_configs.Values)
        {
            sb.Append(config.iInscriptionsType);
			for( int i=0;i<config.iInital_num && i<config.astInital_list.Length;i++ )
			{
				sb.Append(config.astInital_list[i].iInscription_type);
				sb.Append(config.astInital_list[i].iInscription_num);
			}
        }
        // Rows are visited in dictionary order and numbers are joined without separators, so the
        // text depends on that order; type 1 with number 23 reads the same as type 12 with number
        // 3.
        return sb.ToString().GetHashCode();
    }

    public QMInscriptionsConfig GetConfig(int posyID)
    {
        if (m_configs.ContainsKey(posyID))
        {
            return m_configs[posyID];
        }
        UnityMiddleWare.LogError("QMPosyConfigManager, not exists: " + posyID);
        return null;
    }

    public List<QMInscriptionsConfig> GetOtherConfigList(int level, int posyId)
    {
        List<QMInscriptionsConfig> configList = new List<QMInscriptionsConfig>();
        List<int> idList = new List<int>();
        // Keys are copied into a list first. The result holds every row at the given level except
        // posyId's: level 2 with ids 10, 11 and 12 and posyId 11 gives rows 10 and 12.
        idList.AddRange(m_configs.Keys);
        for(int i = 0; i < idList.Count; i++)
        {
            if(m_configs[idList[i]].iInscriptionsLevel == level && idList[i] != posyId)
            {
                configList.Add(m_configs[idList[i]]);
            }
        }
        return configList;
    }
}
