/*
 * Stores hero friend unlock rows from QMHeroFriendsUnlockConfig in a static dictionary keyed by
 * iIndex and returns them by that index. Init clears the dictionary before loading, so rows from
 * an earlier load are not taken as repeats.
 */
using System.Collections.Generic;

public class QMHeroFriendUnlockConfigManager : GenericBaseConfManager<GameConfig.QMHeroFriendsUnlockConfig>
{
    private static Dictionary<int, GameConfig.QMHeroFriendsUnlockConfig> m_configs = new Dictionary<int, GameConfig.QMHeroFriendsUnlockConfig>();

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_configs.Clear();
        LoadConfigFile("QMHeroFriendsUnlockConfig");
        base.Init(load_over_delg);
    }

    protected override void AddConfigUnit(GameConfig.QMHeroFriendsUnlockConfig config_unit)
    {
        if (config_unit != null)
        {
            int index = config_unit.iIndex;
            // A repeated index is logged and ends the program through ForceExit.
            if (m_configs.ContainsKey(index))
            {
                UnityMiddleWare.LogError(index + " repeated ");
                UnityMiddleWare.ForceExit();
            }
            else
            {
                m_configs.Add(index, config_unit);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMHeroFriendUnlockConfigManager AddConfigUnit, config unit is null !");
        }
    }

    public GameConfig.QMHeroFriendsUnlockConfig GetHeroFriendsUnlockConfig(int index)
    {
        // A missing index is logged and gives null.
        if (m_configs.ContainsKey(index))
        {
            return m_configs[index];
        }
        else
        {
            UnityMiddleWare.LogError("QMHeroFriendUnlockConfigManager GetHeroFriendsUnlockConfig configs is not this index  +" + index);
        }

        return null;
    }

}
