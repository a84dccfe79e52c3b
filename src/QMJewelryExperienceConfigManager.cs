/*
 * Loads the jewel experience table into a static dictionary keyed by level and tracks the highest
 * level seen in MAX_LEVEL. It also converts a cumulative experience total into a level plus the
 * experience held within that level. A lookup of an unknown level logs an error and returns null.
 */
using System.Collections.Generic;

public class QMJewelryExperienceConfigManager : GenericBaseConfManager<GameConfig.QMJewelryExperienceConfig>
{
	private static Dictionary<int, GameConfig.QMJewelryExperienceConfig> m_configs = new Dictionary<int, GameConfig.QMJewelryExperienceConfig>();
	public QMJewelryExperienceConfigManager()
	{
		
	}

    /// <summary>
    /// Only ever raised by AddConfigUnit; Init does not reset it.
    /// </summary>
    public int MAX_LEVEL;
	public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
	{
		m_configs.Clear();
		LoadConfigFile("QMJewelryExperienceConfig");
		base.Init(load_over_delg);
	}

	protected override void AddConfigUnit(GameConfig.QMJewelryExperienceConfig config_unit)
	{
		if(config_unit != null)
		{
			int level = config_unit.iLevel;
			// A duplicate level is logged and the first row kept.
			if(!m_configs.ContainsKey(level))
            {
                if (MAX_LEVEL < level)
                {
                    MAX_LEVEL = level;
                }
                m_configs.Add(level, config_unit);
			}
			else
			{
				UnityMiddleWare.LogError("QMJewelryExperienceConfigManager AddConfigUnit, the same level has existed, level " + level);
			}
		}
		else
		{
			UnityMiddleWare.LogError("QMJewelryExperienceConfigManager AddConfigUnit config unit is null !");
		}
	}

	public GameConfig.QMJewelryExperienceConfig GetJewelryExperience(int level)
	{
		if (m_configs.ContainsKey(level))
		{
			return m_configs[level];
		}
		else
		{
			UnityMiddleWare.LogError("QMJewelryExperienceConfigManager QMJewelryExperienceConfig m_configs not this level" + level);
		}
		return null;
	}


    /// <summary>
    /// 根据经验升级,返回剩余经验
    /// </summary>
	public int GetJewelryExpAndLevelByExp(ref int level , int toExp)
	{
		// A missing start level returns 0 and leaves level unchanged.
		GameConfig.QMJewelryExperienceConfig jewelryExpConfig = GetJewelryExperience(level);
        if (jewelryExpConfig == null)
        {
            return 0;
        }
        int toLevel = toExp;
        int resultExp = 0;
		// toExp is a cumulative total. If it stays below this level's total plus its own
		// requirement, level is kept and the remainder within the level is returned.
		if (jewelryExpConfig.iTotalExperience + jewelryExpConfig.iExperience > toLevel)
        {
            resultExp = toLevel - jewelryExpConfig.iTotalExperience;
            return resultExp;
		}
		
        int nextLevel = 1;
        // Take levels 1–3 with totals 0, 100, 300 and requirements 100, 200, 300. From level 1
        // with toExp 350, levels 2 then 3 are checked; level 3's ceiling of 600 exceeds 350, so
        // level becomes 3 and 50 is returned. With toExp 700, level becomes 3 at MAX_LEVEL and 400
        // is returned.
        while (jewelryExpConfig != null && level + nextLevel <= this.MAX_LEVEL && jewelryExpConfig.iTotalExperience + jewelryExpConfig.iExperience <= toLevel)
        {
            jewelryExpConfig = GetJewelryExperience(level+nextLevel);
            // A missing intermediate level stops the walk at that level and returns 0.
            if (jewelryExpConfig == null || jewelryExpConfig.iTotalExperience + jewelryExpConfig.iExperience > toLevel)
            {
                level = level + nextLevel; //此时需要升级到下个等级，才能容纳该经验,因此等级需要加1                
                resultExp = jewelryExpConfig == null ? 0 : (toLevel - jewelryExpConfig.iTotalExperience);
                break;
            }
            if (level + nextLevel < this.MAX_LEVEL)
            {
                nextLevel++;
            }
            else if (level + nextLevel == this.MAX_LEVEL)
            {
                level = level + nextLevel;
                resultExp = jewelryExpConfig == null ? 0 : (toLevel - jewelryExpConfig.iTotalExperience);
                break;
            }
        }        
		return resultExp;
	}
}
