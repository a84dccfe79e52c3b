/*
 * Holds the single arena config record in a static field. Init resets it to null before loading.
 * AddConfigUnit overwrites it with each non-null unit, so the last unit wins. GetQualifyingConfig
 * returns the field, which stays null until a unit arrives.
 */
using UnityEngine;

/// <summary>
/// 竞技场
/// </summary>
public class QMQualifyingConfigManager : GenericBaseConfManager<GameConfig.QMQualifyingConfig>
{
    private static GameConfig.QMQualifyingConfig m_config;

    /// <summary>
    /// 开始加载配置，为各项数据挂上单位配置项
    /// </summary>
    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_config = null;
        LoadConfigFile("QMQualifyingConfig");
		base.Init(load_over_delg);
    }
    /// <summary>
    /// 配置中每一个单位数据的类型
    /// </summary>
    protected override void AddConfigUnit(GameConfig.QMQualifyingConfig config_unit)
    {
        if (config_unit != null)
        {
            m_config = config_unit;
        }
        else
        {
			UnityMiddleWare.LogError("QMQualifyingConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public GameConfig.QMQualifyingConfig GetQualifyingConfig()
    {
        return m_config;
    }
}
