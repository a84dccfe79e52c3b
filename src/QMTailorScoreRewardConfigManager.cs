/*
 * Groups tailor score reward rows by iPreviewID into lists held in a static dictionary, keeping
 * load order within each group. Init clears the groups before loading so a reload does not append
 * rows twice, and a null row is ignored without logging.
 */
using System.Collections.Generic;
using UnityEngine;

public class QMTailorScoreRewardConfigManager : GenericBaseConfManager<GameConfig.QMTailorScoreRewardConfig>
{
    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {

        m_preViewIdList.Clear();

        LoadConfigFile("QMTailorScoreRewardConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMTailorScoreRewardConfig config_unit)
    {
        if (config_unit != null)
        {
            if (!m_preViewIdList.ContainsKey(config_unit.iPreviewID))
            {
                List<GameConfig.QMTailorScoreRewardConfig> list = new List<GameConfig.QMTailorScoreRewardConfig>();
                list.Add(config_unit);
                m_preViewIdList.Add(config_unit.iPreviewID, list);
            }
            else
            {
                // The stored list is fetched and appended to in place, and removing and re-adding
                // the key stores that same list again.
                List<GameConfig.QMTailorScoreRewardConfig> list = new List<GameConfig.QMTailorScoreRewardConfig>();
                list = m_preViewIdList[config_unit.iPreviewID];
                list.Add(config_unit);
                m_preViewIdList.Remove(config_unit.iPreviewID);
                m_preViewIdList.Add(config_unit.iPreviewID, list);
            }
        }
    }

    /// <summary>
    /// Returns the stored list itself, so changes made by a caller alter the cached group. An
    /// unknown ID logs an error and returns a new empty list rather than null.
    /// </summary>
    public List<GameConfig.QMTailorScoreRewardConfig> GetPreViewList(int preViewID)
    {
        List<GameConfig.QMTailorScoreRewardConfig> list =new List<GameConfig.QMTailorScoreRewardConfig>();
        if (m_preViewIdList.ContainsKey(preViewID))
        {
            list = m_preViewIdList[preViewID];
        }
        else
        {
            UnityMiddleWare.LogError("QMTailorScoreRewardConfig has not preViewID ==" + preViewID);
        }
        return list;
    }

    private static Dictionary<int, List<GameConfig.QMTailorScoreRewardConfig>> m_preViewIdList = new Dictionary<int, List<GameConfig.QMTailorScoreRewardConfig>>();
}
