/*
 * Wraps team talent rows as TeamTalentConfig objects, splitting each row's reward attributes into
 * flat integer bonuses and fractional percent bonuses. QMTeamTalentConfigManager keeps these in a
 * static dictionary keyed by talent index, tracks the highest index in MAX_TEAM_TALENT_INDEX, and
 * hashes the bonuses in ComputeSign. Its lookups sort the indexes in ascending order to find the
 * first talent, the next talent after a given index, or the next one that grants a percent bonus.
 */
using System.Collections.Generic;
using System;
using System.Text;

/// <summary>
/// 阵型天赋配置
/// </summary>
public class TeamTalentConfig
{
    private GameConfig.QMTeamTalentConfig mConfig;

    /// <summary>
    /// The two dictionaries are created by their field initializers, which run before this body, so
    /// the Clear calls work on empty maps. Only the first iRewardAttributeCount entries are read.
    /// An odd raw type is a percent bonus divided by 1000, so 50 becomes 0.05; an even type keeps
    /// its raw integer. Dictionary.Add throws if two entries in the same list convert to the same
    /// attribute type.
    /// </summary>
    public TeamTalentConfig(GameConfig.QMTeamTalentConfig config)
    {
        mConfig = config;

        mInitIntAttributeList.Clear();
        mInitPercentAttributeList.Clear();
        for (int i = 0; i < mConfig.iRewardAttributeCount; i++)
        {
            GameConfig.AttributeItem item = mConfig.astRewardAttributeList[i];
            if (item.iAttributeType % 2 == 1)
            {
                mInitPercentAttributeList.Add(ConfigTypeConverter.ConvertAttributeType(item.iAttributeType), item.iAttributeValue * 1.0f / 1000);
            }
            else
            {
                mInitIntAttributeList.Add(ConfigTypeConverter.ConvertAttributeType(item.iAttributeType), item.iAttributeValue);
            }
        }
    }

    public int TalentIndex
    {
        get { return mConfig.iTalentIndex; }
    }

    /// <summary>
    /// 名称
    /// </summary>
    public int NameId
    {
        get { return mConfig.iNameId; }
    }

    public int TeamNameId
    {
        get { return mConfig.iTeamNameId; }
    }

    /// <summary>
    /// 图标
    /// </summary>
    public string Icon
    {
        get { return CommonTools.GetStringFromByteArr(mConfig.szIcon); }
    }

    /// <summary>
    /// 天赋消耗货币类型
    /// </summary>
    public GameConfig.enResourceType ConsumeMoneyType
    {
        get { return (GameConfig.enResourceType)mConfig.iConsumeMoneyType; }
    }

    /// <summary>
    /// 天赋消耗货币的数量
    /// </summary>
    public int ConsumeMonenValue
    {
        get { return mConfig.iConsumeMoneyValue; }
    }

    /// <summary>
    /// 天赋消耗的星数
    /// </summary>
    public int ConsumeStarCount
    {
        get { return mConfig.iConsumeStar; }
    }

    /// <summary>
    /// 本天赋对应消耗的总星数
    /// </summary>
    public int ConsumeTotalStarCount
    {
        get { return mConfig.iConsumeTotalStar; }
    }

    /// <summary>
    /// 天赋类型,颜色
    /// </summary>
    public GameConfig.QMColorType ColorType
    {
        get { return (GameConfig.QMColorType)mConfig.iColorType; }
    }

    /// <summary>
    /// Filled only from odd raw attribute types, stored as fractions.
    /// </summary>
    Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> mInitPercentAttributeList = new Dictionary<SOLDIER_ATTRIBUTE_TYPE, float>();

    /// <summary>
    /// Filled only from even raw attribute types, stored as raw integers.
    /// </summary>
    Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> mInitIntAttributeList = new Dictionary<SOLDIER_ATTRIBUTE_TYPE, int>();

    /// <summary>
    /// Returns the stored dictionary, not a copy, so changes by callers are seen by every user of
    /// this config and by ComputeSign.
    /// </summary>
    public Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> GetInitPercentAttributeList()
    {
        return mInitPercentAttributeList;
    }

    public Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> GetInitIntAttributeList()
    {
        return mInitIntAttributeList;
    }
}

public class QMTeamTalentConfigManager : GenuineBaseConfManager<GameConfig.QMTeamTalentConfig>
{
    private static Dictionary<int, TeamTalentConfig> m_configs = new Dictionary<int, TeamTalentConfig>();

