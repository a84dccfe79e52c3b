/// <summary>
/// Holds the guild store refresh record in a static field, reset by Init before loading, and keeps
/// the last non-null unit received. GetRefreshPriceeByBuyCount walks the first iCostLoft tiers. A
/// count inside a tier's inclusive range returns that tier's price. A count beyond the tiers it
/// passes returns the highest price among them; otherwise the result is 0. Example: tiers 1-5 cost
/// 10 and 6-10 cost 20, so a count of 3 gives 10 and 12 gives 20.
/// </summary>
public class QMGuildStoreFreshConfigManager : GenericBaseConfManager<GameConfig.QMGuildStoreFreshConfig>
{
    static GameConfig.QMGuildStoreFreshConfig m_config;

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_config = null;
        base.LoadConfigFile("QMGuildStoreFreshConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMGuildStoreFreshConfig config_unit)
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

    public GameConfig.QMGuildStoreFreshConfig GetStoreFreshConfig()
    {
        return m_config;
    }

    public int GetRefreshPriceeByBuyCount(int buyCount)
    {
        int maxPriceCount = 0;
        if (m_config != null)
        {
            for (int i = 0; i < m_config.iCostLoft; i++)
            {
                GameConfig.QMGuildStoreFreshLoft info = m_config.astCostLoftList[i];
                if (buyCount >= info.iTimesMin && buyCount <= info.iTimesMax)
                {
                    return info.iCount;
                }

                if (buyCount >= info.iTimesMax && maxPriceCount < info.iCount)
                {
                    maxPriceCount = info.iCount;
                }
            }
        }

        if (maxPriceCount != 0)
        {
            return maxPriceCount;
        }

        return 0;
    }
}
