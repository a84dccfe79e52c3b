/*
 * Shows a time-limited treasure activity's score, its time span and a list of score rewards. Init
 * must run with the activity before anything is filled in, since it loads the configs and the
 * activity that the fill methods read. Awake caches the panel's starting position and clip range.
 * The list fill restores them each time, so a rebuild always starts scrolled to the top. Reward
 * items are bound only in the table's reposition callback, after sorting them by layout position.
 */
using System.Collections.Generic;
using Display;
using GameConfig;
using IntroBehaviours;
using Strings;
using UnityEngine;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ScoreRewardScreen : BaseUI
{
    private Transform mTran;
    private TimeLimitTreasureActivity mTreasureData;
    private QMTimeLimitTreasureConfig mTreasureConfig;
    private List<QMTimeLimitTreasureScoreRewardConfig> mScoreRewardContentList;
    private List<GameObject> mRewardObjList;

    #region UI
    private Transform mPanel;
    private Transform mTable;
    #endregion

    /// <summary>
    /// Cached once in Awake and reapplied in FillScoreRewardList to reset the scroll.
    /// </summary>
    private Vector3 mPanelPosition = Vector3.zero;
    private Vector4 mPanelRange = Vector4.zero;

    private void Awake()
    {
        mTran = transform;
        UIEventListener.Get(mTran.FindChild(EncodedStringCache.od()).gameObject).onClick = OnCloseClick;
        mPanel = mTran.FindChild(EncodedStringCache.aGn());
        mTable = mTran.FindChild(EncodedStringCache.aGO());
        mPanelPosition = mPanel.localPosition;
        mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;
    }

    #region logic
    /// <summary>
    /// EndLogic runs immediately because enabling needs no extra work. The content is filled by
    /// Init.
    /// </summary>
    protected override void LogicOnEnable()
    {
        EndLogic();
    }

    protected override void LogicOnDisable()
    {
    }
    #endregion

    public void Init(TimeLimitTreasureActivity atltd)
    {
        mTreasureData = atltd;
        // Both lookups key on the activity id read through the ActivityEntry cast of the same
        // object.
        mTreasureConfig = QMConfigCenter.Instance.TimeLimitTreasureConfigManager.GetTimeLimitTreasureConfig(((Activities.ActivityEntry)mTreasureData).GetActivityId());
        mScoreRewardContentList = QMConfigCenter.Instance.TimeLimitTreasureScoreRewardConfigManager.GetTimeLimitTreasureRewardConfig(((Activities.ActivityEntry)mTreasureData).GetActivityId());
        Init();
    }

    private void Init()
    {
        FillActivityTimeAndScore();
        FillScoreRewardList();
    }

    private void FillActivityTimeAndScore()
    {
        var uiScoreLabel = mTran.FindChild(EncodedStringCache.aGo());
        string scoreStr = LocalizedText2.GetTextById(270197);
        
        // A GetTitle of 0, or one larger than GetContent, shows the fixed text 13429 instead of a
        // number. For example, 0 or 12 with content 10 show the text, and 7 shows "7".
        if (mTreasureData.GetTitle() == 0 || mTreasureData.GetTitle() > mTreasureData.GetContent())
        {
            scoreStr += LocalizedText2.GetTextByIdColored(13429, ColorTag.Tone9);
        }
        else
        {
            scoreStr += LocalizedText2.ApplyColor(mTreasureData.GetTitle().ToString(), ColorTag.Tone9);
        }
        uiScoreLabel.GetComponent<QMUILabelExtend>().SetText(scoreStr);

        var uiActivityTimeLabel = mTran.FindChild(EncodedStringCache.aGP());
        // Both values are read as seconds and formatted by GetOpenTimeStr.
        string startTime = GetOpenTimeStr(mTreasureData.GetActivityType());
        string endTime = GetOpenTimeStr(mTreasureData.GetEndTime());
        string timeStr = LocalizedText2.GetTextById(270201) + startTime + EncodedStringCache.HO() + endTime;
        uiActivityTimeLabel.GetComponent<QMUILabelExtend>().SetText(LocalizedText2.ApplyColor(timeStr, ColorTag.Tone24));
    }

    private string GetOpenTimeStr(int timeStamp)
    {
        return GameUtility.ToDateTimeFromSeconds(timeStamp).ToString(EncodedStringCache.fw());
    }

    private void FillScoreRewardList()
    {
        // Restores the cached position and clip range, and removes any SpringPanel so that a
        // leftover scroll animation cannot move the panel after the reset.
        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;
        var sp = mPanel.GetComponent<SpringPanel>();
        if (sp != null)
        {
            DestroyImmediate(sp);
        }

        // Requests one child object per reward config.
        mRewardObjList = GameUtility.GetOrCreateChildObjects(mTable, mScoreRewardContentList.Count);
        
        UITable uiTable = mTable.GetComponent<UITable>();
        // The callback is set before Reposition so items are bound after the table has laid them
        // out.
        uiTable.onReposition = OnRewardListReposition;

        uiTable.Reposition();
    }

    private void OnRewardListReposition()
    {
        if (mRewardObjList != null)
        {
            // Sorting by descending y makes list index i the i-th item from the top, so item i is
            // paired with config i.
            mRewardObjList.Sort(CompareGameobjectPos);
            for (int i = 0; i < mRewardObjList.Count; i++)
            {
                var uiScoreItemScript = mRewardObjList[i].GetComponent<ScoreRewardItem>();
                if (uiScoreItemScript == null)
                {
                    uiScoreItemScript = mRewardObjList[i].AddComponent<ScoreRewardItem>();
                }
                uiScoreItemScript.Init(mTreasureData, mScoreRewardContentList[i]);
            }
        }
    }

    /// <summary>
    /// Higher y sorts first. For example, y 0 comes before y -80, which returns -1, and equal
    /// heights return 0.
    /// </summary>
    private int CompareGameobjectPos(GameObject left, GameObject right)
    {
        if (left.transform.localPosition.y > right.transform.localPosition.y)
        {
            return -1;
        }
        else if (left.transform.localPosition.y < right.transform.localPosition.y)
        {
            return 1;
        }
        return 0;
    }

    #region click
    private void OnCloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCORE_REWARD, SCREEN_TYPE.NONE);
    }
    #endregion
}
