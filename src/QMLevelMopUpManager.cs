/*
 * Stores a single mop-up config row in a static field and hands it back; each non-null row given
 * to AddConfigUnit replaces the previous one, so the last one loaded wins, and a null row only
 * logs an error.
 */
using UnityEngine;

public class QMLevelMopUpManager : GenericBaseConfManager<GameConfig.QMLevelMopUpConfig>
{
    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        LoadConfigFile("QMLevelMopUpConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMLevelMopUpConfig config_unit)
    {
        if (config_unit != null)
        {
            m_config = config_unit;
        }
        else
        {
            UnityMiddleWare.LogError("ArenaEndRewardManager AddConfigUnit, config unit is null !");
        }
    }

    public GameConfig.QMLevelMopUpConfig GetLevelMopUpConfig()
    {
        return m_config;
    }

    private static GameConfig.QMLevelMopUpConfig m_config;

}
