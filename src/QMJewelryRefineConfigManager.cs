/*
 * Reads QMJewelryRefineConfig rows and wraps each one in a JewelryRefineConfig, which copies the
 * row's consume items and splits its attributes into a percent dictionary and an integer
 * dictionary. Each wrapped row goes into a static three-level map keyed by stage, then quality,
 * then equip position. Init clears that map before loading the file. GetJewelryRefineConfig looks
 * up one entry and logs and returns null when any key is absent. GetJewelryRefineConsumeJewCount
 * adds up the per-stage counts, and ComputeSign hashes the attribute values.
 */
using System.Collections.Generic;
using ProtoTable;
using GameConfig;
using GameProtocol;
using System.Text;

/// <summary>
/// One refine stage for a given quality and equip position, holding its consumed items and added
/// attributes.
/// </summary>
public class JewelryRefineConfig
{
    /// <summary>
    /// The raw row is kept, and the properties below convert its integer fields each time they are
    /// read.
    /// </summary>
    private QMJewelryRefineConfig m_config;
    private List<JewelryRefineConsumeItem> mComsumeItems = new List<JewelryRefineConsumeItem>();
    private Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> mAddPercentAttributeList = new Dictionary<SOLDIER_ATTRIBUTE_TYPE, float>();
    private Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> mAddIntAttributeList = new Dictionary<SOLDIER_ATTRIBUTE_TYPE, int>();
    /// <summary>
    /// The row must hold at least iRefineConsumeItemCount consume entries and iRefineAttributeCount
    /// attribute entries, or indexing past the end throws.
    /// </summary>
    public JewelryRefineConfig(QMJewelryRefineConfig config)
    {
        m_config = config;
        this.mComsumeItems.Clear();
        // Only the first iRefineConsumeItemCount entries are copied.
        for (int i = 0; i < m_config.iRefineConsumeItemCount; ++i)
        {
            var consumeItem = m_config.astConsumeList[i];
            this.mComsumeItems.Add(consumeItem);
        }
        InitAttributeList();
    }

    /// <summary>
    /// Dictionary.Add throws if two attributes in one row convert to the same type within the same
    /// dictionary.
    /// </summary>
    private void InitAttributeList()
    {
        this.mAddPercentAttributeList.Clear();
        this.mAddIntAttributeList.Clear();
        for (int i = 0; i < m_config.iRefineAttributeCount; ++i)
        {
            GameConfig.JewelryRefineAttributeItem attributeItem = m_config.astRefineAttributeList[i];
            // The same odd/even rule as the init attributes applies here: odd ids are thousandths
            // percentages.
            if (attributeItem.iAttributeType % 2 == 1)
            {
                // For example, an odd type with value 150 is stored as 0.15f.
                mAddPercentAttributeList.Add(ConfigTypeConverter.ConvertAttributeType(attributeItem.iAttributeType), attributeItem.iAttributeValue * 1.0f / 1000.0f);
            }
            else
            {
                // Even types keep the raw integer value unchanged.
                this.mAddIntAttributeList.Add(ConfigTypeConverter.ConvertAttributeType(attributeItem.iAttributeType), attributeItem.iAttributeValue);
            }
        }
    }

	
    public ITEM_QUALITY Quality
    {
        // These two converted values become the manager's second and third map keys.
        get { return ConfigTypeConverter.ConvertItemQuality(m_config.iQuality); }
    }

    public GameProtocol.enHeroEquipType EquipPos
    {
        get { return ConfigTypeConverter.ConvertEquipSubType(m_config.iSubType); }
    }
    /// <summary>
    /// This is the outer map key, and GetJewelryRefineConsumeJewCount walks it upward from 0.
    /// </summary>
    public int Stage
    {
        get { return m_config.iStage; }
    }
    public int ConsumeThisCount
    {
        get { return m_config.iConsumeThisCount; }
    }

    /// <summary>
    /// This returns the internal list itself, so a caller that changes it changes it for every
    /// later caller.
    /// </summary>
    public List<JewelryRefineConsumeItem> ComsumeItems
    {
        get { return this.mComsumeItems; }
    }

    public Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> GetAddPercentAttributeList()
    {
        return mAddPercentAttributeList;
    }

    public Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> GetAddIntAttributeList()
    {
        return mAddIntAttributeList;
    }

    /// <summary>
    /// The raw integer is cast straight to the enum with no range check, so a value the enum does
    /// not name still passes through.
    /// </summary>
    public GameConfig.enResourceType ReviveConsumeType
    {
        get { return (GameConfig.enResourceType)(m_config.iReviveConsumeType); }
    }

    public int ReviveConsumeCount
    {
        get { return m_config.iReviveConsumeCount; }
    }
}

/// <summary>
/// Configs are indexed by stage, then quality, then equip position. MAX_JEWELRY_REFINE_STAGE is the
/// highest stage loaded and is not reset by Init.
/// </summary>
public class QMJewelryRefineConfigManager : GenuineBaseConfManager<QMJewelryRefineConfig>
{
    /// <summary>
    /// The map is static, so every instance shares it, and Init on any instance clears it for all
    /// of them.
    /// </summary>
    private static Dictionary<int, Dictionary<ITEM_QUALITY, Dictionary< enHeroEquipType, JewelryRefineConfig>>> 
        m_configs = new Dictionary<int, Dictionary<ITEM_QUALITY, Dictionary< enHeroEquipType, JewelryRefineConfig>>>();
    public QMJewelryRefineConfigManager()
    {
    }

