/*
 * Orders heroes, equipment or accessories by building a text key for each item and sorting the
 * keys. Each SortAccessories overload wraps its items with their keys in InfoToBeSorted, sorts
 * them with one shared comparer and copies them into a new list, leaving the input list untouched.
 * A key starts with a prefix chosen by quality and operation, then appends numbers that all use
 * one format string. Subtracting a value from 0x5f5e0ff (99,999,999) turns larger values into
 * smaller numbers, so they sort first when the formatted numbers have equal width.
 */
namespace App.Smithy
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Buffs;
    using IntroBehaviours;
    using Strings;
    using Traps;

    public class SmithySorter
    {
        /// <summary>
        /// Each hero's unlock config is read while its key is built. List.Sort is not stable, so
        /// heroes with equal keys may come back in any order.
        /// </summary>
        public static List<Hero> SortAccessories(List<Hero> heroes, SmithyScreen.OperationType oType)
        {
            List<InfoToBeSorted<Hero>> list = new List<InfoToBeSorted<Hero>>();
            foreach (Hero hero in heroes)
            {
                list.Add(new InfoToBeSorted<Hero>(CreateHeroInfoSortIDStr(hero, oType), hero));
            }
            list.Sort(new Comparison<InfoToBeSorted<Hero>>(CompareSortIDStrOfInfoToSort));
            List<Hero> list2 = new List<Hero>();
            foreach (InfoToBeSorted<Hero> info in list)
            {
                list2.Add(info.m_originInfo);
            }
            return list2;
        }

        /// <summary>
        /// Null entries sort after all others and two nulls compare equal. Non-null keys use
        /// string.Compare, which compares by the current culture.
        /// </summary>
        private static int CompareSortIDStrOfInfoToSort<T>(InfoToBeSorted<T> left, InfoToBeSorted<T> right)
        {
            if ((left == null) && (right != null))
            {
                return 1;
            }
            if ((left != null) && (right == null))
            {
                return -1;
            }
            if ((left == null) && (right == null))
            {
                return 0;
            }
            return string.Compare(left.m_sortIDStr, right.m_sortIDStr);
        }

        /// <summary>
        /// For COMPOSE the prefixes run rd, re, rf, rF from white to purple, and RELIVE uses the
        /// same four in reverse, so the quality order under RELIVE is the reverse of COMPOSE's.
        /// Another quality, or an operation that is neither, adds no prefix. The level is then
        /// inverted, and the item id is appended as the final tie breaker.
        /// </summary>
        private static string CreateEquipInfoSortIDStr(NormalEquipment qmEquipInfo, SmithyScreen.OperationType oType)
        {
            StringBuilder builder = new StringBuilder();
            if (qmEquipInfo.GetQuality() == ITEM_QUALITY.IQ_WHITE)
            {
                if (oType == SmithyScreen.OperationType.COMPOSE)
                {
                    builder.Append(EncodedStringCache.rd());
                }
                else if (oType == SmithyScreen.OperationType.RELIVE)
                {
                    builder.Append(EncodedStringCache.rF());
                }
            }
            else if (qmEquipInfo.GetQuality() == ITEM_QUALITY.IQ_GREEN)
            {
                if (oType == SmithyScreen.OperationType.COMPOSE)
                {
                    builder.Append(EncodedStringCache.re());
                }
                else if (oType == SmithyScreen.OperationType.RELIVE)
                {
                    builder.Append(EncodedStringCache.rf());
                }
            }
            else if (qmEquipInfo.GetQuality() == ITEM_QUALITY.IQ_BLUE)
            {
                if (oType == SmithyScreen.OperationType.COMPOSE)
                {
                    builder.Append(EncodedStringCache.rf());
                }
                else if (oType == SmithyScreen.OperationType.RELIVE)
                {
                    builder.Append(EncodedStringCache.re());
                }
            }
            else if (qmEquipInfo.GetQuality() == ITEM_QUALITY.IQ_PURPLE)
            {
                if (oType == SmithyScreen.OperationType.COMPOSE)
                {
                    builder.Append(EncodedStringCache.rF());
                }
                else if (oType == SmithyScreen.OperationType.RELIVE)
                {
                    builder.Append(EncodedStringCache.rd());
                }
            }
            // Example: level 12 gives 99,999,999 - 12 = 99,999,987 and level 13 gives 99,999,986,
            // so level 13 compares lower and sorts first.
            builder.Append((0x5f5e0ffL - ((EquipmentBase)qmEquipInfo).GetLevel()).ToString(EncodedStringCache.rg()));
            builder.Append(((ItemBase)qmEquipInfo).ItemId().ToString(EncodedStringCache.rg()));
            return builder.ToString();
        }

        /// <summary>
        /// The key depends on oType, so the same equipment list can come back in different orders
        /// for COMPOSE and RELIVE.
        /// </summary>
        public static List<NormalEquipment> SortAccessories(List<NormalEquipment> equips, SmithyScreen.OperationType oType)
        {
            List<InfoToBeSorted<NormalEquipment>> list = new List<InfoToBeSorted<NormalEquipment>>();
            foreach (NormalEquipment equip in equips)
            {
                list.Add(new InfoToBeSorted<NormalEquipment>(CreateEquipInfoSortIDStr(equip, oType), equip));
            }
            list.Sort(new Comparison<InfoToBeSorted<NormalEquipment>>(CompareSortIDStrOfInfoToSort));
            List<NormalEquipment> list2 = new List<NormalEquipment>();
            foreach (InfoToBeSorted<NormalEquipment> info in list)
            {
                list2.Add(info.m_originInfo);
            }
            return list2;
        }

        /// <summary>
        /// Green, blue and purple map to rd, re, rf for COMPOSE and to rf, re, rd for RELIVE, so
        /// blue keeps re in both. Any other quality gets rF whatever the operation, and a listed
        /// quality under an operation that is neither gets no prefix. Item count and then level are
        /// inverted, and the item id breaks any remaining ties.
        /// </summary>
        private static string CreateAccInfoSortIDStr(JewelryItem2 accInfo, SmithyScreen.OperationType oType)
        {
            StringBuilder builder = new StringBuilder();
            if (accInfo.GetQuality() == ITEM_QUALITY.IQ_GREEN)
            {
                if (oType == SmithyScreen.OperationType.COMPOSE)
                {
                    builder.Append(EncodedStringCache.rd());
                }
                else if (oType == SmithyScreen.OperationType.RELIVE)
                {
                    builder.Append(EncodedStringCache.rf());
                }
            }
            else if (accInfo.GetQuality() == ITEM_QUALITY.IQ_BLUE)
            {
                if (oType == SmithyScreen.OperationType.COMPOSE)
                {
                    builder.Append(EncodedStringCache.re());
                }
                else if (oType == SmithyScreen.OperationType.RELIVE)
                {
                    builder.Append(EncodedStringCache.re());
                }
            }
            else if (accInfo.GetQuality() == ITEM_QUALITY.IQ_PURPLE)
            {
                if (oType == SmithyScreen.OperationType.COMPOSE)
                {
                    builder.Append(EncodedStringCache.rf());
                }
                else if (oType == SmithyScreen.OperationType.RELIVE)
                {
                    builder.Append(EncodedStringCache.rd());
                }
            }
            else
            {
                builder.Append(EncodedStringCache.rF());
            }
            // The count comes before the level, so within a prefix a larger count outranks a
            // higher level.
            builder.Append((0x5f5e0ffL - accInfo.ItemCount()).ToString(EncodedStringCache.rg()));
            builder.Append((0x5f5e0ffL - ((EquipmentBase)accInfo).GetLevel()).ToString(EncodedStringCache.rg()));
            builder.Append(((ItemBase)accInfo).ItemId().ToString(EncodedStringCache.rg()));
            return builder.ToString();
        }

        /// <summary>
        /// Accessories are ranked by quality prefix, then item count, level and id, in that order.
        /// </summary>
        public static List<JewelryItem2> SortAccessories(List<JewelryItem2> accs, SmithyScreen.OperationType oType)
        {
            List<InfoToBeSorted<JewelryItem2>> list = new List<InfoToBeSorted<JewelryItem2>>();
            foreach (JewelryItem2 acc in accs)
            {
                list.Add(new InfoToBeSorted<JewelryItem2>(CreateAccInfoSortIDStr(acc, oType), acc));
            }
            list.Sort(new Comparison<InfoToBeSorted<JewelryItem2>>(CompareSortIDStrOfInfoToSort));
            List<JewelryItem2> list2 = new List<JewelryItem2>();
            foreach (InfoToBeSorted<JewelryItem2> info in list)
            {
                list2.Add(info.m_originInfo);
            }
            return list2;
        }

        /// <summary>
        /// Here the quality comes from the hero's unlock config and is matched against five
        /// specific codes. COMPOSE maps them to rd, re, rf, rF, rE and RELIVE maps them to the same
        /// five in reverse; any other code gets rG for both operations. Star, then degree stage,
        /// then train level are inverted, and the config id ends the key.
        /// </summary>
        private static string CreateHeroInfoSortIDStr(Hero qmSoldier, SmithyScreen.OperationType oType)
        {
            StringBuilder builder = new StringBuilder();
            GameConfig.QMHeroUnlockConfig heroUnlockConf = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(qmSoldier.ConfigId());
            if (heroUnlockConf.iHero_quality == 0x9c5)
            {
                if (oType == SmithyScreen.OperationType.COMPOSE)
                {
                    builder.Append(EncodedStringCache.rd());
                }
                else if (oType == SmithyScreen.OperationType.RELIVE)
                {
                    builder.Append(EncodedStringCache.rE());
                }
            }
            else if (heroUnlockConf.iHero_quality == 0x9c6)
            {
                if (oType == SmithyScreen.OperationType.COMPOSE)
                {
                    builder.Append(EncodedStringCache.re());
                }
                else if (oType == SmithyScreen.OperationType.RELIVE)
                {
                    builder.Append(EncodedStringCache.rF());
                }
            }
            else if (heroUnlockConf.iHero_quality == 0x9c7)
            {
                if (oType == SmithyScreen.OperationType.COMPOSE)
                {
                    builder.Append(EncodedStringCache.rf());
                }
                else if (oType == SmithyScreen.OperationType.RELIVE)
                {
                    builder.Append(EncodedStringCache.rf());
                }
            }
            else if (heroUnlockConf.iHero_quality == 0x9c8)
            {
                if (oType == SmithyScreen.OperationType.COMPOSE)
                {
                    builder.Append(EncodedStringCache.rF());
                }
                else if (oType == SmithyScreen.OperationType.RELIVE)
                {
                    builder.Append(EncodedStringCache.re());
                }
            }
            else if (heroUnlockConf.iHero_quality == 0x9c9)
            {
                if (oType == SmithyScreen.OperationType.COMPOSE)
                {
                    builder.Append(EncodedStringCache.rE());
                }
                else if (oType == SmithyScreen.OperationType.RELIVE)
                {
                    builder.Append(EncodedStringCache.rd());
                }
            }
            else
            {
                builder.Append(EncodedStringCache.rG());
            }
            // Example: star 5 gives 99,999,994 and star 3 gives 99,999,996, so the five-star hero
            // sorts ahead when the prefixes match.
            builder.Append((0x5f5e0ffL - qmSoldier.Star()).ToString(EncodedStringCache.rg()));
            builder.Append((0x5f5e0ffL - qmSoldier.DegreeStage()).ToString(EncodedStringCache.rg()));
            builder.Append((0x5f5e0ffL - qmSoldier.TrainLevel()).ToString(EncodedStringCache.rg()));
            builder.Append(qmSoldier.ConfigId().ToString(EncodedStringCache.rg()));
            return builder.ToString();
        }

        /// <summary>
        /// Pairs an item with its precomputed key, so each key is built once rather than on every
        /// comparison during the sort.
        /// </summary>
        private class InfoToBeSorted<T>
        {
            public string m_sortIDStr;
            public T m_originInfo;

            public InfoToBeSorted(string sortIDStr, T originInfo)
            {
                this.m_sortIDStr = sortIDStr;
                this.m_originInfo = originInfo;
            }
        }
    }
}
