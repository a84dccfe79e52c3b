/*
 * Builds the candidate lists for the smithy's two operations, decomposing and reliving, from the
 * player's heroes, equipment, jewelry and chip bags. Each method starts from the player's current
 * collection and drops entries that are in a lineup, equipped or rejected by a config table. It
 * then orders the survivors through SmithySorter.SortAccessories or a local comparer and trims the
 * list to the requested size, where an amount of zero means no limit. No state is kept between
 * calls; every result is rebuilt from GameContext and QMConfigCenter.
 */
using System.Collections.Generic;
using Battle2;
using Buffs;
using IntroBehaviours;
using Traps;

namespace App.Smithy
{
    /// <summary>
    /// Candidate filters for decomposition; every member is static and keeps no state.
    /// </summary>
    public class DecomposeSelector
    {
        #region 英雄相关筛选
        /// <summary>
        /// 查找符合分解英雄
        /// </summary>
        public static List<Hero> GetHeroDecomposeCandidates(int amount)
        {
            // Three passes narrow the player's heroes. The first keeps those with a positive
            // DecomposeAmount, the second drops any whose Uid is in the fight or friend soldier
            // lists, and the third drops any whose current star exceeds the base star from the
            // hero unlock config.
            List<Hero> filtedHeros = new List<Hero>();

            //将数量大于0的英雄提取出来
            List<Hero> heroDatas = GameContext.GetInstance().GetPlayer().GetAllHeroes();
            for (int i = 0; i < heroDatas.Count; i++)
            {
                if (heroDatas[i].DecomposeAmount() > 0)
                {
                    filtedHeros.Add(heroDatas[i]);
                }
            }

            //将已上阵的英雄去除
            for (int i = filtedHeros.Count - 1; i >= 0; i--)
            {
                // Walking backward means each RemoveAt shifts only entries already checked. A hero
                // in both the fight and the friend list is removed once, because the else branch
                // stops a second removal at the same index.
                if (GameContext.GetInstance().GetPlayer().GetFightSoldiers().Contains(filtedHeros[i].Uid()))
                {
                    filtedHeros.RemoveAt(i);
                }
                else if (GameContext.GetInstance().GetPlayer().GetFriendSoldiers().Contains(filtedHeros[i].Uid()))
                {
                    filtedHeros.RemoveAt(i);
                }
            }

            //将星级高于基础星级的去除
            for (int i = filtedHeros.Count - 1; i >= 0; i--)
            {
                bool cantNotDecompose = false;

                //世界表里的星级
                GameConfig.QMHeroUnlockConfig heroUnlockConf = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(filtedHeros[i].ConfigId());
                // Base star comes from the unlock config keyed by the hero's ConfigId. A hero
                // raised above it, for example base 3 and current 4, is not offered for
                // decomposition, while 3 against 3 stays.
                int originStar = heroUnlockConf.iBase_stars;

                int star = filtedHeros[i].Star();
                cantNotDecompose = star > originStar;

                if (cantNotDecompose)
                {
                    filtedHeros.RemoveAt(i);
                }
            }

            // Sorting comes before the trim, so a limit keeps the front of the DECOMPOSE order.
            // Example: 7 candidates with amount 5 call RemoveRange(5, 2) and return 5. Amount 0,
            // or a count at or below the limit, leaves the list whole.
            filtedHeros = SmithySorter.SortAccessories(filtedHeros, SmithyScreen.OperationType.DECOMPOSE);
            if (amount != 0 && filtedHeros.Count > amount)
            {
                filtedHeros.RemoveRange(amount, filtedHeros.Count - amount);
            }

            return filtedHeros;
        }
        #endregion

