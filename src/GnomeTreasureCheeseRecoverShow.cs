/*
 * Shows cheese recovery info. Awake writes fixed labels and a description with the recovery
 * interval in minutes and the amount per interval. TimeCountDowns updates the time until the next
 * recovery, the time until full, and the current clock. OnEnable refreshes at once, and Update
 * refreshes again after each accumulated second.
 */
using UnityEngine;

using GameConfig;
using GameProtocol;
using Display;
using Activities;

[System.Reflection.Obfuscation(Exclude = true)]

/// <summary>
/// 类名：GnomeTreasureCheeseRecoverShow
/// 描述：侏儒奶酪回复时间显示
/// </summary>
public class GnomeTreasureCheeseRecoverShow : MonoBehaviour
{
    Transform m_text;
    Transform m_one_label;
    Transform m_one_text;
    Transform m_all_label;
    Transform m_all_text;
    Transform m_curren_time;
    Transform mCurrentText;

    float mTimeCounter = 0;

    void Awake()
    {
        m_text = transform.FindChild(UIName2ObjName.A3IA701);
        m_one_label = transform.FindChild(UIName2ObjName.AOA729);
        m_one_text = transform.FindChild(UIName2ObjName.AOA8E6D);
        m_all_label = transform.FindChild(UIName2ObjName.A15B604);
        m_all_text = transform.FindChild(UIName2ObjName.A15C6F8);
        m_curren_time = transform.FindChild(UIName2ObjName.A15H1B4);
        mCurrentText = transform.FindChild(UIName2ObjName.A15F9FA);

        m_one_label.GetComponent<QMUILabelExtend>().SetText(17765);
        m_all_label.GetComponent<QMUILabelExtend>().SetText(17766);
        mCurrentText.GetComponent<QMUILabelExtend>().SetText(135958);

        QMGnomeTreasureSnatchConfig mConfig = QMConfigCenter.Instance.GnomeTreasureSnatchConfigMgr.Config;
        // The interval is stored in seconds and shown as whole minutes, so 1800 gives "30".
        string numText = (mConfig.iRecoverTime / 60).ToString();
        LocalizedText2 text = new LocalizedText2(17764, ColorTag.Tone1, numText, mConfig.iRecoverAmount.ToString());

        m_text.GetComponent<QMUILabelExtend>().SetText(text);
    }

    void OnEnable()
    {
        mTimeCounter = 0;
        TimeCountDowns();
    }

    // Update is called once per frame
    void Update()
    {
        // The counter restarts at 0, so refreshes come at least one second apart and the overshoot
        // is not carried over.
        if (mTimeCounter >= 1)
        {
            mTimeCounter = 0;
            TimeCountDowns();
        }

        mTimeCounter += Time.deltaTime;

    }
    void TimeCountDowns()
    {
        QMGnomeTreasureSnatchConfig mConfig = QMConfigCenter.Instance.GnomeTreasureSnatchConfigMgr.Config;
        int curNum = MineTreasureManager.RestCheese();       
        // At or above the max, both countdowns are 0; otherwise the full countdown covers the
        // missing amount, max minus current.
        int restTime = curNum >= mConfig.iMaxRecoverAmount ? 0 : GetRestTimeOfRecovering(mConfig.iRecoverAmount);
        int allRestTime = curNum >= mConfig.iMaxRecoverAmount ? 0 : GetRestTimeOfRecovering(mConfig.iMaxRecoverAmount - curNum);

        m_one_text.GetComponent<QMUILabelExtend>().SetText(GameUtility.FormatHoursMinutesSeconds(restTime));
        m_all_text.GetComponent<QMUILabelExtend>().SetText(GameUtility.FormatHoursMinutesSeconds(allRestTime));
        m_curren_time.GetComponent<QMUILabelExtend>().SetText(GameUtility.GetCurrentClockText());
    }


    int GetRestTimeOfRecovering(int recoverNumber)
    {
        // Zero or negative amounts need no time.
        if (recoverNumber <= 0)
        {
            return 0;
        }

        QMGnomeTreasureSnatchConfig mConfig = QMConfigCenter.Instance.GnomeTreasureSnatchConfigMgr.Config;
        // Time left is MineTreasureManager.PendingRefreshCount, plus one interval per whole
        // multiple of the recover amount, minus the server timestamp. The division is integer, so
        // amount 2 and recoverNumber 5 count 2 intervals.
        int time = MineTreasureManager.PendingRefreshCount +
                mConfig.iRecoverTime * (recoverNumber / mConfig.iRecoverAmount) - GameUtility.GetServerTimestamp();

        // A result at or below 0 becomes 0.
        return time <= 0 ? 0 : time;
    }
}
