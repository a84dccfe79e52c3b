/*
 * Keeps profile icon rows from "QMProfileIconConfig" keyed by iIconID. It answers name lookups,
 * unlock filtering by player and VIP level, and id listings. Init clears and reloads the static
 * table, and repeated ids force an exit.
 */
using System.Collections.Generic;
using GameConfig;

using System.Security.Cryptography;
using ProtoBuf;

public class QMProfileIconCfgManager : GenericBaseConfManager<QMProfileIconConfig>
{
    private static Dictionary<int, QMProfileIconConfig> m_configs = new Dictionary<int, QMProfileIconConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        this.LoadConfigFile("QMProfileIconConfig");
		base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(QMProfileIconConfig config_unit)
    {
        if (config_unit != null)
        {
            int key = config_unit.iIconID;
            if (m_configs.ContainsKey(key))
            {
                UnityMiddleWare.LogError("QMProfileIconCfgManager AddConfigUnit, repeated  id " + key);
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(key, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMProfileIconCfgManager AddConfigUnit, config unit is null !");
        }
    }

	public string GetIconName(int id)
	{
		// Any unknown id falls back to id 1; if id 1 is also absent, the indexer throws
		// KeyNotFoundException.
		id = m_configs.ContainsKey(id) ? id : 1;

		// szIconName is a byte array, turned into text by CommonTools.GetStringFromByteArr.
		return CommonTools.GetStringFromByteArr(m_configs[id].szIconName);
	}

    public List<int> GetIconsFilteredByClient(int player_level,int vip_level)
    {
        List<int> retIcons = new List<int>();
        foreach(int key in m_configs.Keys)
        {
            int lev = 0;
            // iUnlockType is cast to QMHeadImgUnLockType. The team level type checks player_level
            // against iUnlockParamOne, and the VIP level type checks vip_level against it.
            QMHeadImgUnLockType lockType = (QMHeadImgUnLockType)m_configs[key].iUnlockType;
            if(lockType == QMHeadImgUnLockType.EN_UNLOCK_TYPE_TEAMLV)
            {
                lev = player_level;
            }
            else if(lockType == QMHeadImgUnLockType.EN_UNLOCK_TYPE_VIPLV)
            {
                lev = vip_level;
            }

            // Only these two unlock types can be returned, and icons with any other type are left
            // out. With player_level 10, a team-level icon with parameter 10 is included but one
            // with 12 is not.
            if(lockType == QMHeadImgUnLockType.EN_UNLOCK_TYPE_TEAMLV || lockType  == QMHeadImgUnLockType.EN_UNLOCK_TYPE_VIPLV)
            {
                if(lev >= m_configs[key].iUnlockParamOne)
                {
                    retIcons.Add(m_configs[key].iIconID);
                }
            }
        }

        return retIcons;
    }

    public List<int> GetAllIcons()
    {
        List<int> retIcons = new List<int>();

        foreach(int key in m_configs.Keys)
        {
            retIcons.Add(key);
        }

        return retIcons;
    }

    public QMProfileIconConfig GetIconInfo(int id)
    {
        QMProfileIconConfig retValue = null;

        // Unknown ids return null without logging, unlike the fallback in GetIconName.
        if(m_configs.ContainsKey(id))
        {
            retValue = m_configs[id];
        }

        return retValue;
    }
}
