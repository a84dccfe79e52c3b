/*
 * Maps skill ids to auto-cast rows from HeroSkillAutoCastConfig, clearing the map on each Init,
 * for lookup by skill id.
 */
using System.Collections.Generic;

public class QMHeroSkillAutoCastConfigManager : GenericBaseConfManager<GameConfig.HeroSkillAutoCastConfig>
{
    private static Dictionary<int, GameConfig.HeroSkillAutoCastConfig> m_configs = new Dictionary<int, GameConfig.HeroSkillAutoCastConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("HeroSkillAutoCastConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.HeroSkillAutoCastConfig config_unit)
    {
        if (config_unit != null)
        {
            int uId = config_unit.iSkillID;
            // A repeated skill id is only logged: the first row stays and loading goes on, with no
            // ForceExit.
            if (m_configs.ContainsKey(uId))
            {
                UnityMiddleWare.LogError("QMHeroSkillAutoCastConfigManager AddConfigUnit, id is repeat!" + uId);
            }
            else
            {
                m_configs.Add(uId, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMHeroSkillAutoCastConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public GameConfig.HeroSkillAutoCastConfig GetSkillCastConf(int skill_id)
    {
        // An unknown skill id returns null without a log.
        if (m_configs.ContainsKey(skill_id))
        {
            return m_configs[skill_id];
        }

        return null;
    }

}
