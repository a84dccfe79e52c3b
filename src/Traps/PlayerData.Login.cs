using System.Collections.Generic;

namespace Traps
{
    // What the zone login fills in beside the player's own fields.
    public partial class PlayerData
    {
        private uint m_account_id;
        private int m_last_recover_time;
        private List<int> m_hero_form_order = new List<int>();

        // The login's end (ServerDataSync) settles the lineup: from then on a lineup change recomputes fight power.
        public void SetInitialized(bool value) { SetFightSettled(value); }

        public void SetAccountId(uint value) { m_account_id = value; }

        public void SetLastRecoverTime(int value) { m_last_recover_time = value; }

        // Energy recovery clock read and restarted by PlayerCostHelper.
        public int GetLastRecoverTime() { return m_last_recover_time; }

        // Icon sprite of a money type: the config resource type that converts to it names the icon.
        public string GetMoneyIconName(ECONOMY_RESOURCE_TYPE moneyType)
        {
            foreach (GameConfig.enResourceType t in System.Enum.GetValues(typeof(GameConfig.enResourceType)))
                if (ConfigTypeConverter.ConvertResourceType((int)t) == moneyType) return QMNGUITools.GetResourceIconName(t);
            return string.Empty;
        }

        // Times a recharge kind was bought (the login board asks about the first recharge).
        public int GetBuyTimes(RECHARGE_TYPE rechargeType)
        {
            GameConfig.QMClientRechargeConfig config = GetRechargeConfigByType(rechargeType);
            return config == null ? 0 : GetRechargeCount(config.iShopID);
        }

        public bool HasFirstReward() { return GetFirstRechargeState() != 0; }

        public int GetPowderLevel() { return GetGraverLevel(); }

        public int GetLimits() { return GetFunctionFlags(); }

        public List<Hero> GetAllSoulInfos() { return GetAllHeroes(); }

        public int GetEnergyPoints() { return GetEnergy(); }

        public int GetJoypoints() { return GetResourceCount(ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_JOYPOINT); }

        // Helper-hero slots open with the player's level (ScreenFriendsItem shows the unlock level).
        public int GetHeroFriendsMaxOpenNumber() { return GetLevel(); }

        // Paid currency of the time-limited hero recruit.
        public int GetWorldAmount() { return GetDiamond(); }

        public QualifyingData QualifyingGoods { get { return GetQualifyingData(); } }

        public QualifyingData GetShop() { return GetQualifyingData(); }

        public void SetHeroFormOrder(List<int> order) { m_hero_form_order = order; }
    }
}
