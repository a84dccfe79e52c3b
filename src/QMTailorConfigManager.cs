/*
 * Exposes a single tailor config row through the Config property. Each non-null row given to
 * AddConfigUnit overwrites the static field, so the last one loaded wins, and a null row only logs
 * an error.
 */
using UnityEngine;

public class QMTailorConfigManager : GenericBaseConfManager<GameConfig.QMTailorConfig>
{
  
    public GameConfig.QMTailorConfig Config
    {
        get { return m_config; }
    }

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
      
        LoadConfigFile("QMTailorConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMTailorConfig config_unit)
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

    private static GameConfig.QMTailorConfig m_config;
}
