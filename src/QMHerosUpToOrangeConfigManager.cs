/*
 * Loads purple-to-orange hero upgrade rows into a static two-level map, keyed by purple hero id
 * and then star level, and builds groups of hero ids that conflict with one another. Each row that
 * reaches AddConfigUnit updates the map and is then passed to HandleHerosFormConflict, which puts
 * the row's purple and orange ids in one group. The query methods read the map to find a row, the
 * lowest star level, or the purple hero for an orange one, and GetConflictHeros returns a hero's
 * group. Init clears both static collections before loading.
 */
using System.Collections.Generic;
using UnityEngine;

//紫将升橙配置
public class QMHerosUpToOrangeConfigManager : GenericBaseConfManager<GameConfig.QMHerosUpToOrangeConfig>
{
    /// <summary>
    /// The outer key is the purple hero id; the inner key is the star level the upgrade starts
    /// from.
    /// </summary>
    private static Dictionary<int, Dictionary<int, GameConfig.QMHerosUpToOrangeConfig>> m_configs = new Dictionary<int, Dictionary<int, GameConfig.QMHerosUpToOrangeConfig>>();
    //下面是与力魔冲突的武将列表
    private static List<List<int>> mHerosFormConflict = new List<List<int>>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        mHerosFormConflict.Clear();
        LoadConfigFile("QMHerosUpToOrangeConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMHerosUpToOrangeConfig config_unit)
    {
        if (config_unit != null)
        {
            int purpleHeroID = config_unit.iHeroID;
            if (m_configs.ContainsKey(purpleHeroID))
            {
                Dictionary<int, GameConfig.QMHerosUpToOrangeConfig> dic = m_configs[purpleHeroID];
                int starLevel = config_unit.iHeroStartLevel;
                // A repeated star level for the same hero is reported with Debug.Log rather than
                // as an error, and the first row is kept.
                if (dic.ContainsKey(starLevel))
                {
                    Debug.Log("QMHerosUpToOrangeConfigManager, hero id is: " + purpleHeroID + ", repeated star level: " + starLevel);
                }
                else
                {
                    dic.Add(starLevel, config_unit);
                }
            }
            else
            {
                Dictionary<int, GameConfig.QMHerosUpToOrangeConfig> dic = new Dictionary<int, GameConfig.QMHerosUpToOrangeConfig>();
                dic.Add(config_unit.iHeroStartLevel, config_unit);
                m_configs.Add(purpleHeroID, dic);
            }

            // Runs for every non-null row, even one whose star level was a repeat.
            HandleHerosFormConflict(config_unit);
        }
        else
        {
            UnityMiddleWare.LogError("QMHerosUpToOrangeConfigManager AddConfigUnit, config unit is null !");
        }
    }

    //二维数组用来存储力魔冲突数据
    private void HandleHerosFormConflict(GameConfig.QMHerosUpToOrangeConfig config_unit)
    {
        // Only the first group holding either id is used, and groups are never merged. For
        // example, rows 101→201 and then 102→201 give the group [101, 201] and then [101, 201,
        // 102]. If the purple id sits in one group and the orange id in another, only the first
        // group found gains the missing id.
        List<int> list = null;
        for (int i = 0; i < mHerosFormConflict.Count; i++)
        {
            List<int> temp = mHerosFormConflict[i];
            if (temp.Contains(config_unit.iHeroID) || temp.Contains(config_unit.iOrangeHeroID))
            {
                list = temp;
                break;
            }
        }

        if (null != list)
        {
            if (!list.Contains(config_unit.iHeroID))
            {
                list.Add(config_unit.iHeroID);
            }
            if (!list.Contains(config_unit.iOrangeHeroID))
            {
                list.Add(config_unit.iOrangeHeroID);
            }
        }
        else
        {
            list = new List<int>();
            list.Add(config_unit.iHeroID);
            list.Add(config_unit.iOrangeHeroID);
            mHerosFormConflict.Add(list);
        }
    }

    /// <summary>
    /// Logs and returns null when either the hero or the star level is missing.
    /// </summary>
    public GameConfig.QMHerosUpToOrangeConfig GetConfig(int purpleHeroID, int curStarLevel)
    {
        GameConfig.QMHerosUpToOrangeConfig config = null;
        if (m_configs.ContainsKey(purpleHeroID))
        {
            Dictionary<int, GameConfig.QMHerosUpToOrangeConfig> dic = m_configs[purpleHeroID];
            if (dic.ContainsKey(curStarLevel))
            {
                config = dic[curStarLevel];
            }
            else
            {
                UnityMiddleWare.LogError("not contains star level, hero id: " + purpleHeroID + ", star level: " + curStarLevel);
            }
        }
        else
        {
            UnityMiddleWare.LogError("not contains purple hero id: " + purpleHeroID);
        }

        return config;
    }

    public int GetMinStarLevel(int purpleHeroID)
    {
        int level = 0;

        if (m_configs.ContainsKey(purpleHeroID))
        {
            // Sorts a copy of the star-level keys in ascending order and takes the first, so keys
            // 3, 1 and 2 give 1. An unknown hero is logged and gives 0.
            List<int> levelList = new List<int>();
            levelList.AddRange(m_configs[purpleHeroID].Keys);

            levelList.Sort();
            level = levelList[0];
        }
        else
        {
            UnityMiddleWare.LogError("not contains purple hero id: " + purpleHeroID);
        }

        return level;
    }

    public bool CouldUpToOrange(int heroID)
    {
        // True when the hero has at least one upgrade row, at any star level.
        bool couldUp = m_configs.ContainsKey(heroID);

        return couldUp;
    }

    /// <summary>
    /// 通过橙将ID获取紫将ID
    /// </summary>
    public int GetPurpleHeroID(int orangeHeroID)
    {
        // Looks only at the first row each inner dictionary yields and stops at the first purple
        // hero whose row names this orange id. Returns 0 when no row matches.
        int purpleHeroID = 0;

        foreach (int i in m_configs.Keys)
        {
            Dictionary<int, GameConfig.QMHerosUpToOrangeConfig> dic = m_configs[i];
            foreach (int j in dic.Keys)
            {
                if (orangeHeroID == dic[j].iOrangeHeroID)
                {
                    purpleHeroID = i;
                }
                break;
            }

            if (i == purpleHeroID)
            {
                break;
            }
        }

        return purpleHeroID;
    }

    /// <summary>
    /// 如果是升橙武将,直接提醒不能升
    /// </summary>
    public bool CheckIfUpTo(int heroID)
    {
        // Same scan as GetPurpleHeroID, reporting whether heroID appears as the orange target in
        // the first row enumerated for some purple hero.
        bool bIsUpTo = false;
        foreach (int i in m_configs.Keys)
        {
            Dictionary<int, GameConfig.QMHerosUpToOrangeConfig> dic = m_configs[i];
            foreach (int j in dic.Keys)
            {
                if (heroID == dic[j].iOrangeHeroID)
                {
                    bIsUpTo = true;
                }
                break;
            }

            if (bIsUpTo)
            {
                break;
            }
        }

        return bIsUpTo;
    }

    public List<int> GetConflictHeros(int soldierID)
    {
        // Returns the stored group itself, so any change the caller makes alters it. A hero in no
        // group gets a new one-element list holding only its own id.
        List<int> list = null;
        for (int i = 0; i < mHerosFormConflict.Count; i++)
        {
            List<int> temp = mHerosFormConflict[i];
            if (temp.Contains(soldierID))
            {
                list = temp;
                break;
            }
        }

        if (null == list)
        {
            list = new List<int>();
            list.Add(soldierID);
        }

        return list;
    }
}
