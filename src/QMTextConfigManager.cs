/*
 * Loads seven English text tables into one shared id-to-string map and records every character
 * that appears in them. Init clears the map, queues each table with LoadConfigFile and hands off
 * to the base loader. FinishLoadFile reads the rows of each finished table into AddConfigUnit, and
 * calls LoadOver once no queued file names remain. GetStringByTextID serves lookups, and
 * GetAllString returns the collected characters once.
 */
using GameConfig;
using System;
using System.Collections.Generic;
using System.Text;

public class QMTextConfigManager : GenericBaseConfManager<QMTextEnglishConfig>
{
    /// <summary>
    /// Indexed by character code: a slot holds its own character once that character has appeared
    /// in loaded text, and stays '\0' otherwise.
    /// </summary>
    private char[] mCharList;
    /// <summary>
    /// Static, so every instance shares it, and a text id must be unique across all seven tables,
    /// not only within one.
    /// </summary>
    private static Dictionary<int, string> m_configs = new Dictionary<int, string>();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        mCharList = new char[65535];
        LoadConfigFile("QMTextEnglishConfig");
        LoadConfigFile("QMTextEquipNameEnglishConfig");
        LoadConfigFile("QMTextTotalEnglishConfig");
        LoadConfigFile("QMSkillEnglishTextConfig");
        LoadConfigFile("QMTextTutorialEnglishConfig");
        LoadConfigFile("QMTextMonsterEnglishConfig");
        LoadConfigFile("QMTextModuleOpenEnglishConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMTextEnglishConfig config_unit)
    {
        if (config_unit != null)
        {
            int id = config_unit.iText_id;
            if (m_configs.ContainsKey(id))
            {
                UnityMiddleWare.LogError("QMTextMainConfigManager AddConfigUnit, repeated text_id " + id);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                // Only the decoded string is stored, not the unit, which matters because
                // FinishLoadFile passes the same unit object for every row.
                string value = CommonTools.GetStringFromByteArr(config_unit.szText_english_string);
                for (int i = 0; i < value.Length; ++i)
                {
                    char ch = value[i];
                    this.mCharList[ch] = ch;
                }

                m_configs.Add(id, value);
            }
        }
        else
            UnityMiddleWare.LogError("QMTextMainConfigManager AddConfigUnit, config unit is null !");
    }

    public string GetStringByTextID(int text_id)
    {
        if (m_configs.ContainsKey(text_id))
            return m_configs[text_id];
        else
        {
            UnityMiddleWare.LogWarning("QMTextMainConfigManager GetStringByTextID, not find match text for id " + text_id);
            return "unknown error: " + text_id;
        }
    }
    public string GetAllString()
    {
        if(this.mCharList != null)
        {
            // Walks the codes in ascending order, so each seen character appears once, sorted by
            // code: loaded texts "bab" and "c" give "abc".
            StringBuilder sb = new StringBuilder();
            for(int i = 0; i < this.mCharList.Length; ++i)
            {
                if (this.mCharList[i] != '\0')
                    sb.Append(this.mCharList[i]);
            }

            // Releases the table, so later calls return an empty string until Init allocates it
            // again.
            this.mCharList = null;
            return sb.ToString();
        }
        return string.Empty;
    }

    protected override void FinishLoadFile(ConfigWWWLoader loader)
    {
        if (loader != null)
        {
            QMTextEnglishConfig unit = new QMTextEnglishConfig();
            for (int i = 0; i < loader.GetUnitCount(); ++i)
            {
                int ret;
                if ((ret = loader.ReadOneUnitFromConfig(unit)) != 0)
                    UnityMiddleWare.LogError("QMTextMainConfigManager FinishLoadFile, failed to read unit from config file " + loader.LoadedFile + ", ret " + ret);
                else
                    AddConfigUnit(unit);
            }

            string loaded_file = loader.LoadedFile;
            // A file counts as done even if some of its rows failed to read; LoadOver fires when
            // the last queued name is removed.
            m_conf_file_names.Remove(loaded_file);
            if (m_conf_file_names.Count <= 0)
                LoadOver();
        }
    }
}
