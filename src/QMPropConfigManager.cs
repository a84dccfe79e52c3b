/*
 * Builds four static indexes over the prop records: a dictionary by prop id, a list in load order,
 * lists grouped by use function type, and a map from a use parameter to the ids of the props that
 * carry it. Init clears all four before loading, so a reload starts empty. AddConfigUnit fills
 * them from each non-null unit, and the getters read them. GetPropConfigListByResourceType reuses
 * the function-type index.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

/// <summary>
/// 真实道具配置表.
/// </summary>
public class QMPropConfigManager : GenericBaseConfManager<GameConfig.QMPropConfig>
{
    static Dictionary<int, PropConfig> m_config_dict = new Dictionary<int, PropConfig>();
    /// <summary>
    /// Same PropConfig objects as the dictionary, kept in the order they were added, with duplicate
    /// ids left out.
    /// </summary>
    static List<PropConfig> m_config_list = new List<PropConfig>();
    /// <summary>
    /// FUNCTYPE_NONE never gets an entry.
    /// </summary>
    static Dictionary<GameConfig.QMFuncType, List<PropConfig>> m_funcConfigs = new Dictionary<GameConfig.QMFuncType, List<PropConfig>>();
    /// <summary>
    /// key:碎片ID -- value: 绑定的装备列表，属性等
    /// </summary>
    static Dictionary<int, List<int>> mChips = new Dictionary<int, List<int>>();
    /// <summary>
    /// 开始加载配置，为各项数据挂上单位配置项
    /// </summary>
    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_config_dict.Clear();
        m_config_list.Clear();
        m_funcConfigs.Clear();
        mChips.Clear();
        LoadConfigFile("QMPropConfig");
		base.Init(load_over_delg);
    }
    /// <summary>
    /// 配置中每一个单位数据的类型
    /// </summary>
    protected override void AddConfigUnit(GameConfig.QMPropConfig config_unit)
    {
        if (config_unit != null)
        {
            PropConfig conf = new PropConfig(config_unit);
            int key = conf.PropId;
            if (!m_config_dict.ContainsKey(key))
            {
                m_config_dict.Add(key, conf);
                m_config_list.Add(conf);
                // mChips maps a UseParam value to the ids of the props with that UseParam. A
                // UseParam of 0 never starts an entry, so 0 is never a key. For example, props 501
                // and 502 with UseParam 9001 give mChips[9001] = [501, 502].
                if (mChips.ContainsKey(conf.UseParam))
                {
                    mChips[conf.UseParam].Add(key);
                }
                else if (0 != conf.UseParam)
                {
                    List<int> list = new List<int>();
                    list.Add(key);
                    mChips.Add(conf.UseParam, list);
                }
            }
            else
            {
                UnityMiddleWare.LogError("QMPropConfigManager AddConfigUnit, the same prop_id has existed, id " + key);
            }
            // This runs even when the prop id was a duplicate. A repeated id therefore still adds
            // its record to the function-type list, while the dictionary keeps the first one.
            GameConfig.QMFuncType funcType = conf.UseType;
            if (funcType != GameConfig.QMFuncType.FUNCTYPE_NONE)
            {
                if (m_funcConfigs.ContainsKey(funcType))
                {
                    m_funcConfigs[funcType].Add(conf);
                }
                else
                {
                    List<PropConfig> list = new List<PropConfig>();
                    list.Add(conf);
                    m_funcConfigs.Add(funcType, list);
                }
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMPropConfigManager AddConfigUnit config unit is null !");
        }
    }

    /// <summary>
    /// 根据key（配置表中的ID）查找所有配置
    /// </summary>
    /// <param name="propId">集中数据的配置ID</param>
    /// <returns>一个单位的配置数据</returns>
    public PropConfig GetPropConfig(int propId)
    {
        PropConfig conf = null;
        if (m_config_dict.ContainsKey(propId))
        {
            conf = m_config_dict[propId];
        }
        else
        {
            UnityMiddleWare.LogError("QMPropConfigManager GetPropConfig, propId is not exist ! " + propId);
        }
        return conf;
    }

    /// <summary>
    /// 根据使用功能类型获取道具配置列表
    /// </summary>
    public List<PropConfig> GetPropConfigListByFuncType(GameConfig.QMFuncType type)
    {
        if (m_funcConfigs.ContainsKey(type))
        {
            // Returns the shared list itself, so edits by the caller change the index.
            return m_funcConfigs[type];
        }
        // Logged with Log and not LogError, and null is returned.
        UnityMiddleWare.Log("QMPropConfigManager GetPropConfigListByFuncType not have this used funcType " + type);
        return null;
    }

    /// <summary>
    /// 根据资源类型获取能提升这些资源量的道具
    /// </summary>
    public List<PropConfig> GetPropConfigListByResourceType(GameConfig.enResourceType type)
    {
        // An unsupported resource type returns this empty list. Energy can still return null when
        // no prop uses FUNCTYPE_ADDENERGY.
        List<PropConfig> propConfigs = new List<PropConfig>();
        switch (type)
        {
            case GameConfig.enResourceType.EN_RESOURCE_ENERGY:
                {
                    propConfigs = GetPropConfigListByFuncType(GameConfig.QMFuncType.FUNCTYPE_ADDENERGY);
                }
                break;
            default:
                break;
        }

        return propConfigs;
    }

    public ReadOnlyCollection<PropConfig> GetProConfigList()
    {
        // Read-only wrapper over the live list, so later loads show through it.
        return m_config_list.AsReadOnly();
    }

    /// <summary>
    /// 获取需要碎片
    /// </summary>
    public List<int> GetNeededChips(int targetId)
    {
        // A copy, so callers can change the result without touching mChips; an unknown id gives an
        // empty list.
        List<int> cloneList = new List<int>();
        if (mChips.ContainsKey(targetId))
        {
            cloneList.AddRange(mChips[targetId]);
        }
        return cloneList;
    }
}
