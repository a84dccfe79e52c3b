/*
 * Loads audio rows from QMAudioConfig into a static dictionary keyed by iAudioID. It offers
 * lookups by id, a copied list of all rows, the dictionary itself and the ids of background music
 * entries. Init empties the dictionary before each reload, and every accessor reads that one
 * shared table.
 */
using System.Collections.Generic;
using GameConfig;

public class QMAudioConfigManager : GenericBaseConfManager<GameConfig.QMAudioConfig>
{
    public QMAudioConfigManager()
    {
    }

    private static Dictionary<int, QMAudioConfig> m_config = new Dictionary<int, QMAudioConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_config.Clear();
        LoadConfigFile("QMAudioConfig");

        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMAudioConfig config_unit)
    {
        if (config_unit != null)
        {
            // Audio ids must be unique; a repeat logs, calls ForceExit and skips the Add that
            // would throw.
            int id = config_unit.iAudioID;
            if (m_config.ContainsKey(id) != false)
            {
                UnityMiddleWare.LogError("QMAudioConfigManager AddConfigUnit, repeated audio id "  + id);
                UnityMiddleWare.ForceExit();
                return;
            }
            m_config.Add(id, config_unit);
        }
        else
        {
            UnityMiddleWare.LogError("QMAudioConfigManager AddConfigUnit, config unit is null !");
        }
    }

    /// <summary>
    /// A missing id is logged and yields null.
    /// </summary>
    public QMAudioConfig GetAudioConfig(int audioID)
    {
        QMAudioConfig result = null;
        if (m_config.ContainsKey(audioID))
        {
            result = m_config[audioID];
        }
        else
        {
            UnityMiddleWare.LogError("QMAudioConfigManager, config unit is null!"+ audioID);
        }

        return result;
    }

    /// <summary>
    /// Builds a new list on each call, so callers can reorder or trim it without touching the
    /// stored table. The entries are still the same row objects.
    /// </summary>
    public List<QMAudioConfig> GetConfigList()
    {
        List<QMAudioConfig> configList = new List<QMAudioConfig>(m_config.Values);
        return configList;
    }

    /// <summary>
    /// Hands out the stored dictionary itself, so any change a caller makes is seen by all later
    /// lookups.
    /// </summary>
    public Dictionary<int, QMAudioConfig> GetAllConfig()
    {
        return m_config;
    }

    /// <summary>
    /// Built on each read by scanning every entry and keeping the ids whose iAudioType equals the
    /// BGM value. The order follows the dictionary's key enumeration.
    /// </summary>
    public List<int> AllBgmIds
    {
        get
        {
            List<int> bgmList = new List<int>();
            foreach (int key in m_config.Keys)
            {
                if(m_config[key].iAudioType==(int)GameConfig.QMAudioType.BGM)
                {
                    bgmList.Add(key);
                }
            }
            return bgmList;
        }
    }
}
