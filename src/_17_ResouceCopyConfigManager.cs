/*
 * Achievement rows are wrapped so that each AchievementConfig holds its sub-achievements sorted by
 * index. Each sub-achievement carries a single-bit mask derived from its index. The manager stores
 * achievements by id in a static dictionary and keeps the last loaded achievement of each
 * cross-PVE type in public fields. It also answers lookups by id, by module, or by first match of
 * a type.
 */
using System.Collections.Generic;
using UnityEngine;
using GameConfig;

public class SmallAchievementConfig
{
    private QMSmallAchievementItem mConfig;

    public SmallAchievementConfig(QMSmallAchievementItem config)
    {
        mConfig = config;
        Index = mConfig.iIndex;
        // One bit per sub-achievement, so Index 3 gives 8. C# masks int shift counts to the low 5
        // bits, so only indexes 0–31 yield distinct bits, and Index 32 gives 1 again.
        AtorageBit = 1 << Index;
    }

    public int Param { get { return mConfig.iParam; } }
    public int Index { get; private set; }
    public int RewardId { get { return mConfig.iRewardID; } }
    public int RewardCount { get { return mConfig.iRewardCount; } }
    /// <summary>
    /// Converted on every read rather than stored.
    /// </summary>
    public ECONOMY_RESOURCE_TYPE RewardType { get { return ConfigTypeConverter.ConvertResourceType(mConfig.iRewardType); } }
    public int AtorageBit { get; private set; }
}

public class AchievementConfig
{
    private QMAchievementConfig mConfig;
    private List<SmallAchievementConfig> mSmallAchievementConfigList = new List<SmallAchievementConfig>();

    public AchievementConfig(QMAchievementConfig config)
    {
        mConfig = config;
        mSmallAchievementConfigList.Clear();
        // Copies only the first iSmallAchievementCount entries, so that count must not exceed
        // astSmallAchievementList's length.
        for (int i = 0; i < mConfig.iSmallAchievementCount; i++)
        {
            QMSmallAchievementItem item = mConfig.astSmallAchievementList[i];
            SmallAchievementConfig smallACV = new SmallAchievementConfig(item);
            mSmallAchievementConfigList.Add(smallACV);
        }

        // Sorts ascending by Index. List.Sort is not stable, so entries with equal indexes may
        // come out in any order.
        mSmallAchievementConfigList.Sort(ComposeAchievementConfig);
    }

    /// <summary>
    /// 用于注册到红点系统中的唯一ID
    /// </summary>
    public int Id { get { return mConfig.iAchievementId; } }
    public int NameId { get { return mConfig.iNameId; } }
    public int DescribeId { get { return mConfig.iDescribeId; } }
    /// <summary>
    /// Decoded from the byte array on every access.
    /// </summary>
    public string Icon { get { return CommonTools.GetStringFromByteArr(mConfig.szIcon); } }
    public SQMAchieveType Type { get { return (SQMAchieveType)mConfig.iType; } }
    public ACHIEVEMENT_MODULE Module { get { return (ACHIEVEMENT_MODULE)mConfig.iModule; } }

    /// <summary>
    /// Returns the internal list, not a copy.
    /// </summary>
    public List<SmallAchievementConfig> GetAllSmallAchievement() { return mSmallAchievementConfigList; }

    private int ComposeAchievementConfig(SmallAchievementConfig left, SmallAchievementConfig right)
    {
        if (left.Index < right.Index)
        {
            return -1;
        }
        if (left.Index > right.Index)
        {
            return 1;
        }
        return 0;
    }
}

public class QMAchievementConfigManager : GenericBaseConfManager<QMAchievementConfig>
{
    /// <summary>
    /// The dictionary is static and shared, while the four type fields below belong to each manager
    /// instance.
    /// </summary>
    private static Dictionary<int, AchievementConfig> m_configs = new Dictionary<int, AchievementConfig>();
    public AchievementConfig NormalLevelTypeAchieve;
    public AchievementConfig EliteLevelTypeAchieve;
    public AchievementConfig HeroLevelTypeAchieve;
    public AchievementConfig TrialLevelTypeAchieve;

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMAchievementConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMAchievementConfig config_unit)
    {
        if (config_unit != null)
        {
            int id = config_unit.iAchievementId;

            // A repeated id is logged and skipped, so the first row loaded with that id is kept
            // and the process continues.
            if (!m_configs.ContainsKey(id))
            {
                AchievementConfig config = new AchievementConfig(config_unit);
                // If several rows share one of these types, the last one added overwrites the
                // field. Init does not clear these fields.
                if (config.Type == SQMAchieveType.ACHIEVE_CROSS_PVE_NORMAL)
                {
                    NormalLevelTypeAchieve = config;
                }
                else if (config.Type == SQMAchieveType.ACHIEVE_CROSS_PVE_ELITE)
                {
                    EliteLevelTypeAchieve = config;
                }
                else if (config.Type == SQMAchieveType.ACHIEVE_CROSS_PVE_HERO)
                {
                    HeroLevelTypeAchieve = config;
                }
                else if (config.Type == SQMAchieveType.ACHIEVE_CROSS_PVE)
                {
                    TrialLevelTypeAchieve = config;
                }
                m_configs.Add(id, config);
            }
            else
            {
                UnityMiddleWare.LogError("QMAchievementConfigManager AddConfigUnit, the same achievementId  has existed, achievementId is " + id);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMAchievementConfigManager AddConfigUnit config unit is null !");
        }
    }

    /// <summary>
    /// 根据ID获取成就配置信息
    /// </summary>
    public AchievementConfig GetAchievementConfigById(int id)
    {
        if (m_configs.ContainsKey(id))
        {
            return m_configs[id];
        }

        return null;
    }

    /// <summary>
    /// 获取某个系统下的所有成就列表
    /// </summary>
    /// <returns>The achievement list.</returns>
    /// <param name="module">系统类型</param>
    public List<AchievementConfig> GetAchievementList(ACHIEVEMENT_MODULE module)
    {
        // Builds a new list on each call, in dictionary enumeration order.
        List<AchievementConfig> acvList = new List<AchievementConfig>();

        foreach (AchievementConfig config in m_configs.Values)
        {
            if (config.Module == module)
            {
                acvList.Add(config);
            }
        }

        return acvList;
    }

    public AchievementConfig GetAchievementConfigByType(SQMAchieveType type)
    {
        // Returns the first match in dictionary enumeration order, or null if no achievement has
        // this type.
        foreach (AchievementConfig config in m_configs.Values)
        {
            if (config.Type == type)
            {
                return config;
            }
        }

        return null;
    }
    
}
