/*
 * Shows a reward screen for a list of SingleDropInfo drops. Callers enter through
 * ChangeTitleAndInit, ChangeTitleAndInitWithoutEffect, InitOnComposeAccSuccess or
 * ChangePosyTitleAndInit, which set the titles, optionally merge duplicate entries and then fill
 * the UI. Lists of up to three entries go into the small panel at fixed x offsets. Longer lists go
 * into the big panel, whose pages of six are built by a coroutine 0.2 seconds later and browsed
 * with the left and right buttons. The drop list, page count and index, continue callback and
 * button flags are fields set by the init path and read by the page, button and close handlers. A
 * particle effect instance is destroyed on re-init, close or disable.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System;
using GameProtocol;
using Strings;
using Display;
using Battle2;
using Traps;
using IntroBehaviours;
using PlayerData = Traps.PlayerData;

[System.Reflection.Obfuscation(Exclude = true)]
///<OL>
///<Li>物品获得界面</Li></OL>
public class ItemGetScreen : BaseUI
{
    new public delegate void ContinueButtonFunction();

    /// <summary>
    /// Slots per page in the big panel. A list no longer than this fits on one page, so paging
    /// buttons and dragging are turned off.
    /// </summary>
    private const int ITEM_MAX = 6;
    /// <summary>
    /// Largest list that uses the small panel; any longer list goes to the big, paged panel.
    /// </summary>
    private const int ONE_MAX_ITEM = 3;

    #region member

    /// <summary>
    /// Holds the left and right page buttons; active only when the list needs more than one page.
    /// </summary>
    GameObject m_turnPage;
    /// <summary>
    /// Page objects produced by the detail coroutine, walked again by OnPageReposition to hide
    /// unused slots.
    /// </summary>
    List<GameObject> pageList = new List<GameObject>();
    /// <summary>
    /// List being shown, already merged when combining is on; every slot reads its entry from here
    /// by index.
    /// </summary>
    List<SingleDropInfo> m_dropList;
    GameObject m_panel;

    /// <summary>
    /// Number of pages in the big panel, rebuilt by each detail coroutine.
    /// </summary>
    int m_pageCount;
    /// <summary>
    /// Zero-based page index, kept within 0 and m_pageCount - 1 by OnTurnPageClick.
    /// </summary>
    int m_currentPage;

    /// <summary>
    /// Effect instance for the current showing. It is destroyed before a new one is made, on close
    /// and on disable, so instances do not pile up.
    /// </summary>
    Transform m_effect;
    GameObject m_big, m_small;

    /// <summary>
    /// Run after the screen closes from a continue button. It comes from param.Value3 or from the
    /// posy delegate, and is null when param is null.
    /// </summary>
    ContinueButtonFunction OnContinueButtonFunc;
    /// <summary>
    /// Text for both continue buttons. Init() builds it only for lucky chests; InitPosy sets a
    /// fixed text.
    /// </summary>
    string mContinueBtnlabel = string.Empty;
    /// <summary>
    /// Cleared by ChangeTitleAndInitWithoutEffect and set back to true in LogicOnDisable, so only
    /// that one showing skips the sound and the effect.
    /// </summary>
    bool m_ifNeedEffect = true;

    /// <summary>
    /// Start position and clip range of the scroll panel, taken in Awake. Each new list restores
    /// them so it starts scrolled to the beginning.
    /// </summary>
    Vector3 mPanelVec = Vector3.zero;
    Vector4 mPanelRange = Vector4.zero;

    #endregion

    #region basic

    /// <summary>
    /// When true, the default, every init path merges entries through CombineSameDrop. The value
    /// stays until SetIsCombineDrop changes it.
    /// </summary>
    bool mIsCombine = true;
    /// <summary>
    /// True when the param count is anything but 1; it selects the continue label that includes a
    /// count.
    /// </summary>
    bool mIsManyTimes;
    /// <summary>
    /// Whether the continue-related buttons are shown. Init() can clear it again after the init
    /// path sets it.
    /// </summary>
    bool mIsViewContiBtn;
    /// <summary>
    /// Item from param.Value2. Its type and counts decide the continue button and label.
    /// </summary>
    PropItem m_propInfo;
    /// <summary>
    /// Looks up the panels once and wires the clicks. Both page buttons share OnTurnPageClick,
    /// which tells them apart by object name. Three exit objects go to OnCloseClick and two
    /// continue objects to OnContinueBtnClick. The default titles set here are replaced whenever
    /// ChangeTitle runs.
    /// </summary>
    void Awake()
    {
        m_big = transform.FindChild(EncodedStringCache.ItemGetScreen_BigPanel()).gameObject;
        m_small = transform.FindChild(EncodedStringCache.ItemGetScreen_SmallPanel()).gameObject;

        m_turnPage = transform.FindChild(EncodedStringCache.GetString_1694()).gameObject;
        m_panel = transform.FindChild(EncodedStringCache.ItemGetScreen_Panel()).gameObject;

        UIEventListener.Get(m_turnPage.transform.FindChild(EncodedStringCache.ItemGetScreen_BtnLeft()).gameObject).onClick = OnTurnPageClick;
        UIEventListener.Get(m_turnPage.transform.FindChild(EncodedStringCache.ItemGetScreen_BtnRight()).gameObject).onClick = OnTurnPageClick;

        UIEventListener.Get(transform.FindChild(EncodedStringCache.ItemGetScreen_ExitOne()).gameObject).onClick = OnCloseClick;
        UIEventListener.Get(transform.FindChild(EncodedStringCache.ItemGetScreen_ExitTwo()).gameObject).onClick = OnCloseClick;
        UIEventListener.Get(transform.FindChild(EncodedStringCache.ItemGetScreen_ExitThree()).gameObject).onClick = OnCloseClick;
        UIEventListener.Get(transform.FindChild(EncodedStringCache.ItemGetScreen_ContiLabelOne()).gameObject).onClick = OnContinueBtnClick;
        UIEventListener.Get(transform.FindChild(EncodedStringCache.ItemGetScreen_ContiLabelTwo()).gameObject).onClick = OnContinueBtnClick;

        transform.FindChild(EncodedStringCache.ItemGetScreen_ExitOneLabel()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15001, ColorTag.Tone1));
        transform.FindChild(EncodedStringCache.ItemGetScreen_ExitTwoLabel()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15001, ColorTag.Tone1));
        transform.FindChild(EncodedStringCache.ItemGetScreen_LotsOfItemsLabel()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15361, ColorTag.Tone9));
        transform.FindChild(EncodedStringCache.ItemGetScreen_OneItemLabel()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202014, ColorTag.Tone9));

        //滑动面板初始化
        mPanelVec = m_panel.transform.localPosition;
        mPanelRange = m_panel.GetComponent<UIPanel>().clipRange;
    }

    protected override void LogicOnEnable()
    {
        // 抛出特效多个时可能会跳动,为规避此状况,需手动结束页面后再抛出
        EndLogic();
    }

    /// <summary>
    /// Ends a showing. It destroys the effect and re-arms the effect flag. It also hides the
    /// compose-result layout turned on by InitOnComposeAccSuccess and brings back the normal
    /// background, so the next showing starts in the default layout.
    /// </summary>
    protected override void LogicOnDisable()
    {
        if (m_effect != null)
        {
            UnityEngine.Object.DestroyImmediate(m_effect.gameObject);
        }
        m_effect = null;
        m_ifNeedEffect = true;

        transform.FindChild(EncodedStringCache.ItemGetScreen_ObtainsEffect()).gameObject.SetActive(false);
        transform.FindChild(EncodedStringCache.ItemGetScreen_ContentBg1()).gameObject.SetActive(true);

    }

    /// <summary>
    /// 返回结果:{0:成功}|
    /// 通讯协议:GameProtocol.SingleDropInfo[]|
    /// </summary>
    void UsePropSuccess(int result, object obj)
    {
        // Only result 0 uses the list; any other result leaves the screen as it was. Init() is
        // called directly here, so no merge happens and the button fields keep their previous
        // values.
        if (result == 0)
        {
            List<SingleDropInfo> list = obj as List<SingleDropInfo>;

            m_dropList = list;

            Init();
        }
    }

    /// <summary>
    ///  更改文本信息,并初始化界面(没有特效)
    ///  //这里只是为了当前解决此种大包推入两种不同的文案的情况,如果还有其他的情况,这可能会出现问题
    /// </summary>
    public void ChangeTitleAndInitWithoutEffect(List<SingleDropInfo> dropList, string titleWhenLotsOfItems,
        string titleWhenOneItem, TupleClass<int, PropItem, ContinueButtonFunction> param)
    {
        // Set before delegating so both the sound in ChangeTitleAndInit and the effect in Init()
        // are skipped for this showing.
        m_ifNeedEffect = false;

        ChangeTitleAndInit(dropList, titleWhenLotsOfItems, titleWhenOneItem, param);
    }

    public void SetIsCombineDrop(bool isCombine)
    {
        mIsCombine = isCombine;
    }

    /// <summary>
    ///  更改文本信息，并初始化界面
    /// </summary>
    public void ChangeTitleAndInit(List<SingleDropInfo> dropList, string titleWhenLotsOfItems,
        string titleWhenOneItem, TupleClass<int, PropItem, ContinueButtonFunction> param)
    {
        // Titles are set first. An empty or null list then makes Init hide the screen.
        ChangeTitle(titleWhenLotsOfItems, titleWhenOneItem);

        Init(dropList, param);
        if (m_ifNeedEffect)
        {
            AudioPlayer.Instance.PlayAudio((int)AudioConfig.enGenernal.PROP_GET);
        }
    }

    /// <summary>
    /// 重铸当前词条，可以直接设置物品图标
    /// </summary>
    /// <param name="title"></param>
    /// <param name="dropList"></param>
    public void InitOnComposeAccSuccess(string title, List<SingleDropInfo> dropList)
    {
        // Switches to the compose-result layout and rebinds its close and go-wear buttons.
        // Assigning onClick replaces the handler, so repeated calls do not stack handlers.
        Transform toggleValue = transform.FindChild(EncodedStringCache.ItemGetScreen_ObtainsEffect());
        toggleValue.gameObject.SetActive(true);
        transform.FindChild(EncodedStringCache.ItemGetScreen_ContentBg1()).gameObject.SetActive(false);

        GameObject btnClose = toggleValue.FindChild(EncodedStringCache.InputName_Close()).gameObject;
        UIEventListener.Get(btnClose).onClick = OnCloseClick;
        GameObject btnGoWear = toggleValue.FindChild(EncodedStringCache.ItemGetScreen_GoWearBtn()).gameObject;
        UIEventListener.Get(btnGoWear).onClick = OnGoWearBtnClick;

        // The same title is passed for both item counts. A null param means no continue button and
        // a cleared callback.
        ChangeTitleAndInit(dropList, title, title, null);
    }

    /// <summary>
    ///  更改文本信息
    /// </summary>
    private void ChangeTitle(string titleWhenLotsOfItems, string titleWhenOneItem)
    {
        //更改标题
        transform.FindChild(EncodedStringCache.ItemGetScreen_LotsOfItemsLabel()).GetComponent<QMUILabelExtend>()
            .SetText(new LocalizedText2(titleWhenLotsOfItems, ColorTag.Tone9));
        transform.FindChild(EncodedStringCache.ItemGetScreen_OneItemLabel()).GetComponent<QMUILabelExtend>()
            .SetText(new LocalizedText2(titleWhenOneItem, ColorTag.Tone9));
    }

    /// <summary>
    ///  初始化
    /// </summary>
    private void Init(List<SingleDropInfo> dropList, TupleClass<int, PropItem, ContinueButtonFunction> param)
    {
        //物品个数为0则不显示
        if (dropList == null || dropList.Count == 0)
        {
            // A null or empty list hides the screen and returns before any field changes, so the
            // previous list and callback stay.
            gameObject.SetActive(false);
            return;
        }
        // 合并物品
        if (mIsCombine)
        {
            // Merges in place, so the caller's list itself is shortened.
            CombineSameDrop(dropList);
        }

        if (param != null)
        {
            // Value1 is a count. Exactly 1 picks the single label; any other value, including 0,
            // picks the label with a count.
            int count = param.Value1;
            if (count == 1)
            {
                mIsManyTimes = false;
            }
            else
            {
                mIsManyTimes = true;
            }

            m_propInfo = param.Value2;

            OnContinueButtonFunc = param.Value3;

            // Provisional: Init() turns it off when there is no usable prop info or the chest
            // cannot be paid for.
            mIsViewContiBtn = true;
        }
        else
        {
            OnContinueButtonFunc = null;
            mIsViewContiBtn = false;
        }

        m_dropList = dropList;

        //初始化
        Init();
    }

    /// <summary>
    /// 组合掉落中相同的物品
    /// </summary>
    /// <param name="dropList"></param>
    private void CombineSameDrop(List<SingleDropInfo> dropList)
    {
        // Groups the entries in two passes. First it collects distinct non-zero IDs, and for ID 0
        // entries their distinct converted resource types, in first-seen order. Then, for each
        // key, it keeps the first matching entry object and adds every later match's amount into
        // it. Example: [gold 100 (ID 0), item 5 x1, gold 50, item 5 x2] becomes [item 5 x3, gold
        // 150]. Item groups come before resource groups, so the order can change, and the kept
        // entries' iDropAmt values are changed in place.
        List<int> dropItemIDs = new List<int>();//堆叠物品无碎片之分，掉落中仅存在一种类型
        List<ECONOMY_RESOURCE_TYPE> dropResTypes = new List<ECONOMY_RESOURCE_TYPE>();
        //提取出掉落中存在的物品ID和物品类型
        for (int i = 0; i < dropList.Count; i++)
        {
            int itemId = dropList[i].iDropID;
            // The converted type matters only for ID 0 entries; non-zero IDs are grouped by ID
            // alone.
            ECONOMY_RESOURCE_TYPE itemType = ConfigTypeConverter.ConvertResourceType(dropList[i].iDropType);
            if (itemId != 0)
            {
                if (!dropItemIDs.Contains(itemId))
                {
                    dropItemIDs.Add(itemId);
                }
            }
            else
            {
                if (!dropResTypes.Contains(itemType))
                {
                    dropResTypes.Add(itemType);
                }
            }
        }
        //查找出每个ID的物品汇总信息
        List<SingleDropInfo> comList = new List<SingleDropInfo>();
        for (int i = 0; i < dropItemIDs.Count; i++)
        {
            //计算出物品个数
            SingleDropInfo comInfo = null;
            for (int j = 0; j < dropList.Count; j++)
            {
                if (dropList[j].iDropID == dropItemIDs[i])
                {
                    if (comInfo == null)
                    {
                        comInfo = dropList[j];
                    }
                    else
                    {
                        // Adds into the first entry object found, so that SingleDropInfo now
                        // carries the group total.
                        comInfo.iDropAmt += dropList[j].iDropAmt;
                    }
                }
            }
            if (comInfo != null)
            {
                comList.Add(comInfo);
            }
        }

        for (int i = 0; i < dropResTypes.Count; i++)
        {
            SingleDropInfo comInfo = null;
            for (int j = 0; j < dropList.Count; j++)
            {
                ECONOMY_RESOURCE_TYPE restype = ConfigTypeConverter.ConvertResourceType(dropList[j].iDropType);
                // The ID == 0 check keeps entries that have an ID out of the resource groups, even
                // when their type matches.
                if (restype == dropResTypes[i] && dropList[j].iDropID == 0)
                {
                    if (comInfo == null)
                    {
                        comInfo = dropList[j];
                    }
                    else
                    {
                        comInfo.iDropAmt += dropList[j].iDropAmt;
                    }
                }
            }
            if (comInfo != null)
            {
                comList.Add(comInfo);
            }
        }

        // Cleared and refilled rather than replaced, so the caller's list reference now holds the
        // merged entries.
        dropList.Clear();
        dropList.AddRange(comList);
    }

    /// <summary>
    /// Chooses between two button layouts. Without continue, both continue objects are hidden and
    /// the exit label and button are centred at x = 0. With continue, exit moves left to x = -110
    /// and -100, the continue pair moves right to x = 100 and 110, and both continue labels receive
    /// mContinueBtnlabel.
    /// </summary>
    private void SetBtnsStatus()
    {
        if (!mIsViewContiBtn)
        {
            transform.FindChild(EncodedStringCache.ItemGetScreen_ExitOnlyButton()).gameObject.SetActive(false);
            transform.FindChild(EncodedStringCache.ItemGetScreen_BossTower_Button()).gameObject.SetActive(false);
            transform.FindChild(EncodedStringCache.ItemGetScreen_ExitLabel()).localPosition = new Vector3(0, -177, 0);
            transform.FindChild(EncodedStringCache.ItemGetScreen_ExitOneButton()).localPosition = new Vector3(0, -137, 0);
        }
        else
        {
            transform.FindChild(EncodedStringCache.ItemGetScreen_ExitOnlyButton()).gameObject.SetActive(true);
            transform.FindChild(EncodedStringCache.ItemGetScreen_BossTower_Button()).gameObject.SetActive(true);
            transform.FindChild(EncodedStringCache.ItemGetScreen_ContinueExitButton()).GetComponent<QMUILabelExtend>()
                .SetText(new LocalizedText2(mContinueBtnlabel, ColorTag.Tone1));
            transform.FindChild(EncodedStringCache.ItemGetScreen_ContinueExit2Label()).GetComponent<QMUILabelExtend>()
                .SetText(new LocalizedText2(mContinueBtnlabel, ColorTag.Tone1));
            transform.FindChild(EncodedStringCache.ItemGetScreen_ExitLabel()).localPosition = new Vector3(-110, -177, 0);
            transform.FindChild(EncodedStringCache.ItemGetScreen_ExitOneButton()).localPosition = new Vector3(-100, -137, 0);
            transform.FindChild(EncodedStringCache.ItemGetScreen_ExitOnlyButton()).localPosition = new Vector3(100, -137, 0);
            transform.FindChild(EncodedStringCache.ItemGetScreen_BossTower_Button()).localPosition = new Vector3(110, -177, 0);
        }
    }

    private void Init()
    {
        // No prop info, or a prop whose ItemCount() is 0, hides the continue button.
        if (m_propInfo == null || m_propInfo.ItemCount() == 0)
        {
            mIsViewContiBtn = false;
        }
        // 宝箱类道具那时有属性值影响
        if (m_propInfo != null && m_propInfo.ItemType() == GameConfig.QMFuncType.FUNCTYPE_LUCKYCHEST)
        {
            // For a lucky chest, ObtainedTime() picks the box config. For each consume prop, owned
            // count divided by required count (integer division) gives the number of affordable
            // opens, and count keeps the minimum. Example: needing 2 of A with 7 owned gives 3,
            // and needing 1 of B with 12 owned gives 12, so count is 3. Any prop giving less than
            // 1 hides the continue button.
            PlayerData playerData = GameContext.GetInstance().GetPlayerData();
            int boxType = m_propInfo.ObtainedTime();
            PropBoxLuckConfig config =
                QMConfigCenter.Instance.PropBoxLuckValueConfigManager.GetPropBoxLuckValueConfig(boxType);
            // With no consume list the label is not rebuilt and keeps its previous text, which
            // starts empty.
            if (config.ConsumePropList != null && config.ConsumePropList.Count > 0)
            {
                int count = 0;
                for (int i = 0; i < config.ConsumePropList.Count; ++i)
                {
                    PropBoxLuckConfig.BoxConsumeProp prop = config.ConsumePropList[i];
                    int c = playerData.GetPropCount(prop.PropId) / prop.PropCount;
                    // The first prop seeds count; later props can only lower it, which makes count
                    // the minimum.
                    if (i == 0)
                    {
                        count = c;
                    }
                    if (c < 1)
                    {
                        mIsViewContiBtn = false;
                    }
                    if (count > c)
                    {
                        count = c;
                    }
                }
                if (mIsManyTimes)
                {
                    // The count shown is capped: 3 shows "3", while 25 shows "10".
                    mContinueBtnlabel = LocalizedText2.GetTextById(15100) + (count < 10 ? count.ToString() : "10") +
                                        LocalizedText2.GetTextById(15221);
                }
                else
                {
                    mContinueBtnlabel = LocalizedText2.GetTextById(15100);
                }
            }
        }
        // Runs after the label is built so SetBtnsStatus writes the current text.
        SetBtnsStatus();
        if (m_ifNeedEffect)
        {
            // The old effect is destroyed first so repeated inits do not stack particle objects.
            if (m_effect != null)
            {
                UnityEngine.Object.DestroyImmediate(m_effect.gameObject);
            }
            m_effect = UnityMiddleWare.InstantiateGameObject(Resources.Load(EncodedStringCache.ItemGetScreen_ObtainUI_prefab())).transform;
            m_effect.gameObject.name = "ObtainUI";

            // The panel is chosen and activated first, then the effect is parented under the same
            // panel. More than three entries use the big one.
            if (m_dropList.Count > ONE_MAX_ITEM)
            {
                IninDetail();
                m_effect.parent = m_big.transform;
            }
            else
            {
                InitOne();
                m_effect.parent = m_small.transform;
            }

            // Scale and position are set after reparenting; stopping before playing restarts the
            // particles from the beginning.
            m_effect.localScale = Vector3.one;
            m_effect.localPosition = new Vector3(0, 0, -10);
            m_effect.GetComponent<ParticleSystem>().Stop();
            m_effect.GetComponent<ParticleSystem>().Play();
        }
        else
        {
            if (m_dropList.Count > ONE_MAX_ITEM)
            {
                IninDetail();
            }
            else
            {
                InitOne();
            }
        }
    }

    /// <summary>
    /// Reuses or creates one child per entry and places it by count. One entry sits at 0; two sit
    /// at -80 and 80; three sit at -150, 0 and 150. Longer lists never reach this method.
    /// </summary>
    private void InitOne()
    {
        m_big.SetActive(false);
        m_small.SetActive(true);

        Transform table = m_small.transform.FindChild(EncodedStringCache.GetString_1698());
        List<GameObject> items = GameUtility.GetOrCreateChildObjects(table, m_dropList.Count);

        for (int i = 0; i < items.Count; ++i)
        {
            GameObject go = items[i];
            GetItem gi = UnityMiddleWare.AddOnlyComponent<GetItem>(go);
            gi.Init(m_dropList[i]);
            if (m_dropList.Count == 1)
            {
                go.transform.localPosition = Vector3.zero;
            }
            else if (m_dropList.Count == 2)
            {
                go.transform.localPosition = new Vector3(-80 + 160 * i, 0, 0);
            }
            else if (m_dropList.Count == 3)
            {
                go.transform.localPosition = new Vector3(-150 + 150 * i, 0, 0);
            }

            #region 是否显示光效

            ShowLight(go, (GameConfig.enResourceType)m_dropList[i].iDropType, m_dropList[i].iDropID);

            #endregion 是否显示光效
        }
    }

    /// <summary>
    /// Six or fewer entries hide the page buttons and disable dragging; more entries enable both.
    /// The table is hidden until the coroutine has filled it 0.2 seconds later.
    /// </summary>
    private void IninDetail()
    {
        m_big.SetActive(true);
        m_small.SetActive(false);

        //不超过6个物品出现页数标签
        if (m_dropList.Count <= ITEM_MAX)
        {
            m_turnPage.SetActive(false);
            //不超过6个物品禁止列表拖拽
            m_panel.GetComponent<UIDragablePanelExtend>().enabled = false;
        }
        else
        {
            m_turnPage.SetActive(true);
            m_panel.GetComponent<UIDragablePanelExtend>().enabled = true;
        }

        Transform table = m_panel.transform.FindChild(EncodedStringCache.GetString_1721());
        table.gameObject.SetActive(false);

        // Unity stops coroutines when the object is deactivated, so closing before the delay ends
        // leaves the pages unfilled.
        StartCoroutine(OnAnimationOverInitDetail());
    }

    /// <summary>
    /// 是否显示光效
    /// </summary>
    private void ShowLight(GameObject item, GameConfig.enResourceType rewardType, int reward_id)
    {
        // Hides the light first so a reused slot does not keep an earlier state. The light turns
        // on only when the resolved config is a NormalEquipConfig with a non-zero SuitId. Equip
        // rewards look up the reward ID directly, and prop rewards of equip type look up the
        // prop's UseParam. Other reward types never show the light.
        Transform light = item.transform.FindChild(EncodedStringCache.ItemGetScreen_UIbtn_fazhen());
        if (light != null)
        {
            light.gameObject.SetActive(false);
        }
        EquipConfig ecn = null;
        switch (rewardType)
        {
            case GameConfig.enResourceType.REWARD_TYPE_EQUIP:
                ecn = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(reward_id);
                break;
            case GameConfig.enResourceType.REWARD_TYPE_PROP:
                PropConfig pc = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(reward_id);
                if (pc != null)
                {
                    if (pc.Type == PROP_TYPE.PROP_TYPE_EQUIP)
                    {
                        ecn = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(pc.UseParam);
                    }
                }
                break;
            default:
                break;
        }
        if (ecn is NormalEquipConfig && light != null)
        {
            if (((NormalEquipConfig)ecn).SuitId != 0)
            {
                light.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Builds the pages once the delay ends. The page count rounds up: 12 entries give 2 pages, and
    /// 13 give 13 / 6 + 1 = 3.
    /// </summary>
    IEnumerator OnAnimationOverInitDetail()
    {
        yield return new WaitForSeconds(0.2f);

        Transform table = m_panel.transform.FindChild(EncodedStringCache.GetString_1721());
        table.gameObject.SetActive(true);

        m_pageCount = (m_dropList.Count % ITEM_MAX == 0) ? m_dropList.Count / ITEM_MAX :
        (m_dropList.Count / ITEM_MAX) + 1;
        m_currentPage = 0;

        m_panel.transform.localPosition = mPanelVec; // 每次调用新列表需要复位到开始位置,重新生成列表
        m_panel.GetComponent<UIPanel>().clipRange = mPanelRange;

        // Jumps to the first page only when the table already holds children; an empty table has
        // nothing to centre on.
        if (table.childCount > 0)
        {
            table.GetComponent<QMUICenterOnChildCenter>().JumpToTargetIndex(m_currentPage); // 初始化状态需指向第一页
        }

        // When a template object exists beside the panel, pages are cloned from it; otherwise the
        // generic child creation is used.
        Transform itemDemoTran = m_panel.transform.parent.FindChild(EncodedStringCache.UI_LongTouchInfo_prefab());
        if (itemDemoTran != null)
        {
            pageList = GameUtility.GetOrCreateChildObjectsFromTemplate(table, itemDemoTran.gameObject, m_pageCount);
        }
        else
        {
            pageList = GameUtility.GetOrCreateChildObjects(table, m_pageCount);
        }

        for (int index = 0; index < pageList.Count; ++index)
        {
            // Each page has six slots named by a prefix plus 1 to 6. Every slot is activated and
            // its sub-object hidden, and only slots within the remaining count get data. Remaining
            // for page index is count - index * 6: with 13 entries, page 2 has 1, so only slot 1
            // is filled.
            for (int i = 1; i <= ITEM_MAX; ++i)
            {
                GameObject go = pageList[index].transform.FindChild(EncodedStringCache.GetString_1573() + i).gameObject;
                go.SetActive(true);

                go.transform.FindChild(EncodedStringCache.GetString_1577()).gameObject.SetActive(false);

                //计算剩余数量
                if (i <= m_dropList.Count - index * ITEM_MAX)
                {
                    GetItem gi = go.GetComponent<GetItem>();
                    if (gi == null)
                    {
                        gi = go.AddComponent<GetItem>();
                    }
                    gi.Init(m_dropList[index * ITEM_MAX + (i - 1)]);

                    #region 是否显示光效

                    // The flat index index * 6 + (i - 1) maps a page slot back to its entry; page
                    // 1, slot 2 gives entry 7.
                    ShowLight(go, (GameConfig.enResourceType)m_dropList[index * ITEM_MAX + (i - 1)].iDropType, m_dropList[index * ITEM_MAX + (i - 1)].iDropID);

                    #endregion 是否显示光效


                }
            }
        }

        // The handler is assigned before Reposition is requested so it is in place for this
        // layout.
        m_panel.transform.FindChild(EncodedStringCache.GetString_1721()).GetComponent<UITable>().onReposition = OnPageReposition;
        m_panel.transform.FindChild(EncodedStringCache.GetString_1721()).GetComponent<UITable>().Reposition();
    }

    /// <summary>
    /// Disables the table so it does not lay out again. It then shows each slot's sub-object and
    /// hides slots past the end of the list. Hiding happens after layout, so empty slots still took
    /// part in the page spacing.
    /// </summary>
    void OnPageReposition()
    {
        m_panel.transform.FindChild(EncodedStringCache.GetString_1721()).GetComponent<UITable>().enabled = false;

        for (int index = 0; index < pageList.Count; ++index)
        {
            for (int i = 1; i <= ITEM_MAX; ++i)
            {
                GameObject go = pageList[index].transform.FindChild(EncodedStringCache.GetString_1573() + i).gameObject;
                go.transform.FindChild(EncodedStringCache.GetString_1577()).gameObject.SetActive(true);

                if (i > m_dropList.Count - index * ITEM_MAX)
                {
                    go.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Any object not named as the left button counts as the right one. At either end the index is
    /// clamped and the method returns without moving the table.
    /// </summary>
    void OnTurnPageClick(GameObject go)
    {
        if (go.name == EncodedStringCache.ItemGetScreen_BtnLeft())
        {
            if (m_currentPage <= 0)
            {
                m_currentPage = 0;
                return;
            }
            --m_currentPage;
        }
        else
        {
            //有越界判断
            if (m_currentPage >= m_pageCount - 1)
            {
                m_currentPage = m_pageCount - 1;
                return;
            }
            ++m_currentPage;
        }

        m_panel.transform.FindChild(EncodedStringCache.GetString_1721()).GetComponent<QMUICenterOnChildCenter>().MoveToTargetIndex(m_currentPage);

    }

    /// <summary>
    /// Destroys the effect immediately, then asks the root manager to switch away from this screen.
    /// </summary>
    void OnCloseClick(GameObject go)
    {
        if (m_effect != null)
        {
            UnityEngine.Object.DestroyImmediate(m_effect.gameObject);
        }

        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_GET_ITEM, SCREEN_TYPE.SCREEN_INVALID);
    }

    /// <summary>
    /// The callback runs only after the switch away from this screen has been requested.
    /// </summary>
    void OnContinueBtnClick(GameObject go)
    {
        OnCloseClick(null);

        if (OnContinueButtonFunc != null)
        {
            OnContinueButtonFunc();
        }
    }

    /// <summary>
    /// Closes the hero screen and this screen, opens the team screen on its equipment tab, and sets
    /// the hero screen to reopen when the team screen is disabled.
    /// </summary>
    void OnGoWearBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.YINGXIONG, SCREEN_TYPE.SCREEN_INVALID);
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_GET_ITEM, SCREEN_TYPE.SCREEN_INVALID);

        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_INVALID, SCREEN_TYPE.HEROTEAM);

        GameObject ht = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HEROTEAM);
        ht.GetComponent<HeroTeamScreen>().InitTeamScreen(INSCRIPTION_OR_EQUIP.INSCRIPTION_OR_EQUIP_EQUIP);
        ht.GetComponent<HeroTeamScreen>().SetNeedOpenScreenWhenDisable(SCREEN_TYPE.YINGXIONG);
    }

    /// <summary>
    ///  更改文本信息，并初始化界面
    /// </summary>
    public void ChangePosyTitleAndInit(List<SingleDropInfo> dropList, string titleWhenLotsOfItems,
        string titleWhenOneItem, ContinueButtonFunction my_delegate)
    {
        // Same flow as ChangeTitleAndInit, but the continue button always gets the given delegate
        // and a fixed label, with no prop or chest checks.
        ChangeTitle(titleWhenLotsOfItems, titleWhenOneItem);

        InitPosy(dropList, my_delegate);
        if (m_ifNeedEffect)
        {
            AudioPlayer.Instance.PlayAudio((int)AudioConfig.enGenernal.PROP_GET);
        }
    }

    /// <summary>
    ///  初始化
    /// </summary>
    private void InitPosy(List<SingleDropInfo> dropList, ContinueButtonFunction my_delegates)
    {
        //物品个数为0则不显示
        if (dropList == null || dropList.Count == 0)
        {
            gameObject.SetActive(false);
            return;
        }
        // 合并物品
        if (mIsCombine)
        {
            CombineSameDrop(dropList);
        }

        // Unlike Init, the continue button is always shown here, even when the delegate is null.
        OnContinueButtonFunc = my_delegates;
        mIsViewContiBtn = true;

        m_dropList = dropList;

        //初始化
        InitPosy();
    }
    /// <summary>
    /// 一心点化.new
    /// </summary>
    private void InitPosy()
    {
        // Uses one fixed label text. m_propInfo is neither read nor reset, and the effect handling
        // matches Init().
        mContinueBtnlabel = LocalizedText2.GetTextById(202218);
        SetBtnsStatus();
        if (m_ifNeedEffect)
        {
            if (m_effect != null)
            {
                UnityEngine.Object.DestroyImmediate(m_effect.gameObject);
            }
            m_effect = UnityMiddleWare.InstantiateGameObject(Resources.Load(EncodedStringCache.ItemGetScreen_ObtainUI_prefab())).transform;
            m_effect.gameObject.name = "ObtainUI";

            if (m_dropList.Count > ONE_MAX_ITEM)
            {
                IninPosyDetail();
                m_effect.parent = m_big.transform;
            }
            else
            {
                InitPosyOne();
                m_effect.parent = m_small.transform;
            }

            m_effect.localScale = Vector3.one;
            m_effect.localPosition = new Vector3(0, 0, -10);
            m_effect.GetComponent<ParticleSystem>().Stop();
            m_effect.GetComponent<ParticleSystem>().Play();
        }
        else
        {
            if (m_dropList.Count > ONE_MAX_ITEM)
            {
                IninPosyDetail();
            }
            else
            {
                InitPosyOne();
            }
        }
    }

    /// <summary>
    /// Same panel switch as IninDetail, but it starts the posy coroutine.
    /// </summary>
    private void IninPosyDetail()
    {
        m_big.SetActive(true);
        m_small.SetActive(false);

        //不超过6个物品出现页数标签
        if (m_dropList.Count <= ITEM_MAX)
        {
            m_turnPage.SetActive(false);
            //不超过6个物品禁止列表拖拽
            m_panel.GetComponent<UIDragablePanelExtend>().enabled = false;
        }
        else
        {
            m_turnPage.SetActive(true);
            m_panel.GetComponent<UIDragablePanelExtend>().enabled = true;
        }

        Transform table = m_panel.transform.FindChild(EncodedStringCache.GetString_1721());
        table.gameObject.SetActive(false);

        StartCoroutine(OnAnimationOverInitPosyDetail());
    }

    /// <summary>
    /// Same placement as InitOne, but it never calls ShowLight.
    /// </summary>
    private void InitPosyOne()
    {
        m_big.SetActive(false);
        m_small.SetActive(true);

        Transform table = m_small.transform.FindChild(EncodedStringCache.GetString_1698());
        List<GameObject> items = GameUtility.GetOrCreateChildObjects(table, m_dropList.Count);

        for (int i = 0; i < items.Count; ++i)
        {
            GameObject go = items[i];
            GetItem gi = UnityMiddleWare.AddOnlyComponent<GetItem>(go);
            gi.Init(m_dropList[i]);
            if (m_dropList.Count == 1)
            {
                go.transform.localPosition = Vector3.zero;
            }
            else if (m_dropList.Count == 2)
            {
                go.transform.localPosition = new Vector3(-80 + 160 * i, 0, 0);
            }
            else if (m_dropList.Count == 3)
            {
                go.transform.localPosition = new Vector3(-150 + 150 * i, 0, 0);
            }
        }
    }

    /// <summary>
    /// Same page building as OnAnimationOverInitDetail, but it skips the per-slot light check.
    /// </summary>
    IEnumerator OnAnimationOverInitPosyDetail()
    {
        yield return new WaitForSeconds(0.2f);

        Transform table = m_panel.transform.FindChild(EncodedStringCache.GetString_1721());
        table.gameObject.SetActive(true);

        m_pageCount = (m_dropList.Count % ITEM_MAX == 0) ? m_dropList.Count / ITEM_MAX :
        (m_dropList.Count / ITEM_MAX) + 1;
        m_currentPage = 0;

        m_panel.transform.localPosition = mPanelVec; // 每次调用新列表需要复位到开始位置,重新生成列表
        m_panel.GetComponent<UIPanel>().clipRange = mPanelRange;

        if (table.childCount > 0)
        {
            table.GetComponent<QMUICenterOnChildCenter>().JumpToTargetIndex(m_currentPage); // 初始化状态需指向第一页
        }

        Transform itemDemoTran = m_panel.transform.parent.FindChild(EncodedStringCache.UI_LongTouchInfo_prefab());
        if (itemDemoTran != null)
        {
            pageList = GameUtility.GetOrCreateChildObjectsFromTemplate(table, itemDemoTran.gameObject, m_pageCount);
        }
        else
        {
            pageList = GameUtility.GetOrCreateChildObjects(table, m_pageCount);
        }

        for (int index = 0; index < pageList.Count; ++index)
        {
            for (int i = 1; i <= ITEM_MAX; ++i)
            {
                GameObject go = pageList[index].transform.FindChild(EncodedStringCache.GetString_1573() + i).gameObject;
                go.SetActive(true);

                go.transform.FindChild(EncodedStringCache.GetString_1577()).gameObject.SetActive(false);

                //计算剩余数量
                if (i <= m_dropList.Count - index * ITEM_MAX)
                {
                    GetItem gi = go.GetComponent<GetItem>();
                    if (gi == null)
                    {
                        gi = go.AddComponent<GetItem>();
                    }
                    gi.Init(m_dropList[index * ITEM_MAX + (i - 1)]);
                }
            }
        }

        m_panel.transform.FindChild(EncodedStringCache.GetString_1721()).GetComponent<UITable>().onReposition = OnPageReposition;
        m_panel.transform.FindChild(EncodedStringCache.GetString_1721()).GetComponent<UITable>().Reposition();
    }

    #endregion
}
