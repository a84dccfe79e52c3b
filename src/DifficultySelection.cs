/*
 * Popup that lists the difficulty levels (small levels) of one big level and starts or opens the
 * one the player picks. Init must be called with the big level id. It reads the big level type,
 * takes the challenge group from the first small level, builds the list, sets up the VIP hint and
 * the add-count button, and shows the remaining challenge count. Clicking an item runs a chain of
 * checks (unlock level, remaining count, energy, hero bag); then a normal level starts a fight and
 * a courage level opens its detail screen. While enabled, the popup listens for MSG_DUNGEON_BUY,
 * so a successful purchase refreshes the count.
 */
using GameProtocol;
using UnityEngine;
using System.Collections.Generic;
using Display;
using GameConfig;
using Battle2;
using IntroBehaviours;
using App.Smithy;

[System.Reflection.Obfuscation(Exclude = true)]
public class DifficultySelection : PopRegisteredInScreenType
{
    /// <summary>
    /// Template copied for each list entry; each copy needs a child named "Item" that carries
    /// DifficultySelectItem.
    /// </summary>
    public GameObject m_demo;
    public Transform m_table;
    public GameObject mAddCountBtn;
    public GameObject m_mask;

    /// <summary>
    /// Item scripts of the current list, cleared and rebuilt on every CreateItems.
    /// </summary>
    private List<DifficultySelectItem> m_difficultySelectItemList = new List<DifficultySelectItem>();
    //当前的关卡id
    private int mBigLevId;
    //挑战次数组id
    private int mGroupID;
    //当前大关卡类型
    private QMBigLevelType mCurBigLevelType;
    private Transform mVipShow;
    /// <summary>
    /// Small level picked for a normal fight, kept in a field because SendFightMessage is called
    /// back with no arguments.
    /// </summary>
    private int mSendSmallLevelId;

    public delegate void VoidDelegate();
    /// <summary>
    /// Optional hooks: onEnable runs at the start of every Init, and onDisable runs each time the
    /// popup's logic is disabled.
    /// </summary>
    public VoidDelegate onEnable;
    public VoidDelegate onDisable;

    void Awake()
    {
        // Wires the mask to close the popup and the add-count button to open the purchase screen,
        // once per instance.
        mVipShow = transform.FindChild("VipShow");
        UIEventListener.Get(m_mask).onClick = CloseClick ;
        UIEventListener.Get(mAddCountBtn.transform.FindChild("Button_AddCount").gameObject).onClick = AddCountBtnClick;
        
    }

    protected override void LogicOnEnable()
    {
        base.LogicOnEnable();
        EndLogic();
        // This registration pairs with the removal in LogicOnDisable, so purchase results refresh
        // the count only while the popup is enabled.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSG_DUNGEON_BUY, OnRecBuyCountMsg);
    }

