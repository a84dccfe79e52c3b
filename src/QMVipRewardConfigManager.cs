/*
 * Maps VIP levels from "QMVipRewardConfig" to reward rows in a static table that each Init
 * rebuilds, and a repeated level forces an exit. It offers lookups and a full copy of the rows.
 */
using System.Collections.Generic;
using GameConfig;  

using System.Security.Cryptography;
using ProtoBuf;

public class QMVipRewardConfigManager : GenericBaseConfManager<QMVipRewardConfig>
{
    private static Dictionary<int, QMVipRewardConfig> m_configs = new Dictionary<int, QMVipRewardConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        this.LoadConfigFile("QMVipRewardConfig");
        base.Init(load_over_delg);
    }

    /// <summary>
    /// 婃儂珘郜統杅
    /// </summary>
    protected override void AddConfigUnit(QMVipRewardConfig config_unit)
    {
        if (config_unit != null)
        {
            // iVipLevel is the key, and VIP level 0 is stored like any other int.
            int key = config_unit.iVipLevel;
            if (m_configs.ContainsKey(key))
            {
                UnityMiddleWare.LogError("QMVipRewardConfigManager AddConfigUnit, repeated vipLevel " + key);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(key, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMVipRewardConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// 樟傖扢郜統杅
    /// </summary>
    public QMVipRewardConfig GetVipRewardConfig(int vipLevel)
    {
        // A missing VIP level returns null with no log, so handling it is left entirely to the
        // caller.
        if (m_configs.ContainsKey(vipLevel))
        {
            return m_configs[vipLevel];
        }else{
            return null;
        }
    } 

    public List<QMVipRewardConfig> GetAllVipRewards()
    {
        // A new list on each call; changing it leaves the table alone.
        List<QMVipRewardConfig> configs = new List<QMVipRewardConfig>();
        configs.AddRange(m_configs.Values);
        return configs;
    }
}
