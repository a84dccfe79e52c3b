/*
 * Plain holder of a rank index, a player id and a world id, filled by the rank converter. Rank
 * index and player id use getter/setter method pairs rather than properties.
 */
using GameProtocol;
using UnityEngine;
using App.Smithy;

namespace App.Smithy
{
	public class RankEntry
	{
		public int RankIndex() { return m_rankIndex; }
		public void RankIndex(int value) { m_rankIndex = value; }
		public int PlayerId() { return m_playerId; }
		public void PlayerId(int value) { m_playerId = value; }
		public int WorldId {
			get { return m_worldId; }
			set { m_worldId = value; }
		}
		private int m_rankIndex;
		private int m_playerId;
		private int m_worldId;
	}
}
