/*
 * Keeps snatch config rows in a static list and finds the row for a given snatch type and target
 * type. GetConfigByAcc chains lookups. It asks the prop config manager for the chips an ID needs
 * and takes the first chip's snatch type. It then looks that type up for the player target through
 * the config center's snatch manager.
 */
using System.Collections.Generic;
using GameConfig;

/// <summary>
/// 夺宝配置管理
/// </summary>
public class SnatchConfigManager : GenericBaseConfManager<QMSnatchConfig>
{
    // snatch数据
    private static List<QMSnatchConfig> mConfigs = new List<QMSnatchConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        mConfigs.Clear();

        LoadConfigFile("QMSnatchConfig");

        base.Init(load_over_delg);
    }

    // 添加一个配置单元
    protected override void AddConfigUnit(QMSnatchConfig config_unit)
    {
        if (config_unit != null)
        {
            mConfigs.Add(config_unit);
        }
        else
        {
            UnityMiddleWare.LogError("SnatchConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// 获取配置项
    /// </summary>
    /// <param name="snatchType">夺宝功能类型: 商铺、野外、爬塔、主线</param>
    /// <param name="stType">夺宝目标类型：玩家(猎物)、NPC(对手)</param>
    public QMSnatchConfig GetConfig(int snatchType, QMSnatchTargetType stType)
    {
        QMSnatchConfig snatchConf = null;

        // Scans the whole list without breaking, so when several rows match, the last one wins.
        // Returns null when none match.
        for (int i = 0; i < mConfigs.Count; ++i)
        {
            if ((mConfigs[i].iTargetType == (int)stType) && (mConfigs[i].iSnatchType == snatchType))
                snatchConf = mConfigs[i];
        }

        return snatchConf;
    }

    public QMSnatchConfig GetConfigByAcc(int accId, QMSnatchTargetType targetType)
    {
        QMSnatchConfig snatchConf = null;

        //1、找到相应碎片的配置信息
        var neededChipList = QMConfigCenter.Instance.PropConfigManager.GetNeededChips(accId);
        // Only the first needed chip decides the snatch type.
        if (neededChipList != null && neededChipList.Count > 0)
        {
            PropConfig chipConf = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(neededChipList[0]);
            if (chipConf != null)
            {
                int snatchType = chipConf.SnatchType;
                // Always queries QMSnatchTargetType.PLAYER, and goes through QMConfigCenter's
                // manager instance rather than this one.
                snatchConf = QMConfigCenter.Instance.SnatchConfigMgr.GetConfig(snatchType, QMSnatchTargetType.PLAYER);
            }
            else
            {
                UnityMiddleWare.LogError("snatch basic config is null");
            }
        }
        else
        {
            // A null or empty chip list is logged and the method returns null.
            UnityMiddleWare.LogError("chips of acc is error: " + accId);
        }

        return snatchConf;
    }
}
