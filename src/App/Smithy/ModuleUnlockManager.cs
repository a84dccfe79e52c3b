/*
 * Groups module-unlock configs by their open level and, after a fight, works out which modules the
 * player's level gain has newly opened. The expected order is RebuildUnlockConfigs to fill the
 * level map, then RecordLevelBeforeFight to snapshot the level, then CollectNewlyUnlockedModules
 * to fill the two result lists. The level-up screen reads those lists through GetUnlockTextModules
 * and GetUnlockScreenModules. IsModuleUnlocked is a separate check against the current level and
 * VIP type.
 */
using System.Collections.Generic;
using GameConfig;
using Battle2;

namespace App.Smithy
{
    /// <summary>
    /// StaticData上一层的临时数据存储，记录开启时，和关闭时的数据
    /// </summary>
    public class ModuleUnlockManager
    {
        /// <summary>
        /// Created on the first GetInstance call and then kept, so every caller shares the grouped
        /// map, the level snapshot and the result lists.
        /// </summary>
        static ModuleUnlockManager mInstance;
        // 获取新解锁的功能模块的数据
        Dictionary<int, List<QMModuleOpenConfig>> mSortedModuleUnlockConfigDic = new Dictionary<int, List<QMModuleOpenConfig>>();
        /// <summary>
        /// Set by RecordLevelBeforeFight and 1 until then, so a collect without a snapshot scans
        /// from level 2 upward.
        /// </summary>
        int mLevelBeforeFight = 1;
        // 出来的结果
        List<QMModuleOpenConfig> mNewUnlockModuleConfigList_ShowText = new List<QMModuleOpenConfig>();
        /// <summary>
        /// A config can be in both this list and the text list when it passes both checks.
        /// </summary>
        List<QMModuleOpenConfig> mNewUnlockModuleConfigList_ShowGoCheckScreen = new List<QMModuleOpenConfig>();

        public static ModuleUnlockManager GetInstance()
        {
            if (mInstance == null)
            {
                mInstance = new ModuleUnlockManager();
            }
            return mInstance;
        }

        public List<QMModuleOpenConfig> GetUnlockTextModules()
        {
            return mNewUnlockModuleConfigList_ShowText;
        }

        public List<QMModuleOpenConfig> GetUnlockScreenModules()
        {
            return mNewUnlockModuleConfigList_ShowGoCheckScreen;
        }

        public void RebuildUnlockConfigs()
        {
            // The result lists are cleared as well, so results from an earlier collect don't
            // survive a rebuild.
            mSortedModuleUnlockConfigDic.Clear();
            mNewUnlockModuleConfigList_ShowText.Clear();
            mNewUnlockModuleConfigList_ShowGoCheckScreen.Clear();

            foreach (var key in QMModuleUnlockConfigManager.Configs.Keys)
            {
                QMModuleOpenConfig config = QMModuleUnlockConfigManager.Configs[key];
                int levelData = config.iIModuleOpenLevel;
                // Each open level maps to all configs that share it, in the order the source
                // dictionary enumerates them.
                if (mSortedModuleUnlockConfigDic.ContainsKey(levelData))
                {
                    mSortedModuleUnlockConfigDic[levelData].Add(config);
                }
                else
                {
                    List<QMModuleOpenConfig> configTmp = new List<QMModuleOpenConfig>();
                    configTmp.Add(config);
                    mSortedModuleUnlockConfigDic.Add(levelData, configTmp);
                }
            }
        }

        public void RecordLevelBeforeFight()
        {
            mLevelBeforeFight = GameContext.GetInstance().GetPlayerInfo().GetLevel();
        }
        // 激活当前界面的时候捕捉 快照
        public bool CollectNewlyUnlockedModules()
        {
            mNewUnlockModuleConfigList_ShowText.Clear();
            mNewUnlockModuleConfigList_ShowGoCheckScreen.Clear();

            // Both lists are already cleared at this point, so an unchanged level returns false
            // with both lists empty.
            if (GameContext.GetInstance().GetPlayerInfo().GetLevel() == mLevelBeforeFight)
            {
                return false;
            }
            // Scans every gained level but not the starting one: going from 5 to 7 checks levels 6
            // and 7. If the level went down, the loop never runs.
            for (int i = mLevelBeforeFight + 1; i <= GameContext.GetInstance().GetPlayerInfo().GetLevel(); i++)
            {
                if (mSortedModuleUnlockConfigDic.ContainsKey(i))
                {
                    foreach (var item in mSortedModuleUnlockConfigDic[i])
                    {
                        // Both lists require the player's VIP type to reach the config's VIP
                        // threshold, and the text list also needs a non-zero name id.
                        if (item != null && GameContext.GetInstance().GetPlayerInfo().GetVipType() >= item.iIModuleOpenVip && item.iIModuleNameID != 0)
                        {
                            mNewUnlockModuleConfigList_ShowText.Add(item);
                        }
                        // 发现功能开启之后会跳转界面
                        if (item != null && GameContext.GetInstance().GetPlayerInfo().GetVipType() >= item.iIModuleOpenVip && item.iIIfShow == 1)
                        {
                            mNewUnlockModuleConfigList_ShowGoCheckScreen.Add(item);
                        }
                    }
                }
            }

            if (mNewUnlockModuleConfigList_ShowText.Count > 0 || mNewUnlockModuleConfigList_ShowGoCheckScreen.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 检查模块是否已激活
        /// </summary>
        /// <param name="mType"></param>
        /// <returns></returns>
        public bool IsModuleUnlocked(QMModuleType mType)
        {
            QMModuleOpenConfig mConfig = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(mType);
            // A missing config counts as locked; otherwise both the level threshold and the VIP
            // threshold must be met.
            if (mConfig != null && GameContext.GetInstance().GetPlayerInfo().GetLevel() >= mConfig.iIModuleOpenLevel && GameContext.GetInstance().GetPlayerInfo().GetVipType() >= mConfig.iIModuleOpenVip)
            {
                return true;
            }
            return false;
        }

    }
}
