/*
 * Reads one extra-bonus record from "QMPosyExtraConfig". Given a list of inscription ids, it works
 * out which of the record's attribute entries the list satisfies and their summed bonus.
 * GetAllSatisfiedExtraIndex counts the ids per inscription level through the posy config manager,
 * and GetAllExtra adds iAttributepro for the indices it returns. Both read entries through
 * AllExtraInfo, so indices from one line up with the other.
 */
using System.Collections.Generic;
using GameConfig;

using System.Security.Cryptography;
using ProtoBuf;

/// <summary>
/// 銡凶勘啖蚔足偌諮
/// </summary>
public class QMPosyExtraConfigManager : GenericBaseConfManager<QMPosyExtraConfig>
{
    private static QMPosyExtraConfig m_config = null;

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
		// Reset so the record is null until a unit arrives; AllExtraInfo needs a non-null record.
		m_config = null;
        this.LoadConfigFile("QMPosyExtraConfig");
        base.Init(load_over_delg);
    }

    /// <summary>
    /// 婃儂統杅
    /// </summary>
    protected override void AddConfigUnit(QMPosyExtraConfig config_unit)
    {
        if (config_unit != null)
        {
			m_config = config_unit;
        }
        else
        {
            UnityMiddleWare.LogError("QMPosyExtraConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public QMPosyExtraConfig Config
    {
        get
        {
            return m_config;
        }
    }

    /// <summary>
    /// 樟傖訜о儅勘足偌峈敶痓僇諮
    /// </summary>
    public int GetAllExtra(List<int> posiesIDs)
    {
        int extraValue = 0;
        List<GameConfig.QMPosyExtraAttribute> allExtraInfo = AllExtraInfo;
        List<int> allSatisfiedExtraIndex = GetAllSatisfiedExtraIndex(posiesIDs);
        for (int i = 0; i < allSatisfiedExtraIndex.Count; i++)
        {
            extraValue += allExtraInfo[allSatisfiedExtraIndex[i]].iAttributepro;
        }
        return extraValue;
    }

    /// <summary>
    /// 樟傖訜о儅勘足偌懂隅
    /// </summary>
    public System.Collections.Generic.List<GameConfig.QMPosyExtraAttribute> AllExtraInfo
    {
        get
        {
            System.Collections.Generic.List<GameConfig.QMPosyExtraAttribute> list = new System.Collections.Generic.List<GameConfig.QMPosyExtraAttribute>();
            // Copies the first iAttributecount entries of astAttributes into a new list on each
            // access; a count above the array length throws.
            for (int i = m_config.iAttributecount, j = 0; j < i; j++)
            {
                GameConfig.QMPosyExtraAttribute item = m_config.astAttributes[j];
                list.Add(item);
            }
            return list;
        }
    }

    /// <summary>
    /// 樟傖羲腔勘啖
    /// </summary>
    public System.Collections.Generic.List<int> GetAllSatisfiedExtraIndex(System.Collections.Generic.List<int> posiesIDs)
    {
        System.Collections.Generic.List<int> satisfiededExtraIndex = new System.Collections.Generic.List<int>();
        System.Collections.Generic.Dictionary<int, int> posyLevelDic = new System.Collections.Generic.Dictionary<int, int>();
        for (int i = 0; i < posiesIDs.Count; i++)
        {
            // Each id must exist in the posy table: GetConfig returns null for an unknown id, and
            // reading its level would then throw.
            GameConfig.QMInscriptionsConfig posyInfo = QMConfigCenter.Instance.PosyConfigManager.GetConfig(posiesIDs[i]);
            int posyLevel = posyInfo.iInscriptionsLevel;
            if (posyLevelDic.ContainsKey(posyLevel))
            {
                posyLevelDic[posyLevel]++;
            }
            else
            {
                posyLevelDic.Add(posyLevel, 1);
            }
        }
        System.Collections.Generic.List<GameConfig.QMPosyExtraAttribute> allExtraInfo = AllExtraInfo;
        for (int i = 0; i < allExtraInfo.Count; i++)
        {
            GameConfig.QMPosyExtraAttribute extra = allExtraInfo[i];
            int satisfiedPosyCount = 0;
            // An entry counts every inscription at its iPosylv level or higher. Ids at levels 2, 3
            // and 3 give {2:1, 3:2}, so an entry needing 2 at level 3 is met, but one needing 2 at
            // level 4 is not.
            foreach (int posyLevel in posyLevelDic.Keys)
            {
                if (posyLevel >= extra.iPosylv)
                {
                    satisfiedPosyCount += posyLevelDic[posyLevel];
                }
            }
            // An entry with iPosycount 0 or less is met even for an empty id list.
            if (satisfiedPosyCount >= extra.iPosycount)
            {
                satisfiededExtraIndex.Add(i);
            }
        }
        return satisfiededExtraIndex;
    }
}
