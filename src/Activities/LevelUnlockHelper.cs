/*
 * Static checks shared by activity level buttons: whether the player level unlocks a big level,
 * whether its schedule is currently active, and which lock notice to show. Schedule lookups chain
 * from the activity big-level config to its schedule ID and then to the schedule config.
 */
using UnityEngine;
using GameConfig;
using System.Collections.Generic;
using Display;

namespace Activities
{
    public class LevelUnlockHelper
    {
        /// <summary>
        /// Expects an activity big-level config for the ID; a null schedule result makes
        /// IsScheduleOpen report closed.
        /// </summary>
        public static QMScheduleConfig GetScheduleConfig(int iActivityBigLevelID)
        {
            QMActivityBigLevelConfig BiglevelConfig = QMConfigCenter.Instance.ActivityBigLevelMgr.GetConfig(iActivityBigLevelID);
            return  QMConfigCenter.Instance.ScheduleConfigMgr.GetConfig(BiglevelConfig.iScheduleID);
        }

        /// <summary>
        /// Unknown IDs count as locked. Otherwise the player level must reach iIUnlockLevel: level
        /// 29 against 30 is locked, and level 30 is unlocked.
        /// </summary>
        public static bool IsBigLevelUnlocked(int iActivityBigLevelID)
        {
            QMBigLevelConfig BiglevelConfig = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(iActivityBigLevelID);
            if (BiglevelConfig == null)
            {
                return false;
            }
            if (Battle2.GameContext.GetInstance().GetSelfPlayerData().GetLevel() >= BiglevelConfig.iIUnlockLevel)
            {
                return true;
            }

            return false;
        }

        public static bool IsScheduleOpen(int iActivityBigLevelID)
        {
            bool bIsGuideOpen = false;
            QMScheduleConfig ScheduleConfig = GetScheduleConfig(iActivityBigLevelID);
            if (ScheduleConfig != null)
            {
                bIsGuideOpen = GameUtility.IsScheduleActive(ScheduleConfig.iScheduleID);
            }
            return bIsGuideOpen;
        }

        /// <summary>
        /// Starts with text 202007 and replaces it with the first non-zero lock tip text among the
        /// big level's small levels; for example, tip IDs [0, 305, 410] give 305. A null or
        /// all-zero list keeps the default.
        /// </summary>
        public static void ShowUnlockTip(int iActivityBigLevelID)
        {
            int iTextId = 0;
            string strTip = LocalizedText2.GetTextById(202007);
            List<QMSmallLevelConfig> LstConfig = QMConfigCenter.Instance.SmallLevelConfigManager.GetListSmallLevelConfByBigLevel(iActivityBigLevelID);

            if (LstConfig != null)
            {
                for (int i = 0; i < LstConfig.Count; i++)
                {
                    if (LstConfig[i].iILockTipTextID != 0)
                    {
                        iTextId = LstConfig[i].iILockTipTextID ;
                        break;
                    }
                }
            }
            if (iTextId != 0)
            {
                strTip = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(iTextId);
            }
            
            NoticeManager.Instance.PopNotice(string.Empty, strTip, ColorTag.DefaultNoticeText, App.Smithy.NoticeStyle.DefaultParam);
        }

    }
}
