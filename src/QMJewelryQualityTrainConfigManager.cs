/*
 * Indexes jewel quality-train rows in two static two-level dictionaries, keyed by quality and then
 * equipment sub type: one for special jewels and one for normal ones. JewelryConfig calls
 * GetJewelryQualityTrainConfig from its constructor, so this table has to be loaded first.
 * GetConfig goes the other way, resolving a jewel id through the equipment manager to its
 * JewelryConfig and then to the row. The Check methods read single flags from that row and return
 * false when any step along that path yields null.
 */
using System.Collections.Generic;
using ProtoTable;
using GameConfig;
using GameProtocol;

public class QMJewelryQualityTrainConfigManager : GenericBaseConfManager<GameConfig.QMJewelryQualityTrainConfig>
{

    /// <summary>
    /// Static, so every instance shares the same data; Init clears both maps before reloading.
    /// </summary>
    private static Dictionary<ITEM_QUALITY, Dictionary<enHeroEquipType, GameConfig.QMJewelryQualityTrainConfig>>
	m_normalConfigs = new Dictionary<ITEM_QUALITY, Dictionary<enHeroEquipType, GameConfig.QMJewelryQualityTrainConfig>>();
	private static Dictionary<ITEM_QUALITY, Dictionary<enHeroEquipType, GameConfig.QMJewelryQualityTrainConfig>>
	m_specialConfigs = new Dictionary<ITEM_QUALITY, Dictionary<enHeroEquipType, GameConfig.QMJewelryQualityTrainConfig>>();
    public QMJewelryQualityTrainConfigManager()
    {
    }

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_normalConfigs.Clear();
        m_specialConfigs.Clear();
        LoadConfigFile("QMJewelryQualityTrainConfig");
        base.Init(load_over_delg);
    }
    protected override void AddConfigUnit(GameConfig.QMJewelryQualityTrainConfig config_unit)
    {
        if (config_unit != null)
        {
            ITEM_QUALITY quallity = ConfigTypeConverter.ConvertItemQuality(config_unit.iQuality);
            enHeroEquipType subType = ConfigTypeConverter.ConvertEquipSubType(config_unit.iSubType);
            // Only exactly 1 selects the special map; every other value, 0 included, is treated as
            // normal.
            int isSpecial = config_unit.iIsSpecial;
            if (isSpecial == 1)
            {
                // The inner dictionary for a quality is created on first use; a repeated quality
                // and sub type pair is logged and the first row kept.
                if (m_specialConfigs.ContainsKey(quallity))
                {
                    if (!m_specialConfigs[quallity].ContainsKey(subType))
                    {
                        m_specialConfigs[quallity].Add(subType, config_unit);
                    }
                    else
                    {
                        UnityMiddleWare.LogError("QMJewelryQualityTrainConfigManager AddConfigUnit SpecialConfigs the type has exist +" + subType);
                    }
                }
                else
                {
                    Dictionary<enHeroEquipType, GameConfig.QMJewelryQualityTrainConfig> subTypeConfigs = new Dictionary<enHeroEquipType, GameConfig.QMJewelryQualityTrainConfig>();
                    subTypeConfigs.Add(subType, config_unit);
                    m_specialConfigs.Add(quallity, subTypeConfigs);
                }
            }
            else
            {
                // Same insertion rule as the special branch, applied to the normal map.
                if (m_normalConfigs.ContainsKey(quallity))
                {
                    if (!m_normalConfigs[quallity].ContainsKey(subType))
                    {
                        m_normalConfigs[quallity].Add(subType, config_unit);
                    }
                    else
                    {
                        UnityMiddleWare.LogError("QMJewelryQualityTrainConfigManager AddConfigUnit SpecialConfigs the type has exist +" + subType);
                    }
                }
                else
                {
                    Dictionary<enHeroEquipType, GameConfig.QMJewelryQualityTrainConfig> subTypeConfigs = new Dictionary<enHeroEquipType, GameConfig.QMJewelryQualityTrainConfig>();
                    subTypeConfigs.Add(subType, config_unit);
                    m_normalConfigs.Add(quallity, subTypeConfigs);
                }

            }
        }
        else
        {
            UnityMiddleWare.LogError("QMJewelryQualityTrainConfigManager AddConfigUnit config unit is null !");
        }
    }
	/// <summary>
	/// Picks the map by isSpecial, then indexes by quality and slot; a missing quality or slot logs
	/// which key failed and falls through to null.
	/// </summary>
	public QMJewelryQualityTrainConfig GetJewelryQualityTrainConfig(bool isSpecial,ITEM_QUALITY quality, enHeroEquipType pos)
	{
        if (isSpecial)
        {
            if (m_specialConfigs.ContainsKey(quality))
            {
                if (m_specialConfigs[quality].ContainsKey(pos))
                {
                    return m_specialConfigs[quality][pos];
                }
                else
                {
                    UnityMiddleWare.LogError("QMJewelryQualityTrainConfigManager GetJewelryQualityTrainConfig m_specialConfigs this qulity  is not this enHeroEquipTypeis" + pos);
                }
            }
            else
            {
                UnityMiddleWare.LogError("QMJewelryQualityTrainConfigManager GetJewelryQualityTrainConfig  m_specialConfigs is not this qulity +" + quality);
            }
        }
        else
        {
            if (m_normalConfigs.ContainsKey(quality))
            {
                if (m_normalConfigs[quality].ContainsKey(pos))
                {
                    return m_normalConfigs[quality][pos];
                }
                else
                {
                    UnityMiddleWare.LogError("QMJewelryQualityTrainConfigManager GetJewelryQualityTrainConfig m_normalConfigs this qulity  is not this enHeroEquipTypeis" + pos);
                }
            }
            else
            {
                UnityMiddleWare.LogError("QMJewelryQualityTrainConfigManager GetJewelryQualityTrainConfig  m_normalConfigs is not this qulity +" + quality);
            }
        }
		// Reached only after a failed lookup has been logged.
		return null;
	}

    /// <summary>
    /// Equipment that is not a JewelryConfig fails the as cast and yields null without a log; a
    /// jewel whose keys match no row yields null after the lookup's own log.
    /// </summary>
    public QMJewelryQualityTrainConfig GetConfig(int jewelryId)
    {
        GameConfig.QMJewelryQualityTrainConfig jewelryTrainConfig = null;
        var jewelryConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(jewelryId) as JewelryConfig;
        if (jewelryConfig != null)
        {
            ITEM_QUALITY jewelryQuality = jewelryConfig.Quality;
            enHeroEquipType enEquitype = jewelryConfig.EquipPos;
            // Goes through QMConfigCenter's instance, but because the maps are static the same
            // data is read either way.
            jewelryTrainConfig = QMConfigCenter.Instance.JewelryQualityTrainConfigManager.GetJewelryQualityTrainConfig(jewelryConfig.IsSpecial, jewelryQuality, enEquitype);
        }
        return jewelryTrainConfig;
    }

    /// <summary>
    /// Any nonzero iIsCanDecompose means true, and no row means false; JewelryConfig.IsCanDeCompose
    /// instead needs exactly 1.
    /// </summary>
    public bool CheckIfCanDecompose(int jewelryId)
    {
        bool result = false;
        var jewTrainConfig = GetConfig(jewelryId);
        if (jewTrainConfig != null)
        {
            result = jewTrainConfig.iIsCanDecompose == 0?false:true;
        }
        return result;
    }

    /// <summary>
    /// Same pattern for iIsCanRelive; JewelryConfig exposes no relive flag, so this is the accessor
    /// for it.
    /// </summary>
    public bool CheckIfCanRelive(int jewelryId)
    {
        bool result = false;
        var jewTrainConfig = GetConfig(jewelryId);
        if (jewTrainConfig != null)
        {
            result = jewTrainConfig.iIsCanRelive == 0?false:true;
        }
        return result;
    }
}
