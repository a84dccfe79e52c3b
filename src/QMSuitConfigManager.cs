/*
 * Wraps each suit config row in a SuitConfig that lists its equipment unit types and precomputes
 * the stat bonuses granted at two, three and four pieces. QMSuitConfigManager builds one
 * SuitConfig per suit id as rows arrive in AddConfigUnit and keeps them in a static dictionary. A
 * repeated suit id is logged and the first row kept, without forcing an exit.
 * GetAttributeByUnitCount returns one tier's bonus alone, while GetAllAttributeByUnitCount sums
 * every tier up to the requested one.
 */
using System.Collections.Generic;
using UnityEngine;

public class SuitConfig
{
    /// <summary>
    /// Reads only the first iTotalEquip entries of astEquipUnit, so that count must not exceed the
    /// array length. InitAttribute runs last because it depends on m_cofig already being set.
    /// </summary>
    public SuitConfig(GameConfig.QMSuitConfig config)
    {
        m_cofig = config;

        for(int i = 0; i < m_cofig.iTotalEquip; ++i)
        {
            m_equitUnitList.Add(m_cofig.astEquipUnit[i].iUnitTypeId);
        }

        InitAttribute();
    }

    /// <summary>
    /// The numeric values are piece counts, and GetAllAttributeByUnitCount compares them against 2,
    /// 3 and 4 directly.
    /// </summary>
    public enum SuitAttributeType
    {
        TWO=2,
        THREE=3,
        FOUR=4
    }

    public int SuitId
    {
        get { return m_cofig.iSuitId; }
    }

    public int Name
    {
        get { return m_cofig.iSuitNameId; }
    }
    public  List<int> EquipUnitList
    {
        get { return m_equitUnitList; }
    }

    /// <summary>
    /// Builds three dictionaries, one per tier, each holding the same six stats wrapped in
    /// TupleClass&lt;int&gt;. The Clear keeps repeated calls from throwing on duplicate tier keys.
    /// </summary>
    private void InitAttribute()
    {
        m_suitAttributeList.Clear();

        Dictionary<SOLDIER_ATTRIBUTE_TYPE, object> tempDicOne=new Dictionary<SOLDIER_ATTRIBUTE_TYPE,object>();
        tempDicOne.Add(SOLDIER_ATTRIBUTE_TYPE.PHY_ATTACK, new TupleClass<int>(m_cofig.iTwoActivePhyAttack));
        tempDicOne.Add(SOLDIER_ATTRIBUTE_TYPE.MAGIC_ATTACK, new TupleClass<int>(m_cofig.iTwoActiveMagicAttack));
        tempDicOne.Add(SOLDIER_ATTRIBUTE_TYPE.HEAL_ATTACK, new TupleClass<int>(m_cofig.iTwoActiveHeal));
        tempDicOne.Add(SOLDIER_ATTRIBUTE_TYPE.PHYSICAL_DEFENSE, new TupleClass<int>(m_cofig.iTwoActivePhyDefence));
        tempDicOne.Add(SOLDIER_ATTRIBUTE_TYPE.MAGIC_DEFENSE, new TupleClass<int>(m_cofig.iTwoActiveMagicDefence));
        tempDicOne.Add(SOLDIER_ATTRIBUTE_TYPE.HP, new TupleClass<int>(m_cofig.iTwoActiveHp));
        m_suitAttributeList.Add(SuitAttributeType.TWO, tempDicOne);

        Dictionary<SOLDIER_ATTRIBUTE_TYPE,object> tempDicTwo=new Dictionary<SOLDIER_ATTRIBUTE_TYPE,object>();
        tempDicTwo.Add(SOLDIER_ATTRIBUTE_TYPE.PHY_ATTACK, new TupleClass<int>(m_cofig.iThreeActivePhyAttack));
        tempDicTwo.Add(SOLDIER_ATTRIBUTE_TYPE.MAGIC_ATTACK, new TupleClass<int>(m_cofig.iThreeActiveMagicAttack));
        tempDicTwo.Add(SOLDIER_ATTRIBUTE_TYPE.HEAL_ATTACK, new TupleClass<int>(m_cofig.iThreeActiveHeal));
        tempDicTwo.Add(SOLDIER_ATTRIBUTE_TYPE.PHYSICAL_DEFENSE, new TupleClass<int>(m_cofig.iThreeActivePhyDefence));
        tempDicTwo.Add(SOLDIER_ATTRIBUTE_TYPE.MAGIC_DEFENSE, new TupleClass<int>(m_cofig.iThreeActiveMagicDefence));
        tempDicTwo.Add(SOLDIER_ATTRIBUTE_TYPE.HP, new TupleClass<int>(m_cofig.iThreeActiveHp));
        m_suitAttributeList.Add(SuitAttributeType.THREE, tempDicTwo);

        Dictionary<SOLDIER_ATTRIBUTE_TYPE, object> tempDicThr=new Dictionary<SOLDIER_ATTRIBUTE_TYPE,object>();
        tempDicThr.Add(SOLDIER_ATTRIBUTE_TYPE.PHY_ATTACK, new TupleClass<int>(m_cofig.iFourActivePhyAttack));
        tempDicThr.Add(SOLDIER_ATTRIBUTE_TYPE.MAGIC_ATTACK, new TupleClass<int>(m_cofig.iFourActiveMagicAttack));
        tempDicThr.Add(SOLDIER_ATTRIBUTE_TYPE.HEAL_ATTACK, new TupleClass<int>(m_cofig.iFourActiveHeal));
        tempDicThr.Add(SOLDIER_ATTRIBUTE_TYPE.PHYSICAL_DEFENSE, new TupleClass<int>(m_cofig.iFourActivePhyDefence));
        tempDicThr.Add(SOLDIER_ATTRIBUTE_TYPE.MAGIC_DEFENSE, new TupleClass<int>(m_cofig.iFourActiveMagicDefence));
        tempDicThr.Add(SOLDIER_ATTRIBUTE_TYPE.HP, new TupleClass<int>(m_cofig.iFourActiveHp));
        m_suitAttributeList.Add(SuitAttributeType.FOUR, tempDicThr);
    }

