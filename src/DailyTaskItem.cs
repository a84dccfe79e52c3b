/*
 * Fills one row of a daily task list and runs its single action button. The public Init stores the
 * task config, looks up the player's task record by the config's task id and draws the row. The
 * private Init sets the labels and then puts the button in one of three states: hidden once the
 * reward is taken, a claim button while the reward is unclaimed, or a jump to another screen
 * otherwise. Refresh looks up the record again and redraws, and mIsSend is the flag that the claim
 * handler shares with Init and Refresh.
 */
using UnityEngine;
using Display;
using Battle2;
using Strings;
using Game.Requests;
using GameConfig;
using ZoneRequests;
using IntroBehaviours;

using GameProtocol;

[System.Reflection.Obfuscation(Exclude = true)]
public class DailyTaskItem : MonoBehaviour 
{
    /// <summary>
    /// Cached in Awake. Every lookup in Init and in the handlers goes through it, so Awake must run
    /// before Init.
    /// </summary>
    private Transform mTran;

    /// <summary>
    /// Config row set only by the public Init. Refresh, the drawing code and both click handlers
    /// read it, so none of them may run before Init has been called.
    /// </summary>
    private QMDailyTaskConfig mTaskConfig;

    /// <summary>
    /// The player's record for this task, or null when the manager returns none. It is read again
    /// by Init and by Refresh.
    /// </summary>
    private DailyTaskInfo mDailyTask;
    private bool mIsSend;

