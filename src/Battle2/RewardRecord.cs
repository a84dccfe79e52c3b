/*
 * Holds a reward's id, count and claimed flag. The id and count are fixed at construction through
 * private setters, while the claimed flag can be changed later.
 */
namespace Battle2
{
	using System;
	using System.Linq;
	using UnityEngine;
	public class RewardRecord
	{
		private int mId;
		private int mCount;
		private bool mIsClaimed;
		public RewardRecord(int id, int count, bool isClaimed)
		{
			this.Id(id);
			this.Count(count);
			this.IsClaimed(isClaimed);
		}
		public int Id()
		{
			return this.mId;
		}
		private void Id(int value)
		{
			this.mId = value;
		}
		public int Count()
		{
			return this.mCount;
		}
		private void Count(int value)
		{
			this.mCount = value;
		}
		public bool IsClaimed()
		{
			return this.mIsClaimed;
		}
		public void IsClaimed(bool value)
		{
			this.mIsClaimed = value;
		}
	}
}
