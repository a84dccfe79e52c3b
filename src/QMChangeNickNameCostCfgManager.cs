/*
 * Keeps nickname-change cost rows in load order. It returns either a copy of all of them or the
 * first row whose cost resource type equals DIAMOND_RESOURCE_TYPE.
 */
using System.Collections.Generic;
using GameConfig;

public class QMChangeNickNameCostCfgManager : GenericBaseConfManager<QMChangeNickNameCostConfig>
{
    private const int DIAMOND_RESOURCE_TYPE = 206;

    /// <summary>
    /// Instance field, unlike the static tables of the other managers; rows are not checked for
    /// duplicates.
    /// </summary>
    private List<QMChangeNickNameCostConfig> mList = new List<QMChangeNickNameCostConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        mList.Clear();
        LoadConfigFile("QMChangeNickNameCostConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMChangeNickNameCostConfig config_unit)
    {
        if (null != config_unit)
        {
            mList.Add(config_unit);
        }
        else
        {
            UnityMiddleWare.LogError("QMChangeNickNameCostCfgManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// Returns a new list, so callers can add or remove entries without changing mList, though the
    /// rows themselves are shared.
    /// </summary>
    public List<QMChangeNickNameCostConfig> GetAll()
    {
        List<QMChangeNickNameCostConfig> list = new List<QMChangeNickNameCostConfig>();
        list.AddRange(mList);
        return list;
    }

    /// <summary>
    /// Returns the first matching row in load order, or null when none matches.
    /// </summary>
    public QMChangeNickNameCostConfig GetDiamondConstConfig()
    {
        for (int i = 0; i < mList.Count; ++i)
        {
            QMChangeNickNameCostConfig cfg = mList[i];
            if (cfg.iCostResourceType == DIAMOND_RESOURCE_TYPE)
            {
                return cfg;
            }
        }

        return null;
    }
}
