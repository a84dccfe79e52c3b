/*
 * Indexes arena store goods by iGoodsId in a static dictionary that Init clears before loading.
 * For a repeated goods id, later records are only logged and the first one is kept.
 */
using System.Collections.Generic;

public class QMQualifyingStoreConfigManager : GenericBaseConfManager<GameConfig.QMQualifyingStoreConfig>
{
    private static Dictionary<int, GameConfig.QMQualifyingStoreConfig> m_configs = new Dictionary<int, GameConfig.QMQualifyingStoreConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMQualifyingStoreConfig");
		base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMQualifyingStoreConfig config_unit)
    {
        if (config_unit != null)
        {
            GameConfig.QMQualifyingStoreConfig item = config_unit;
            int goodsID = item.iGoodsId;
            if (!m_configs.ContainsKey(goodsID))
            {
                m_configs.Add(goodsID, item);
            }
            else
            {
                UnityMiddleWare.LogError("QMQualifyingStoreConfigManager AddConfigUnit, have repeat goodsId " + goodsID);
            }
        }
        else
        {
			UnityMiddleWare.LogError("QMQualifyingStoreConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public GameConfig.QMQualifyingStoreConfig GetStoreConfig(int goodsID)
    {
        // Nothing is checked first, so an unknown goods id throws KeyNotFoundException.
        return m_configs[goodsID];
    }
}
