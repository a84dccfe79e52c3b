/// <summary>
/// 武将之旅商店刷新配置
/// </summary>
public class QMHeroJourneyStoreFreshConfigManager : GenericBaseConfManager<GameConfig.QMJourneyStoreFreshConfig>
{
    /// <summary>
    /// Holds a single row; each non-null unit overwrites it, so the last one loaded wins.
    /// </summary>
    private static GameConfig.QMJourneyStoreFreshConfig m_config;

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        LoadConfigFile("QMJourneyStoreFreshConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMJourneyStoreFreshConfig config_unit)
    {
        if (config_unit != null)
        {
            m_config = config_unit;
        }
        else
        {
            UnityMiddleWare.LogError("QMHeroJourneyStoreConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// Scans the tiers in array order, skipping null tiers, and returns the cost of the first tier
    /// whose inclusive range holds refreshCount. When none matches, the last tier's cost is used.
    /// For example, tiers 0-2 costing 10 and 3-5 costing 20 give 20 for a count of 4, and also 20
    /// for a count of 9. This needs a loaded row with at least one tier.
    /// </summary>
    public int GetRefreshCost(int refreshCount) {
        GameConfig.QMJourneyStoreFreshLoft[] loft = m_config.astCostLoftList;
        foreach (GameConfig.QMJourneyStoreFreshLoft tier in loft) {
            if (tier != null && refreshCount >= tier.iTimesMin && refreshCount <= tier.iTimesMax) {
                return tier.iCount;
            }
        }
        return loft[loft.Length - 1].iCount;
    }
}
