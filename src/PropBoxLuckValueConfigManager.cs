/*
 * Wraps each box luck-value record in a PropBoxLuckConfig that works out up front what opening the
 * box consumes, and indexes those wrappers by box parameter. Init clears the static dictionary
 * before it names the config file and passes the callback to base.Init, so a reload never mixes
 * old and new entries. AddConfigUnit builds one wrapper per non-null record and keeps only the
 * first one for each iBox_param. GetPropBoxLuckValueConfig reads that dictionary and returns null,
 * with a logged error, for an unknown key.
 */
using System.Collections.Generic;
using UnityEngine;
public class PropBoxLuckConfig
{
    /// <summary>
    /// The raw record; BoxParam reads from it on each access.
    /// </summary>
    GameConfig.QMPropBoxLuckValueConfig m_config;

    /// <summary>
    /// Filled once in the constructor. ConsumePropList returns this same instance, so a caller that
    /// edits it changes what every later caller sees.
    /// </summary>
    List<BoxConsumeProp> m_consumePropList = new List<BoxConsumeProp>();

    /// <summary>
    /// A value type, so an element read from the list is a copy and changing it does not touch the
    /// list.
    /// </summary>
    public struct BoxConsumeProp
    {
        public int PropId;
        public int PropCount;
        public int PromptBuyId;
        public BoxConsumeProp(int propId, int propCount, int buyId)
        {
            PropId = propId;
            PropCount = propCount;
            PromptBuyId = buyId;
        }
    }

    public PropBoxLuckConfig(GameConfig.QMPropBoxLuckValueConfig qmConfig)
    {
        m_config = qmConfig;
        //计算消耗的列表
        m_consumePropList.Clear();
        // The list always has two entries in this order: the box with a fixed count of 1, then the
        // key with its configured count. For example, iKey_count 3 gives [(iBox_id, 1,
        // iBox_buy_id), (iKey_id, 3, iKey_buy_id)].
        m_consumePropList.Add(new BoxConsumeProp(m_config.iBox_id, 1, m_config.iBox_buy_id));
        m_consumePropList.Add(new BoxConsumeProp(m_config.iKey_id, m_config.iKey_count, m_config.iKey_buy_id));
    }

    /// <summary>
    /// 查找成功时的值
    /// </summary>
    public int BoxParam
    {
        get
        {
            // The manager below uses this same value as its dictionary key.
            return m_config.iBox_param;
        }
    }

    public List<BoxConsumeProp> ConsumePropList
    {
        get
        {
            return m_consumePropList;
        }
    }
}

/// <summary>
/// 真实宝箱幸运值表
/// </summary>
public class QMPropBoxLuckValueConfigManager : GenericBaseConfManager<GameConfig.QMPropBoxLuckValueConfig>
{
    /// <summary>
    /// 宝箱配置查找
    /// </summary>
    static Dictionary<int, PropBoxLuckConfig> m_configs = new Dictionary<int, PropBoxLuckConfig>();

    /// <summary>
    /// 开始加载配置，为各项数据挂上单位配置项
    /// </summary>
    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMPropBoxLuckValueConfig");
		base.Init(load_over_delg);
    }
    /// <summary>
    /// 配置中每一个单位数据的类型
    /// </summary>
    protected override void AddConfigUnit(GameConfig.QMPropBoxLuckValueConfig config_unit)
    {
        if (config_unit != null)
        {
            GameConfig.QMPropBoxLuckValueConfig qmConfig = config_unit;
            int key = qmConfig.iBox_param;
            // For a repeated iBox_param the first row wins; later rows are only logged and are not
            // stored.
            if (!m_configs.ContainsKey(key))
            {
                PropBoxLuckConfig conf = new PropBoxLuckConfig(qmConfig);
                m_configs.Add(key, conf);
            }
            else
            {
                UnityMiddleWare.LogError("QMPropBoxLuckValueConfigManager AddConfigUnit, the same box_param has existed, box_param " + key);
            }
        }
        else
        {
			UnityMiddleWare.LogError("QMPropBoxLuckValueConfigManager AddConfigUnit config unit is null !");
        }
    }
    /// <summary>
    /// 根据key（配置表中的ID）查找所有配置
    /// </summary>
    /// <param name="box_param">集中数据的配置ID</param>
    /// <returns>一个单位的配置数据</returns>
    public PropBoxLuckConfig GetPropBoxLuckValueConfig(int box_param)
    {
        // Stays null when the key is missing, so callers must handle a null result.
        PropBoxLuckConfig conf = null;
        if (m_configs.ContainsKey(box_param))
        {
            conf = m_configs[box_param];
        }
        else
        {
            UnityMiddleWare.LogError("QMPropBoxLuckValueConfigManager GetPropBoxLuckValueConfig  box_param is not exist !" + box_param);
        }
        return conf;
    }
}