    /// <summary>
    /// Raised to the largest talent index loaded. It starts at 0, so negative indexes never lower
    /// it. Init does not reset it, so after a later load with smaller indexes, the value from an
    /// earlier load remains.
    /// </summary>
    public static int MAX_TEAM_TALENT_INDEX = 0;

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMTeamTalentConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMTeamTalentConfig config_unit)
    {
        if (config_unit != null)
        {
            int index = config_unit.iTalentIndex;
            // A repeated talent index is logged and ends the program through ForceExit.
            if (m_configs.ContainsKey(index))
            {
                UnityMiddleWare.LogError(index + " repeated ");
                UnityMiddleWare.ForceExit();
            }
            else
            {
                if (index > MAX_TEAM_TALENT_INDEX)
                {
                    MAX_TEAM_TALENT_INDEX = index;
                }
                TeamTalentConfig config = new TeamTalentConfig(config_unit);
                m_configs.Add(index, config);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMTeamTalentConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// For each talent, appends every integer bonus as its type number followed by its value, then
    /// every percent bonus the same way, and hashes the joined text. For example, type 2 with value
    /// 30 adds "230". The order follows dictionary enumeration.
    /// </summary>
    protected override int ComputeSign()
    {
        StringBuilder signBuilder = new StringBuilder();

        TeamTalentConfig config;
        for (Dictionary<int, TeamTalentConfig>.ValueCollection.Enumerator iter = m_configs.Values.GetEnumerator(); iter.MoveNext(); )
        {
            config = iter.Current;
            SOLDIER_ATTRIBUTE_TYPE type;
            for (Dictionary<SOLDIER_ATTRIBUTE_TYPE, int>.KeyCollection.Enumerator iterAtt = config.GetInitIntAttributeList().Keys.GetEnumerator(); iterAtt.MoveNext(); )
            {
                type = iterAtt.Current;
                signBuilder.Append((int)type);
                signBuilder.Append(config.GetInitIntAttributeList()[type]);
            }
            for (Dictionary<SOLDIER_ATTRIBUTE_TYPE, float>.KeyCollection.Enumerator iterAtt = config.GetInitPercentAttributeList().Keys.GetEnumerator(); iterAtt.MoveNext(); )
            {
                type = iterAtt.Current;
                signBuilder.Append((int)type);
                signBuilder.Append(config.GetInitPercentAttributeList()[type]);
            }
        }
        return signBuilder.ToString().GetHashCode();
    }

    /// <summary>
    /// 通过talent id历史接口,获取所有小于等于该id的TalentConfig对应的Talent
    /// </summary>
    public List<TeamTalentConfig> GetHavedTalentListByTalentIndex(int index)
    {
        // Keeps every talent whose index is at most the given one, in the dictionary's key order
        // rather than sorted.
        List<TeamTalentConfig> configList = new List<TeamTalentConfig>();
        List<int> indexList = new List<int>();
        indexList.AddRange(m_configs.Keys);
        for (int i = 0; i < indexList.Count; i++)
        {
            if (indexList[i] <= index)
            {
                configList.Add(m_configs[indexList[i]]);
            }
        }

        return configList;
    }

    /// <summary>
    /// 获取所有阵型天赋配置
    /// </summary>
    public List<TeamTalentConfig> GetAllTalentList()
    {
        List<TeamTalentConfig> configList = new List<TeamTalentConfig>();
        configList.AddRange(m_configs.Values);
        // Sorted in ascending order of TalentIndex through CompareTalent.
        configList.Sort(CompareTalent);
        return configList;
    }

    int CompareTalent(TeamTalentConfig left, TeamTalentConfig right)
    {
        if (left.TalentIndex < right.TalentIndex)
        {
            return -1;
        }
        else if (left.TalentIndex > right.TalentIndex)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// 通过该talent index获取对应的talent config
    /// </summary>
    public TeamTalentConfig GetCurrentTalentByIndex(int index)
    {
        if (m_configs.ContainsKey(index))
        {
            return m_configs[index];
        }

        return null;
    }

    /// <summary>
    /// 获取第一个可进阶的天赋,默认只有一个
    /// </summary>
    public TeamTalentConfig GetFirstTalent()
    {
        // Returns the talent with the smallest index; with no talents loaded, indexList[0] throws.
        List<int> indexList = new List<int>();

        indexList.AddRange(m_configs.Keys);
        indexList.Sort(CompareTalentIndex);
        return m_configs[indexList[0]];
    }

    /// <summary>
    /// Plain ascending integer order, shared by the sorting lookups below.
    /// </summary>
    public int CompareTalentIndex(int left, int right)
    {
        if (left < right)
        {
            return -1;
        }
        else if (left > right)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Walks the indexes in ascending order and returns the first talent above index that has at
    /// least one percent bonus, or null if there is none. For example, with talents 1, 2 and 3
    /// where only 3 has a percent bonus, index 1 gives talent 3.
    /// </summary>
    public TeamTalentConfig GetNextAddAllAttTalentByIndex(int index)
    {
        TeamTalentConfig nextConfig = null;
        List<int> id = new List<int>();
        id.AddRange(m_configs.Keys);

        id.Sort(CompareTalentIndex);

        for (int i = 0; i < id.Count; i++)
        {
            if (id[i] > index)
            {
                TeamTalentConfig config = m_configs[id[i]];

                if (config.GetInitPercentAttributeList().Count > 0)
                {
                    nextConfig = config;
                    break;
                }
            }
        }
        return nextConfig;
    }

    /// <summary>
    /// Returns the talent with the smallest index above Talentindex, or null when Talentindex is at
    /// or past the highest index. For indexes 1, 2 and 5, an input of 2 gives talent 5.
    /// </summary>
    public TeamTalentConfig GetNextTalentByIndex(int Talentindex)
    {
        TeamTalentConfig nextConfig = null;
        List<int> id = new List<int>();
        id.AddRange(m_configs.Keys);

        id.Sort(CompareTalentIndex);

        for (int i = 0; i < id.Count; i++)
        {
            if (id[i] > Talentindex)
            {
                TeamTalentConfig config = m_configs[id[i]];

                nextConfig = config;
                break;

            }
        }
        return nextConfig;
    }
}
