/*
 * Indexes module-open rows by module type, and a duplicate type logs an error and forces an exit.
 * The table is also exposed statically through Configs. GetCurrentPreviewModule fills a cached
 * list of preview-flagged modules, sorted by open level, on first use after each Init. It then
 * returns the first module that opens above the player's level.
 */
using GameConfig;
using System;
using System.Collections.Generic;

public class QMModuleUnlockConfigManager : GenericBaseConfManager<QMModuleOpenConfig>
{
    private static Dictionary<QMModuleType, QMModuleOpenConfig> m_configs = new Dictionary<QMModuleType, QMModuleOpenConfig>();

    /// <summary>
    /// Filled lazily by GetCurrentPreviewModule and emptied by Init, so it reflects the most recent
    /// load.
    /// </summary>
    private static List<QMModuleOpenConfig> mNeedPreviewModules = new List<QMModuleOpenConfig>();

    public static Dictionary<QMModuleType, QMModuleOpenConfig> Configs
    {
        get
        {
            return m_configs;
        }
    }

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        mNeedPreviewModules.Clear();
        LoadConfigFile("QMModuleOpenConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMModuleOpenConfig config_unit)
    {
        if (config_unit != null)
        {
            QMModuleType moduleType = (QMModuleType)config_unit.iIModuleNameType;

            if (m_configs.ContainsKey(moduleType))
            {
                UnityMiddleWare.LogError("QMModuleOpenConfig AddConfigUnit, repeated module type " + moduleType);
                UnityMiddleWare.ForceExit();
                return;
            }

            m_configs.Add(moduleType, config_unit);
        }
        else
        {
            UnityMiddleWare.LogError("QMModuleOpenConfig AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// A missing type is logged at normal level rather than as an error, and null is returned.
    /// </summary>
    public QMModuleOpenConfig GetModuleUnlockConf(QMModuleType module_type)
    {
        QMModuleOpenConfig module_unlock_conf = null;

        if (m_configs.ContainsKey(module_type) == true)
        {
            module_unlock_conf = m_configs[module_type];
        }
        else
        {
            UnityMiddleWare.Log("QMModuleUnlockConfigManager GetModuleUnlockConf, config unit is not this QMModuleOpenConfig !" + module_type);
        }

        return module_unlock_conf;
    }

    /// <summary>
    /// Collects the open levels of modules with iIfPreviewShow == 1 and sorts them ascending. For
    /// each level it adds a module with that level and the flag. With preview levels 20, 10 and 30,
    /// the list is ordered 10, 20, 30.
    /// </summary>
    public QMModuleOpenConfig GetCurrentPreviewModule(int currentPlayerLev)
    {
        if (mNeedPreviewModules.Count == 0)
        {
            List<int> levList = new List<int>();
            foreach (QMModuleType type in m_configs.Keys)
            {
                if (m_configs[type].iIfPreviewShow == 1)
                {
                    levList.Add(m_configs[type].iIModuleOpenLevel);
                }
            }

            levList.Sort();

            for (int i = 0; i < levList.Count; i++)
            {
                foreach (QMModuleType type in m_configs.Keys)
                {
                    if (m_configs[type].iIModuleOpenLevel == levList[i]
                        && m_configs[type].iIfPreviewShow == 1)
                    {
                        mNeedPreviewModules.Add(m_configs[type]);
                        break;
                    }
                }
            }
        }

        QMModuleOpenConfig retVal = null;

        for (int i = 0; i < mNeedPreviewModules.Count; i++)
        {
            // The comparison is strict, so a module opening at the player's own level is skipped.
            // A player at level 10 gets the level-20 module, and at level 30 or above gets null.
            if (mNeedPreviewModules[i].iIModuleOpenLevel > currentPlayerLev)
            {
                retVal = mNeedPreviewModules[i];
                break;
            }
        }

        return retVal;
    }
}