        #region 装备筛选
        /// <summary>
        /// Collects equipment that is not in a lineup, shown by a FightIndex of -1, and whose
        /// resolve config exists with iIs_resolve set to 1. That config is found by quality and
        /// ObtainedTime, and a missing config excludes the item.
        /// </summary>
        public static List<NormalEquipment> GetEquipDecomposeCandidates(int amount)
        {
            List<NormalEquipment> filteredEquipDatas = new List<NormalEquipment>();
            foreach (NormalEquipment equipData in GameContext.GetInstance().GetPlayer().GetEquipList())
            {
                //已上阵的装备不能用来分解等操作
                if (((EquipmentBase)equipData).FightIndex == -1)
                {
                    GameConfig.QMEquipmentResolveConfig equipResolveConf = QMConfigCenter.Instance.EquipResolveConfigManager.GetEquipResolveConfig(equipData.GetQuality(), equipData.ObtainedTime);
                    if (equipResolveConf != null && equipResolveConf.iIs_resolve == 1)
                    {
                        filteredEquipDatas.Add(equipData);
                    }
                }
            }

            filteredEquipDatas = SmithySorter.SortAccessories(filteredEquipDatas, SmithyScreen.OperationType.DECOMPOSE);
            if (amount != 0 && filteredEquipDatas.Count > amount)
            {
                filteredEquipDatas.RemoveRange(amount, filteredEquipDatas.Count - amount);
            }

            return filteredEquipDatas;
        }

        /// <summary>
        /// 首饰分解数据筛选
        /// </summary>
        public static List<JewelryItem2> GetJewelryDecomposeCandidates(int amount)
        {
            // Removes entries from the list GetJewelryList returns, walking from the end so the
            // indexes still to visit stay valid. A piece stays only when the quality train config
            // allows decomposing its ItemId, its FightIndex is -1 and its ItemCount is zero or
            // less.
            List<JewelryItem2> filteredEquipDatas = GameContext.GetInstance().GetPlayer().GetJewelryList();
            for (int i = filteredEquipDatas.Count - 1; i >= 0; i--)
            {
                JewelryItem2 jewelryInfo = filteredEquipDatas[i];
                bool bCanSale = QMConfigCenter.Instance.JewelryQualityTrainConfigManager.CheckIfCanDecompose(((ItemBase)jewelryInfo).ItemId());

                if (!bCanSale)
                {
                    filteredEquipDatas.RemoveAt(i);
                }
                else if (((EquipmentBase)jewelryInfo).FightIndex != -1)
                {
                    //已穿戴的首饰无法被替卖
                    filteredEquipDatas.RemoveAt(i);
                }
                else if (jewelryInfo.ItemCount() > 0)
                {
                    filteredEquipDatas.RemoveAt(i);
                }
            }

            // Same sort-then-trim as the other selectors, using the DECOMPOSE order.
            filteredEquipDatas = SmithySorter.SortAccessories(filteredEquipDatas, SmithyScreen.OperationType.DECOMPOSE);
            if (amount != 0 && filteredEquipDatas.Count > amount)
            {
                filteredEquipDatas.RemoveRange(amount, filteredEquipDatas.Count - amount);
            }

            return filteredEquipDatas;
        }
        #endregion

        #region 材料
        public static List<PropItem> GetHeroChips(int amount)
        {
            List<PropItem> filteredChipDatas = new List<PropItem>();
            // Hero chips come only from CHIP_BAG; with no such bag the empty list is returned at
            // once, before any sort.
            BagContainer tempBag = GameContext.GetInstance().GetPlayer().GetBagManager().GetBag(GameConfig.QMBagType.CHIP_BAG);
            if (tempBag == null)
            {
                return filteredChipDatas;
            }

            filteredChipDatas.Clear();
            for (int i = 0; i < tempBag.Items().Count; i++)
            {
                BagSlot grid = tempBag.Items()[i];
                PropItem data = grid.Item() as PropItem;
                // Slots whose item is not a PropItem give null from the as cast and are skipped,
                // as are props whose HasSlot() value is not PROP_HERO_CHIP.
                if (data != null && data.HasSlot() == PROP_TYPE.PROP_HERO_CHIP)
                {
                    filteredChipDatas.Add(data);
                }
            }

            // Uses CompareHeroChips instead of SmithySorter, then trims to amount, with zero
            // meaning no limit.
            filteredChipDatas.Sort(CompareHeroChips);
            if (amount != 0 && filteredChipDatas.Count > amount)
            {
                filteredChipDatas.RemoveRange(amount, filteredChipDatas.Count - amount);
            }

            return filteredChipDatas;
        }

