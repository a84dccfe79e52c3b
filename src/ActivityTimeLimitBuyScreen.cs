/*
 * Fills the list of a limited buy activity with buy entries in place of the base convert entries.
 * It resets the scroll panel and makes one child per exchange entry, naming each by its index.
 * Each child gets its ActivityTimeLimitBuyItem reused or added, is initialized with the activity
 * and its entry, and the table is then repositioned.
 */
using UnityEngine;
using System.Reflection;
using GameProtocol;
using Display;

[ObfuscationAttribute(Exclude = true)]
public class ActivityTimeLimitBuyScreen : ActivityTimeLimitConvertScreen
{
    #region Override

    protected override void FillConvertItemList()
    {
        mPanelTran.localPosition = mPanelPosition;
        mPanelTran.GetComponent<UIPanel>().clipRange = mPanelRange;
        SpringPanel sp = mPanelTran.GetComponent<SpringPanel>();
        if (null != sp)
        {
            Object.DestroyImmediate(sp);
        }

        mConvertItemTranList = GameUtility.GetOrCreateChildObjects(mTableTran, mConvertDataList.Count);

        if (null != mConvertItemTranList)
        {
            mConvertItemList.Clear();
            for (int i = 0; i < mConvertItemTranList.Count; i++)
            {
                // Each child is named by its index in the ItemTranNameFormat format, so child i
                // always holds entry i of the data list.
                mConvertItemTranList[i].name = ActivityCommonDefine.PrefabName + i.ToString(ActivityCommonDefine.ItemTranNameFormat);
                ActivityTimeLimitConvertItem convertItem = mConvertItemTranList[i].GetComponent<ActivityTimeLimitBuyItem>();
                if (null == convertItem)
                    convertItem = mConvertItemTranList[i].AddComponent<ActivityTimeLimitBuyItem>();
                convertItem.Init(mConvertData, mConvertDataList[i]);
                mConvertItemList.Add(convertItem);
            }
            UITable rewardTable = mTableTran.GetComponent<UITable>();
            rewardTable.Reposition();
        }
    }

    #endregion
}
