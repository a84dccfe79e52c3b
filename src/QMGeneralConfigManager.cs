/*
 * Keeps the general client settings rows for one fixed platform and, at account login, settles on
 * a single row matched by player id. Before login, getters fall back to the first stored row.
 * OnAccountLogin chooses s_config and then empties s_config_list, so after login only s_config is
 * consulted. The chosen row supplies the account server address and port, per-function on/off
 * switches and a hit count factor.
 */
using System.Collections.Generic;
using GameConfig;
using UnityEngine;

public class QMGeneralConfigManager : GenericBaseConfManager<QMGeneralConfig>
{
    /// <summary>
    /// Rows for PlatformID gathered during load; emptied by OnAccountLogin.
    /// </summary>
    static List<QMGeneralConfig> s_config_list = new List<QMGeneralConfig>();
    /// <summary>
    /// Row chosen at login; null until OnAccountLogin finds one.
    /// </summary>
    static QMGeneralConfig s_config = null;
    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        s_config_list.Clear();
        s_config = null;
        LoadConfigFile("QMGeneralConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMGeneralConfig config_unit)
    {
        // Rows for other platforms, and null rows, are dropped without a log.
        if (config_unit != null && PlatformID == config_unit.iPlatform)
        {
            s_config_list.Add(config_unit);
        }
    }

    public static void OnAccountLogin(string pid)
    {
        QMGeneralConfig elseConfig = null;
        // Picks the first row whose comma-separated pid list contains pid, and remembers the first
        // row with an empty pid list as the fallback. For example, with a row that has an empty
        // list followed by a row listing 7,8, pid 8 selects the second row and pid 9 selects the
        // first.
        for (int i = 0; i < s_config_list.Count; i++)
        {
            string pid_str = CommonTools.GetStringFromByteArr(s_config_list[i].szPid_list);

            if (string.IsNullOrEmpty(pid_str) && elseConfig == null)
            {
                elseConfig = s_config_list[i];
            }

            if (ContainsPID(pid_str,pid) && s_config == null)
            {
                s_config = s_config_list[i];
                break;
            }
        }

        if (s_config == null)
        {
            s_config = elseConfig;
        }

        if (s_config == null)
        {
            UnityMiddleWare.LogError("QMGeneralConfigManager OnAccountLogin, NOT find match config for PlatformID " + PlatformID + ", and pid " + pid);
        }

        // After this the list is empty, so the pre-login fallbacks in the getters no longer apply.
        s_config_list.Clear();
    }

    /// <summary>
    /// Matches whole entries, not substrings: 12,34 contains 34 but not 3. Entries are not trimmed,
    /// so a list written as 12, 34 holds " 34" with a leading space.
    /// </summary>
    static bool ContainsPID(string pid_str, string pid)
    {
        if(!string.IsNullOrEmpty(pid_str))
        {
            List<string> pids = new List<string>(pid_str.Split(','));
            return pids.Contains(pid);
        }

        return false;
    }

    /// <summary>
    /// 取得账户服务器地址(IP)
    /// </summary>
    public string AccoutServerIP
    {
        get
        {
            if (s_config != null)
            {
                return CommonTools.GetStringFromByteArr(s_config.szAccount_server_ip);
            }
            else if (s_config_list.Count > 0)
            {
                return CommonTools.GetStringFromByteArr(s_config_list[0].szAccount_server_ip);
            }

            UnityMiddleWare.LogError("QMGeneralConfigManger AccoutServerIP, NOT find match server ip for PlatformID " + PlatformID);
            return string.Empty;
        }
    }

    /// <summary>
    /// 取得账户服务器端口
    /// </summary>
    public int AccoutServerPort
    {
        get
        {
            if (s_config != null)
            {
                return s_config.iAccount_server_port;
            }
            else if (s_config_list.Count > 0)
            {
                return s_config_list[0].iAccount_server_port;
            }

            UnityMiddleWare.LogError("QMGeneralConfigManger AccoutServerPort, NOT find match server port for PlatformID " + PlatformID);
            return 0;
        }
    }

    public bool IsFunctionOpen(FUNC_TYPE funcType)
    {
        // Function types equal to UNKNOWN count as open.
        bool result = true;

        if (funcType != FUNC_TYPE.UNKNOWN)
        {
            QMGeneralConfig config = s_config;
            if (config == null)
            {
                // Before login the first stored row stands in; this needs at least one row in
                // s_config_list.
                config = s_config_list[0];
            }
            // Each function type owns one decimal digit of iFuncOnOff, chosen by its enum value,
            // and a 0 digit means off. For example, with iFuncOnOff 101, type value 1 reads 101 /
            // 10 % 10 = 0, which is off, and type value 2 reads 101 / 100 % 10 = 1, which is on.
            int basePower = (int)Mathf.Pow(10, (int)funcType);
            if (config.iFuncOnOff / basePower % 10 == 0)
            {
                result = false;
            }
            UnityMiddleWare.Log("==================================================" + funcType + ", " + config.iFuncOnOff);
        }
        return result;
    }

    /// <summary>
    /// 取得账户Sdk平台ID
    /// </summary>
    public static int PlatformID
    {
        get
        {
            int id = 209;

            return id;
        }
    }

    /// <summary>
    /// 硬件打击因子
    /// </summary>
    public int HitCountFactor
    {
        get
        {
            // A zero value, or no chosen row, falls back to 10000.
            if (s_config != null && s_config.iHit_count_factor != 0)
            {
                return s_config.iHit_count_factor;
            }
            else
            {
                return 10000;
            }
        }
    }
}
