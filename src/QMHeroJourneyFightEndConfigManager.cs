/// <summary>
/// Loads the QMJourneyEndFightConfig table and keeps only the last non-null row in a static field,
/// which GetConfig returns; the field is null until a row has loaded, and null rows are only
/// logged.
/// </summary>
public class QMHeroJourneyFightEndConfigManager : GenericBaseConfManager<GameConfig.QMJourneyEndFightConfig>
{
	static GameConfig.QMJourneyEndFightConfig m_config;
	public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
	{
		LoadConfigFile("QMJourneyEndFightConfig");
		base.Init(load_over_delg);
	}

	protected override void AddConfigUnit(GameConfig.QMJourneyEndFightConfig config_unit)
	{
		if(config_unit != null)
		{
            m_config = config_unit;
		}
		else
		{
			UnityMiddleWare.LogError("QMHeroJourneyStoreConfigManager AddConfigUnit, config unit is null !");
		}
	}
	public GameConfig.QMJourneyEndFightConfig GetConfig()
	{
		return m_config;
	}
}
