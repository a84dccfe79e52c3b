/*
 * Loads hero unlock rows keyed by hero id into a static table and answers lookups, a sorted list
 * of ids, and debug-build consistency checks. Init clears the table before loading. A repeated
 * hero id ends the program through ForceExit, and each accepted row has its normal attack rates
 * checked. GetAllHeroId sorts ids by the illustration id of their unlock rows, while
 * GetAllHeroUnlockConf sorts the rows by iOrder.
 */
using System;
using System.Collections.Generic;
using GameConfig;
using UnityEngine;

public class QMHeroUnlcokConfigManager : GenericBaseConfManager<GameConfig.QMHeroUnlockConfig>
{
    static private Dictionary<int, GameConfig.QMHeroUnlockConfig> m_configs = new Dictionary<int, GameConfig.QMHeroUnlockConfig>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMHeroUnlockConfig");
        base.Init(load_over_delg);
    }

    /// <summary>
    /// Only defers to the base class and does no extra work once the file is loaded.
    /// </summary>
    protected override void FinishLoadFile(ConfigWWWLoader loader)
    {
        base.FinishLoadFile(loader);
    }

    protected override void AddConfigUnit(GameConfig.QMHeroUnlockConfig config_unit)
    {
        if (config_unit != null)
        {
            int hero_class_id = config_unit.iHero_id;

            if (m_configs.ContainsKey(hero_class_id) == false)
            {
                m_configs.Add(hero_class_id, config_unit);

                // The check runs after the row is stored, so a bad rate sum is logged but the row
                // stays in the table.
                CheckNormalAttackRate (config_unit);
            }
            else
            {
                UnityMiddleWare.LogError("QMHeroUnlockConfig AddConfigUnit, repeated soldier race " + hero_class_id);
                UnityMiddleWare.ForceExit();
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMHeroUnlockConfig AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// In debug builds only, sums iRate over the whole astNormal_attacks array, not just the first
    /// iTotal_normal_attack entries, and logs unless the sum is 100 (for example rates 50, 30 and
    /// 20). Rows with no normal attacks are skipped.
    /// </summary>
    private void CheckNormalAttackRate(QMHeroUnlockConfig config_unit)
    {
        if (Debug.isDebugBuild)
        {
            if (config_unit.iTotal_normal_attack > 0)
            {
                int totalRate = 0;
                for (int i = 0; i < config_unit.astNormal_attacks.Length; i++)
                {
                    totalRate += config_unit.astNormal_attacks[i].iRate;
                }

                if (totalRate != 100)
                {
                    UnityMiddleWare.LogError("QMHeroUnlockConfig CheckNormalAttackRate, config astNormal_attacks iRate tatal is not 100 ! " + config_unit.iHero_id);
                }
            }
        }
    }

    /// <summary>
    /// Treats iOrder as 1-based and sets one bit per order. Orders 1..N for N heroes should fill
    /// the low N bits, and any gap leaves a bit in missingBits. With orders 1, 2 and 4 for three
    /// heroes, orderBits is 0b1011 against a target of 0b0111.
    /// </summary>
    private void CheckHeroOrder()
    {
        if (Debug.isDebugBuild)
        {
            int orderBits = 0;

            List<QMHeroUnlockConfig> heroList = GetAllHeroUnlockConf();

            for (int i = 0; i < heroList.Count; i++)
            {
                int order = heroList[i].iOrder;
                // Order 1 sets bit 0, and order 3 sets bit 2.
                orderBits = orderBits | (1 << (order - 1));
            }

            foreach (var config in heroList)
            {
                int order = config.iOrder;
                orderBits = orderBits | (1 << (order - 1));
            }

            // For three heroes the target is 0b0111.
            int target = (1 << heroList.Count) - 1;
            // XOR flags bits set on only one side, so orders beyond the hero count show up as well
            // as gaps. For orders 1, 2 and 4 the result is 0b1100, and the truncated base-2 log
            // below reports 3, the highest flagged bit.
            int missingBits = target ^ orderBits;
            if (missingBits != 0)
            {
                UnityMiddleWare.LogError("QMHeroUnlockConfigManager CheckHeroOrder, no order at " + (int)Mathf.Log(missingBits, 2));
            }
        }
    }

    //public interface
    public QMHeroUnlockConfig GetHeroUnlockConf(int hero_class_id)
    {
        // Returns null with a logged error for an unknown id; Compare calls this for every id it
        // sorts.
        if (m_configs.ContainsKey(hero_class_id))
        {
            return m_configs[hero_class_id];
        }
        else
        {
            UnityMiddleWare.LogError("QMHeroUnlockConfig GetHeroUnlockConf, NOT find match race for " + hero_class_id);
            return null;
        }
    }

    /// <summary>
    /// Returns null, not an empty list, when nothing is loaded; otherwise returns a new list sorted
    /// by ascending iOrder.
    /// </summary>
    private List<QMHeroUnlockConfig> GetAllHeroUnlockConf()
    {
        if (m_configs.Count == 0)
        {
            UnityMiddleWare.LogError("QMHeroUnlockConfig  GetHeroUnlockConfig, config unit is null !");
            return null;
        }
        else
        {
            List<QMHeroUnlockConfig> ret = new List<QMHeroUnlockConfig>();

            ret.AddRange(m_configs.Values);
            ret.Sort(CompareHeroUnlock);

            return ret;
        }
    }

    /// <summary>
    /// Orders by ascending iOrder; equal orders compare as 0.
    /// </summary>
    private int CompareHeroUnlock(QMHeroUnlockConfig left , QMHeroUnlockConfig right)
    {
        if (left.iOrder < right.iOrder)
        {
            return -1;
        }
        if (left.iOrder > right.iOrder)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// Copies the keys and sorts them through Compare, by the illustration id of each hero's unlock
    /// row.
    /// </summary>
    public List<int> GetAllHeroId()
    {
        List<int> ret = new List<int>();
        ret.AddRange(m_configs.Keys);
        ret.Sort(Compare);
        return ret;
    }
    /// <summary>
    /// Never returns 0, even for equal illustration ids, so ties come out in no fixed order. An id
    /// with no unlock row makes configA or configB null.
    /// </summary>
    private int Compare(int a, int b)
    {
        QMHeroUnlockConfig configA = GetHeroUnlockConf(a);
        QMHeroUnlockConfig configB = GetHeroUnlockConf(b);
        if (configA.iIllustration_id < configB.iIllustration_id)
        {
            return -1;
        }
        return 1;
    }

    

}
