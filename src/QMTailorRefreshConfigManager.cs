/*
 * Holds one tailor refresh config row whose astPriceInfoList maps buy count ranges to price
 * entries. Init sets it to null before loading, so GetConfig works only after a non-null row has
 * been added.
 */
using UnityEngine;

public class QMTailorRefreshConfigManager : GenericBaseConfManager<GameConfig.QMTailorRefreshConfig>
{
    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {

        m_config = null;

        LoadConfigFile("QMTailorRefreshConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMTailorRefreshConfig config_unit)
    {
        if (config_unit != null)
        {
            m_config = config_unit;
        }
        else
        {
            UnityMiddleWare.LogError("TailorRefreshConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// The increment turns the count already bought into the ordinal of the next purchase. The
    /// first entry whose inclusive range holds that ordinal wins; otherwise the last entry is used.
    /// Example: with ranges 1-3 and 4-10, boughtCount 10 gives ordinal 11, nothing matches, and the
    /// 4-10 entry is returned. The list needs at least one entry.
    /// </summary>
    public GameConfig.QMTailorRefreshItemConfig GetConfig(int boughtCount)
    {
        GameConfig.QMTailorRefreshItemConfig config = null;
        boughtCount++;
        GameConfig.QMTailorRefreshItemConfig[] list = m_config.astPriceInfoList;
        foreach(GameConfig.QMTailorRefreshItemConfig tempConfig in list)
        {
            if(boughtCount>=tempConfig.iBuyCountMin && boughtCount<= tempConfig.iBuyCountMax)
            {
                config = tempConfig;
                break;
            }
        }

        if(config == null)
        {
            config = list[list.Length - 1];
        }
        return config;
    }

    private static GameConfig.QMTailorRefreshConfig  m_config;
}
