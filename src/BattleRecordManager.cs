/*
 * Keeps one static list of arena records. SetPvpRecords replaces the whole list with zone data,
 * turning each PvpHistoryInfo into a read-only BattleRecord. IfRecordsExists and GetBattleRecords
 * read the list, and GetBattleRecords hands out a fresh list, so a caller that adds or removes
 * entries leaves the stored records unchanged.
 */
using System.Collections.Generic;
using GameProtocol;

/// <summary>
/// Keeps the arena (PVP) battle records the zone sent last, for the records screen.
/// </summary>
public static class BattleRecordManager
{
    public class BattleRecord
    {
        public BattleRecord(PvpHistoryInfo info)
        {
            RivalName = info.strAttackName;
            RivalLev = info.iAgainstLv;
            PlayerIcon = info.iPicid;
            VipLev = info.iVipLv;
            TalentLev = info.iTalentid;
            OccurTime = info.iAttackTime;
            // Only how far the rank moved is kept, not which way: old 5 with new 2, and old 2 with
            // new 5, both give 3.
            ChangedOrder = System.Math.Abs(info.iOldIdx - info.iNewIdx);
            // The cast is not checked, so an int with no matching eFightType member is kept as a
            // bare number.
            BattleResult = (eFightType)info.iFightType;
        }

        public string RivalName { get; private set; }
        public int RivalLev { get; private set; }
        public int PlayerIcon { get; private set; }
        public int VipLev { get; private set; }
        public int TalentLev { get; private set; }
        public int OccurTime { get; private set; }
        public int ChangedOrder { get; private set; }
        public eFightType BattleResult { get; private set; }
    }

    private static List<BattleRecord> s_records = new List<BattleRecord>();

    public static void SetPvpRecords(List<PvpHistoryInfo> records)
    {
        // The list is cleared first, so an empty input leaves no records and IfRecordsExists
        // returns false.
        s_records.Clear();
        foreach (PvpHistoryInfo info in records)
        {
            s_records.Add(new BattleRecord(info));
        }
    }

    public static bool IfRecordsExists()
    {
        return s_records.Count > 0;
    }

    public static List<BattleRecord> GetBattleRecords()
    {
        return new List<BattleRecord>(s_records);
    }
}
