/*
 * Computes energy-recovery countdowns and nickname-change prices from the shared config center and
 * the current player's data. Both countdown methods turn an energy shortfall into whole recovery
 * ticks through one private helper. That helper also restarts the player's recovery clock when the
 * countdown reaches zero, so calling either countdown is not read-only. The nickname methods scan
 * the change-nickname cost table for the first entry of a given resource type, then return its
 * amount or its item config, or compare them in an ownership check.
 */
using GameConfig;
using Battle2;
using Display;
namespace App.Smithy
{
    public class PlayerCostHelper
    {
        /// <summary>
        /// Returns the time until the next single recovery tick, not until full energy. Below the
        /// cap it passes one recovery amount, which the helper turns into exactly one tick; at or
        /// above the cap it passes 0 and gets 0 back.
        /// </summary>
        public static int GetRestTimeForFullRecovery()
        {
            // 首先得到体力恢复配置
            QMPlayerEnergyConfig config = QMConfigCenter.Instance.PlayerEnergyConfigMgr.GetConfig();
            int increaseAmount = config.iRecoveringAmount;
            int nCurEnergy = GameContext.GetInstance().GetSelfPlayerData().GetEnergy();
            int nMaxAmount = GameContext.GetInstance().GetSelfPlayerData().GetMaxEnergy();

            // 如果当前玩家的能量值大于等于玩家最大能量值，则恢复能力为0
            if (nCurEnergy >= nMaxAmount)
            {
                increaseAmount = 0;
            }

            return GetRestTimeOfRecoveringEnergy(increaseAmount);
        }

        /// <summary>
        /// 距离恢复全部能量的剩余时间
        /// </summary>
        /// <returns></returns>
        public static int GetRestTimeToMaxEnergy()
        {

            int nCurEnergy = GameContext.GetInstance().GetSelfPlayerData().GetEnergy();
            int nMaxAmount = GameContext.GetInstance().GetSelfPlayerData().GetMaxEnergy();
            // The shortfall stays 0 when energy is at or above the cap, so the helper returns 0
            // without touching the recovery clock. Example: cap 120 and energy 95 give a shortfall
            // of 25.
            int nscause = 0;
            if (nCurEnergy < nMaxAmount)
            {
                nscause = nMaxAmount - nCurEnergy;
            }

            return GetRestTimeOfRecoveringEnergy(nscause);
        }

        /// <summary>
        /// Converts an energy amount into whole recovery ticks, rounding up, and subtracts the time
        /// already elapsed since the last recorded recovery. Amounts of 0 or less return 0 at once.
        /// </summary>
        private static int GetRestTimeOfRecoveringEnergy(int engyAmount)
        {
            int nRestTime = 0;
            if (engyAmount > 0)
            {
                int nRecoverTimes = 1;
                // 首先得到体力恢复配置
                QMPlayerEnergyConfig config = QMConfigCenter.Instance.PlayerEnergyConfigMgr.GetConfig();
                int increaseAmount = config.iRecoveringAmount;

                // Ceiling division. Example: amount 25 with step 10 leaves a remainder of 5, so 25
                // / 10 + 1 = 3 ticks; amount 20 gives exactly 2.
                if (engyAmount % increaseAmount == 0)
                    nRecoverTimes = engyAmount / increaseAmount;
                else
                    nRecoverTimes = engyAmount / increaseAmount + 1;

                // 距离下一次恢复的时间
                int nNextTime = config.iRecoveringInterval;
                int nlastrecoverytime = GameContext.GetInstance().GetSelfPlayerData().GetLastRecoverTime();

                // Example: interval 300, 3 ticks and 120 elapsed since the last recovery give 900
                // - 120 = 780. A negative result means that time has already passed, and it is
                // clamped to 0.
                nRestTime = nNextTime * nRecoverTimes - (GameUtility.GetServerTimestamp() - nlastrecoverytime);
                if (nRestTime < 0)
                {
                    nRestTime = 0;
                }

                // 恢复时间已过。则需要重新记录开始计时时间
                if (nRestTime == 0)
                {
                    // Whenever the countdown is 0, the player's last recovery time is overwritten
                    // with the current server time, so later countdowns measure from this call.
                    GameContext.GetInstance().GetSelfPlayerData().SetLastRecoverTime(GameUtility.GetServerTimestamp());
                }
            }

            return nRestTime;
        }

        // 更改昵称的花费(通币)
        public static int GetNickNameCostPrimary()
        {
            // Stays 0 when no entry uses this resource type; only the first matching entry counts.
            int costAmount = 0;
            System.Collections.Generic.List<QMChangeNickNameCostConfig> ncConfigList = QMConfigCenter.Instance.ChangeNickNameCostCfgMgr.GetAll();
            for (int i = 0; i < ncConfigList.Count; ++i)
            {
                if ((ECONOMY_RESOURCE_TYPE)ncConfigList[i].iCostResourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TONGCOIN)
                {
                    costAmount = ncConfigList[i].iCostAmount;
                    break;
                }
            }

            return costAmount;
        }

        // 更改昵称的花费(钻石)
        public static int GetNickNameCostSecondary()
        {
            // Same scan as the primary cost but for the other currency type; 0 when none matches.
            int costAmount = 0;
            System.Collections.Generic.List<QMChangeNickNameCostConfig> ncConfigList = QMConfigCenter.Instance.ChangeNickNameCostCfgMgr.GetAll();
            for (int i = 0; i < ncConfigList.Count; ++i)
            {
                if ((ECONOMY_RESOURCE_TYPE)ncConfigList[i].iCostResourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_QUANMING_COIN)
                {
                    costAmount = ncConfigList[i].iCostAmount;
                    break;
                }
            }

            return costAmount;
        }

        /// <summary>
        /// 当前玩家改名卡的数量
        /// </summary>
        /// <returns></returns>
        public static int GetOwnedNickNameItemCount()
        {
            // A missing card config yields a count of 0 instead of an item lookup.
            PropConfig cardConfig = GetNickNameItemConfig();
            int owningAmount = 0;
            if (cardConfig != null)
            {
                owningAmount = GameContext.GetInstance().GetSelfPlayerData().CountItemById(cardConfig.PropId);
            }
            return owningAmount;
        }

        /// <summary>
        /// 得到改名卡配置表记录
        /// </summary>
        public static PropConfig GetNickNameItemConfig()
        {
            // The card is found through the same cost entry that the secondary price reads. Its
            // resource id is looked up in the prop table, and null comes back when no entry
            // matches.
            PropConfig propConfig = null;
            System.Collections.Generic.List<QMChangeNickNameCostConfig> ncConfigList = QMConfigCenter.Instance.ChangeNickNameCostCfgMgr.GetAll();
            for (int i = 0; i < ncConfigList.Count; ++i)
            {
                if ((ECONOMY_RESOURCE_TYPE)ncConfigList[i].iCostResourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_QUANMING_COIN)
                {
                    propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(ncConfigList[i].iResourceID);
                    break;
                }
            }

            return propConfig;
        }

        public static bool HasEnoughForNickName()
        {
            bool bHasEnough = false;

            // Compares the owned card count with the secondary cost amount. With no matching entry
            // both sides are 0, so the result is true.
            if (GetOwnedNickNameItemCount() >= GetNickNameCostSecondary())
            {
                bHasEnough = true;
            }
            return bHasEnough;
        }
    }
}
