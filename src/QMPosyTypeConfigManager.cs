/*
 * Maps inscription type ids from "QMPosyTypeConfig" to their rows in a static table that Init
 * clears and refills. Duplicate types force an exit through ForceExit, and null units are logged
 * and skipped. GetConfig logs and returns null for a type it does not hold.
 */
using System.Collections.Generic;
using GameConfig;

using System.Security.Cryptography;
using ProtoBuf;

public class QMPosyTypeConfigManager : GenericBaseConfManager<QMPosyTypeConfig>
{
    private static Dictionary<int, QMPosyTypeConfig> m_configs = new Dictionary<int, QMPosyTypeConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        this.LoadConfigFile("QMPosyTypeConfig");
        base.Init(load_over_delg);
    }

    /// <summary>
    /// 婃儂統杅
    /// </summary>
    protected override void AddConfigUnit(QMPosyTypeConfig config_unit)
    {
        if (config_unit != null)
        {
            // iPosytype is the only key, so each type may appear in only one row.
            int key = config_unit.iPosytype;
            if (m_configs.ContainsKey(key))
            {
                UnityMiddleWare.LogError("QMPosyTypeConfigManager AddConfigUnit, repeated  type: " + key);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(key, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMPosyTypeConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public QMPosyTypeConfig GetConfig(int posyType)
    {
        if (m_configs.ContainsKey(posyType))
        {
            return m_configs[posyType];
        }
        UnityMiddleWare.LogError("QMPosyTypeConfigManager, not exists: " + posyType);
        return null;
    }
}
