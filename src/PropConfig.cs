/// <summary>
/// 真实道具配置表.
/// </summary>
using System;
using System.Collections.Generic;

/// <summary>
/// Read-only view over one QMPropConfig record. Most properties pass a field through, the flag
/// properties turn an int into a bool, and code fields are cast to enums.
/// </summary>
public class PropConfig
{
    /// <summary>
    /// Held by reference, and every property reads from it on each access.
    /// </summary>
    GameConfig.QMPropConfig mConfig;
    /// <summary>
    /// Built once in the constructor; SourceItemList returns this same instance.
    /// </summary>
    List<SourceItem> mSourceItemList = new List<SourceItem>();

    public PropConfig(GameConfig.QMPropConfig propConfig)
    {
        mConfig = propConfig;
        mSourceItemList.Clear();
        // Wraps only the first iSource_count entries of astSource_item_list, so a count of zero
        // gives an empty list. A count larger than the array makes the indexer throw
        // IndexOutOfRangeException.
        for (int i = 0; i < mConfig.iSource_count; i++)
        {
            GameConfig.QMSourceItem qm_source_item = mConfig.astSource_item_list[i];

            SourceItem si = new SourceItem(qm_source_item);
            mSourceItemList.Add(si);
        }
    }

    /// <summary>
    /// 疲劳药剂10001（只读）
    /// </summary>
    public int PropId
    {
        // QMPropConfigManager uses this id as the key of its dictionary.
        get
        {
            return mConfig.iProp_id;
        }
    }
    /// <summary>
    /// 疲劳药剂TextID:49016（只读）
    /// </summary>
    public int NameId
    {
        get
        {
            return mConfig.iName_id;
        }
    }
    /// <summary>
    /// 图标路径（只读）
    /// </summary>
    public string Icon
    {
        get
        {
            // The byte array is decoded again on every read; the result is not cached.
            return CommonTools.GetStringFromByteArr(mConfig.szIcon);
        }
    }
    /// <summary>
    ///  1:资源道具（只读）
    /// </summary>
    public PROP_TYPE Type
    {
        get
        {
            // The cast has no range check, so an undefined number gives an enum value with no
            // named member.
            return (PROP_TYPE)mConfig.iProp_type;
        }
    } 
    /// <summary>
    /// 指向TextTable
    /// </summary>
    public int DescribeId
    {
        get
        {
            return mConfig.iProp_describe;
        }
    }
    /// <summary>
    /// 是否堆叠
    /// </summary>
    public bool IsStack
    {
        get
        {
            // Any nonzero value, negative included, counts as true; only 0 is false. IsOnly,
            // IsSell and IsCanUse follow the same rule.
            if (mConfig.iIs_stack == 0)
            {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// 堆叠上限
    /// </summary>
    public int StackCount
    {
        get
        {
            return mConfig.iStack_count;
        }
    }
    /// <summary>
    /// 是否独一无二，代表游戏中只能存在1个
    /// </summary>
    public bool IsOnly
    {
        get
        {
            if (mConfig.iIs_only == 0)
            {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// 道具是否可出售
    /// </summary>
    public bool IsSell
    {
        get
        {
            if (mConfig.iIs_sell == 0)
            {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// 道具是否可使用
    /// </summary>
    public bool IsCanUse
    {
        get
        {
            if (mConfig.iIs_use == 0)
            {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// 出售价格的货币类型
    /// </summary>
    public GameConfig.enResourceType MoneyType
    {
        get
        {
            // Cast without a range check, like Type.
            return (GameConfig.enResourceType)mConfig.iMoney_type;
        }
    }

    /// <summary>
    /// 出售价格
    /// </summary>
    public int SalePrice
    {
        get
        {
            return mConfig.iPrice_sale;
        }
    }

    /// <summary>
    /// 品质
    /// </summary>
    public ITEM_QUALITY Quality
    {
        get
        {
            // Goes through ConfigTypeConverter instead of a direct cast.
            return ConfigTypeConverter.ConvertItemQuality(mConfig.iIQuality);
        }
    }
    /// <summary>
    /// 使用等级
    /// </summary>
    public int UseLevel
    {
        get
        {
            return mConfig.iNeeded_level;
        }
    }
    /// <summary>
    ///  使用类型
    /// </summary>
    public GameConfig.QMFuncType UseType
    {
        get
        {
            return (GameConfig.QMFuncType)mConfig.iProp_use_type;
        }
    }
    /// <summary>
    /// 使用参数
    /// </summary>
    public int UseParam
    {
        get
        {
            // QMPropConfigManager also uses this value as the key of its chip map.
            return mConfig.iProp_use_param;
        }
    }

    /// <summary>
    /// 使用数量
    /// </summary>
    public int UseCount
    {
        get
        {
            return mConfig.iProp_use_count;
        }
    }
    /// <summary>
    /// 解锁类型
    /// </summary>
    public int SnatchType
    {
        get
        {
            return mConfig.iSnatch_type;
        }
    }
    /// <summary>
    /// 每日可使用次数
    /// </summary>
    public int DailyUseLimit
    {
        get
        {
            return mConfig.iDaily_used_limit;
        }
    }
    /// <summary>
    /// 获取道具的source item list
    /// </summary>
    public List<SourceItem> SourceItemList
    {
        get
        {
            return mSourceItemList;
        }
    }
}
