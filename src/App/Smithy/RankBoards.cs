/*
 * Holds static ranking lists that each turn protocol player summaries into entries. Each
 * conversion also stores the summary in PlayerSimpleInfoCache, so loading any list fills that
 * cache as a side effect.
 */
using GameProtocol;
using UnityEngine;
using App.Smithy;
using Battle2;
namespace App.Smithy
{
	public class RankBoards
	{
		/// <summary>
		/// These stay null until InitRanks runs, so any call on them before then throws.
		/// </summary>
		public static AnalyzedList<int,BasicPlayerSummary> RoleIdCache = null;
		public static AnalyzedList<RankEntry,BasicPlayerSummary> MainRank = null;
		public static AnalyzedList<RankEntry,BasicPlayerSummary> WorldRank;
		public static AnalyzedList<RankEntry,BasicPlayerSummary> PowerRank;
		public static AnalyzedList<RankEntry,BasicPlayerSummary> LevelRank;
		public static AnalyzedList<RankEntry,BasicPlayerSummary> FightRank;
		public static AnalyzedList<RankEntry,BasicPlayerSummary> ArenaRank;

		/// <summary>
		/// The index is the position Load passes, which is the element index plus startIndex, so it
		/// becomes the entry's rank index.
		/// </summary>
		private static RankEntry RankOrderAnalyze(BasicPlayerSummary p, int index)
		{
			RankEntry live = new RankEntry();
			live.RankIndex(index);
			live.PlayerId((int)p.iRoleId);
			live.WorldId = (int)p.iWorldId;
			PlayerSimpleInfoCache.Instance().StoreSummary(p);
			return live;
		}

		public static void InitRanks()
		{
			MainRank = new AnalyzedList<RankEntry, BasicPlayerSummary>(RankOrderAnalyze);
			LevelRank = new AnalyzedList<RankEntry, BasicPlayerSummary>(RankOrderAnalyze);
			FightRank = new AnalyzedList<RankEntry, BasicPlayerSummary>(RankOrderAnalyze);
			ArenaRank = new AnalyzedList<RankEntry, BasicPlayerSummary>(RankOrderAnalyze);
			WorldRank = new AnalyzedList<RankEntry, BasicPlayerSummary>(RankOrderAnalyze);
			PowerRank = new AnalyzedList<RankEntry, BasicPlayerSummary>(RankOrderAnalyze);
			// Unlike the boards, this list keeps only the role ids and drops the position.
			RoleIdCache = new AnalyzedList<int, BasicPlayerSummary>((bps, index) =>
			{
				int playerId = (int)bps.iRoleId;
				PlayerSimpleInfoCache.Instance().StoreSummary(bps);
				return playerId;
			});
		}
	}
}
