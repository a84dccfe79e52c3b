/*
 * Drives the daily energy screen with three claim windows (AM, PM, night) whose start and end
 * seconds are read from config once in Awake. RefreshInfos rebuilds the labels, the highlight
 * scale and the chicken area on enable, every 30 seconds and on a server notify, but not while the
 * claim effect plays. The confirm button activates the collider, picks the current window and
 * sends a request. A successful response starts the particle effect and a coroutine that later
 * clears the playing flag, refreshes and pops the added amount. A failed response only hides the
 * collider again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;
using GameConfig;
using Display;
using Strings;
using Battle2;
using Game.Requests;

[System.Reflection.Obfuscation(Exclude = true)]

public class GetEngyScreen : MonoBehaviour
{
    //tips
    public QMUILabelExtend m_tipAm;                  
    public QMUILabelExtend m_tipPm;                  
    public QMUILabelExtend m_tipNight;              
    //btn
    public GameObject m_confirmBtn;                 
    //collider
    private GameObject m_collider;                  
    //chicken
    /// <summary>
    /// 可以吃的鸡的节点
    /// </summary>
    public GameObject m_contentOfCanEat;            
    /// <summary>
    /// 咬不着鸡的节点
    /// </summary>
    public GameObject mCanNotEat;                   
    /// <summary>
    /// 咬不着鸡对应的文本节点
    /// </summary>
    public GameObject m_chickenTip;                 
    //fire works
    public QMParticleBehaviour mParticleBehavior;   
    //data 
    private int mStartTime_am;                      
    /// <summary>
    /// Window bounds for each type, copied from config in Awake. The state, highlight, chicken tip
    /// and confirm logic compare them directly with GameUtility.GetServerSecondOfDay(), while the
    /// tips show them as hours after GetSecondOfDayFromOffset.
    /// </summary>
    private int mEndTime_am;                       
    private int mStartTime_pm;                      
    private int mEndTime_pm;                        
    private int mStartTime_night;                   
    private int mEndTime_night;                     
    
    /// <summary>
    /// Time.time of the last periodic refresh. It starts at 0, so Update first refreshes once
    /// Time.time passes 30 seconds; OnEnable has already refreshed by then.
    /// </summary>
    private float m_lastUpdateTime;                 
    /// <summary>
    /// Energy amount from the config of the claimed type, set by a successful response and shown in
    /// the notice when the effect ends.
    /// </summary>
    private int m_addedHp;                          
    /// <summary>
    /// True from a successful response until DoOnEffectFinish completes its wait; while set,
    /// RefreshInfos does nothing, so labels keep their pre-claim content during the effect.
    /// </summary>
    private bool m_animaIsPlaying;                  

    private void Awake()
    {
        // The collider is looked up on the DAILY_HP page object rather than under this component,
        // so Awake relies on that page object being available.
        GameObject screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.DAILY_HP);
        m_collider = screen.transform.FindChild(UIName2ObjName.ASJJ34EFH).gameObject;

        mStartTime_am = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_AM).iStartTime;
        mEndTime_am = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_AM).iEndTime;
        mStartTime_pm = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_PM).iStartTime;
        mEndTime_pm = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_PM).iEndTime;
        mStartTime_night = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_NIGHT).iStartTime;
        mEndTime_night = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_NIGHT).iEndTime;
        // The handler is assigned with =, not added, so running this again would replace it rather
        // than stack a second call.
        UIEventListener.Get(m_confirmBtn).onClick = ConfirmBtnClick;
    }

    private void OnEnable()
    {
        // Both protocol callbacks are registered only while the screen is enabled and removed in
        // OnDisable, so messages that arrive while it is hidden are not handled here.
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID._ID_SC_GETENERGY_RESP, OnRecGetEngyMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID._ID_SC_GETENERGY_NOTIFY, OnRecGetStateNotifyMsg);        
        // Unity stops coroutines when the object is deactivated, so an interrupted effect would
        // leave m_animaIsPlaying true and block every refresh. Restarting the coroutine waits the
        // full effect duration again, then clears the flag and shows the notice.
        if (m_animaIsPlaying)
        {
            StartCoroutine(DoOnEffectFinish());
        }
        // If the effect was resumed above, this call does nothing until the coroutine clears the
        // flag.
        RefreshInfos();
    }

    private void OnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID._ID_SC_GETENERGY_RESP, OnRecGetEngyMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID._ID_SC_GETENERGY_NOTIFY, OnRecGetStateNotifyMsg);
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshes at most once per 30 seconds of game time, so the window states follow the
        // server clock without rebuilding every frame.
        if (Time.time - m_lastUpdateTime > 30)
        {
            m_lastUpdateTime = Time.time;
            RefreshInfos();
        }
    }

    private void RefreshInfos()
    {
        // Skipped during the claim effect; DoOnEffectFinish calls this again after clearing the
        // flag.
        if (false == m_animaIsPlaying)
        {

            m_tipAm.SetText(GetTimeTip(QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_AM));
            m_tipPm.SetText(GetTimeTip(QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_PM));
            m_tipNight.SetText(GetTimeTip(QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_NIGHT));
            SetTimeTipScale();
            ShowChickenInfos();
        }        
    }

    /// <summary>
    /// 获取对应的可领取时间的Text
    /// </summary>
    /// <param name="getType"></param>
    /// <returns></returns>
    private string GetTimeTip(QMDailyGetEnergyType getType)
    {
        // Bounds and prefix text for the requested type; a type outside the three keeps zeros and
        // an empty prefix.
        int startTime = 0;
        int endTimne = 0;
        string timeInHour = string.Empty;
        switch (getType)
        {
            case QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_AM:
                {
                    startTime = this.mStartTime_am;
                    endTimne = this.mEndTime_am;
                    timeInHour = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13303);                    
                    break;
                }
            case QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_PM:
                {
                    startTime = this.mStartTime_pm;
                    endTimne = this.mEndTime_pm;
                    timeInHour = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13304);                    
                    break;
                }
            case QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_NIGHT:
                {
                    startTime = this.mStartTime_night;
                    endTimne = this.mEndTime_night;
                    timeInHour = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(133040);                    
                    break;
                }
            default:
                break;

        }
        // Each bound is converted with GameUtility.GetSecondOfDayFromOffset and shown as a whole
        // hour by integer division by 3600, with hour 0 shown as 24. For example, 45000 gives 12
        // and 1800 gives 24.
        int curStartTime = GameUtility.GetSecondOfDayFromOffset(startTime);
        string startHour = (curStartTime / 3600 == 0 ? 24 : curStartTime / 3600).ToString();
        int curEndTime = GameUtility.GetSecondOfDayFromOffset(endTimne);
        string endHour = (curEndTime / 3600 == 0 ? 24 : curEndTime / 3600).ToString();

        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        // Tip text is the prefix, start hour, a separator, end hour, text 134504 and a string from
        // EncodedStringCache; the state text is appended after it.
        sb.Append(timeInHour + startHour + UIName2ObjName.I045S4IHF + endHour + LocalizedText2.GetTextById(134504) + EncodedStringCache.GetString279());
        GettingState gState = GetGettingState(getType);
        // The suffix depends on the claim state, and the same state picks the color of the whole
        // tip in the return below.
        switch (gState)
        {
            case GettingState.NOT_ARRIVE:
                {
                    sb.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13307));
                    break;
                }
            case GettingState.ARRIVE_AND_CAN_GET:
                {
                    sb.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13305));
                    break;
                }
            case GettingState.HAVE_GOTTEN:
                {
                    sb.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13306));
                    break;
                }
            case GettingState.OVERDUE:
                {
                    sb.Append(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13308));
                    break;
                }
        }

        return LocalizedText2.ApplyColor(sb.ToString(), GetTipColor(gState));
    }

    /// <summary>
    /// 获取时间类型对应的领取状态
    /// </summary>
    /// <param name="getType"></param>
    /// <returns></returns>
    GettingState GetGettingState(QMDailyGetEnergyType getType)
    {
        // The current server second of day is compared directly with the stored bounds, without
        // the offset conversion used for display.
        int currentTime = GameUtility.GetServerSecondOfDay();
        int startTime = 0;
        int endtTime = 0;
        // Catch count of the window from the avatar data; a value equal to BoolValue.NO means the
        // window is not yet claimed.
        int state = 0;
        switch (getType)
        {
            case QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_AM:
                {
                    startTime = this.mStartTime_am;
                    endtTime = this.mEndTime_am;
                    state = GameContext.Instance().avatarData.AmCatchCount;                    
                    break;
                }
            case QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_PM:
                {
                    startTime = this.mStartTime_pm;
                    endtTime = this.mEndTime_pm;
                    state = GameContext.Instance().avatarData.PmCatchCount;
                    break;
                }
            case QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_NIGHT:
                {
                    startTime = this.mStartTime_night;
                    endtTime = this.mEndTime_night;
                    state = GameContext.Instance().avatarData.NightCatchCount;
                    break;
                }
        }
        // Bounds are inclusive. With 28800 to 36000, a time of 30000 gives ARRIVE_AND_CAN_GET if
        // the count is NO and HAVE_GOTTEN otherwise, 20000 gives NOT_ARRIVE, and 40000 gives
        // OVERDUE even if the window was never claimed.
        if (currentTime < startTime)
        {
            return GettingState.NOT_ARRIVE;
        }
        else if (startTime <= currentTime && currentTime <= endtTime)
        {
            if (state == (int)BoolValue.NO)
            {
                return GettingState.ARRIVE_AND_CAN_GET;
            }
            else
            {
                return GettingState.HAVE_GOTTEN;
            }
        }
        else
        {
            return GettingState.OVERDUE;
        }
    }

    /// <summary>
    /// 领取结果
    /// </summary>
    private enum GettingState : int
    {
        //未到领取时间
        NOT_ARRIVE = 0,
        //到达时间且可以领取
        ARRIVE_AND_CAN_GET,
        //已经领取
        HAVE_GOTTEN,
        //已过领取时间
        OVERDUE
    }

    //根据可领取状态得到对应的颜色
    ColorTag GetTipColor(GettingState state)
    {
        // Tone1 is used only for a value outside the four states; HAVE_GOTTEN and OVERDUE share
        // Tone33.
        ColorTag result = ColorTag.Tone1;

        switch (state)
        { 
            case GettingState.NOT_ARRIVE:
                {
                    result = ColorTag.Tone9;
                    break;
                }
            case GettingState.ARRIVE_AND_CAN_GET:
                {
                    result = ColorTag.Tone23;
                    break;
                }
            case GettingState.HAVE_GOTTEN:
                {
                    result = ColorTag.Tone33;
                    break;
                }
            case GettingState.OVERDUE:
                {
                    result = ColorTag.Tone33;
                    break;
                }
            default:
                result = ColorTag.Tone1;
                break;
        }

        return result;
    }

    //将对应的文本的缩放调整
    void SetTimeTipScale()
    {
        // Scales the parent of each label, so the whole tip row grows, not only the text.
        Transform am = m_tipAm.transform.parent;
        Transform pm = m_tipPm.transform.parent;
        Transform night = m_tipNight.transform.parent;

        Vector3 big = new Vector3(1.1f,1.1f,1.0f);
        Vector3 normal = Vector3.one;

        QMDailyGetEnergyType curType = QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_AM;

        int currentTime = GameUtility.GetServerSecondOfDay();
        // The highlighted window is the first whose end has not passed, checked AM then PM, and
        // night otherwise; start times are ignored. For example, AM end 36000, PM end 57600 and
        // now 50000 select PM, while 10000 selects AM even before AM opens.
        if (currentTime <= mEndTime_am)
        {
            curType = QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_AM;
        }
        else if (currentTime <= mEndTime_pm)
        {
            curType = QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_PM;
        }
        else
        {
            curType = QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_NIGHT;
        }

        am.localScale = (int)curType == (int)QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_AM ? big : normal;
        pm.localScale = (int)curType == (int)QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_PM ? big : normal;
        night.localScale = (int)curType == (int)QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_NIGHT ? big : normal;
    }

    //显示鸡的信息
    private void ShowChickenInfos()
    {
        GettingState amState = GetGettingState(QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_AM);
        GettingState pmState = GetGettingState(QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_PM);
        GettingState nightState = GetGettingState(QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_NIGHT);

        // The edible chicken shows if any window is claimable right now and the other node shows
        // otherwise, so exactly one of the two is active.
        bool canGetNow = amState == GettingState.ARRIVE_AND_CAN_GET || pmState == GettingState.ARRIVE_AND_CAN_GET
                        || nightState == GettingState.ARRIVE_AND_CAN_GET;
        m_contentOfCanEat.SetActive(canGetNow);
        mCanNotEat.SetActive(!canGetNow);

        // The text is written only when the tip is active in the hierarchy, so it is skipped when
        // the tip or any parent is hidden.
        if (m_chickenTip.activeInHierarchy)
        {
            int textID = 0;
            int currentTime = GameUtility.GetServerSecondOfDay();
            // The text ID follows the next window to open: 13300 before AM start, 13301 before PM
            // start, 133010 before night start, and 13302 once night has started. For example, PM
            // start 43200, night start 64800 and now 50000 choose 133010.
            if (currentTime < mStartTime_am)
            {
                textID = 13300;
            }
            else if (currentTime < mStartTime_pm)
            {
                textID = 13301;
            }
            else if (currentTime < mStartTime_night)
            {
                textID = 133010;
            }
            else
            { 
                textID = 13302;
            }
            string content = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(textID);
            m_chickenTip.transform.FindChild(UIName2ObjName.GS3HT9Q38).GetComponent<QMUILabelExtend>().SetText(content);
        }
    }

    //接受到满足信息的消息
    private void OnRecGetEngyMsg(int result, object res)
    {
        // Result 0 means success and res is cast to Zone_GetEnergy_Response; any other result only
        // deactivates the collider.
        if (result == 0)
        {
            Zone_GetEnergy_Response msg = (Zone_GetEnergy_Response)res;
            // The added amount comes from the local config of the type echoed in the response, not
            // from a count in the message; a type outside the three leaves the previous amount.
            QMDailyGetEnergyType getType = (QMDailyGetEnergyType)msg.iType;
            switch (getType)
            {
                case QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_AM:
                    {
                        m_addedHp = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_AM).iRecoverEnergyCount;                        
                        break;
                    }
                case QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_PM:
                    {
                        m_addedHp = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_PM).iRecoverEnergyCount; 
                        break;
                    }
                case QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_NIGHT:
                    {
                        m_addedHp = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_NIGHT).iRecoverEnergyCount; 
                        break;
                    }
            }

            // Set before the coroutine starts so that RefreshInfos stays blocked for the whole
            // effect; the edible chicken is hidden at once.
            m_animaIsPlaying = true;
            m_contentOfCanEat.SetActive(false);
            mParticleBehavior.gameObject.SetActive(true);
            mParticleBehavior.Play();
            AudioPlayer.Instance.PlayAudio(216);
            StartCoroutine(DoOnEffectFinish());

        }
        else
        {
            m_collider.SetActive(false);
        }
    }

    System.Collections.IEnumerator DoOnEffectFinish()
    {
        // Waits the particle duration; if the object is deactivated meanwhile, OnEnable restarts
        // this from the beginning.
        yield return new WaitForSeconds(mParticleBehavior.Duration);
        mParticleBehavior.Stop();
        
        // The flag must be cleared before RefreshInfos, otherwise the refresh would be skipped.
        m_animaIsPlaying = false;
        RefreshInfos();
        //飘字
        List<List<PicTextItem>> picTexList = new List<List<PicTextItem>>();
        List<PicTextItem> hpPicList = new List<PicTextItem>();
        hpPicList.Add(new PicTextItem(EncodedStringCache.aKr()));
        hpPicList.Add(new PicTextItem(m_addedHp.ToString(), Tier.Partial));
        picTexList.Add(hpPicList);

        NoticeManager.Instance.PopNotice(string.Empty, picTexList, new Vector3(75f, 10f, 0f));
        // The collider is turned off only after the notice is shown, ending the state begun in
        // ConfirmBtnClick.
        m_collider.SetActive(false);
    }

    //收到状态更新消息
    private void OnRecGetStateNotifyMsg(int result, object res)
    {
        // A successful notify just refreshes; it has no effect while the claim effect plays,
        // because RefreshInfos checks the flag.
        if (result == 0)
        {
            RefreshInfos();
        }
    }

    void ConfirmBtnClick(GameObject go)
    {
        // The collider stays on from here until the response fails or the effect coroutine ends.
        m_collider.SetActive(true);
        QMDailyGetEnergyType curType = QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_AM;
        int currentTime = GameUtility.GetServerSecondOfDay();
        // Uses the same window rule as SetTimeTipScale, so the request targets the highlighted
        // window.
        if (currentTime <= mEndTime_am)
        {
            curType = QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_AM;
        }
        else if (currentTime <= mEndTime_pm)
        {
            curType = QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_PM;
        }
        else
        {
            curType = QMDailyGetEnergyType.DAILY_GET_ENERGY_TYPE_NIGHT;
        }        
        // Only the type is sent; the outcome comes back through OnRecGetEngyMsg.
        GetEnergyRequest.SendGetEnergy((int)curType);
        

    }
}
