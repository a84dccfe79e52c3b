/*
 * Picks a random loading-screen tip, weighted by each tip's rate. Load groups tips by rate and
 * records each distinct rate once. The first GetRandomTip call after a load builds running sums of
 * the distinct rates. It then draws a number, finds the first sum at or above it, and picks a tip
 * uniformly from that rate's group.
 */
using GameConfig;
using System.Collections.Generic;

public class QMLoadingSceneTipsConfigManager : GenericBaseConfManager<QMLoadingSceneTipsConfig>
{
    /// <summary>
    /// mConfigs maps each rate to every tip with that rate. mRates holds the distinct rates.
    /// mHandledRates holds their cumulative sums, aligned by index with the sorted mRates.
    /// </summary>
    private static Dictionary<int, List<QMLoadingSceneTipsConfig>> mConfigs;
    private static List<int> mRates;
    private static List<int> mHandledRates;

    static QMLoadingSceneTipsConfigManager()
    {
        mConfigs = new Dictionary<int, List<QMLoadingSceneTipsConfig>>();
        mRates = new List<int>();
        mHandledRates = new List<int>();
    }

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        mConfigs.Clear();
        mRates.Clear();
        mHandledRates.Clear();
        LoadConfigFile("QMLoadingSceneTipsConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMLoadingSceneTipsConfig config_unit)
    {
        if (config_unit != null)
        {
            int rate = config_unit.iRate;

            if (mConfigs.ContainsKey(rate))
            {
                mConfigs[rate].Add(config_unit);
            }
            else
            {
                List<QMLoadingSceneTipsConfig> list;
                // first add config for rate
                list = new List<QMLoadingSceneTipsConfig>();
                list.Add(config_unit);
                mConfigs.Add(rate, list);

                // first add rate
                mRates.Add(rate);
            }
        }
    }

    /// <summary>
    /// Needs at least one loaded tip, since the last cumulative sum is read. Returns an empty
    /// string only if no group matches.
    /// </summary>
    public string GetRandomTip()
    {
        string tip = string.Empty;
        int i;

        if (mHandledRates.Count == 0)
        {
            // Sorting first keeps mHandledRates[j] aligned with mRates[j] when the sums are built
            // index by index.
            mRates.Sort();

            for (i = 0;  i < mRates.Count; i++)
            {
                if (i > 0)
                    mHandledRates.Add(mRates[i] + mHandledRates[i - 1]);
                else
                    mHandledRates.Add(mRates[i]);
            }

            mHandledRates.Sort();
        }
       
        // The upper bound is exclusive for ints. With rates 10 and 30 the sums are 10 and 40, so
        // draws 0 to 10 pick the rate-10 group and draws 11 to 39 pick the rate-30 group.
        int randomRate = UnityEngine.Random.Range(0, mHandledRates[mHandledRates.Count - 1]);

        for (int j = 0; j < mHandledRates.Count; j++)
        {
            if (randomRate <= mHandledRates[j])
            {
                randomRate = mRates[j];

                if (mConfigs.ContainsKey(randomRate))
                {
                    List<QMLoadingSceneTipsConfig> list = mConfigs[randomRate];

                    int randomIndex = UnityEngine.Random.Range(0, list.Count);

                    tip = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(list[randomIndex].iTextId);
                    break;
                }
            }
        }

        return tip;
    }
}