    /// <summary>
    /// Returns the stored dictionary for that tier, so a caller that changes it changes the cached
    /// bonus. A value outside TWO, THREE and FOUR gives null.
    /// </summary>
    public Dictionary<SOLDIER_ATTRIBUTE_TYPE, object> GetAttributeByUnitCount(SuitAttributeType type)
    {
        if(m_suitAttributeList.ContainsKey(type))
        {
            return m_suitAttributeList[type];
        }

        return null;
    }

    /// <summary>
    /// Builds a fresh dictionary whose stats add up every tier whose threshold is at or below the
    /// requested count. Example: FOUR gives the two-piece plus three-piece plus four-piece values,
    /// THREE gives the first two, and any value below 2 gives zeros for all six stats.
    /// </summary>
    public Dictionary<SOLDIER_ATTRIBUTE_TYPE, object> GetAllAttributeByUnitCount(SuitAttributeType type)
    {
        int attType = (int)type;
        Dictionary<SOLDIER_ATTRIBUTE_TYPE, object> dicData = new Dictionary<SOLDIER_ATTRIBUTE_TYPE,object>();

        // Each term is included only when attType reaches its tier. For instance, attType 3 adds
        // iTwoActivePhyAttack and iThreeActivePhyAttack and skips the four-piece value.
        int phyAttack = (attType < 2 ? 0 : m_cofig.iTwoActivePhyAttack) + (attType < 3 ? 0 : m_cofig.iThreeActivePhyAttack) + (attType < 4 ? 0 : m_cofig.iFourActivePhyAttack);
        dicData.Add(SOLDIER_ATTRIBUTE_TYPE.PHY_ATTACK, new TupleClass<int>(phyAttack));

        int magicAttack = (attType < 2 ? 0 : m_cofig.iTwoActiveMagicAttack) + (attType < 3 ? 0 : m_cofig.iThreeActiveMagicAttack) + (attType < 4 ? 0 : m_cofig.iFourActiveMagicAttack);
        dicData.Add(SOLDIER_ATTRIBUTE_TYPE.MAGIC_ATTACK, new TupleClass<int>(magicAttack));

        int healAttack = (attType < 2 ? 0 : m_cofig.iTwoActiveHeal) + (attType < 3 ? 0 : m_cofig.iThreeActiveHeal) + (attType < 4 ? 0 : m_cofig.iFourActiveHeal);
        dicData.Add(SOLDIER_ATTRIBUTE_TYPE.HEAL_ATTACK, new TupleClass<int>(healAttack));

        int phyDefence = (attType < 2 ? 0 : m_cofig.iTwoActivePhyDefence) + (attType < 3 ? 0 : m_cofig.iThreeActivePhyDefence) + (attType < 4 ? 0 : m_cofig.iFourActivePhyDefence);
        dicData.Add(SOLDIER_ATTRIBUTE_TYPE.PHYSICAL_DEFENSE, new TupleClass<int>(phyDefence));

        int magicDefence = (attType < 2 ? 0 : m_cofig.iTwoActiveMagicDefence) + (attType < 3 ? 0 : m_cofig.iThreeActiveMagicDefence) + (attType < 4 ? 0 : m_cofig.iFourActiveMagicDefence);
        dicData.Add(SOLDIER_ATTRIBUTE_TYPE.MAGIC_DEFENSE, new TupleClass<int>(magicDefence));

        int hp = (attType < 2 ? 0 : m_cofig.iTwoActiveHp) + (attType < 3 ? 0 : m_cofig.iThreeActiveHp) + (attType < 4 ? 0 : m_cofig.iFourActiveHp);
        dicData.Add(SOLDIER_ATTRIBUTE_TYPE.HP, new TupleClass<int>(hp));

        return dicData;
    }

