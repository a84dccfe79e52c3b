/*
 * A base for battle-record rows that adds, on top of the shared player-info display, a win or loss
 * sprite and a relative time label. Both protected widgets are assigned elsewhere, and each Show
 * method skips its work while its widget is null.
 */
using UnityEngine;
using GameProtocol;
using Activities;
using Display;
using GameConfig;
using Battle2;
using ZoneRequests;
using App.Smithy;

[System.Reflection.Obfuscation(Exclude = true)]
public class BattleRecordItemBasic : PlayerInfoItemBasic
{
    protected UISprite mResult_sprite;

    protected QMUILabelExtend mOccurTime_label;

    public BattleRecordItemBasic()
        : base()
    {
    }

    protected void ShowBattleResult(bool isWin)
    {
        if (mResult_sprite != null)
        {
            if (isWin)
            {
                mResult_sprite.spriteName = GameConst.JINGJINGCHAGN_SHENGLI;
            }
            else
            {
                mResult_sprite.spriteName = GameConst.JINGJINGCHAGN_SHIBAI;
            }
        }
    }

    /// <summary>
    /// Elapsed seconds are server timestamp minus occurTime, floored into the largest unit that
    /// fits and followed by that unit's localized text. For example 90000 is at least a day and
    /// under a week, so it shows 90000 / 86400 = 1 plus text 202085; 29 days show 4 weeks. Months
    /// count as 30 days and years as 365, and a negative elapsed value lands in the under-a-minute
    /// branch.
    /// </summary>
    protected void ShowOccurTime(int occurTime)
    {
        if (mOccurTime_label != null)
        {
            int totalTime = GameUtility.GetServerTimestamp() - occurTime;
            string showStr = string.Empty;
            if (totalTime < 3600)
            {
                if (totalTime < 60)
                {
                    showStr = LocalizedText2.GetTextById(202082);
                }
                else
                {
                    showStr = (totalTime / 60).ToString() + LocalizedText2.GetTextById(202083);
                }
            }
            else if (totalTime < 24 * 60 * 60)
            {
                showStr = (totalTime / 3600).ToString() + LocalizedText2.GetTextById(202084);
            }
            else if (totalTime < 7 * 24 * 60 * 60)
            {
                showStr = (totalTime / (24 * 3600)).ToString() + LocalizedText2.GetTextById(202085);
            }
            else if (totalTime < 30 * 24 * 60 * 60)
            {
                showStr = (totalTime / (7 * 24 * 3600)).ToString() + LocalizedText2.GetTextById(202086);
            }
            else if (totalTime < 365 * 24 * 60 * 60)
            {
                showStr = (totalTime / (30 * 24 * 3600)).ToString() + LocalizedText2.GetTextById(202087);
            }
            else
            {
                showStr = (totalTime / (365 * 24 * 3600)).ToString() + LocalizedText2.GetTextById(202088);
            }
            mOccurTime_label.SetText(showStr);
        }
    }
}
