/*
 * Shows the daily free-energy row of the daily task screen. It works out which of three energy
 * slots (lunch, dinner, night) applies at the current server second of day, then fills the row's
 * labels, icon and claim button from that slot's config. The slot is recomputed on enable, every
 * 30 real seconds in Update, and whenever the server answers a claim, and Init always follows so
 * the view matches the new state. A click sends a claim for the current slot. The reply arrives
 * through the protocol callback registered only while the component is enabled, which also asks
 * the parent screen to re-sort its items.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Display;
using ZoneRequests;
using Strings;
using Traps;
using IntroBehaviours;
using Battle2;
using Game.Requests;
using App.Smithy;
using GameConfig;
using GameProtocol;

[System.Reflection.Obfuscation(Exclude = true)]
public class DailyEnergyAdd : MonoBehaviour
{
    /// <summary>
    /// Optional owner; when set, it is asked to re-sort its list after a claim reply.
    /// </summary>
    public DailyTaskScreen mParentScreen;
    private Transform mTran;
    /// <summary>
    /// The slot currently shown, always one of the three cached configs below. It is chosen by
    /// GetCurrentDailyTaskConfig and read by Init, GetTaskScore and the claim reply.
    /// </summary>
    private QMGetEnergyConfig mCurrentEnergyConfig;
    private QMGetEnergyConfig mLunchEnergyConfig;
    private QMGetEnergyConfig mDinnerEnergyConfig;
    private QMGetEnergyConfig mNightEnergyConfig;

    /// <summary>
    /// True when the current slot's window is open and its claim counter is still 0; decides
    /// whether the button accepts clicks.
    /// </summary>
    private bool mIsCanGet;
    /// <summary>
    /// True when nothing more can be claimed for the rest of the server day; Init then hides the
    /// button and shows the alternative object instead.
    /// </summary>
    private bool mIsOver;
    /// <summary>
    /// Real time of the last periodic refresh, compared against in Update.
    /// </summary>
    private float m_lastUpdateTime;

    private void Awake()
    {
        mTran = transform;
        // The three configs are looked up once here; later slot selection only compares the clock
        // against their start and end seconds.
        mLunchEnergyConfig = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(QMDailyGetEnergyType.QMEnergy_LunchGetEnergy);
        mDinnerEnergyConfig = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(QMDailyGetEnergyType.QMEnergy_DinnerGetEnergy);
        mNightEnergyConfig = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(QMDailyGetEnergyType.QMEnergy_NightGetEnergy);

        m_lastUpdateTime = Time.realtimeSinceStartup;
    }

    private void OnEnable()
    {
        // Registered before the first refresh so a claim reply is handled while the row is
        // visible; OnDisable removes it so a hidden row does not react.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ID_SC_TOD_GET_ENERGY, OnRecGetEngyMsg);
        GetCurrentDailyTaskConfig();
        Init();
    }


    private void OnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.ID_SC_TOD_GET_ENERGY, OnRecGetEngyMsg);
    }

    private void OnRecGetEngyMsg(int result, object res)
    {
        // Recomputes the slot first because the player's claim counters have changed, so the same
        // time can now map to the next slot.
        GetCurrentDailyTaskConfig();
        Init();

        if (mParentScreen!=null)
        {
            mParentScreen.SortDailyItemList();
        }

        List<LocalizedText2> exTokenList = new List<LocalizedText2>();
        // The amount in the fly text is read from the config chosen by the recomputation above.
        exTokenList.Add(GetFlyStr(LocalizedText2.GetTextById(15010), mCurrentEnergyConfig.iRecoverEnergyCount));

        NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(string.Empty, ColorTag.Tone1), exTokenList, Vector3.zero, NoticeStyle.FlyText);
    }

    /// <summary>
    /// Builds one coloured line for the notice by concatenating a configured prefix, the reworked
    /// title text and the count, each wrapped in its own colour tone, in that order.
    /// </summary>
    private LocalizedText2 GetFlyStr(string title, int count)
    {
        string tempStr = new LocalizedText2(title, ColorTag.Tone1).GetText();
        // Rewrites fixed substrings of the coloured title; the first and third calls use the same
        // pair of strings in opposite directions, so the order of these calls matters.
        tempStr = tempStr.Replace(EncodedStringCache.GetString708(), EncodedStringCache.GetString709());
        tempStr = tempStr.Replace(EncodedStringCache.GetString223(), EncodedStringCache.GetString710());
        tempStr = tempStr.Replace(EncodedStringCache.GetString709(), EncodedStringCache.GetString708());
        tempStr = tempStr.Replace(EncodedStringCache.GetString711(), EncodedStringCache.GetString712());

        string countStr = new LocalizedText2(EncodedStringCache.GetString713()+count.ToString(), ColorTag.Tone14).GetText();

        string beginStr = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(15361);
        beginStr = new LocalizedText2(beginStr, ColorTag.Tone14).GetText();

        string totleStr = beginStr + tempStr + countStr;

        return new LocalizedText2(totleStr);
    }

    private void Update()
    {
        // realtimeSinceStartup ignores time scale, so this 30-second refresh keeps running while
        // the game is paused and lets the row move on as the server clock crosses a slot boundary.
        if(Time.realtimeSinceStartup - m_lastUpdateTime > 30f)
        {
            m_lastUpdateTime = Time.realtimeSinceStartup ;
            GetCurrentDailyTaskConfig();
            Init();
        }
    }

    /// <summary>
    /// Maps the server second of day onto a slot, checking the lunch, dinner and night windows in
    /// that order. In the gaps between windows the upcoming slot is shown as not yet claimable.
    /// Inside an open window the slot is claimable only while its claim counter is 0; once claimed,
    /// the row already shows the next slot. Example with a lunch window of 43200–50400: at 45000
    /// with lunch unclaimed, lunch is shown as claimable, and after the claim the dinner config is
    /// shown with mIsCanGet false.
    /// </summary>
    private void GetCurrentDailyTaskConfig()
    {
        // Reset on each call. It is set back to true only by three branches: before the day start,
        // a claimed night slot, and the time after the night window.
        mIsOver = false;
        int currentTime = GameUtility.GetServerSecondOfDay();
        int serveZeroTime = GameUtility.ParseTriggerTimeSeconds(EncodedStringCache.GetString1862());

        // Before the configured day start everything counts as over. This branch returns without
        // touching mIsCanGet, which keeps its previous value; Init ignores that value while
        // mIsOver is true.
        if(currentTime<serveZeroTime)
        {
            mCurrentEnergyConfig = mNightEnergyConfig;
            mIsOver = true;
            return;
        }

        if (currentTime >= serveZeroTime && currentTime < mLunchEnergyConfig.iStartTime)
        {
            mCurrentEnergyConfig = mLunchEnergyConfig;
            mIsCanGet = false;
        }
        else if (currentTime >= mLunchEnergyConfig.iStartTime && currentTime <= mLunchEnergyConfig.iEndTime)
        {
            mIsCanGet = GameContext.GetInstance().GetPlayerData().GetEnergy_Lunch() == 0;
            if (mIsCanGet)
            {
                mCurrentEnergyConfig = mLunchEnergyConfig;
            }
            else
            {
                mCurrentEnergyConfig = mDinnerEnergyConfig;
            }
        }
        else if (currentTime > mLunchEnergyConfig.iEndTime && currentTime < mDinnerEnergyConfig.iStartTime)
        {
            mCurrentEnergyConfig = mDinnerEnergyConfig;
            mIsCanGet = false;
        }
        else if (currentTime >= mDinnerEnergyConfig.iStartTime && currentTime <= mDinnerEnergyConfig.iEndTime)
        {
            mIsCanGet = GameContext.GetInstance().GetPlayerData().GetEnergy_Dinner() == 0;
            if (mIsCanGet)
            {
                mCurrentEnergyConfig = mDinnerEnergyConfig;
            }
            else
            {
                mCurrentEnergyConfig = mNightEnergyConfig;
            }
        }
        else if (currentTime > mDinnerEnergyConfig.iEndTime && currentTime < mNightEnergyConfig.iStartTime)
        {
            mCurrentEnergyConfig = mNightEnergyConfig;
            mIsCanGet = false;
        }
        else if (currentTime >= mNightEnergyConfig.iStartTime && currentTime <= mNightEnergyConfig.iEndTime)
        {
            mCurrentEnergyConfig = mNightEnergyConfig;
            mIsCanGet = GameContext.GetInstance().GetPlayerData().GetEnergy_Night() == 0;
            // Night is the last slot, so claiming it ends the day for this row.
            mIsOver = !mIsCanGet;
        }
        else
        {
            // Reached after the night window ends; the row shows the night slot as finished.
            mCurrentEnergyConfig = mNightEnergyConfig;
            mIsCanGet = false;
            mIsOver = true;
        }
    }

    /// <summary>
    /// Redraws the whole row from mCurrentEnergyConfig, mIsOver and mIsCanGet, so it must run after
    /// GetCurrentDailyTaskConfig.
    /// </summary>
    private void Init()
    {
        Transform titleLabel = mTran.FindChild(EncodedStringCache.GetString1863());
        titleLabel.FindChild(EncodedStringCache.GetString403()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(135592, ColorTag.Tone1));

        // The secondary title text appears only while waiting for a slot to open; it is blank when
        // the slot is claimable or the day is finished.
        if(!mIsOver&&!mIsCanGet)
        {
            titleLabel.FindChild(EncodedStringCache.GetString1864()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(135591, ColorTag.Tone1));
        }
        else
        {
            titleLabel.FindChild(EncodedStringCache.GetString1864()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(string.Empty, ColorTag.Tone1));
        }

        int beginStamp = mCurrentEnergyConfig.iStartTime;
        // Seconds of day become hours and minutes: 43200 gives 12 and 0, and 45900 gives 12 and
        // 45. Both parts use the same format string and separator.
        string beginStr = (beginStamp / 3600).ToString(EncodedStringCache.GetString738()) + EncodedStringCache.GetString1865() + (beginStamp / 60 % 60).ToString(EncodedStringCache.GetString738());

        int endStamp = mCurrentEnergyConfig.iEndTime;

        // An end time of 0 is shown as a fixed string instead of a clock time.
        string endStr = endStamp != 0 ? (endStamp / 3600).ToString(EncodedStringCache.GetString738()) + EncodedStringCache.GetString1865() + (endStamp / 60 % 60).ToString(EncodedStringCache.GetString738()) : EncodedStringCache.GetString1866();

        LocalizedText2 descInfo = new LocalizedText2(135590, ColorTag.Tone1, beginStr, endStr, mCurrentEnergyConfig.iRecoverEnergyCount.ToString());
        mTran.FindChild(EncodedStringCache.GetString1011()).GetComponent<QMUILabelExtend>().SetText(descInfo);

        mTran.FindChild(EncodedStringCache.GetString148()).GetComponent<QMUILabelExtend>().SetText(200036, ColorTag.Tone1);
        Transform rewardLabel = mTran.FindChild(EncodedStringCache.GetString1867());
        rewardLabel.FindChild(EncodedStringCache.GetString338()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mCurrentEnergyConfig.iRecoverEnergyCount.ToString(), ColorTag.Tone1));

        UISprite iconSprite = mTran.FindChild(EncodedStringCache.GetString944()).GetComponent<UISprite>();
        iconSprite.spriteName = EncodedStringCache.GetString1868();
        iconSprite.MakePixelPerfect();

        if (mIsOver)
        {
            mTran.FindChild(EncodedStringCache.GetString787()).gameObject.SetActive(true);
            mTran.FindChild(EncodedStringCache.GetString1869()).gameObject.SetActive(false);
        }
        else
        {
            mTran.FindChild(EncodedStringCache.GetString787()).gameObject.SetActive(false);
            mTran.FindChild(EncodedStringCache.GetString1869()).gameObject.SetActive(true);
            QMUILabelExtend btnText = mTran.FindChild(EncodedStringCache.GetString1870()).GetComponent<QMUILabelExtend>();
            btnText.SetText(13463, ColorTag.Tone1);
            if (mIsCanGet)
            {
                btnText.effectStyle = UILabel.Effect.Outline;
                btnText.effectColor = new Color32(23, 72, 42, 255);
                mTran.FindChild(EncodedStringCache.GetString1871()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetString724();
                // Removing before adding keeps exactly one GetTaskScore handler, even though Init
                // runs again every 30 seconds.
                UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetString1869()).gameObject).onClick -= GetTaskScore;
                UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetString1869()).gameObject).onClick += GetTaskScore;
            }
            else
            {
                btnText.effectStyle = UILabel.Effect.None;
                mTran.FindChild(EncodedStringCache.GetString1871()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetString725();
                // Assigning null drops every click handler, so the button does nothing until a
                // slot becomes claimable.
                UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetString1869()).gameObject).onClick = null;
            }
        }
    }

    public void Refresh()
    {
    }

    private void GetTaskScore(GameObject go)
    {
        // Claims by the current slot's name; the outcome arrives in OnRecGetEngyMsg.
        GetEnergyRequest.SendGetEnergy(mCurrentEnergyConfig.iName);
    }
}
