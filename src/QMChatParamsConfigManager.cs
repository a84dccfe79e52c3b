/*
 * Maps each chat channel type to its parameter row in a static table and returns the row for a
 * requested channel.
 */
using GameConfig;
using System.Collections.Generic;
public class QMChatParamsConfigManager : GenericBaseConfManager<QMChatParamsConfig>
{
    private static Dictionary<QMChatChannalType, QMChatParamsConfig> m_configs = new Dictionary<QMChatChannalType, QMChatParamsConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMChatParamsConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMChatParamsConfig config_unit)
    {
        if (config_unit != null)
        {
            // The integer column is cast straight to the enum, so a value with no named member
            // still becomes a key.
            GameConfig.QMChatChannalType type = (GameConfig.QMChatChannalType)config_unit.iChannalType;
            // A repeated channel is only logged and the first row is kept, unlike the managers
            // that stop the program.
            if (!m_configs.ContainsKey(type))
            {
                m_configs.Add(type, config_unit);
            }
            else
            {
                UnityMiddleWare.LogError("repeated channal type: " + type);
            }
        }
        else
        {
            UnityMiddleWare.LogError("config unit is null !");
        }
    }

    /// <summary>
    /// Logs and returns null for a channel that has no row.
    /// </summary>
    public QMChatParamsConfig GetConfig(QMChatChannalType channalType)
    {
        QMChatParamsConfig config = null;
        if (m_configs.ContainsKey(channalType))
        {
            config = m_configs[channalType];
        }
        else
        {
            UnityMiddleWare.LogError("not contains channal type: " + channalType);
        }

        return config;
    }

}
