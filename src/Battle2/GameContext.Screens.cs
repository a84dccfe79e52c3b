using System.Collections.Generic;
using Traps;

namespace Battle2
{
    // What the screens ask of the context beside its own fields.
    public partial class GameContext
    {
        // Fight display settings read by MonsterBloodBar (race icons, every role's HP bar); no
        // screen of the program turns them on.
        private bool m_show_fight_role_race;
        private bool m_show_all_fight_role_hp;
        // Players this client has blacklisted (PlayerDetailScreen refuses a buddy request to them).
        private readonly HashSet<int> m_black_players = new HashSet<int>();

        public bool ShowFightRoleRace() => this.m_show_fight_role_race;

        public bool ShowAllFightRoleHp() => this.m_show_all_fight_role_hp;

        public bool IfBlackPlayer(int playerId) => this.m_black_players.Contains(playerId);

        // The ranked enemy whose details just loaded (QualifyingEnemyItem) becomes the defender;
        // the team screen opened next starts the fight.
        public void StartQualifyingBattle(int worldId, int playerId)
        {
            this.CurrentFightListType(FIGHT_LIST_TYPE.BATTLE_LIST_QUALIFYING);
            PlayerDetailInfo detailInfo = PlayerDetailInfoCache.Instance().Find(worldId, playerId);
            if (detailInfo != null)
                this.m_pvp_defend_player = detailInfo.Summary();
        }
    }
}
