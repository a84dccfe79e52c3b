/*
 * Indexes guild shop goods by iGoodsId in a static dictionary that Init clears before loading. For
 * a repeated goods id the first record is kept and later ones are logged. GetConfigByIndex looks
 * up by that goods id and returns null, with a logged error, when it is absent. IsHaveThisGoodById
 * tests membership without logging.
 */
using System.Collections.Generic;

/// <summary>
/// 商店系统出售的公会商品在公会中购买表
/// </summary>
public class QMShopsGuildConfigManager : GenericBaseConfManager<GameConfig.QMShopsGuildConfig>
{
    private static Dictionary<int, GameConfig.QMShopsGuildConfig> m_configs = new Dictionary<int, GameConfig.QMShopsGuildConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMShopsGuildConfig");
		base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMShopsGuildConfig config_unit)
    {
        if (config_unit != null)
        {
            GameConfig.QMShopsGuildConfig item = config_unit;
            int goodsID = item.iGoodsId;
            if (!m_configs.ContainsKey(goodsID))
            {
                m_configs.Add(goodsID, item);
            }
            else
            {
                UnityMiddleWare.LogError("QMShopsGuildConfigManager AddConfigUnit, have repeat goodsId " + goodsID);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMShopsGuildConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// itemIndex is used directly as the iGoodsId key.
    /// </summary>
    public GameConfig.QMShopsGuildConfig GetConfigByIndex(int itemIndex)
    {
        if (m_configs.ContainsKey(itemIndex))
        {
            return m_configs[itemIndex];
        }
        else 
        {
            UnityMiddleWare.LogError("QMShopsGuildConfigManager GetConfigByIndex, NOT match config for " + itemIndex);
            return null;
        }
        
    }
    public bool IsHaveThisGoodById(int goodID)
    {
        // Checking with this first avoids the error log that GetConfigByIndex writes for a missing
        // id.
        return m_configs.ContainsKey(goodID);
    }
    
}
