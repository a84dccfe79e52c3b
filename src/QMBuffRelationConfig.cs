/*
 * Stores how each buff type relates to every other buff type and answers lookups for a pair of
 * types. The manager keeps a static list of (type, BuffRelation) rows sorted ascending by type,
 * and each BuffRelation keeps its own sorted list of (other type, relation). Both lists begin with
 * an UNKNOWN placeholder at index 0 and keep their order with the same backward insertion, which
 * stops the program on a repeated type. Both look up a type the same way: first the element at the
 * index equal to the type's numeric value, then a binary search. GetBuffRelation(type1, type2)
 * finds type1's row, then type2 inside it.
 */
using GameConfig;
using System.Collections.Generic;

class BuffRelation
{
    private const int QMBUFF_TYPE_BASE_VALUE = 1100;
    private List<TupleStruct<BUFF_TYPE, BUFF_RELATION>> m_relation_list = new List<TupleStruct<BUFF_TYPE, BUFF_RELATION>>();

    public BuffRelation(QMBuffRelationConfig relation_config)
    {
        if (null != relation_config)
        {
            BuffType = ConfigTypeConverter.ConvertBuffType(relation_config.iBuff_type);
            InitRelationList(relation_config);

        }else
        {
            UnityMiddleWare.LogError("BuffRelation Constructor, param config is NULL");
        }
    }

    public BUFF_TYPE BuffType { get; private set; }

    void InitRelationList(QMBuffRelationConfig relation_config)
    {
        m_relation_list.Clear();
        // Placeholder at index 0; the binary search in GetBuffRelation starts at 1 and never
        // returns it.
        m_relation_list.Add(new TupleStruct<BUFF_TYPE, BUFF_RELATION>(BUFF_TYPE.UNKNOWN, BUFF_RELATION.UNKNOWN));
        for (int index = 0; index < relation_config.iBuff_type_count; ++index)
        {
            // Column index 0 gives code 1101, index 1 gives 1102, and so on, each converted to a
            // BUFF_TYPE.
            BUFF_TYPE buffType = ConfigTypeConverter.ConvertBuffType(QMBUFF_TYPE_BASE_VALUE + index + 1);
            BUFF_RELATION relation = (BUFF_RELATION)(relation_config.astBuff_type_list[index].iRelation);
            InsertRelation(buffType, relation);
        }
    }

    /// <summary>
    /// Walks back from the end to the last element with a smaller type and inserts right after it,
    /// which keeps the list ascending. Example with [UNKNOWN, A, C] and B between A and C: the walk
    /// stops at A (index 1) and B goes in at index 2. A type equal to an existing one ends the
    /// program.
    /// </summary>
    void InsertRelation(BUFF_TYPE buff_type, BUFF_RELATION relation)
    {
        int index = m_relation_list.Count - 1;
        for (; index >= 0; --index)
        {
            if (buff_type > (m_relation_list[index].Value1))
            {
                break;
            }else if (buff_type == (m_relation_list[index].Value1))
            {
                UnityMiddleWare.LogError("BuffRelation InsertRelation, repeated buff type " + buff_type);
                UnityMiddleWare.ForceExit();
            }
        }

        // Stopping at the last element means the new type is the largest so far, so it is
        // appended.
        if (index == (m_relation_list.Count-1))
        {
            m_relation_list.Add(new TupleStruct<BUFF_TYPE, BUFF_RELATION>(buff_type, relation));
        }else
        {
            m_relation_list.Insert(index + 1, new TupleStruct<BUFF_TYPE, BUFF_RELATION>(buff_type, relation));
        }
    }

