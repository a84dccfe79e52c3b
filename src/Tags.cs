// Child names, prefs keys and text tags of the guild screens (hidden strings: each is a key made from its own name).
public static class Tags
{
    public const string COLORTAG = "COLORTAG", GUILD_STORE_REMIND = "GUILD_STORE_REMIND", GuildShopRefreshNode = "GuildShopRefreshNode",
        GuildStoreGoodsObj = "GuildStoreGoodsObj", GuildStoreRefreshTip = "GuildStoreRefreshTip", MaskObj = "MaskObj",
        RefreshGuildShopCostLabel = "RefreshGuildShopCostLabel", STR_GUILD_REFRESH_PRICE = "STR_GUILD_REFRESH_PRICE", UI_Camera = "UI_Camera";
}