    private GameConfig.QMSuitConfig m_cofig;
    /// <summary>
    /// Unit type IDs in the order they appear in astEquipUnit.
    /// </summary>
    private List<int> m_equitUnitList = new List<int>();

    /// <summary>
    /// Holds per-tier bonuses only, not cumulative ones; the summed view is built on demand by
    /// GetAllAttributeByUnitCount.
    /// </summary>
    private Dictionary<SuitAttributeType, Dictionary<SOLDIER_ATTRIBUTE_TYPE, object>> m_suitAttributeList = new Dictionary<SuitAttributeType, Dictionary<SOLDIER_ATTRIBUTE_TYPE, object>>();
}

public class QMSuitConfigManager : GenericBaseConfManager<GameConfig.QMSuitConfig>
{
    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        // Clearing first means a second Init rebuilds every SuitConfig instead of keeping the old
        // ones and logging each id as a repeat.
        m_configs.Clear();

        LoadConfigFile("QMSuitConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMSuitConfig config_unit)
    {
        if (config_unit != null)
        {
            int suitId = config_unit.iSuitId;

            if (!m_configs.ContainsKey(suitId))
            {
                // The SuitConfig is built here, so its equipment list and tier bonuses are fixed
                // when the row is loaded.
                SuitConfig config = new SuitConfig(config_unit);
                m_configs.Add(suitId, config);
            }
            else
            {
                UnityMiddleWare.LogError("QMSuitConfigManager AddConfigUnit, the same suit id has existed, id " + suitId);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMSuitConfigManager AddConfigUnit config unit is null !" );
        }
    }

    /// <summary>
    /// A missing suit id logs an error and returns null.
    /// </summary>
    public SuitConfig GetQMSuitConfig(int suitId)
    {
        if(m_configs.ContainsKey(suitId))
        {
            return m_configs[suitId];
        }
        UnityMiddleWare.LogError("QMSuitConfigGetQMSuitConfig, NOT find match suitId for "+suitId);
        return null;
    }

    /// <summary>
    /// Static, so all manager instances share the same suit table.
    /// </summary>
    private static Dictionary<int,SuitConfig> m_configs = new Dictionary<int, SuitConfig>();
}