    private void Awake()
    {
        mTran = transform;
        mTran.FindChild(EncodedStringCache.GetString1870()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13746, ColorTag.Tone1));
        // The default click handler is the jump. Init replaces it by plain assignment, so at any
        // time only one handler is set.
        UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetString1869()).gameObject).onClick = OnTowardBtnClik;
    }

    /// <summary>
    /// Entry point for a new or reused row. It stores the config first because the task lookup and
    /// all drawing use its fields.
    /// </summary>
    public void Init(QMDailyTaskConfig dtc)
    {
        mTaskConfig = dtc;
        mDailyTask = DailyTaskManager.Instance().GetDailyTask(mTaskConfig.iTaskId);

        Init();

        // mIsSend is cleared after drawing, which allows one claim request per Init or Refresh.
        mIsSend = false;
    }

    /// <summary>
    /// Redraws the row from mTaskConfig and mDailyTask. Each button branch sets visibility,
    /// caption, caption effect colour, button sprite and click handler together, so a row that
    /// changes state is redrawn in full.
    /// </summary>
    private void Init()
    {
        var normalTitle = mTran.FindChild(EncodedStringCache.GetString1863());
        normalTitle.FindChild(EncodedStringCache.GetString403()).GetComponent<QMUILabelExtend>().SetText(mTaskConfig.iTaskTitleID, ColorTag.Tone1);
        normalTitle.FindChild(EncodedStringCache.GetString1864()).GetComponent<QMUILabelExtend>().SetText(13523, ColorTag.Tone12);
        // With no task record yet, progress shows as 0 and the task counts as not completed.
        int curProgress = mDailyTask == null ? 0 : mDailyTask.Progress();
        // Example: progress 3 with a target of 5 draws "3", then a fixed separator string, then
        // "5". The current number takes Tone23 only when the task is completed and Tone1
        // otherwise.
        var curProgressStr = new LocalizedText2(curProgress.ToString(), mDailyTask != null && mDailyTask.IsCompleted() ? ColorTag.Tone23 : ColorTag.Tone1);
        curProgressStr += new LocalizedText2(EncodedStringCache.GetString46()+ mTaskConfig.iTaskProgress.ToString(), ColorTag.Tone1);
        normalTitle.FindChild(EncodedStringCache.GetString1874()).GetComponent<QMUILabelExtend>().SetText(curProgressStr);

        // Description text in three parts: the config's content text, then the target count in
        // Tone9, then a fixed trailing text.
        LocalizedText2 descInfo = new LocalizedText2(mTaskConfig.iTaskContentID, ColorTag.Tone1);
        descInfo += new LocalizedText2(mTaskConfig.iTaskProgress.ToString(), ColorTag.Tone9);
        descInfo += new LocalizedText2(15221, ColorTag.Tone1);
        mTran.FindChild(EncodedStringCache.GetString1011()).GetComponent<QMUILabelExtend>().SetText(descInfo);


        LocalizedText2 rewardTitle = new LocalizedText2(202064, ColorTag.Tone1);
        mTran.FindChild(EncodedStringCache.GetString148()).GetComponent<QMUILabelExtend>().SetText(rewardTitle);

        // Team experience reward, drawn straight from the config value.
        mTran.FindChild(EncodedStringCache.GetString1875()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mTaskConfig.iTaskTeamExp.ToString(), ColorTag.Tone1));

        var rewardLabel = mTran.FindChild(EncodedStringCache.GetString1867());
        UISprite tempResourceTypeSprite = rewardLabel.FindChild(EncodedStringCache.GetString945()).GetComponent<UISprite>();
        // The config stores the money type as an int, which is converted here to the economy enum
        // before the comparison below.
        ECONOMY_RESOURCE_TYPE tempResourceType = ConfigTypeConverter.ConvertResourceType(mTaskConfig.iRewardMoneyType);
        // Only diamond and gold get an icon. For other types the sprite keeps whatever name it had
        // before.
        if (tempResourceType == ECONOMY_RESOURCE_TYPE.ECONOMYTYPE_DIAMOND)
        {
            tempResourceTypeSprite.spriteName = EncodedStringCache.GetString977();
        }
        else if (tempResourceType == ECONOMY_RESOURCE_TYPE.ECONOMYTYPE_GOLD)
        {
            tempResourceTypeSprite.spriteName = EncodedStringCache.GetString978();
        }
        rewardLabel.FindChild(EncodedStringCache.GetString338()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mTaskConfig.iRewardMoneyValue.ToString(), ColorTag.Tone1));

        UISprite iconSprite = mTran.FindChild(EncodedStringCache.GetString944()).GetComponent<UISprite>();
        // The icon name is read from a byte array in the config. MakePixelPerfect then resizes the
        // widget to the sprite's own size, because icons can differ in size.
        iconSprite.spriteName = CommonTools.GetStringFromByteArr(mTaskConfig.szFuncIcon);
        iconSprite.MakePixelPerfect();

        // A completed task shows one of two states depending on whether its reward is taken. A
        // missing or incomplete record falls to the jump state.
        if (mDailyTask != null && mDailyTask.IsCompleted())
        {
            if (mDailyTask.IsRewardTaken())
            {
                mTran.FindChild(EncodedStringCache.GetString787()).gameObject.SetActive(true);
                mTran.FindChild(EncodedStringCache.GetString1869()).gameObject.SetActive(false);
            }
            else
            {
                mTran.FindChild(EncodedStringCache.GetString787()).gameObject.SetActive(false);
                mTran.FindChild(EncodedStringCache.GetString1869()).gameObject.SetActive(true);
                mTran.FindChild(EncodedStringCache.GetString1869()).gameObject.SetActive(true);
                mTran.FindChild(EncodedStringCache.GetString1870()).GetComponent<QMUILabelExtend>().SetText(13463, ColorTag.Tone1);
                mTran.FindChild(EncodedStringCache.GetString1870()).GetComponent<QMUILabelExtend>().effectColor = new Color32(23, 72, 42, 255);
                mTran.FindChild(EncodedStringCache.GetString1871()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetString724();
                // Switches the button from the jump to the claim. The assignment replaces the
                // handler set in Awake or in an earlier draw.
                UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetString1869()).gameObject).onClick = GetTaskScore;
            }
        }
        else
        {

            mTran.FindChild(EncodedStringCache.GetString787()).gameObject.SetActive(false);
            mTran.FindChild(EncodedStringCache.GetString1869()).gameObject.SetActive(true);
            mTran.FindChild(EncodedStringCache.GetString1870()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13746, ColorTag.Tone1));
            mTran.FindChild(EncodedStringCache.GetString1870()).GetComponent<QMUILabelExtend>().effectColor = new Color32(21, 72, 148, 255);
            mTran.FindChild(EncodedStringCache.GetString1871()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetString1873();
            // Puts the jump handler back. A row drawn earlier in the claim state would otherwise
            // still send claim requests.
            UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetString1869()).gameObject).onClick = OnTowardBtnClik;
        }
    }

    /// <summary>
    /// Called to redraw after the task record changes. The flag is cleared before drawing here,
    /// while Init clears it after, and this makes no difference because drawing never reads
    /// mIsSend.
    /// </summary>
    public void Refresh()
    {
        mDailyTask = DailyTaskManager.Instance().GetDailyTask(mTaskConfig.iTaskId);
        mIsSend = false;
        Init();
    }

    /// <summary>
    /// Click handler used only in the claim state. It sends the request only while the record says
    /// the reward is not taken and no request is waiting for a reply.
    /// </summary>
    private void GetTaskScore(GameObject go)
    {
        // mIsSend blocks repeated taps from sending again before the reply leads to Refresh.
        if (!mDailyTask.IsRewardTaken()&&(!mIsSend))
        {
            mIsSend = true;
            GetDailyTaskRewardRequest.Send(mTaskConfig.iTaskId);
        }
    }
    private void OnTowardBtnClik(GameObject go)
    {
        // The config gives the target screen as an int. Which screen opens is decided only by the
        // converted value, except for the jewelry case below, which compares the raw config value.
        SCREEN_TYPE tempScreenType = ConfigTypeConverter.ConvertScreenType(mTaskConfig.iNeedOpenScreen);

        // When the target screen's layout is higher than this screen's, it opens without closing this
        // one. Otherwise this screen is switched away.
        if (RootUIManager.Instance.GetScreenConf(tempScreenType).Layout > RootUIManager.Instance.GetScreenConf(SCREEN_TYPE.DAILY_TASK).Layout)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.nothing, tempScreenType);
        }
        else
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.DAILY_TASK, tempScreenType);
        }
        
        // After the switch, some target screens are told to return to the daily task screen. This
        // works by finding the page's object and calling its source-screen setter.
        if (tempScreenType == SCREEN_TYPE.KUNGFU)
        {
            GameObject kungfuScreenObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.KUNGFU);
            kungfuScreenObj.GetComponent<PlayerBuddyScreen>().SetSourceScreen(SCREEN_TYPE.DAILY_TASK);
        }
        else if (tempScreenType == SCREEN_TYPE.EQUIP_ALL)
        {
            // Config screen id 4442 also opens the jewelry tab on the equipment screen.
            if (mTaskConfig.iNeedOpenScreen == (int)QMScreenType.JEWELRY_BAG_SCREEN)
            {
                // Sets the equipment screen's source first and then opens its jewelry tab, in the
                // same order as the other equipment branch, which only sets the source.
                GameObject equipScreenObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.EQUIP_ALL);
                equipScreenObj.GetComponent<EquipAllScreen>().SetSourceScreen(SCREEN_TYPE.DAILY_TASK);
                equipScreenObj.GetComponent<EquipAllScreen>().OpenJewelryTag();
            }
            else
            {
                GameObject equipScreenObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.EQUIP_ALL);
                equipScreenObj.GetComponent<EquipAllScreen>().SetSourceScreen(SCREEN_TYPE.DAILY_TASK);
            }
        }
        else if (tempScreenType == SCREEN_TYPE.FIGHT_MASTER)
        {
            // Fight master and courage trial are given the daily task screen as the screen to open
            // when they are disabled, rather than a source screen.
            GameObject fightMasterObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.FIGHT_MASTER);
            fightMasterObj.GetComponent<FightMasterScreen>().SetNeedOpenScreenWhenDisable(SCREEN_TYPE.DAILY_TASK);
        }
        else if (tempScreenType == SCREEN_TYPE.CHLLANGE_COUAGE)
        {
            GameObject courageObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.CHLLANGE_COUAGE);
            courageObj.GetComponent<CourageTrialScreen>().SetNeedOpenScreenWhenDisable(SCREEN_TYPE.DAILY_TASK);
        }
        else if (tempScreenType == SCREEN_TYPE.CHAT)
        {
            // Chat, tavern and exp storage are switched to again with nothing as the source
            // screen, after the switch above.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.nothing, SCREEN_TYPE.CHAT);
            // For chat and tavern the page object is checked for null before use, and nothing is
            // done when the page is not found.
            GameObject chatScreenObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.CHAT);
            if (chatScreenObj != null)
            {
                // Besides opening the page, chat is entered on the screen channel.
                chatScreenObj.GetComponent<ChatScreen>().EnterThisChatChannal(QMChatChannalType.CHAT_CHANNAL_SCREEN);
            }
        }
        else if (tempScreenType == SCREEN_TYPE.TAVERN)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.nothing, SCREEN_TYPE.TAVERN);
            GameObject screenObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.TAVERN);
            if (screenObj != null)
            {
                screenObj.GetComponent<DrunkeryScreenScript>().SetSourceScreen(SCREEN_TYPE.DAILY_TASK);
            }
        }
        else if (tempScreenType == SCREEN_TYPE.ExpStorageScreen)
        {
            // Exp storage is only switched to again. It gets no source or return screen.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.nothing, SCREEN_TYPE.ExpStorageScreen);
        }
    }
}
