// 挑戰金礦的介面

using UnityEngine;
using System.Collections.Generic;
using System;
using System.Reflection;
using Battle2;
using Display;

/// <summary>
/// Gold-ore challenge popup. SetID picks the first small level of a big level. BuildView then shows
/// the energy cost and the challenge count, and builds one row per distinct damage threshold with
/// the gold from that threshold's reward box. Confirm checks remaining challenges, then action
/// power, and either starts the fight or opens a buy screen. Enabling and disabling the popup adds
/// and removes a protocol callback that refreshes the count. The opener supplies onEnable and
/// onDisable. SetID must run before either button is used, because both read mSmallLevConfig.
/// </summary>
[Obfuscation(Exclude = true)]
public class ChallengeGoldOre : PopRegisteredInScreenType
{
    #region UInspector values

    public GameObject m_demo;
    public Transform m_table;
    public UIPanel m_panel;
    public GameObject m_confirmBtn;
    public QMUILabelExtend m_restCount;
    public GameObject m_close_btn;
    public GameObject m_mask;
    public QMUILabelExtend mEngyCost_label;
    public GameObject mAddCountBtn;

    #endregion

    /// <summary>
    /// Panel position and clip range saved in Awake. RecoverPanel restores them on close.
    /// </summary>
    private Vector3 m_panelOriginPos;
    private Vector4 m_panelOriginClipRange;
    /// <summary>
    /// Found under this object by path. ControlVipShow shows or hides it.
    /// </summary>
    private Transform mVipShow;

    /// <summary>
    /// Distinct iDamageRangeMin values in config order. m_goldList and m_itemList are read by the
    /// same index, so all three lists must stay aligned.
    /// </summary>
    private List<int> m_pointList = new List<int>();
    private List<int> m_goldList = new List<int>();
    private List<GameObject> m_itemList = new List<GameObject>();

    /// <summary>
    /// The small level's iICrossID. It is the key for reward lookups and the id sent when entering
    /// the level.
    /// </summary>
    private int mSmallLevId;
    private GameConfig.QMSmallLevelConfig mSmallLevConfig;

    public delegate void VoidDelegate();
    /// <summary>
    /// Set by the opener. onEnable runs at the start of SetID and onDisable runs in LogicOnDisable.
    /// </summary>
    public VoidDelegate onEnable;
    public VoidDelegate onDisable;

    private void Awake()
    {
        m_panelOriginPos = m_panel.transform.localPosition;
        m_panelOriginClipRange = m_panel.clipRange;
        mVipShow = base.transform.FindChild(UiPathConfig.PATH_BIGLEV_VIPSHOW);

        UIEventListener.Get(m_close_btn).onClick = CloseClick;
        UIEventListener.Get(m_confirmBtn).onClick = ConfirmClick;
        UIEventListener.Get(m_mask).onClick = CloseClick;
        // The add-count handler sits on the title child, not the button root. Hiding that child in
        // ControlVipShow therefore also stops the click.
        UIEventListener.Get(mAddCountBtn.transform.FindChild(UiPathConfig.PATH_BIGLEV_BTNTITLE).gameObject).onClick = AddCountBtnClick;
    }