    protected override void LogicOnDisable()
    {
        base.LogicOnDisable();
        if (onDisable != null)
        {
            onDisable();
        }
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSG_DUNGEON_BUY, OnRecBuyCountMsg);
    }

    public void Init(int bigLevId)
    {

        if (onEnable != null)
        {
            onEnable();
        }

        mBigLevId = bigLevId ;
        // Precondition: the big level has a config and at least one small level, since
        // config.iIType and currentList[0] are read without checks.
        QMBigLevelConfig config = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(mBigLevId);
        mCurBigLevelType = ((QMBigLevelType)config.iIType);
        List<QMSmallLevelConfig> currentList =  QMConfigCenter.Instance.SmallLevelConfigManager.GetListSmallLevelConfByBigLevel(mBigLevId);
        // The first small level's iICrossGroupID stands for the whole big level; counts, VIP
        // limits and purchases all use this group.
        mGroupID = currentList[0].iICrossGroupID;

        // Order matters: Show places the add-count button first, and ControlVipShow may then move
        // it again when the VIP hint is hidden.
        Show() ;
        ControlVipShow();
        EndLogic();
    }

    private void ControlVipShow()
    {
        // mGroupID selects the purchase config, and that config's function type selects the VIP
        // config returned by GetFuncBuyMaxVip.
        QMFuncBuyConfig config = QMConfigCenter.Instance.FuncBuyConfigManager.GetFuncBuyConfig(mGroupID);
        QMFuncType type = (QMFuncType)config.iFuncType;
        QMVipConfig vipConfig =QMConfigCenter.Instance.VIPConfigManager.GetFuncBuyMaxVip(type);
       
        // The hint appears only when that VIP level is above the player's; a null config, or an
        // equal or lower level, hides it.
        if (vipConfig != null && vipConfig.iVip_level > GameContext.GetInstance().GetPlayer().GetVipLevel())
        {
            mVipShow.gameObject.SetActive(true);
            ControlVipShowLocaltion(type, vipConfig);
        }
        else
        {
            mVipShow.gameObject.SetActive(false);

            ControlFalseVipShowLocaltion(type);
        }

        int currentTimes = QMConfigCenter.Instance.VIPConfigManager.GetByFuncTypeVip(type,GameContext.GetInstance().GetPlayer().GetVipLevel());
        // With zero buyable times at the current VIP level the add button is hidden, otherwise it
        // is shown again on a later Init.
        if (currentTimes == 0)
        {
            mAddCountBtn.transform.FindChild("Button_AddCount").gameObject.SetActive(false);
        }
        else
        {
            mAddCountBtn.transform.FindChild("Button_AddCount").gameObject.SetActive(true);
        }

    }

    private void ControlVipShowLocaltion(QMFuncType type,QMVipConfig vipConfig)
    {
        LocalizedText2 lableConent = null;
        // Boss challenge types place the hint further right (x = -100) than all other types (x =
        // -285).
        if(type == QMFuncType.QMFT_BossChallTimes||type == QMFuncType.QMFT_BossCount)
        {
            mVipShow.transform.localPosition = new Vector3(-100,88,-10);
        }else
        {
             mVipShow.transform.localPosition = new Vector3(-285,88,-10);
        }
       
        // The text id takes the required VIP level as its one format argument.
        lableConent = new LocalizedText2(152355, ColorTag.Tone0, new object[] { vipConfig.iVip_level });

        mVipShow.FindChild("Label_Vip_Level").GetComponent<QMUILabelExtend>().SetText(lableConent);
    }

    private void ControlFalseVipShowLocaltion(QMFuncType type)
    {
        // Used when the hint is hidden; it overrides the button position set in Show, with boss
        // types at x = 27 and the rest at x = -180.
        if (type == QMFuncType.QMFT_BossChallTimes || type == QMFuncType.QMFT_BossCount)
        {
            mAddCountBtn.transform.localPosition = new Vector3(27, 108, -10);
        }
        else
        {
            mAddCountBtn.transform.localPosition = new Vector3(-180, 108, -10);
        }
       
    }

    private void Show()
    {
        // Courage levels need the SCR_ACTBIGLEVEL screen behind the popup; it is switched in only
        // when it is missing or inactive in the hierarchy.
        if (mCurBigLevelType == QMBigLevelType.QMBLT_CourageLevel)
        {
            GameObject actBigLevScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCR_ACTBIGLEVEL);
            if (actBigLevScreen == null || !actBigLevScreen.activeInHierarchy)
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCR_NONE, SCREEN_TYPE.SCR_ACTBIGLEVEL);
            }
        }

        CreateItems();
        QMUILabelExtend lableActiveTimes = mAddCountBtn.transform.parent.FindChild("Label_ActiveTimes").GetComponent<QMUILabelExtend>();
        if(mCurBigLevelType == QMBigLevelType.QMBLT_CourageLevel)
        {
            mAddCountBtn.transform.localPosition = new Vector3(-180,120,-10);
            lableActiveTimes.gameObject.SetActive(true);
            int txtID = 0;
            // Only big levels 6010 to 6013 map to a text; any other courage level keeps txtID 0
            // and passes it to SetText.
            switch(mBigLevId)
            {
                case 6010:
                    txtID = 17515;
                    break;
                case 6011:
                    txtID = 17517;
                    break;
                case 6012:
                    txtID = 17516;
                    break;
                case 6013:
                    txtID = 17518;
                    break;
            }
            lableActiveTimes.SetText(txtID);
        }
        else
        {
            mAddCountBtn.transform.localPosition = new Vector3(0, 120, -10);
            lableActiveTimes.gameObject.SetActive(false);
        }
        ShowRestCount();
    }

    private void ShowRestCount()
    {
        // Both counts come from the player's challenge times for mGroupID.
        int allNum = GameContext.GetInstance().GetPlayer().GetChallengeTimes().GetAllTimes(mGroupID);
        int restNum = GameContext.GetInstance().GetPlayer().GetChallengeTimes().GetRestTimes(mGroupID);
        ColorTag color = ColorTag.Tone23;
        // Example: with 0 of 5 left, the label shows text 202012 followed by "0/5", with the 0 in
        // Tone32; with 3 of 5 left, the 3 is shown in Tone23.
        if (restNum <= 0)
        {
            color = ColorTag.Tone32;
        }
        string restStr = new LocalizedText2(restNum.ToString(), color).GetText();
        mAddCountBtn.transform.FindChild("Label_Count").GetComponent<QMUILabelExtend>().SetText(
                                                LocalizedText2.GetTextById(202012) + restStr + "/" + allNum.ToString());

    }


   private void CreateItems()
    {
        m_difficultySelectItemList.Clear();
        for (int i = m_table.childCount - 1; i >= 0; i--)
        {   
            Transform child = m_table.GetChild(i);
            // Destroy is deferred to the end of the frame, so the old children are detached first
            // and are not present when UITable repositions.
            child.parent = null;
            GameObject.Destroy(child.gameObject);
        }
        List<QMSmallLevelConfig> currentList =  QMConfigCenter.Instance.SmallLevelConfigManager.GetListSmallLevelConfByBigLevel(mBigLevId);

        UIPanel uipanel = m_table.parent.GetComponent<UIPanel>();
        // Up to three levels use a centered panel with a narrower clip range; more levels shift
        // the panel left by 38.5 and widen the clip to 575.
        if(currentList.Count <=3)
        {
            uipanel.transform.localPosition = new Vector3(0,0,0);
            uipanel.clipRange = new Vector4(-1.249999f, -32f, 531.5f, 232f);
        }else
        {
            uipanel.transform.localPosition = new Vector3(-38.5f, 0, 0);
            uipanel.clipRange = new Vector4(35.50257f, -32f, 575f, 232f);
        }

        foreach (QMSmallLevelConfig config in currentList)
        {
            // One entry per small level, in the order the config manager returns them.
            m_difficultySelectItemList.Add(SetItemScript(CreateOneItem(),config.iICrossID)) ;
        }
        m_table.GetComponent<UITable>().repositionNow = true ;
    }


    private GameObject CreateOneItem()
    {
        // The copy is activated and attached under m_table with unit scale and zero position; the
        // table's reposition then lays it out.
        GameObject slot = UnityMiddleWare.InstantiateGameObject(m_demo);
        slot.SetActive(true);
        slot.transform.parent = m_table;
        slot.transform.localScale = Vector3.one;
        slot.transform.localPosition = Vector3.zero;

        return slot;
    }

    private DifficultySelectItem  SetItemScript(GameObject go,int smallLevID)
    {
        Transform effect = go.transform.FindChild("Item");
        DifficultySelectItem script = effect.GetComponent<DifficultySelectItem>();
        script.SetID(smallLevID) ;
        // Every entry reports its own small level id back to ItemClick.
        script.onClick = ItemClick ;

        return script ;
    }



    private void ItemClick(int smallLevID)
    {
        QMSmallLevelConfig smallLevConfig = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(smallLevID);
        // Checks run in a fixed order and each failure ends the click: level lock, remaining
        // challenges, energy, then a full hero bag.
        if (!IfUnlock(smallLevID))
        {
            // The notice fills the level this small level requires into text 13612.
            string currentNum = smallLevConfig.iINeededLevel.ToString();
            string oString = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13612);
            LocalizedText2 temp = new LocalizedText2(oString, ColorTag.Tone1, new object[] { currentNum });
            NoticeManager.Instance.PopNotice(string.Empty, temp.GetText(), ColorTag.Tone1, NoticeStyle.DefaultParam);
            return;
        }

        int restNum = GameContext.GetInstance().GetPlayer().GetChallengeTimes().GetRestTimes(mGroupID);

        if (restNum <= 0)
        {
            // With no challenges left, the click opens the same purchase screen as the add-count
            // button.
            AddCountBtnClick(null);
            return ;
        }

        int expend = smallLevConfig.iIExpendPower;
        if (GameContext.GetInstance().GetPlayer().GetEnergy() < expend)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCR_NONE, SCREEN_TYPE.SCR_FUNCBUY);
            GameObject FuncBuyScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCR_FUNCBUY);
            // An energy shortfall opens the purchase screen for energy with group 0 and false,
            // whereas AddCountBtnClick passes the challenge group and true.
            FuncBuyScreen.GetComponent<FuncBuyScreen>().Init(QMFuncType.eQMFT_AddEnergyCount, 0, false);

            return;
        }


        BagManager control = GameContext.GetInstance().GetPlayer().GetBagManager();

        // A full hero bag ends the click here; this method does nothing further.
        if (control.IsHeroBagFull())
        {
            return;
        }
        if (mCurBigLevelType == QMBigLevelType.QMBLT_Normal)
        {    
            GameContext.GetInstance().SetSelectQMBigLevelID(mBigLevId);
            mSendSmallLevelId = smallLevID;
            // Normal levels hand SendFightMessage to GetOnFightTeam as its callback; big level
            // types other than normal and courage do nothing on click.
            GameContext.GetInstance().GetOnFightTeam(mBigLevId, SendFightMessage, null);  
        }
        else if (mCurBigLevelType == QMBigLevelType.QMBLT_CourageLevel)
        {   
            // Courage levels open their detail screen for the chosen small level instead of
            // starting a fight here.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCR_NONE, SCREEN_TYPE.SCR_COURAGETRIALDETAIL);
            CourageTrialDetailScreen detailScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCR_COURAGETRIALDETAIL).GetComponent<CourageTrialDetailScreen>();
            detailScreen.Init(smallLevID);
        }


       
    }
    private void SendFightMessage()
    {
        // Before the fight starts, records that the activity screen should open when the main UI
        // loads and which big level should be clicked there.
        RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.SCR_ACTIVITY;
        ActBigLevScreen.BIGLEV_NEED_TO_CLICK = mBigLevId;

        GameContext.GetInstance().FightSmallLevelStart(mSendSmallLevelId);
    }

    private bool IfUnlock(int smallLevID)
    {
        QMSmallLevelConfig smallLevConfig = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(smallLevID);
        // A player level equal to iINeededLevel counts as unlocked: needed 20 and player 20 gives
        // true.
        if (GameContext.GetInstance().GetPlayer().GetLevel() >= smallLevConfig.iINeededLevel)
        {
            return true;
        }

        return false;
    }


    void CloseClick(GameObject go)
    {  
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCR_DIFFICULTYSELECTION, SCREEN_TYPE.SCR_NONE);
        OpenNeedOpenScreen();
    }


    public void AddCountBtnClick(GameObject go)
    {
        // The purchase screen is switched in before the config lookup, so it stays open even when
        // the config is missing and only an error is logged.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCR_NONE, SCREEN_TYPE.SCR_FUNCBUY);
        GameObject FuncBuyScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCR_FUNCBUY);
        if(FuncBuyScreen != null )
        {
           QMFuncBuyConfig config = QMConfigCenter.Instance.FuncBuyConfigManager.GetFuncBuyConfig(mGroupID);
           if(config == null)
           {
               UnityMiddleWare.LogError("FuncBuyConfig not this groupID"+mGroupID);
               return ;
           }
           QMFuncType type = (QMFuncType)config.iFuncType;
           FuncBuyScreen.GetComponent<FuncBuyScreen>().Init(type, mGroupID, true);
        }
    }

    private void OnRecBuyCountMsg(int result, object res)
    {
        // Only result 0 refreshes the count; any other result leaves the label unchanged.
        if (result == 0)
        {
            ShowRestCount();
        }
    }

}
