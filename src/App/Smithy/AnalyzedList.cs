/*
 * Holds a list built by passing each element of an incoming list, with its position, through a
 * converter delegate given at construction. Load replaces the whole list and stamps LastUpdateTime
 * with the server time. Readers get new lists.
 */
using System.Collections.Generic;
using Display;
using UnityEngine;

namespace App.Smithy
{
	public class AnalyzedList<T0,T1>
	{
		private AnalyzeData mAnalyzeData;

		private List<T0> m_DataList = new List<T0>();

		/// <summary>
		/// Stays 0 from construction until the first Load that runs the converter.
		/// </summary>
		public int LastUpdateTime;

		public AnalyzedList(AnalyzeData analyzeData)
		{
			mAnalyzeData = analyzeData;
			LastUpdateTime = 0;
		}

		public bool HasData()
		{
			if(m_DataList.Count > 0)
			{
				return true;
			}
			return false;
		}

		public List<T0> CopyData()
		{
			List<T0> dataList = new List<T0>();
			dataList.AddRange(m_DataList);
			return dataList;
		}

		public List<T0> GetEntries() { return CopyData(); }

		public List<T0> ToIdList() { return CopyData(); }

		public void Load(int startIndex,List<T1> dataList)
		{
			// With a null converter Load does nothing, so the old entries and timestamp stay.
			if(mAnalyzeData != null)
			{
				Reset();
				// With startIndex 20 and three items, the converter gets indices 20, 21 and 22.
				for(int index=0; index<dataList.Count; index++)
				{
					T1 d = dataList[index];
					T0 t0 = mAnalyzeData(d, index + startIndex);
					m_DataList.Add(t0);
				}
				LastUpdateTime = GameUtility.GetServerTimestamp();
			}
		}

		private void Reset()
		{
			m_DataList.Clear();
		}

		public delegate T0 AnalyzeData(T1 r, int index);
	}
}
