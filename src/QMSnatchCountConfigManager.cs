/*
 * Holds one snatch count config row in a static field. Init resets it to null before loading, so
 * GetConfig returns null until a non-null row arrives, and with several rows the last one loaded
 * is kept.
 */
using UnityEngine;

public class QMSnatchCountConfigManager : GenericBaseConfManager<GameConfig.QMSnatchCountConfig>
{
  
    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_config = null;

        LoadConfigFile("QMSnatchCountConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMSnatchCountConfig config_unit)
    {
        if (config_unit != null)
        {
            m_config = config_unit;
        }
        else
        {
            UnityMiddleWare.LogError("config unit is null !");
        }
    }

    public GameConfig.QMSnatchCountConfig GetConfig()
    {
        return m_config;
    }

    private static GameConfig.QMSnatchCountConfig m_config;
}