    protected override void LogicOnEnable()
    {
        base.LogicOnEnable();
        ControlVipShow();
        EndLogic();
        // Added on enable and removed on disable, so count refreshes only reach this popup while
        // it is shown.
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.hkActGoldMineRefresh, OnRecBuyCountMsg);
    }

    protected override void LogicOnDisable()
    {
        base.LogicOnDisable();
        if(onDisable != null)
        {
            // For ActBigLevScreen this runs MakeViewCamCanClick, which gives input back to the
            // list behind the popup.
            onDisable();
        }
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.hkActGoldMineRefresh, OnRecBuyCountMsg);
    }

    /// <summary>
    /// Only the first small level of the big level is used, and an empty list throws. BuildView
    /// appends to the lists, which are emptied by Reset when the popup closes.
    /// </summary>
    public void SetID(int bigLevID)
    {
        if(onEnable != null)
        {
            onEnable();
        }
        List<GameConfig.QMSmallLevelConfig> listConfig = QMConfigCenter.Instance.SmallLevelConfigManager.GetListSmallLevelConfByBigLevel(bigLevID);
        mSmallLevConfig = listConfig[NumericDefine.ZERO];
        mSmallLevId = mSmallLevConfig.iICrossID;
        BuildView();
        EndLogic();
    }

    /// <summary>
    /// If some VIP level is needed to buy timed challenges and the player's level is below it, the
    /// message names that level. Otherwise the message is hidden, and the add button and cost label
    /// move to fixed positions in its place.
    /// </summary>
    private void ControlVipShow()
    {
        GameConfig.QMVipConfig mVipConfig = QMConfigCenter.Instance.VIPConfigManager.GetFuncBuyMaxVip(GameConfig.QMFuncType.FUNCTYPE_TIMING);
        if (mVipConfig != null && mVipConfig.iVip_level > GameContext.GetInstance().GetUserData().GetVipLevel())
        {
            mVipShow.gameObject.SetActive(true);
            LocalizedText2 showText = new LocalizedText2(152355, ColorTag.Tone0, mVipConfig.iVip_level);
            mVipShow.FindChild(UiPathConfig.PATH_BIGLEV_VIPMSG).GetComponent<QMUILabelExtend>().SetText(showText);
        }
        else
        {
            mVipShow.gameObject.SetActive(false);
            mAddCountBtn.transform.localPosition = new Vector3(-135f, 160f, -10f);
            mEngyCost_label.transform.localPosition = new Vector3(257f, 160f, -15f);
        }
        int index = QMConfigCenter.Instance.VIPConfigManager.GetByFuncTypeVip(GameConfig.QMFuncType.FUNCTYPE_TIMING, GameContext.GetInstance().GetUserData().GetVipLevel());
        // A result of 0 for the player's VIP level hides the title child, which removes the
        // add-count click target.
        if (index == 0)
        {
            mAddCountBtn.transform.FindChild(UiPathConfig.PATH_BIGLEV_BTNTITLE).gameObject.SetActive(false);
        }
    }

    private void BuildView()
    {
        string energyCostStr = LocalizedText2.GetTextByIdFormat(200010, mSmallLevConfig.iIExpendPower);
        mEngyCost_label.SetText(energyCostStr);
        
        ShowRestCount();
        GetAllPoints();
        GetAllGold();
        CreateItems();
        SetItemsValue();
        ResposeItems();
        SetItemsBg();
    }

    /// <summary>
    /// total comes from GetRemainMaxTimes and used comes from GetChallengeTimes, both for the cross
    /// group. ConfirmClick also treats GetChallengeTimes above zero as permission to fight. For
    /// example, used 0 gets colour Tone32, and confirm then goes to the buy screen.
    /// </summary>
    private void ShowRestCount()
    {
        int crossGroupID = mSmallLevConfig.iICrossGroupID;
        int total = GameContext.GetInstance().GetUserData().GetCopyInfo().GetRemainMaxTimes(crossGroupID);
        int used = GameContext.GetInstance().GetUserData().GetCopyInfo().GetChallengeTimes(crossGroupID);
        ColorTag color = ColorTag.Tone23;
        if (used <= 0)
        {
            color = ColorTag.Tone32;
        }
        string RestStr = LocalizedText2.ApplyColor(used.ToString(), color);
        mAddCountBtn.transform.FindChild(UiPathConfig.PATH_BIGLEV_COUNT).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdFormat(200002, RestStr, total));
    }

    private ColorTag GetRestCountColor(int restCount)
    {
        if (restCount > 0)
        {
            return ColorTag.Tone25;
        }
        return ColorTag.Tone34;
    }

    /// <summary>
    /// Keeps the first occurrence of each minimum. For example, config minimums 0, 1000, 1000, 5000
    /// give points 0, 1000, 5000 and therefore three rows.
    /// </summary>
    private void GetAllPoints()
    {
        List<GameConfig.QMActBigLevRewardConfig> listConfig = QMConfigCenter.Instance.ActBigLevRewardConfigMgr.GetListBySamllLevID(mSmallLevId);

        for(int i = 0; i < listConfig.Count; ++i)
        {
            if(!m_pointList.Contains(listConfig[i].iDamageRangeMin))
            {
                m_pointList.Add(listConfig[i].iDamageRangeMin);
            }
        }
    }

    /// <summary>
    /// Must run after GetAllPoints, because the boxes are fetched in m_pointList order. Each gold
    /// entry is the count of the first item in the box, and a box with no items throws.
    /// </summary>
    private void GetAllGold()
    {
        List<GameConfig.QMRewardBoxConfig> rewardBoxList = GetAllRewardBoxes();

        foreach(GameConfig.QMRewardBoxConfig boxConfig in rewardBoxList)
        {
            GameConfig.QMRewardBoxItem[] itemList = boxConfig.astRewardBoxItemList;
            m_goldList.Add(itemList[NumericDefine.ZERO].iItemCount);
        }
    }

    private List<GameConfig.QMRewardBoxConfig> GetAllRewardBoxes()
    {
        List<GameConfig.QMRewardBoxConfig> retBoxList = new List<GameConfig.QMRewardBoxConfig>();

        foreach(int damageRangeMin in m_pointList)
        {
            // The key is the pair of small level id and threshold. The matching config's iChestID
            // then selects the reward box.
            GameConfig.QMActBigLevRewardConfig actBigLevConfig = QMConfigCenter.Instance.ActBigLevRewardConfigMgr.GetConfig(new TupleClass<int, int>(mSmallLevId, damageRangeMin));

            GameConfig.QMRewardBoxConfig boxConfig = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(actBigLevConfig.iChestID);

            retBoxList.Add(boxConfig);
        }

        return retBoxList;
    }

    /// <summary>
    /// The old item objects are destroyed and the list is cleared before one new row is created per
    /// point.
    /// </summary>
    private void CreateItems()
    {
        DestroyItems();
        m_itemList.Clear();

        for (int i = 0; i < m_pointList.Count; ++i)
        {
            m_itemList.Add(CreateOneItem());
        }
    }

    private GameObject CreateOneItem()
    {
        GameObject newItem = UnityMiddleWare.InstantiateGameObject(m_demo);

        newItem.SetActive(true);
        newItem.transform.parent = m_table;
        newItem.transform.localScale = Vector3.one;
        newItem.transform.localPosition = Vector3.zero;

        return newItem;
    }

    private void SetItemsValue()
    {
        for (int i = 0; i < m_itemList.Count; ++i)
        {
            // Row i shows m_pointList[i] and m_goldList[i]. This relies on the gold list having an
            // entry for each row.
            QMUILabelExtend label1 = m_itemList[i].transform.FindChild(UiPathConfig.PATH_BIGLEV_POINT).GetComponent<QMUILabelExtend>();
            QMUILabelExtend label2 = m_itemList[i].transform.FindChild(UiPathConfig.PATH_BIGLEV_GOLD).GetComponent<QMUILabelExtend>();

            label1.SetText(m_pointList[i].ToString());
            label2.SetText(m_goldList[i].ToString());
        }
    }

    private void ResposeItems()
    {
        m_table.GetComponent<UITable>().repositionNow = true;
    }

    private void SetItemsBg()
    {
        for(int i = 0; i < m_itemList.Count; ++i)
        {
            // Rows with odd index hide their background, which alternates the rows. For example,
            // rows 0 and 2 keep it and rows 1 and 3 lose it.
            if(i%2 != NumericDefine.ZERO)
            {
                m_itemList[i].transform.FindChild(UiPathConfig.PATH_BIGLEV_BG).gameObject.SetActive(false);
            }
        }
    }

    private void CloseClick(GameObject go)
    {
        // Reset runs before the screen switch so the next SetID starts with empty lists and the
        // panel back in its saved place.
        Reset();

        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.CHALLENGEGOLDORE, SCREEN_TYPE.NONE);
        OpenNeedOpenScreen();
    }

    private void AddCountBtnClick(GameObject go)
    {
        // The buy screen is switched in before the config check. If no buy config exists for the
        // cross group, the error is logged and the screen is left open but not set up.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.FUNCBUYSCREEN);

        GameObject preGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.FUNCBUYSCREEN);

        if (preGo != null)
        {
            GameConfig.QMFuncBuyConfig fbConfig = QMConfigCenter.Instance.FuncBuyConfigManager.GetFuncBuyConfig(mSmallLevConfig.iICrossGroupID);

            if (fbConfig == null)
            {
                UnityMiddleWare.LogError(UiPathConfig.PATH_Buy_Count + mSmallLevConfig.iICrossGroupID);
                return;
            }

            // The config stores the function type as an int, which is cast to the enum expected by
            // FuncBuyScreen.Init.
            GameConfig.QMFuncType mFuncType = (GameConfig.QMFuncType)fbConfig.iFuncType;

            preGo.GetComponent<FuncBuyScreen>().Init(mFuncType, mSmallLevConfig.iICrossGroupID, true);
        }

    }

    private void Reset()
    {
        DestroyItems();
        ClearLists();
        RecoverPanel();
    }

    private void DestroyItems()
    {
        // Destroys the objects only. ClearLists or CreateItems empties m_itemList afterwards.
        for(int i = 0; i < m_itemList.Count; ++i)
        {
            GameObject item = m_itemList[i];
            Destroy(item);
        }
    }

    private void ClearLists()
    {
        m_pointList.Clear();
        m_goldList.Clear();
        m_itemList.Clear();
    }

    private void RecoverPanel()
    {
        m_panel.transform.localPosition = m_panelOriginPos;
        m_panel.clipRange = m_panelOriginClipRange;
    }
    //点击确认按钮
    private void ConfirmClick(GameObject go)
    {
        // First gate: remaining challenge count above zero. Second gate: action power at least
        // iIExpendPower. For example, a cost of 6 with 5 power opens the stamina buy screen. A
        // count of zero goes to the same path as the add-count button.
        if (GameContext.GetInstance().GetUserData().GetCopyInfo().GetChallengeTimes(mSmallLevConfig.iICrossGroupID) > NumericDefine.ZERO)
        {
            int needEngy = mSmallLevConfig.iIExpendPower;
            if (GameContext.GetInstance().GetUserData().getActionPower() >= needEngy)
            {
                GameContext.GetInstance().SendHKActGoldMineFightBegin(mSmallLevConfig.iIPinstanceID);
                // Passes SendFightMessage as the callback. That method records where to return and
                // sends the enter-level request.
                GameContext.GetInstance().SetTeamLevelBaseInfoSetting(mSmallLevConfig.iIPinstanceID, SendFightMessage, null);
            }
            else
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.FUNCBUYSCREEN);
                GameObject preGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.FUNCBUYSCREEN);

                if (preGo != null)
                {
                    // The stamina buy uses id 0 and false, where the add-count path passes the
                    // cross group and true.
                    preGo.GetComponent<FuncBuyScreen>().Init(GameConfig.QMFuncType.FUNCTYPE_BAR_STAMINA, NumericDefine.ZERO, false);
                }
            }
        }
        else
        {
            AddCountBtnClick(null);
        }
    }

    /// <summary>
    /// These values are read by ActBigLevScreen.LogicOnEnable. That screen clicks
    /// BIGLEV_NEED_TO_CLICK once when it is enabled with LoadMainUINeedOpen set to ACTBIGLEVEL.
    /// </summary>
    private void SendFightMessage()
    {
        RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.ACTBIGLEVEL;
        ActBigLevScreen.BIGLEV_NEED_TO_CLICK = mSmallLevConfig.iIPinstanceID;

        GameContext.GetInstance().SendHKActGoldMineEnterLevel(mSmallLevId);
    }

    /// <summary>
    /// Only result 0 refreshes the count. Any other result leaves the shown count as it was.
    /// </summary>
    private void OnRecBuyCountMsg(int result, object res)
    {
        if (result == 0)
        {
            ShowRestCount();
        }
    }
}
