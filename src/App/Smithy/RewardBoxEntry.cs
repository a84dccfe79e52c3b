/*
 * Holds one reward box row: its category, box id, required level or count, claim state and the
 * box's items.
 */
using System.Collections.Generic;
using Battle2;
using GameConfig;

namespace App.Smithy
{
	public class RewardBoxEntry
	{
		public RewardCategory Category;
		
		public int BoxId;
		
		public int Level;
		
		public Alignment State;
		
		public List<QMRewardBoxItem> Items = new List<QMRewardBoxItem>();
	}
}
