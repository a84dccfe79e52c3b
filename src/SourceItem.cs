/*
 * Wraps one material source row and, when constructed, parses its comma-separated parameter into a
 * list of integer source IDs.
 */
using GameConfig;
using System.Collections.Generic;

/// <summary>
/// 材料数据来源配置单元
/// </summary>
public class SourceItem 
{
    public SourceItem(QMSourceItem config)
    {
        mConfig = config;
        // Parsing happens once, here. mSourceIdList is already created by its field initializer,
        // so AnalyticParam can use it.
        AnalyticParam();
    }

    protected virtual void AnalyticParam()
    {
        mSourceIdList.Clear();
        string strParm = CommonTools.GetStringFromByteArr(mConfig.szParam);
        if (!string.IsNullOrEmpty(strParm))
        {
            string[] strArray = strParm.Split(',');
            for (int i = 0; i < strArray.Length; ++i)
            {
                // int.Parse throws FormatException on any non-numeric piece, including the empty
                // piece in "1,,2".
                mSourceIdList.Add(int.Parse(strArray[i]));
            }
        }
        else
        {
            // An empty parameter is logged and leaves the list empty.
            UnityMiddleWare.LogError("道具表中的数据来源配置有误，来源参数为空");
        }
    }

    protected QMSourceItem mConfig;
    private List<int> mSourceIdList = new List<int>();

    #region 成员属性
    /// <summary>
    /// 获取来源类型
    /// </summary>
    public QMSourceType Type
    {
        get { return (QMSourceType)(mConfig.iType); }
    }

    /// <summary>
    /// 获取对应类型的来源ID列表
    /// </summary>
    public List<int> SourceIdList
    {
        // Returns the internal list itself, so callers that change it change this item.
        get { return mSourceIdList; }
    }
    #endregion
}
