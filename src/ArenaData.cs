using System.Collections.Generic;
using App.Smithy;
using GameProtocol;

/// <summary>
/// The arena's ranking list as the server last sent it (Zone_FightBaseData_Response and
/// Zone_PVPRankList_Notify). It is kept apart from FightPlayerList, which holds the opponents
/// around the player, and its rows have the same shape.
/// </summary>
public static class ArenaData
{
    public class ArenaOrder : FightPlayerList.PlayerInfo
    {
    }

    private static List<ArenaOrder> m_orders = new List<ArenaOrder>();

    /// <summary>Replaces the whole list and sorts it by rank.</summary>
    public static void SetInfoAboutTop3Screen(List<FightInfo> infos)
    {
        m_orders.Clear();
        foreach (FightInfo info in infos)
        {
            ArenaOrder order = new ArenaOrder();
            order.Order = info.iIndex;
            order.Lev = info.iRoleLv;
            order.Name = info.strName;
            order.FightValue = info.iFightValue;
            order.PlayerId = (int)info.iRoleID;
            order.PlayerIcon = (int)info.iPicid;
            order.VipLev = info.iVipLv;
            order.TalentIndex = info.iTalian;
            order.SocietyName = info.strGuildName;
            m_orders.Add(order);
        }
        m_orders.Sort((left, right) => left.Order.CompareTo(right.Order));
    }

    public static List<ArenaOrder> GetArenaOrders()
    {
        return new List<ArenaOrder>(m_orders);
    }

    public static List<ArenaOrder> GetPlayersOrderInfos()
    {
        return GetArenaOrders();
    }
}