        public static List<PropItem> GetEquipChips(int amount)
        {
            List<PropItem> filteredChips = new List<PropItem>();
            // Equipment chips come from EQUIP_CHIP_BAG and must report PROP_EQUIP_CHIP; a missing
            // bag yields an empty list.
            BagContainer tempBag = GameContext.GetInstance().GetPlayer().GetBagManager().GetBag(GameConfig.QMBagType.EQUIP_CHIP_BAG);
            if (tempBag == null)
            {
                return filteredChips;
            }

            filteredChips.Clear();
            for (int i = 0; i < tempBag.Items().Count; i++)
            {
                BagSlot grid = tempBag.Items()[i];
                PropItem data = grid.Item() as PropItem;
                if (data != null && data.HasSlot() == PROP_TYPE.PROP_EQUIP_CHIP)
                {
                    filteredChips.Add(data);
                }
            }

            // Sorted with CompareEquipChips, which looks up an equipment config for each chip as
            // the sort compares it.
            filteredChips.Sort(CompareEquipChips);
            if (amount != 0 && filteredChips.Count > amount)
            {
                filteredChips.RemoveRange(amount, filteredChips.Count - amount);
            }

            return filteredChips;
        }
        #endregion

        /// <summary>
        /// Orders hero chips by three keys. Chips whose ItemCount reaches their UseCount come
        /// first, then lower quality before higher, then smaller counts before larger. Example:
        /// left count 10 with UseCount 5 against right count 3 with UseCount 5 returns -1, so left
        /// sorts ahead whatever the quality. If both fall short, a quality 2 chip precedes a
        /// quality 4 one.
        /// </summary>
        static int CompareHeroChips(PropItem left, PropItem right)
        {
            bool leftEnough = ((ItemBase)left).ItemCount() >= left.UseCount();
            bool rightEnough = ((ItemBase)right).ItemCount() >= right.UseCount();
            if (leftEnough && !rightEnough)
            {
                return -1;
            }
            else if (!leftEnough && rightEnough)
            {
                return 1;
            }
            else
            {
                int leftQuality = (int)left.GetQuality();
                int rightQuality = (int)right.GetQuality();
                if (leftQuality > rightQuality)
                {
                    return 1;
                }
                else if (leftQuality < rightQuality)
                {
                    return -1;
                }
                else
                {
                    if (((ItemBase)left).ItemCount() > ((ItemBase)right).ItemCount())
                    {
                        return 1;
                    }
                    else if (((ItemBase)left).ItemCount() < ((ItemBase)right).ItemCount())
                    {
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
        }

        /// <summary>
        /// Orders equipment chips by ascending quality, then ascending AssignMark, then ascending
        /// ItemCount, then ascending EquipPos, and returns 0 only when all four match.
        /// </summary>
        static int CompareEquipChips(PropItem left, PropItem right)
        {
            if ((int)left.GetQuality() > (int)right.GetQuality())
            {
                return 1;
            }
            else if ((int)left.GetQuality() < (int)right.GetQuality())
            {
                return -1;
            }
            else
            {
                // Configs are looked up by each chip's ObtainedTime() value and read without a
                // null check. Every equipment chip that ties on quality therefore needs a matching
                // EquipmentConfigManager entry.
                EquipConfig leftConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(left.ObtainedTime());
                EquipConfig rightConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(right.ObtainedTime());

                if (leftConfig.AssignMark > rightConfig.AssignMark)
                {
                    return 1;
                }
                else if (leftConfig.AssignMark < rightConfig.AssignMark)
                {
                    return -1;
                }
                else
                {
                    if (((ItemBase)left).ItemCount() > ((ItemBase)right).ItemCount())
                    {
                        return 1;
                    }
                    else if (((ItemBase)left).ItemCount() < ((ItemBase)right).ItemCount())
                    {
                        return -1;
                    }
                    else
                    {
                        if (leftConfig.EquipPos < rightConfig.EquipPos)
                        {
                            return -1;
                        }
                        else if (leftConfig.EquipPos > rightConfig.EquipPos)
                        {
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }
            }        
        }
    }

    /// <summary>
    /// Candidate filters for reliving. ReliveScreen resets a relived hero or item, so these filters
    /// keep what has been raised above its base state.
    /// </summary>
    public class ReliveSelector
    {
        #region 英雄相关筛选
        public static List<Hero> GetHeroReliveCandidates(int amount)
        {
            // Copies the hero list into a new List, so the removals below leave the player's own
            // list untouched.
            List<Hero> filtedHeros = new List<Hero>(GameContext.GetInstance().GetPlayer().GetAllHeroes());
            List<Hero> lockedDatas = new List<Hero>();
            lockedDatas.Clear();

            //先将已上阵的英雄去掉
            for (int i = filtedHeros.Count - 1; i >= 0; i--)
            {
                if (GameContext.GetInstance().GetPlayer().GetFightSoldiers().Contains(filtedHeros[i].Uid()))
                {
                    filtedHeros.RemoveAt(i);
                }
                else if (GameContext.GetInstance().GetPlayer().GetFriendSoldiers().Contains(filtedHeros[i].Uid()))
                {
                    filtedHeros.RemoveAt(i);
                }
            }

            //再将不符合条件的去除
            for (int i = 0; i < filtedHeros.Count; i++)
            {
                // isLastCross is true when HeroJourneyManager has no refreshes left and its
                // current cross minus one equals the total. It does not depend on the hero, so
                // every pass computes the same value.
                bool isLastCross = HeroJourneyManager.GetInstance().GetLeftRefreshTimes() == 0 && HeroJourneyManager.GetInstance().GetCurCross() - 1 == HeroJourneyManager.GetInstance().GetTotalCross();
                // A hero is locked when its AttackBonusRate is below 1 outside the last cross, or
                // when its DefenseBonusRate is below 100 in any case. Locked heroes are gathered
                // first and removed in a second loop, because removing during this forward loop
                // would skip the entry after each removal.
                if ((filtedHeros[i].AttackBonusRate() < 1f && !isLastCross) || filtedHeros[i].DefenseBonusRate() < 100f)
                {
                    lockedDatas.Add(filtedHeros[i]);
                }
            }
            for (int i = 0; i < lockedDatas.Count; i++)
            {
                if (filtedHeros.Contains(lockedDatas[i]))
                {
                    filtedHeros.Remove(lockedDatas[i]);
                }
            }

            //将没有培养过的去除
            for (int i = filtedHeros.Count - 1; i >= 0; i--)
            {
                Hero data = filtedHeros[i];
                bool cantNotDecompose = false;

                //世界表里的星级
                GameConfig.QMHeroUnlockConfig heroUnlockConf = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(data.ConfigId());
                int originStar = heroUnlockConf.iBase_stars;

                int star = data.Star();
                cantNotDecompose = star > originStar;

                // A hero with TrainLevel at most 1, DegreeStage at most 0 and a star not above
                // base has nothing to reset and is dropped. Every other hero must have a stars
                // config for its aptitude and star, since ReliveScreen reads the relive cost from
                // that same config.
                if (data.TrainLevel() <= 1 && data.DegreeStage() <= 0 && !cantNotDecompose)
                {
                    filtedHeros.RemoveAt(i);
                }
                else
                {
                    GameConfig.QMHeroStarsConfig qmHeroStarsConfig = QMConfigCenter.Instance.HeroStarsConfigManager.GetHeroStarsConfig(data.Config().IAptitude, data.Star());
                    if (qmHeroStarsConfig == null)
                    {
                        filtedHeros.RemoveAt(i);
                    }
                }
            }

            filtedHeros = SmithySorter.SortAccessories(filtedHeros, SmithyScreen.OperationType.RELIVE);
            if (amount != 0 && filtedHeros.Count > amount)
            {
                filtedHeros.RemoveRange(amount, filtedHeros.Count - amount);
            }

            return filtedHeros;
        }
        #endregion

        #region 装备筛选
        /// <summary>
        /// Same unequipped and resolve-config test as decomposition, but keyed on iIs_relive
        /// instead of iIs_resolve.
        /// </summary>
        public static List<NormalEquipment> GetEquipReliveCandidates(int amount)
        {
            List<NormalEquipment> filteredEquipDatas = new List<NormalEquipment>();
            foreach (NormalEquipment equipData in GameContext.GetInstance().GetPlayer().GetEquipList())
            {
                //已上阵的装备不能用来分解等操作
                if (((EquipmentBase)equipData).FightIndex == -1)
                {
                    GameConfig.QMEquipmentResolveConfig equipResolveConf = QMConfigCenter.Instance.EquipResolveConfigManager.GetEquipResolveConfig(equipData.GetQuality(), equipData.ObtainedTime);
                    if (equipResolveConf != null && equipResolveConf.iIs_relive == 1)
                    {
                        filteredEquipDatas.Add(equipData);
                    }
                }
            }

            for (int i = filteredEquipDatas.Count - 1; i >= 0; i--)
            {
                // Equipment at level 1 or below that is not refined has nothing to reset. A
                // refined level 1 piece stays, as does any piece above level 1.
                if (((EquipmentBase)filteredEquipDatas[i]).GetLevel() <= 1 && !filteredEquipDatas[i].IsRefined())
                {
                    filteredEquipDatas.RemoveAt(i);
                }
            }

            filteredEquipDatas = SmithySorter.SortAccessories(filteredEquipDatas, SmithyScreen.OperationType.RELIVE);
            if (amount != 0 && filteredEquipDatas.Count > amount)
            {
                filteredEquipDatas.RemoveRange(amount, filteredEquipDatas.Count - amount);
            }

            return filteredEquipDatas;
        }

        public static List<JewelryItem2> GetJewelryReliveCandidates(int amount)
        {
            // Jewelry stays when its ItemId passes CheckIfCanRelive, its FightIndex is -1, and it
            // has either a level above 1 or an ItemCount above zero. The decompose filter rejects
            // any positive ItemCount, so that test runs the other way there.
            List<JewelryItem2> filteredEquipDatas = GameContext.GetInstance().GetPlayer().GetJewelryList();
            for (int i = filteredEquipDatas.Count - 1; i >= 0; i--)
            {
                JewelryItem2 jewelryInfo = filteredEquipDatas[i];
                bool bCanSale = QMConfigCenter.Instance.JewelryQualityTrainConfigManager.CheckIfCanRelive(((ItemBase)jewelryInfo).ItemId());

                if (!bCanSale)
                {
                    filteredEquipDatas.RemoveAt(i);
                }
                else if (((EquipmentBase)jewelryInfo).FightIndex != -1)
                {
                    //已穿戴的首饰无法被替卖
                    filteredEquipDatas.RemoveAt(i);
                }
                else if (((EquipmentBase)filteredEquipDatas[i]).GetLevel() <= 1 && filteredEquipDatas[i].ItemCount() <= 0)
                {
                    filteredEquipDatas.RemoveAt(i);
                }
            }

            filteredEquipDatas = SmithySorter.SortAccessories(filteredEquipDatas, SmithyScreen.OperationType.RELIVE);
            if (amount != 0 && filteredEquipDatas.Count > amount)
            {
                filteredEquipDatas.RemoveRange(amount, filteredEquipDatas.Count - amount);
            }

            return filteredEquipDatas;
        }
        #endregion
    }
}
