/*
 * Equipment resolve rows are indexed by quality and then refine level, in a static dictionary that
 * Init clears before the base class loads the file. A duplicate level for a quality is treated as
 * fatal: it is logged, ForceExit is called and the row is not stored. GetEquipIsCanRefine reads
 * the level-0 row of a quality, and GetEquipResolveConfig returns null for any unknown pair.
 */
using System.Collections.Generic;
using GameConfig;


///<summary>
///装备分解数据
///</summary>
public class QMEquipResolveConfigManager : GenericBaseConfManager<QMEquipmentResolveConfig>
{
    public QMEquipResolveConfigManager()
        : base()
    {
    }

    private static Dictionary<ITEM_QUALITY, Dictionary<int, QMEquipmentResolveConfig>> m_configs =
        new Dictionary<ITEM_QUALITY, Dictionary<int, QMEquipmentResolveConfig>>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        base.LoadConfigFile("QMEquipmentResolveConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMEquipmentResolveConfig config_unit)
    {
        if (config_unit != null)
        {
            ITEM_QUALITY quality = ConfigTypeConverter.ConvertItemQuality(config_unit.iEquip_quality);
            int level = config_unit.iRefineLevel;
            if (m_configs.ContainsKey(quality))
            {
                var subconfig = m_configs[quality];
                if (subconfig.ContainsKey(level))
                {

                    // The return after ForceExit keeps the duplicate row out of the index.
                    UnityMiddleWare.LogError("QMEquipResolveConfigManager AddConfigUnit, repeated refineLevel this ITEM_QUALITY" + quality);
                    UnityMiddleWare.ForceExit();
                    return;
                }
                else
                {
                    subconfig.Add(level, config_unit);
                }
            }
            else
            {
                Dictionary<int, QMEquipmentResolveConfig> qualityconfig = new Dictionary<int, QMEquipmentResolveConfig>();
                qualityconfig.Add(level, config_unit);
                m_configs.Add(quality, qualityconfig);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMEquipResolveConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public bool GetEquipIsCanRefine(ITEM_QUALITY quality)
    {
        // Any quality that is present must have a refine-level 0 row, or the indexer throws
        // KeyNotFoundException. That level-0 row's iIs_refine decides the answer for the whole
        // quality, with nonzero meaning true.
        return m_configs.ContainsKey(quality) && m_configs[quality][0].iIs_refine != 0;
    }
    ///<summary>
    ///获取装备分解配置
    ///</summary>
    public QMEquipmentResolveConfig GetEquipResolveConfig(ITEM_QUALITY quality, int refineLevel)
    {
        if (m_configs.ContainsKey(quality) && m_configs[quality].ContainsKey(refineLevel))
        {
            return m_configs[quality][refineLevel];
        }
        return null;
    }
}
