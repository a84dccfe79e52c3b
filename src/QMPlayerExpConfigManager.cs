/*
 * Maps each player level from "QMPlayerExpConfig" to its row and reads per-level values from it:
 * experience to level up, experience from PVE, and energy sent. The table is static and rebuilt by
 * Init, and a repeated level forces an exit. Missing levels give fallback numbers instead of null,
 * and the fallbacks differ between methods.
 */
using System.Collections.Generic;
using GameConfig;

using System.Security.Cryptography;
using ProtoBuf;

public class QMPlayerExpConfigManager : GenericBaseConfManager<QMPlayerExpConfig>
{
    private static Dictionary<int, QMPlayerExpConfig> m_configs = new Dictionary<int, QMPlayerExpConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        this.LoadConfigFile("QMPlayerExpConfig");
        base.Init(load_over_delg);
    }

    /// <summary>
    /// 婃儂統杅
    /// </summary>
    protected override void AddConfigUnit(QMPlayerExpConfig config_unit)
    {
        if (config_unit != null)
        {
            int key = config_unit.iPlayer_level;
            if (m_configs.ContainsKey(key))
            {
                UnityMiddleWare.LogError("QMBigLevelConfigManager AddConfigUnit, repeated soldier id " + key);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(key, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMBigLevelConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// 樟傖敁棉扢郜統杅
    /// </summary>
    /// <param name="level">脯ン</param>
    /// <returns>杅擂</returns>
    public int GetPlayerMaxEXP(int level)
    {
        // An unknown level logs and returns 1, unlike the other getters here, which return 0
        // without logging.
        if (m_configs.ContainsKey(level))
        {
            return m_configs[level].iPlayer_level_up_exp;
        }
        else
        {
            UnityMiddleWare.LogError("QMBigLevelConfigManager GetPlayerMaxEXP, configs is not this level " + level);
            return 1;
        }
    }

    /// <summary>
    /// 樟傖俴狟輛蛁
    /// </summary>
    public int GetPlayerPveGetExp(int level)
    {
        if (m_configs.ContainsKey(level))
        {
            return m_configs[level].iPve_get_experienc;
        }
        else
        {
            // A level outside the table gives 0 with no log.
            return 0;
        }
    }

    /// <summary>
    /// 樟傖殿隙妏蚚
    /// </summary>
    public int GetPlayerSendEnergy(int level)
    {
        if (m_configs.ContainsKey(level))
        {
            return m_configs[level].iSend_energy;
        }
        else
        {
            return 0;
        }
    }


    public int GetMaxPlayerLevel()
    {
        // Starts at 0 and compares with <=, so ties change nothing. An empty table or one with
        // only negative levels returns 0; levels 1 to 60 return 60.
        int level = 0;
        foreach (QMPlayerExpConfig config in m_configs.Values)
        {
            if (level <= config.iPlayer_level)
            {
                level = config.iPlayer_level;
            }
        }
        return level;
    }
}