    /// <summary>
    /// This is an instance field, so it starts at 0 and only rises; stages that are all zero or
    /// negative leave it at 0.
    /// </summary>
    public int MAX_JEWELRY_REFINE_STAGE;

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        // Clearing first means a reload does not treat every row as a duplicate of the previous
        // load.
        m_configs.Clear();
        LoadConfigFile("QMJewelryRefineConfig");
        base.Init(load_over_delg);
    }
    protected override void AddConfigUnit(GameConfig.QMJewelryRefineConfig config_unit)
    {
        if (config_unit != null)
        {
            JewelryRefineConfig jeRefineConfig = new JewelryRefineConfig(config_unit);
            ITEM_QUALITY quality = jeRefineConfig.Quality;
            enHeroEquipType type = jeRefineConfig.EquipPos;
            int stage = jeRefineConfig.Stage;
            // The maximum is raised before the duplicate check, so a row that is rejected below
            // can still set it.
            if (stage > MAX_JEWELRY_REFINE_STAGE)
            {
                MAX_JEWELRY_REFINE_STAGE = stage;
            }
            // Builds any missing nested levels. A repeated stage, quality and position combination
            // is logged and the first row is kept.
            if (!m_configs.ContainsKey(stage))
            {
                // When the stage is new, both inner levels are created holding only this row.
                Dictionary<ITEM_QUALITY, Dictionary<enHeroEquipType, JewelryRefineConfig>>  refineChildConfig = new Dictionary<ITEM_QUALITY, Dictionary<enHeroEquipType, JewelryRefineConfig>>();
                Dictionary<enHeroEquipType, JewelryRefineConfig> equipTypeConfig = new Dictionary<enHeroEquipType, JewelryRefineConfig>();
                equipTypeConfig.Add(type, jeRefineConfig);
                refineChildConfig.Add(quality, equipTypeConfig);
                m_configs.Add(stage, refineChildConfig);
            }
            else if (!m_configs[stage].ContainsKey(quality))
            {
                // When the stage exists but the quality is new, only the position level is
                // created.
                Dictionary<enHeroEquipType, JewelryRefineConfig> equipTypeConfig = new Dictionary<enHeroEquipType, JewelryRefineConfig>();
                equipTypeConfig.Add(type, jeRefineConfig);
                m_configs[stage].Add(quality, equipTypeConfig);
            }
            else if (!m_configs[stage][quality].ContainsKey(type))
            {
                m_configs[stage][quality].Add(type, jeRefineConfig);
            }
            else
            {
                // The message names only the position, not the stage or the quality.
                UnityMiddleWare.LogError("QMJewelryRefineConfigManager AddConfigUnit this quality enHeroEquipTypeis has exist !" + type);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMJewelryRefineConfigManager AddConfigUnit config unit is null !");
        }
    }

    /// <summary>
    /// The signature covers only the attribute values, not the costs. It depends on dictionary
    /// enumeration order and on string GetHashCode, so it is only comparable within one runtime.
    /// </summary>
    protected override int ComputeSign()
    {
        // The order of the appended values follows Dictionary enumeration order at every level.
        StringBuilder sb = new StringBuilder();
        foreach (int stage in m_configs.Keys)
        {
            foreach (ITEM_QUALITY quality in m_configs[stage].Keys)
            {
                foreach (JewelryRefineConfig config in m_configs[stage][quality].Values)
                {
                    foreach (SOLDIER_ATTRIBUTE_TYPE attributeType in config.GetAddIntAttributeList().Keys)
                    {
                        // Type and value are appended with no separator, so type 4 with value 30
                        // becomes "430".
                        sb.Append((int)attributeType);
                        sb.Append(config.GetAddIntAttributeList()[attributeType]);
                    }
                    foreach (SOLDIER_ATTRIBUTE_TYPE attributeType in config.GetAddPercentAttributeList().Keys)
                    {
                        sb.Append((int)attributeType);
                        sb.Append(config.GetAddPercentAttributeList()[attributeType]);
                    }
                }
            }
        }
        // String.GetHashCode reduces the text to an int, so two different sets of values can give
        // the same sign.
        return sb.ToString().GetHashCode();
    }

	public JewelryRefineConfig GetJewelryRefineConfig(int stage , ITEM_QUALITY quality, enHeroEquipType pos)
	{
        // All three keys must be present; a missing stage, quality or position falls through to
        // the log and the null return.
        if (m_configs.ContainsKey(stage) && m_configs[stage].ContainsKey(quality) && m_configs[stage][quality].ContainsKey(pos))
        {
            return m_configs[stage][quality][pos];
        }
        UnityMiddleWare.LogError("QMJewelryRefineConfigManager GetJewelryRefineConfig  mconfig is not this JewelryRefineConfig +" + stage + "**" + quality + "**" + pos);
		return null;
	}

    /// <summary>
    /// Sums ConsumeThisCount over stages 0 to stage-1. For example, with stage 3 and counts 1, 2
    /// and 2, the total is 5.
    /// </summary>
    public int GetJewelryRefineConsumeJewCount(int stage, ITEM_QUALITY quality, enHeroEquipType pos)
    {
        // A stage of 0 or less skips the loop and returns 0.
        int consumeCount = 0;
        for(int i = 0; i < stage; i++)
        {
            // A missing stage row returns null here, and the next line would then throw.
            JewelryRefineConfig config = GetJewelryRefineConfig(i, quality, pos);
            consumeCount += config.ConsumeThisCount;
        }
        return consumeCount;
    }
}
