/*
 * Indexes gnome treasure rows two ways: by treasure id, and by category, which is a pair of
 * converted resource type and item id that can group several treasures. Init clears both shared
 * tables before loading, and AddConfigUnit fills both from each row. Lookups return fresh lists,
 * so callers can change them freely.
 */
using GameConfig;
using System.Collections.Generic;

public class QMGnomeTreasureTreasureConfigManager : GenericBaseConfManager<QMGnomeTreasureTreasureConfig>
{
    static Dictionary<int, QMGnomeTreasureTreasureConfig> m_configs = new Dictionary<int, QMGnomeTreasureTreasureConfig>();
    /// <summary>
    /// Maps each category key to every row of that category, in the order the rows were added.
    /// </summary>
    static Dictionary<TupleClass<ECONOMY_RESOURCE_TYPE, int>, List<QMGnomeTreasureTreasureConfig>> mCategoryConfigs = new Dictionary<TupleClass<ECONOMY_RESOURCE_TYPE, int>, List<QMGnomeTreasureTreasureConfig>>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        mCategoryConfigs.Clear();
        LoadConfigFile("QMGnomeTreasureTreasureConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMGnomeTreasureTreasureConfig config_unit)
    {
        if (config_unit == null)
        {
            UnityMiddleWare.LogError("QMGnomeTreasureTreasureConfigManager AddConfigUnit, config unit is null !");
            return;
        }

        // A repeated treasure id is fatal.
        if (m_configs.ContainsKey(config_unit.iTreasureID))
        {
            UnityMiddleWare.LogError("QMGnomeTreasureTreasureConfigManager AddConfigUnit, repeated  id " + config_unit.iTreasureID);
            UnityMiddleWare.ForceExit();
        }
        else
        {
            m_configs.Add(config_unit.iTreasureID, config_unit);
        }

        ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(config_unit.iItemResourceType);
        // Rows that share a resource type and item id join one list. For example, two treasures
        // that both grant item 500 of the same resource type fall into one category.
        TupleClass<ECONOMY_RESOURCE_TYPE, int> tupleKey = new TupleClass<ECONOMY_RESOURCE_TYPE, int>(type, config_unit.iItemID);
        if (mCategoryConfigs.ContainsKey(tupleKey))
        {
            mCategoryConfigs[tupleKey].Add(config_unit);
        }
        else
        {
            List<QMGnomeTreasureTreasureConfig> configList = new List<QMGnomeTreasureTreasureConfig>() { config_unit };
            mCategoryConfigs.Add(tupleKey, configList);
        }
    }


    public QMGnomeTreasureTreasureConfig GetConfig(int id)
    {
        QMGnomeTreasureTreasureConfig result = null;
        if (m_configs.ContainsKey(id))
        {
            result = m_configs[id];
        }
        else
        {
            UnityMiddleWare.LogError("QMGnomeTreasureTreasureConfigManager not contains id:" + id);
        }
        return result;
    }

    /// <summary>
    /// 获取类别中所有道具信息
    /// </summary>
    public List<QMGnomeTreasureTreasureConfig> GetCategoryConfigs(TupleClass<ECONOMY_RESOURCE_TYPE,int> category)
    {
        // Returns a copy; an unknown category gives an empty list, not null.
        List<QMGnomeTreasureTreasureConfig> list = new List<QMGnomeTreasureTreasureConfig>();
        if (mCategoryConfigs.ContainsKey(category))
        {
            list.AddRange(mCategoryConfigs[category]);
        }

        return list;
    }

    public List<TupleClass<ECONOMY_RESOURCE_TYPE, int>> GetAllCategories()
    {
        List<TupleClass<ECONOMY_RESOURCE_TYPE, int>> list = new List<TupleClass<ECONOMY_RESOURCE_TYPE, int>>();
        // Copies the keys, so rows added later do not change a list already handed out.
        list.AddRange(mCategoryConfigs.Keys);

        return list;
    }
}
