using System.Collections.Generic;

namespace Traps
{
    // What the zone login fills in beside the player's own fields.
    public partial class PlayerData
    {
        private bool m_is_initialized;
        private uint m_account_id;
        private int m_last_recover_time;
        private List<int> m_hero_form_order = new List<int>();

        public void SetInitialized(bool value) { m_is_initialized = value; }

        public void SetAccountId(uint value) { m_account_id = value; }

        public void SetLastRecoverTime(int value) { m_last_recover_time = value; }

        public void SetHeroFormOrder(List<int> order) { m_hero_form_order = order; }

        // The third special text marker after level (m) and VIP level (r): the player's nickname.
        public string j() { return GetNick(); }
    }
}