    public BUFF_RELATION GetBuffRelation(BUFF_TYPE buff_type)
    {
        // Fast path for lists where a type's numeric value equals its index, for example the type
        // with value 3 stored at index 3; any other case falls through to the binary search.
        int checkIndex = (int)buff_type;
        if (m_relation_list.Count > checkIndex && m_relation_list[checkIndex].Value1 == buff_type)
        {
            return m_relation_list[checkIndex].Value2;
        }
        else
        {
            // Example on [UNKNOWN, A, B, C] looking for C: left 1 and right 3 give mid 2, B is
            // smaller than C so left becomes 3, and mid 3 finds C.
            int left = 1;
            int right = m_relation_list.Count - 1;
            int mid = 0;
            while (left <= right)
            {
                mid = (left + right) / 2;
                if (m_relation_list[mid].Value1 == buff_type)
                {
                    return m_relation_list[mid].Value2;
                }

                if (m_relation_list[mid].Value1 > buff_type)
                {
                    right = mid - 1;
                }
                else
                {
                    left = mid + 1;
                }
            }

            UnityMiddleWare.LogError("BuffRelation not have this type  " + buff_type);
            return BUFF_RELATION.UNKNOWN;
        }
    }

}
public class QMBuffRelationConfigManager : GenericBaseConfManager<QMBuffRelationConfig>
{
    public override void Init(LoadOverDelegate load_over_delg)
    {
        // Clearing and re-adding the placeholder keeps index 0 reserved on every reload.
        m_configs.Clear();
        //添加一个无类型的默认值
        m_configs.Add(new TupleStruct<BUFF_TYPE, BuffRelation>(BUFF_TYPE.UNKNOWN, null));
        LoadConfigFile("QMBuffRelationConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMBuffRelationConfig config_unit)
    {
        if (null != config_unit)
        {
            BUFF_TYPE type = ConfigTypeConverter.ConvertBuffType(config_unit.iBuff_type);
            // Same backward sorted insertion as BuffRelation.InsertRelation, applied to rows keyed
            // by the row's own buff type.
            int index = m_configs.Count - 1;
            for(; index >= 0; --index)
            {
                if (type > (m_configs[index].Value1))
                {
                    break;
                }else if (type == (m_configs[index].Value1))
                {
                    UnityMiddleWare.LogError("QMBuffRelationConfigManager AddConfigUnit, repeated config  BUFF_TYPE" + type);
                    UnityMiddleWare.ForceExit();
                }
            }

            if (index == (m_configs.Count -1))
            {
                m_configs.Add(new TupleStruct<BUFF_TYPE, BuffRelation>(type, new BuffRelation(config_unit)));
            }else
            {
                m_configs.Insert(index + 1, new TupleStruct<BUFF_TYPE, BuffRelation>(type, new BuffRelation(config_unit)));
            }
        }else
        {
            UnityMiddleWare.LogError("QMBuffRelationConfigManager AddConfigUnit, config unit can NOT be NULL ");
        }
    }

    /// <summary>
    /// A missing type1 returns UNKNOWN without logging, while a missing type2 is logged inside
    /// BuffRelation. Passing UNKNOWN as type1 would reach the placeholder's null BuffRelation;
    /// BuffConfig.GetBuffRelation filters UNKNOWN out before calling.
    /// </summary>
    public BUFF_RELATION GetBuffRelation(BUFF_TYPE type1, BUFF_TYPE type2)
    {
        int checkIndex = (int)type1;
        if (m_configs.Count > checkIndex && m_configs[checkIndex].Value1 == type1)
        {
            return m_configs[checkIndex].Value2.GetBuffRelation(type2);
        }
        else
        {
            int left = 1;
            int right = m_configs.Count - 1;
            int mid = 0;
            while (left <= right)
            {
                mid = (left + right) / 2;
                if (m_configs[mid].Value1 == type1)
                {
                    return m_configs[mid].Value2.GetBuffRelation(type2);
                }

                if (m_configs[mid].Value1 > type1)
                {
                    right = mid - 1;
                }
                else
                {
                    left = mid + 1;
                }
            }

            return BUFF_RELATION.UNKNOWN;
        }
    }

    /// <summary>
    /// Static and declared after the methods; shared by every instance.
    /// </summary>
    private static List<TupleStruct<BUFF_TYPE, BuffRelation>> m_configs = new List<TupleStruct<BUFF_TYPE, BuffRelation>>();
}
