using Display;
using UnityEngine;

/// <summary>
/// The part of the daily task page that orders and lays out its rows; the rest of the page calls
/// SortDailyItemList after each fill, and the energy and money-card rows after each claim.
/// </summary>
public partial class DailyTaskScreen
{
	/// <summary>
	/// Orders the tasks (CompareTaskConfig) and the status entries (CompareTaskStatus), makes one
	/// row per task under the table and binds row i to task i once the table has placed them, as
	/// the achievement page does.
	/// </summary>
	public void SortDailyItemList()
	{
		mDailyTaskList.Sort(CompareTaskConfig);
		mDailyTaskStatusList.Sort(CompareTaskStatus);
		mDailyItemList = GameUtility.GetOrCreateChildObjects(mTable, mDailyTaskList.Count);
		UITable table = mTable.GetComponent<UITable>();
		table.onReposition = OnDailyTaskListReposition;
		table.Reposition();
	}

	private void OnDailyTaskListReposition()
	{
		// Rows are taken top to bottom, so the sorted order is the order on screen.
		mDailyItemList.Sort(CompareGameobjectPos);
		mDailyTaskItemDic.Clear();
		for (int i = 0; i < mDailyItemList.Count; i++)
		{
			mDailyItemList[i].name = DAILY_TASK_ITEM_NAME + i;
			DailyTaskItem item = mDailyItemList[i].GetComponent<DailyTaskItem>();
			if (item == null)
			{
				item = mDailyItemList[i].AddComponent<DailyTaskItem>();
			}
			item.Init(mDailyTaskList[i]);
			mDailyTaskItemDic[mDailyTaskList[i].iTaskId] = item;
		}
	}
}
