/*
 * Turns each skill-condition row into a SkillConditionConfig, which parses its PvE and PvP
 * condition entries once into SkillCondition values. The manager stores these wrappers in a static
 * dictionary keyed by iConditionId. Because AddConfigUnit builds the wrapper while loading, a bad
 * parameter string in any row fails at load time and not at lookup.
 */
using System;
using System.Collections.Generic;
using GameConfig;

/// <summary>
/// One parsed condition. Whichever constructor builds it sets the matching Type or PvpType, and the
/// other is forced to NOT_CAST. Param1 to Param4 hold up to four integers from the row's parameter
/// text.
/// </summary>
public struct SkillCondition
{
    public SKILL_CONDITION_TYPE Type;
    public SKILL_PVP_CONDITION_TYPE PvpType;
    public int Param1;
    public int Param2;
    public int Param3;
    public int Param4;
    public SkillCondition(SKILL_CONDITION_TYPE type, int rr, int tc, int hp, int hpC)
    {
        Type = type;
        PvpType = SKILL_PVP_CONDITION_TYPE.NOT_CAST;
        Param1 = rr;
        Param2 = tc;
        Param3 = hp;
        Param4 = hpC;
    }

    public SkillCondition(SKILL_PVP_CONDITION_TYPE type, int rr, int tc, int hp, int hpC)
    {
        Type = SKILL_CONDITION_TYPE.NOT_CAST;
        PvpType = type;
        Param1 = rr;
        Param2 = tc;
        Param3 = hp;
        Param4 = hpC;
    }
}

/// <summary>
/// Wraps one raw row. Parsing happens once in the constructor, and the two getters below return the
/// same list instances every time, so a caller that changes them changes the cached data.
/// </summary>
public class SkillConditionConfig
{
    private QMSkillConditionConfig mConfig;
    private List<SkillCondition> mConditionList = new List<SkillCondition>();
    private List<SkillCondition> mPvpConditionList = new List<SkillCondition>();

    public SkillConditionConfig(QMSkillConditionConfig config)
    {
        mConfig = config;
        mConditionList.Clear();

        // Only the first iConditionTotal entries of astConditionList are read.
        for (int i = 0; i < mConfig.iConditionTotal; i++)
        {
            QMSkillConditionItem item = mConfig.astConditionList[i];
            SKILL_CONDITION_TYPE type = (SKILL_CONDITION_TYPE)item.iType;
            string params_string = CommonTools.GetStringFromByteArr(item.szParam);
            // A missing parameter stays -1. For example, "5,2" gives rr=5, tc=2, hp=-1 and hpC=-1.
            // Empty text gives no fields. A field that is not a number, including an empty one
            // between commas, makes int.Parse throw.
            string[] param_fields = params_string.Length == 0 ? new string[0] : params_string.Split(',');
            int rr = -1;
            if (param_fields.Length >= 1)
            {
                rr = int.Parse(param_fields[0]);
            }

            int tc = -1;
            if (param_fields.Length >= 2)
            {
                tc = int.Parse(param_fields[1]);
            }

            int hp = -1;
            if (param_fields.Length >= 3)
            {
                hp = int.Parse(param_fields[2]);
            }

            int hpC = -1;
            if (param_fields.Length >= 4)
            {
                hpC = int.Parse(param_fields[3]);
            }

            SkillCondition scond = new SkillCondition(type, rr, tc, hp, hpC);
            mConditionList.Add(scond);
        }

        mPvpConditionList.Clear();
        // This loop mirrors the one above for PvP: it reads iPvpConditionTotal entries from
        // astPvponditionList and uses the PvP constructor, so Type becomes NOT_CAST.
        for (int i = 0; i < mConfig.iPvpConditionTotal; i++)
        {
            QMSkillConditionItem item = mConfig.astPvponditionList[i];
            SKILL_PVP_CONDITION_TYPE type = (SKILL_PVP_CONDITION_TYPE)item.iType;
            string params_string = CommonTools.GetStringFromByteArr(item.szParam);
            string[] param_fields = params_string.Length == 0 ? new string[0] : params_string.Split(',');
            int rr = -1;
            if (param_fields.Length >= 1)
            {
                rr = int.Parse(param_fields[0]);
            }

            int tc = -1;
            if (param_fields.Length >= 2)
            {
                tc = int.Parse(param_fields[1]);
            }

            int hp = -1;
            if (param_fields.Length >= 3)
            {
                hp = int.Parse(param_fields[2]);
            }

            int hpC = -1;
            if (param_fields.Length >= 4)
            {
                hpC = int.Parse(param_fields[3]);
            }

            SkillCondition scond = new SkillCondition(type, rr, tc, hp, hpC);
            mPvpConditionList.Add(scond);
        }
    }

    public int ConditionId
    {
        get
        {
            return mConfig.iConditionId;
        }
    }

    /// <summary>
    /// This property and the numbered CD properties below pass the row's float fields straight
    /// through; FirstCDTime reads fFirshCD.
    /// </summary>
    public float StartCDTime
    {
        get
        {
            return mConfig.fStartCD;
        }
    }

    public float FirstCDTime
    {
        get
        {
            return mConfig.fFirshCD;
        }
    }

    public float TwoCDTime
    {
        get
        {
            return mConfig.fTwoCD;
        }
    }

    public float ThreeCDTime
    {
        get
        {
            return mConfig.fThreeCD;
        }
    }

    public float FourCDTime
    {
        get
        {
            return mConfig.fFourCD;
        }
    }

    public float FiveCDTime
    {
        get
        {
            return mConfig.fFiveCD;
        }
    }

    /// <summary>
    /// Returns the cached list itself, not a copy.
    /// </summary>
    public List<SkillCondition> GetAllConditions()
    {
        return mConditionList;
    }

    public List<SkillCondition> GetAllPvpConditions()
    {
        return mPvpConditionList;
    }
}

public class QMSkillConditionConfigManager : GenericBaseConfManager<GameConfig.QMSkillConditionConfig>
{
    /// <summary>
    /// Holds parsed wrappers, not raw rows, keyed by iConditionId.
    /// </summary>
    static Dictionary<int, SkillConditionConfig> m_configs = new Dictionary<int, SkillConditionConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMSkillConditionConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMSkillConditionConfig config_unit)
    {
        if (null != config_unit)
        {
            int conditionId = config_unit.iConditionId;

            if (m_configs.ContainsKey(conditionId))
            {
                UnityMiddleWare.LogError("QMSkillConditionConfigManager AddConfigUnit, repeated conditionId " + conditionId);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                // Constructing the wrapper parses every condition parameter now, so a non-numeric
                // field throws during loading.
                SkillConditionConfig scc = new SkillConditionConfig(config_unit);
                m_configs.Add(conditionId, scc);
            }
        }
        else
            UnityMiddleWare.LogError("QMSkillConditionConfigManager AddConfigUnit, config unit is null !");
    }

    /// <summary>
    ///  根据条件ID获取条件;
    /// </summary>
    public SkillConditionConfig GetSkillConditionConfigById(int conditionId)
    {
        // An unknown id returns null without logging, unlike the other lookups here.
        if (m_configs.ContainsKey(conditionId))
        {
            return m_configs[conditionId];
        }
        return null;
    }
}
