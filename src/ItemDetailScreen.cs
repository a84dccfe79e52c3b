/*
 * Drives a popup that shows one bag item and lets the player use it, use it in a batch, compose it
 * from chips or buy it. A caller first calls SetPropInfo(PropItem) or SetPreViewPropInfo. That
 * stores the item, chooses a ButtonType, lays out the buttons in ShowOrHide, then fills the icon,
 * count, name and description through the parameterless SetPropInfo. While enabled, the screen
 * listens for bag changes and for the use and compose protocol replies. UsePropSuccess and
 * ComposeSuccess turn those replies into notices or the item-get screen, and close the popup once
 * the item is used up. InitPosy and InitBuyBtnInfos are separate setups that rearrange the same
 * popup for an inscription item or a purchase.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using GameConfig;
using GameProtocol;
using IntroBehaviours;
using Traps;
using Display;
using Buffs;
using Strings;
using Battle2;
using Activities;
using Game.Requests;
using App.Smithy;
using PlayerData = Traps.PlayerData;

[Obfuscation(Exclude = true)]
public class ItemDetailScreen : PopRegisteredInScreenType
{
    /// <summary>
    /// Upper limit for one batch use. For example, 23 energy items are sent as a use of 10, and a
    /// value box whose consumables allow 14 uses shows and requests 10.
    /// </summary>
    private const int MaxUseCount = 10;
    /// <summary>
    /// Inspector-assigned parts of the popup. ShowOrHide and InitPosy always set noBtnsBack and
    /// haveBtnsBack to opposite states, so only one button background shows at a time.
    /// </summary>
    public GameObject noBtnsBack;
    public GameObject haveBtnsBack;
    public GameObject mask;
    public GameObject useBtn;
    public GameObject cancelBtn;
    public GameObject composeBtn;
    public GameObject qualitySprite;
    public GameObject iconSprite;
    public GameObject nameLabel;
    public GameObject neededLevelLabel;
    public GameObject countLabel;
    public GameObject countLabelBgSprite;
    public GameObject descriptionLabel_Compose;
    public GameObject descriptionLabel_Common;
    public GameObject titleLabel;
    /// <summary>
    /// ShowOrHide shows m_tag for EQUIPMENT, POSTION and PROP kinds, and shows m_jewTag only for
    /// the PET kind.
    /// </summary>
    public GameObject m_tag;
    public GameObject m_jewTag;

    //购买按钮
    private  UIEventListener.VoidDelegate OnBuyBtnClick;
    /// <summary>
    /// Found by name in Awake and hidden by default. InitBuyBtnInfos shows it, and a buy click, a
    /// background click or a cancel in use mode hides it again.
    /// </summary>
    private GameObject mBuyBtn;

    /// <summary>
    /// Item currently displayed; every other member reads it. SetPropInfo, SetPreViewPropInfo and
    /// ChangePropInfo replace it, and ChangePropInfo may set it to null.
    /// </summary>
    private PropItem m_propInfo;
    /// <summary>
    /// Item handed to the item-get screen for a "continue" use. UsePropSuccess sets it only after a
    /// value-box use and clears it after any other use.
    /// </summary>
    private PropItem mContinueProp;
    /// <summary>
    /// How the last value box was opened: 0 after SetPropInfo(PropItem), 1 after a single use, 2
    /// after a batch use. ContinueUseProp repeats with 1 or MaxUseCount based on this value.
    /// </summary>
    private int mUseTimes;
    /// <summary>
    /// Starts true and is set false by LogicOnDisable. LogicOnEnable reads it to know that the
    /// CombineProp callback from an earlier enable is still registered.
    /// </summary>
    private bool IsDestroyed = true;

    /// <summary>
    /// Batch-use button caption built in SetPropInfo(PropItem) for MANY_USE items and written onto
    /// composeBtn by ShowOrHide.
    /// </summary>
    string UseTimesLabel = string.Empty;
    /// <summary>
    /// Function type of the last request sent by SendUseItem. UsePropSuccess switches on it to
    /// decide whether the item-get screen offers a continue button.
    /// </summary>
    QMFuncType mPropFucType = QMFuncType.QMF_NONE;

    /// <summary>
    /// Set in OnUseClick before the switch so the item-package branch can check bag space.
    /// </summary>
    QMFuncType m_propUseType = QMFuncType.QMF_NONE;

    /// <summary>
    /// Screen to return to when the background is clicked. The parameterless SetPropInfo and
    /// InitPosy reset it to SCREEN_UNKNOWN, so SetFromScreen only takes effect when called after
    /// them.
    /// </summary>
    SCREEN_TYPE m_fromScreen = SCREEN_TYPE.SCREEN_UNKNOWN;

    /// <summary>
    /// Must run before any setup call, because mBuyBtn and the click handlers are bound here. The
    /// buy child must exist, since .gameObject is read from the FindChild result directly.
    /// </summary>
    void Awake()
    {
        mBuyBtn = base.transform.FindChild(EncodedStringCache.UiBtnBuy()).gameObject;
        ShowTextFromConfig();
        IsDestroyed = true;
        UIEventListener.Get(useBtn).onClick = OnUseClick;
        UIEventListener.Get(cancelBtn).onClick = OnCancleClick;
        UIEventListener.Get(mask).onClick = OnCloseClick;
        UIEventListener.Get(composeBtn).onClick = OnComposeClick;
        UIEventListener.Get(mBuyBtn).onClick = BuyBtnClick;
    }

    /// <summary>
    /// Writes three fixed captions from text ids. It runs once from Awake because these labels
    /// never change with the item.
    /// </summary>
    void ShowTextFromConfig()
    {
		base.transform.FindChild(EncodedStringCache.UiLabelObtain()).GetComponent<QMUILabelExtend>().SetText(15331);
		base.transform.FindChild(EncodedStringCache.UiLabelLevel()).GetComponent<QMUILabelExtend>().SetText(15332, ColorTag.Tone9);
		base.transform.FindChild(EncodedStringCache.UiLabelConsume()).GetComponent<QMUILabelExtend>().SetText(15100);
    }

    /// <summary>
    /// Subscribes to bag changes and to both protocol replies. It then re-applies the current item
    /// through ChangePropInfo, so the count and chip text reflect any changes made while the popup
    /// was hidden.
    /// </summary>
    protected override void LogicOnEnable()
    {
        base.LogicOnEnable();
        GameContext.GetInstance().GetPlayerData().GetBagManager().AddBagItemChangeListener(Refresh);
        // LogicOnDisable leaves the CombineProp callback registered; only OnDestroy removes it.
        // Removing it here on a re-enable keeps UsePropSuccess from being added twice and running
        // twice per reply.
        if(!IsDestroyed)
        {
            HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.QMSG_ID_CombineProp, UsePropSuccess);
        }
        // CombineProp replies go to UsePropSuccess and ConverseProp replies go to ComposeSuccess.
        // The ConverseProp callback is removed on every disable.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.QMSG_ID_CombineProp, UsePropSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.QMSG_ID_ConverseProp, ComposeSuccess);

        // On the first enable m_propInfo may still be null, in which case ChangePropInfo writes
        // the default count text.
        ChangePropInfo(m_propInfo);

        // The buy button keeps its active state across disable and enable, so its position next to
        // cancel is restored here.
        if (mBuyBtn.activeInHierarchy)
        {
            SetButtonsPos();
        }

        EndLogic();
    }
    /// <summary>
    /// Besides unsubscribing, this restores the parts of the layout that InitPosy changes. The low
    /// buttons and posy root are hidden, the high button is shown, and the compose description is
    /// active with the common one hidden. Without this, the next normal item would appear with the
    /// inscription layout.
    /// </summary>
    protected override void LogicOnDisable()
    {
        base.LogicOnDisable();
        IsDestroyed = false;
        GameContext.GetInstance().GetPlayerData().GetBagManager().RemoveBagItemChangeListener(Refresh);
		HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.QMSG_ID_ConverseProp, ComposeSuccess);

		GameObject giveupBtns = base.transform.FindChild(EncodedStringCache.UiGoBtnLow()).gameObject.gameObject;
        if (giveupBtns != null)
        {
            giveupBtns.SetActive(false);
        }

        GameObject okbtn = base.transform.FindChild(EncodedStringCache.UiGoBtnHigh()).gameObject;
        if (okbtn != null)
        {
            okbtn.SetActive(true);
        }

        GameObject posyGo = base.transform.FindChild(EncodedStringCache.UiGoPosy()).gameObject;
        if (posyGo != null)
        {
            posyGo.SetActive(false);
        }

        if (descriptionLabel_Compose != null)
        {
            descriptionLabel_Compose.SetActive(true);
        }
        if (descriptionLabel_Common != null)
        {
            descriptionLabel_Common.SetActive(false);
        }
    }
    /// <summary>
    /// Final removal of the CombineProp callback that survives disables.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.QMSG_ID_CombineProp, UsePropSuccess);
    }

    /// <summary>
    /// Call after SetPropInfo or InitPosy, because both reset this value.
    /// </summary>
    public void SetFromScreen(SCREEN_TYPE type)
    {
        m_fromScreen = type;
    }

    /// <summary>
    /// Bag-change listener. Only prop changes trigger a refresh. If the changed slot is no longer
    /// in the player's prop map, the displayed item is replaced with a new PropItem built from the
    /// item id. The count label and chip text are then rebuilt through ChangePropInfo, while the
    /// buttons are left as they were.
    /// </summary>
    private void Refresh(enItemType type, ItemBase info)
    {
        if (type == enItemType.CITEM_TYPE_PROP)
        {
            PropItem newInfo = m_propInfo;
            if (!GameContext.GetInstance().GetPlayerData().GetPropsInfoMap().ContainsKey(info.SlotId()))
            {
                newInfo = new PropItem(info.ItemId());
            }
            ChangePropInfo(newInfo);


        }
    }

    /// <summary>
    /// Only result 0 is handled. A non-empty drop list opens the item-get screen; otherwise a
    /// notice chosen by item type is shown. After either path the top screen closes if the item is
    /// gone or its count is 0.
    /// </summary>
    void UsePropSuccess(int result, object obj)
    {
        if (result == 0)
        {
            List<SingleDropInfo> dropInfoList = obj as List<SingleDropInfo>;
            if (dropInfoList != null && dropInfoList.Count != 0)
            {
                // Replaces the top layer with the item-get screen, which is then configured
                // through its ItemGetScreen component.
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_COMMON_TOP, SCREEN_TYPE.ST_ITEM_OTHER_ITEM);//去上部相关界面
                GameObject itemgetDetail = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ST_ITEM_OTHER_ITEM);
                if (itemgetDetail != null)
                {
                    // Keyed on the type of the last sent request, not on the displayed item. Value
                    // boxes pass mUseTimes, mContinueProp and ContinueUseProp so the item-get
                    // screen can repeat the same use.
                    switch (mPropFucType)
                    {
                        case (QMFuncType.QMF_VALUE_BOX):

                            // If the displayed item is no longer a value box, mContinueProp keeps
                            // its previous value.
                            if (m_propInfo.ItemType() == QMFuncType.QMF_VALUE_BOX)
                            {
                                mContinueProp = m_propInfo;
                            }
                            itemgetDetail.GetComponent<ItemGetScreen>().SetIsCombineDrop(false);
                            itemgetDetail.GetComponent<ItemGetScreen>().ChangeTitleAndInit(dropInfoList, LocalizedText2.GetTextById(15361), LocalizedText2.GetTextById(202014), new TupleClass<int, PropItem, ItemGetScreen.ContinueButtonFunction>(mUseTimes, mContinueProp, ContinueUseProp));
                            break;
                        default:
                            mContinueProp = null;
                            itemgetDetail.GetComponent<ItemGetScreen>().SetIsCombineDrop(false);
                            itemgetDetail.GetComponent<ItemGetScreen>().ChangeTitleAndInit(dropInfoList, LocalizedText2.GetTextById(15361), LocalizedText2.GetTextById(202014), null);
                            break;
                    }

                }
            }
            else
            {
                // An empty or missing drop list shows a per-type notice. Item types not listed
                // here show nothing.
                if (m_propInfo.ItemType() == QMFuncType.QMF_GOLD_BOX)
                {
                    NoticeManager.Instance.PopNotice(string.Empty, 13560, ColorTag.Tone1, NoticeStyle.DefaultParam);
                }
                else if (m_propInfo.ItemType() == QMFuncType.QMF_STRENGTH_BOX)
                {
                    NoticeManager.Instance.PopNotice(string.Empty, 13563, ColorTag.Tone1, NoticeStyle.DefaultParam);
                }
                else if (m_propInfo.ItemType() == QMFuncType.QMF_EXP_BOX)
                {
                    NoticeManager.Instance.PopNotice(string.Empty, 13452, ColorTag.Tone1, NoticeStyle.DefaultParam);
                }
                else if (m_propInfo.ItemType() == QMFuncType.QMF_DEGREE_BOX)
                {
                    NoticeManager.Instance.PopNotice(string.Empty, 13818, ColorTag.Tone1, NoticeStyle.DefaultParam);
                }
                else if (m_propInfo.ItemType() == QMFuncType.QMF_DAILY_LIMIT_BOX)
                {
                    // For this type obj must be a boxed int, the amount already received, since it
                    // is cast directly. With a daily limit of 5 and getCount 2, the notice shows 2
                    // and a remainder of 3. A limit of 0 skips the count line.
                    LocalizedText2 uIPlayText = new LocalizedText2(154191, ColorTag.Tone8);
                    if (m_propInfo.DailyUseLimit() > 0)
                    {
                        int getCount = (int)obj;
                        uIPlayText += new LocalizedText2(EncodedStringCache.GetString279());
                        uIPlayText += new LocalizedText2(154192, ColorTag.Tone1, new string[] { getCount.ToString(), (m_propInfo.DailyUseLimit() - getCount).ToString() });
                    }
                    NoticeManager.Instance.PopNotice(EncodedStringCache.PropNoticeTitle(), uIPlayText, NoticeStyle.DefaultParam);
                }
            }

            // Closes the top layer once nothing is left to show, so the popup does not stay open
            // on an empty slot.
            if (m_propInfo == null || ((ItemBase)m_propInfo).ItemCount() == 0)
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_COMMON_TOP, SCREEN_TYPE.SCREEN_UNKNOWN);//去上部相关界面
            }
        }
    }

    /// <summary>
    /// Only result 0 is handled. The notice reads a prefix text followed by the quality-coloured
    /// name, taken from the equipment or prop config whose id is ObtainedTime(). Other kinds
    /// produce an empty message. When the chips are used up, both the info card and the top layer
    /// close.
    /// </summary>
    void ComposeSuccess(int result, object obj)
    {
        if (result == 0)
        {
            string showStr = string.Empty;
            if (m_propInfo.HasSlot() == PROP_TYPE.PROP_TYPE_EQUIPMENT)
            {
                // The target config id comes from ObtainedTime(), the same id
                // SetComposeDescription and ComposeRequest use.
                EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_propInfo.ObtainedTime());
                ColorTag qualityColor = QMNGUITools.GetFontColorByQuality(equipConfig.Quality);
                showStr += LocalizedText2.GetTextById(13219);//获得
                showStr += LocalizedText2.GetTextByIdColored(equipConfig.Name, qualityColor);
            }
            else if (m_propInfo.HasSlot() == PROP_TYPE.PROP_TYPE_PROP)
            {
                PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_propInfo.ObtainedTime());
                ColorTag qualityColor = QMNGUITools.GetFontColorByQuality(propConfig.Quality);
                showStr += LocalizedText2.GetTextById(200055);//合成
                showStr += LocalizedText2.GetTextByIdColored(propConfig.NameId, qualityColor);
            }

            NoticeManager.Instance.PopNotice(EncodedStringCache.PropNoticeTitle(), showStr, ColorTag.Tone1, NoticeStyle.DefaultParam);

            // Closes two layers, the info card first and then the common top layer.
            if (((ItemBase)m_propInfo).ItemCount() == 0)
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_ITEM_INFOCARD, SCREEN_TYPE.SCREEN_UNKNOWN);//去上部相关界面
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_COMMON_TOP, SCREEN_TYPE.SCREEN_UNKNOWN);//去上部相关界面
            }
        }
    }

    /// <summary>
    /// Callback given to the item-get screen. It repeats the last value-box use in the same mode:
    /// mUseTimes 1 uses one, and 2 asks for MaxUseCount, which UseFuckValueBoxProp clamps to what
    /// the consumables allow. Any other value does nothing.
    /// </summary>
    private void ContinueUseProp()
    {
        if (mUseTimes == 1)
        {
            if (mContinueProp != null)
            {
                UseFuckValueBoxProp(mContinueProp, 1);
            }
        }
        else if (mUseTimes == 2)
        {
            if (mContinueProp != null)
            {
                UseFuckValueBoxProp(mContinueProp, MaxUseCount);
            }
        }
    }

    /// <summary>
    /// Layout chosen for the buttons. NO shows no action buttons, COMPOSE shows compose (plus
    /// cancel for non-PROP kinds), USE shows use and cancel, and MANY_USE shows use, batch use and
    /// cancel.
    /// </summary>
    enum ButtonType
    {
        NO = 0,
        COMPOSE = 1,
        USE,
        MANY_USE
    }

    /// <summary>
    /// Written by SetPropInfo(PropItem) and SetPreViewPropInfo, and read by ShowOrHide,
    /// OnCancleClick and OnComposeClick.
    /// </summary>
    ButtonType mBtnType;

    /// <summary>
    /// Entry point for an owned item. NORMAL and CONSUMABLE kinds get NO, USE or MANY_USE; every
    /// other kind gets COMPOSE. mUseTimes is reset so a later continue does not reuse the mode of a
    /// different item.
    /// </summary>
    public void SetPropInfo(PropItem propInfo)
    {
        m_propInfo = propInfo;

        mUseTimes = 0;
        if (m_propInfo.HasSlot() == PROP_TYPE.PROP_TYPE_NORMAL || m_propInfo.HasSlot() == PROP_TYPE.PROP_TYPE_CONSUMABLE)
        {
            // Both checks false means the item cannot be acted on, so no buttons are offered.
            if (!m_propInfo.IsTradable() && !m_propInfo.SlotId())
            {
                mBtnType = ButtonType.NO;
            }
            else
            {
                mBtnType = ButtonType.USE;
                PlayerData dataMgr = GameContext.GetInstance().GetPlayerData();
                // The number of possible uses is the minimum, over all consumed props, of owned
                // count divided by the needed count, using integer division. For example, needing
                // 2 keys with 11 owned gives 5, and needing 1 gem with 7 owned gives 7; the
                // minimum is 5, so MANY_USE with a caption of 5.
                if (m_propInfo.ItemType() == QMFuncType.QMF_VALUE_BOX)//幸运箱子
                {
                    int itemConfigId = m_propInfo.ObtainedTime();
                    PropBoxLuckConfig propBoxLuckConfig = QMConfigCenter.Instance.PropBoxLuckValueConfigManager.GetPropBoxLuckValueConfig(itemConfigId);
                    if (propBoxLuckConfig.ConsumePropList != null && propBoxLuckConfig.ConsumePropList.Count > 0)
                    {
                        int maxUseCount = 0;
                        // maxUseCount starts at 0, so the first entry must seed it; otherwise the
                        // minimum could never rise above 0.
                        for (int i = 0; i < propBoxLuckConfig.ConsumePropList.Count; i++)
                        {
                            PropBoxLuckConfig.BoxConsumeProp box = propBoxLuckConfig.ConsumePropList[i];
                            int dividCount = dataMgr.GetPropCountByConfigId(box.PropId) / box.PropCount;
                            if (i == 0)
                                maxUseCount = dividCount;
                            if (maxUseCount > dividCount)
                            {
                                maxUseCount = dividCount;
                            }
                        }
                        // Batch use is offered only from 5 possible uses upward; below that the
                        // plain USE layout stays.
                        if (maxUseCount >= 5)
                        {
                            mBtnType = ButtonType.MANY_USE;

                            // Caption is text 15100 plus the capped count plus text 15221. For 14
                            // possible uses it shows 10.
                            UseTimesLabel = LocalizedText2.GetTextById(15100) + (maxUseCount < MaxUseCount ? maxUseCount.ToString() : MaxUseCount.ToString()) + LocalizedText2.GetTextById(15221);
                        }
                    }

                }
                else if (m_propInfo.ItemType() == QMFuncType.QMF_ENERGY && ((ItemBase)m_propInfo).ItemCount() >= 5)//精力药剂
                {
                    // Energy items switch to batch mode at 5 or more in the stack. The caption
                    // count is capped: 7 shows 7, 12 shows 10.
                    mBtnType = ButtonType.MANY_USE;
                    UseTimesLabel = LocalizedText2.GetTextById(15100) + (((ItemBase)m_propInfo).ItemCount() < MaxUseCount ? ((ItemBase)m_propInfo).ItemCount().ToString() : MaxUseCount.ToString()) + LocalizedText2.GetTextById(15221);
                }
            }
        }
        else
        {
            // Every kind other than NORMAL and CONSUMABLE is treated as chips to compose.
            mBtnType = ButtonType.COMPOSE;
        }

        // ShowOrHide must run first. It re-activates the count label, and the parameterless
        // SetPropInfo then hides it again for empty or non-stackable items; in the reverse order
        // the label would reappear.
        ShowOrHide(false);
        SetPropInfo();
    }

    /// <summary>
    /// Preview of an item not necessarily owned. No actions are offered and the count label is
    /// hidden. Equipment and POSTION kinds keep a single cancel button that opens their detail
    /// screen.
    /// </summary>
    public void SetPreViewPropInfo(PropItem propInfo)
    {
        m_propInfo = propInfo;
        mBtnType = ButtonType.NO;

        ShowOrHide(true);
        SetPropInfo();
    }

    /// <summary>
    /// Fills every visual from m_propInfo, which must be non-null. It also resets m_fromScreen, so
    /// a source screen must be set afterwards.
    /// </summary>
    public void SetPropInfo()
    {
        m_fromScreen = SCREEN_TYPE.SCREEN_UNKNOWN;
        QMNGUITools.SetItemQuality(qualitySprite.GetComponent<UISprite>(), m_propInfo.GetQuality());
        // POSTION items load a texture into a separate child with a back sprite, and the plain
        // icon is hidden. Other kinds use the icon loader, with the EIR resource type for
        // equipment and PR for everything else.
        if (m_propInfo.HasSlot() == PROP_TYPE.PROP_TYPE_POSTION)
        {
            iconSprite.transform.parent.FindChild(EncodedStringCache.SpriteIconBack()).gameObject.SetActive(true);
            iconSprite.SetActive(false);
            iconSprite.transform.parent.FindChild(EncodedStringCache.ProLoaderHonourPer()).GetComponent<QMUITextureLoader>()
                .StartLoad(ResourceType.TextureDetail, m_propInfo.ItemName(), ResourceType.TextureDetail, EncodedStringCache.ProLoaderTelegeryIcon());
        }
        else
        {
            iconSprite.transform.parent.FindChild(EncodedStringCache.SpriteIconBack()).gameObject.SetActive(false);
            iconSprite.SetActive(true);
            QMUITextureLoader loader = iconSprite.GetComponent<QMUITextureLoader>();
            loader.StartLoad(m_propInfo.HasSlot() != PROP_TYPE.PROP_TYPE_EQUIPMENT ? ResourceType.PR : ResourceType.EIR, m_propInfo.ItemName());
        }
        // Only hides the count label. Re-showing it is left to ShowOrHide, which runs before this
        // in both public setups.
        if (m_propInfo.IsStackable())
        {
            if (((ItemBase)m_propInfo).ItemCount() == 0)
            {
                countLabel.SetActive(false);
                countLabelBgSprite.SetActive(false);
            }
            else
            {
                countLabel.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(((ItemBase)m_propInfo).ItemCount().ToString(), ColorTag.Tone6));
            }
        }
        else
        {
            countLabel.SetActive(false);
            countLabelBgSprite.SetActive(false);
        }
        // GetMaxStack() supplies the name text, coloured by quality, and GetMaxStack() is also
        // used as the text id for the analytics name in SendUseItem.
        nameLabel.GetComponent<QMUILabelExtend>().SetText(m_propInfo.GetMaxStack(), QMNGUITools.GetFontColorByQuality(m_propInfo.GetQuality()));

        nameLabel.GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetEquipQualityEffectColor(m_propInfo.GetQuality());
        neededLevelLabel.GetComponent<QMUILabelExtend>().SetText(LocalizedText2.ApplyColor(m_propInfo.ItemId().ToString(), ColorTag.Tone9));

        // The corner tag is hidden by default and shown only for equipment whose config is a
        // NormalEquipConfig with a non-zero SuitId.
        Transform tag = transform.FindChild(EncodedStringCache.UiTagRightUp());
        if (tag != null)
            tag.gameObject.SetActive(false);

        EquipConfig config = null;
        if (m_propInfo.HasSlot() == PROP_TYPE.PROP_TYPE_EQUIPMENT)
        {
            config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_propInfo.ObtainedTime());
        }
        if (config is NormalEquipConfig)
        {
            if (tag != null && ((NormalEquipConfig)config).SuitId != 0)
                tag.gameObject.SetActive(true);
        }

        // EQUIPMENT, PROP and POSTION kinds show the compose description. All others write
        // ItemCount() into the common description label.
        if (m_propInfo.HasSlot() != PROP_TYPE.PROP_TYPE_EQUIPMENT && m_propInfo.HasSlot() != PROP_TYPE.PROP_TYPE_PROP && m_propInfo.HasSlot() != PROP_TYPE.PROP_TYPE_POSTION)
        {
            descriptionLabel_Common.GetComponent<QMUILabelExtend>().SetText(m_propInfo.ItemCount(), ColorTag.Tone8);
        }
        else
        {
            SetComposeDescription();
        }
    }

    /// <summary>
    /// Lighter refresh used on enable and on bag changes. It rewrites only the count text and, for
    /// EQUIPMENT or PROP kinds, the chip description; POSTION is not refreshed here, and the
    /// buttons are not re-laid out. A null item writes the default count text.
    /// </summary>
    public void ChangePropInfo(PropItem propInfo)
    {
        m_propInfo = propInfo;
        if (m_propInfo != null)
            countLabel.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(((ItemBase)m_propInfo).ItemCount().ToString(), ColorTag.Tone6));
        else
            countLabel.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.CountLabelDefault(), ColorTag.Tone6));
        if (propInfo != null)
        {
            if (propInfo.HasSlot() == PROP_TYPE.PROP_TYPE_EQUIPMENT || propInfo.HasSlot() == PROP_TYPE.PROP_TYPE_PROP)
            {
                SetComposeDescription();
            }
        }
    }

    //展示兑换、使用或不可用按钮
    private void ShowOrHide(bool ifPreview)
    {
        // Every call first resets to a default state (buttons background, title and common
        // description shown), so the switch only has to set what differs for each ButtonType.
        countLabel.SetActive(!ifPreview);
        countLabelBgSprite.SetActive(!ifPreview);

        noBtnsBack.SetActive(false);
        haveBtnsBack.SetActive(true);

        titleLabel.SetActive(true);
        descriptionLabel_Common.SetActive(true);
        descriptionLabel_Compose.SetActive(false);

        switch (mBtnType)
        {
            // Compose-type kinds show chip text instead of title and description. Previews of
            // equipment or POSTION keep one centred cancel button; OnCancleClick treats it as
            // opening the detail view. Everything else falls through to the empty background.
            case ButtonType.NO:
                if (m_propInfo.HasSlot() == PROP_TYPE.PROP_TYPE_EQUIPMENT || m_propInfo.HasSlot() == PROP_TYPE.PROP_TYPE_PROP || m_propInfo.HasSlot() == PROP_TYPE.PROP_TYPE_POSTION)
                {
                    titleLabel.SetActive(false);
                    descriptionLabel_Common.SetActive(false);
                    descriptionLabel_Compose.SetActive(true);
                }

                if (ifPreview)
                {
                    if (m_propInfo.HasSlot() == PROP_TYPE.PROP_TYPE_EQUIPMENT || m_propInfo.HasSlot() == PROP_TYPE.PROP_TYPE_POSTION)
                    {
                        useBtn.SetActive(false);
                        composeBtn.SetActive(false);
                        cancelBtn.SetActive(true);
                        cancelBtn.transform.parent.localPosition = new Vector3(0f, 0f);
                        cancelBtn.transform.FindChild(EncodedStringCache.UiLabel()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15418, ColorTag.Tone1));
                        break;
                    }
                }

                noBtnsBack.SetActive(true);
                haveBtnsBack.SetActive(false);
                break;
            // PROP kinds show only a centred compose button. Other kinds put compose at x=-120 and
            // cancel at x=120.
            case ButtonType.COMPOSE:
                useBtn.SetActive(false);

                if (m_propInfo.HasSlot() == PROP_TYPE.PROP_TYPE_PROP)
                {
                    cancelBtn.SetActive(false);
                    composeBtn.SetActive(true);
                    composeBtn.transform.parent.localPosition = new Vector3(0f, 0f);
                    composeBtn.transform.FindChild(EncodedStringCache.UiLabel()).GetComponent<QMUILabelExtend>().SetText(15334, ColorTag.Tone1);
                }
                else
                {
                    cancelBtn.SetActive(true);
                    cancelBtn.transform.parent.localPosition = new Vector3(120, 0f);
                    cancelBtn.transform.FindChild(EncodedStringCache.UiLabel()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15418, ColorTag.Tone1));
                    composeBtn.SetActive(true);
                    composeBtn.transform.parent.localPosition = new Vector3(-120, 0f);
                    composeBtn.transform.FindChild(EncodedStringCache.UiLabel()).GetComponent<QMUILabelExtend>().SetText(15334, ColorTag.Tone1);
                }
                descriptionLabel_Common.SetActive(false);
                descriptionLabel_Compose.SetActive(true);
                break;
            // Use sits at x=-120 and cancel at x=120. Cancel gets the close caption, which routes
            // to the plain close branch of OnCancleClick.
            case ButtonType.USE:
                useBtn.SetActive(true);
                useBtn.transform.parent.localPosition = new Vector3(-120f, 0f);
                cancelBtn.SetActive(true);
                cancelBtn.transform.parent.localPosition = new Vector3(120, 0f);
                cancelBtn.transform.FindChild(EncodedStringCache.UiLabel()).GetComponent<QMUILabelExtend>().SetText(15135, ColorTag.Tone1);
                composeBtn.SetActive(false);
                break;
            // Three buttons: use at x=-160, compose relabelled as the batch-use button at the
            // centre, and cancel at x=160. Cancel's parent is centred and cancel itself is offset.
            // Clicking composeBtn in this mode reaches the MANY_USE branch of OnComposeClick.
            case ButtonType.MANY_USE:
                useBtn.SetActive(true);
                useBtn.transform.parent.localPosition = new Vector3(-160f, 0f);
                cancelBtn.SetActive(true);
                cancelBtn.transform.parent.localPosition = new Vector3(0f, 0f);
                cancelBtn.transform.localPosition = new Vector3(160, 0f);
                cancelBtn.transform.FindChild(EncodedStringCache.UiLabel()).GetComponent<QMUILabelExtend>().SetText(15135, ColorTag.Tone1);
                composeBtn.SetActive(true);
                composeBtn.transform.parent.localPosition = Vector3.zero;
                composeBtn.transform.FindChild(EncodedStringCache.UiLabel()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(UseTimesLabel, ColorTag.Tone1));
                break;
        }

        // Tag visibility depends only on the item kind, not on the ButtonType.
        switch (m_propInfo.HasSlot())
        {
            case PROP_TYPE.PROP_TYPE_EQUIPMENT:
            case PROP_TYPE.PROP_TYPE_POSTION:
            case PROP_TYPE.PROP_TYPE_PROP:
                m_tag.SetActive(true);
                break;

            default:
                m_tag.SetActive(false);
                break;
        }
        m_jewTag.SetActive(m_propInfo.HasSlot() == PROP_TYPE.PROP_TYPE_PET);
    }

    //点击空白区域
    private void OnCloseClick(GameObject go)
    {
        // Background click returns to m_fromScreen and hides the buy button so it does not
        // reappear on the next item.
        RootUIManager.Instance.SwitchTargetScreen(mScreenType, m_fromScreen);
        OpenNeedOpenScreen();
        mBuyBtn.SetActive(false);
    }

    //点击取消
    private void OnCancleClick(GameObject go)
    {
        // In view layouts cancel closes the popup and, for equipment, opens a view-only equipment
        // detail built from the config's EquipId with this screen as its source. For POSTION it
        // opens the hero detail for the config's SoldierID with m_fromScreen as source. Other
        // kinds just close.
        if (mBtnType == ButtonType.COMPOSE || mBtnType == ButtonType.NO)//查看状态
        {
            RootUIManager.Instance.SwitchTargetScreen(mScreenType, SCREEN_TYPE.SCREEN_UNKNOWN);//关掉自己
            if (m_propInfo.HasSlot() == PROP_TYPE.PROP_TYPE_EQUIPMENT)//装备
            {
                EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_propInfo.ObtainedTime());
                NormalEquipment equipInfo = new NormalEquipment(equipConfig.EquipId);
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_UNKNOWN, SCREEN_TYPE.ST_EQUIPMENT_DETAIL);//打开装备详细信息界面
                GameObject equipDetailGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ST_EQUIPMENT_DETAIL);
                EquipDetail detail = equipDetailGo.GetComponent<EquipDetail>();
                detail.SetFromScreen(mScreenType);
                detail.InitDetail(equipInfo, DetailMode.ViewOnly);
            }
            else if (m_propInfo.HasSlot() == PROP_TYPE.PROP_TYPE_POSTION)//英雄
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_UNKNOWN, SCREEN_TYPE.ST_HERO_DETAIL);//打开英雄信息界面
                GameObject heroDetailGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ST_HERO_DETAIL);
                HeroConfig heroConfig = QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(m_propInfo.ObtainedTime());
                Hero info = new Hero(heroConfig.SoldierID);
                if (heroDetailGo != null)
                {
                    heroDetailGo.GetComponent<HeroDetailUI>().Init(info, false);
                    heroDetailGo.GetComponent<HeroDetailUI>().SetSourceType(m_fromScreen);
                }
            }
        }
        else
        {
            // Use layouts treat cancel as a plain close, the same as a background click except
            // that it does not go back to m_fromScreen.
            RootUIManager.Instance.SwitchTargetScreen(mScreenType, SCREEN_TYPE.SCREEN_UNKNOWN);//关掉自己
            OpenNeedOpenScreen();
            mBuyBtn.SetActive(false);
        }
    }


    /// <summary>
    /// Single use. Value boxes go through the consumable check with a count of 1 and record
    /// mUseTimes 1 for continue. Item packages first check that the reward box's drops fit in the
    /// bag and stop if they do not. Everything else sends one use from the item's slot.
    /// </summary>
    private void OnUseClick(GameObject go)
    {
        if (m_propInfo != null)
        {
            m_propUseType = m_propInfo.ItemType();

            switch (m_propInfo.ItemType())
            {
                case QMFuncType.QMF_VALUE_BOX:
                    UseFuckValueBoxProp(m_propInfo, 1);
                    mUseTimes = 1;
                    break;
                default:
                    if (m_propUseType == QMFuncType.QMF_ITEM_PACKAGE)//特殊处理下 使用一次检查背包空位
                    {
                        if (IsBagFilled(m_propInfo.ObtainedTime()))
                            return;
                    }
                    SendUseItem(m_propInfo.ItemType(), ((ItemBase)m_propInfo).SlotId(), 1);
                    break;
            }
        }
    }

    /// <summary>
    /// Builds the expected drops of reward box boxId and asks the bag manager whether they
    /// overflow. Non-equipment rewards are appended as they are. An equipment reward whose id
    /// already appears anywhere in the list is added to that entry: two equipment rewards with id
    /// 300 and count 1 become one entry of 2. A missing config checks an empty list.
    /// </summary>
    bool IsBagFilled(int boxId)
    {
        List<SingleDropInfo> dropInfoList = new List<SingleDropInfo>();
        QMRewardBoxConfig config = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(boxId);
        if (config != null)
        {
            for (int i = 0; i < config.iRewardBoxItemCount; ++i)
            {
                QMRewardBoxItem item = config.astRewardBoxItemList[i];
                enResourceType itemType = (enResourceType)item.iType;
                SingleDropInfo info = null;
                if (itemType != enResourceType.Equip)
                {
                    info = new SingleDropInfo();
                    info.iDropID = item.iItemId;
                    info.iDropType = item.iType;
                    info.iDropAmt = item.iItemCount;
                    dropInfoList.Add(info);
                }
                else
                {
                    for (int j = 0; j < dropInfoList.Count; ++j)
                    {
                        if (dropInfoList[j].iDropID == item.iItemId)
                        {
                            info = dropInfoList[j];
                            info.iDropAmt += item.iItemCount;
                            break;
                        }
                    }
                    if (info == null)
                    {
                        info = new SingleDropInfo();
                        info.iDropID = item.iItemId;
                        info.iDropType = item.iType;
                        info.iDropAmt = item.iItemCount;
                        dropInfoList.Add(info);
                    }
                }
            }
        }
        return GameContext.GetInstance().GetPlayerData().GetBagManager().CheckDropOverflow(dropInfoList);
    }

    /// <summary>
    /// 使用幸运药剂
    /// </summary>
    void UseFuckValueBoxProp(PropItem propInfo, int num)
    {
        if (GameContext.GetInstance().GetPlayerData().GetBagManager().PromptBagFull())
        {
            return;
        }
        PlayerData dataMgr = GameContext.GetInstance().GetPlayerData();
        int itemConfigId = propInfo.ObtainedTime();
        PropBoxLuckConfig propBoxLuckConfig = QMConfigCenter.Instance.PropBoxLuckValueConfigManager.GetPropBoxLuckValueConfig(itemConfigId);
        if (propBoxLuckConfig.ConsumePropList != null && propBoxLuckConfig.ConsumePropList.Count > 0)
        {
            int maxUseCount = 0;
            for (int i = 0; i < propBoxLuckConfig.ConsumePropList.Count; i++)
            {
                PropBoxLuckConfig.BoxConsumeProp box = propBoxLuckConfig.ConsumePropList[i];
                int dividCount = dataMgr.GetPropCountByConfigId(box.PropId) / box.PropCount;
                if (i == 0)
                    maxUseCount = dividCount;

                // Checked inside the loop, so the first short consumable decides which purchase
                // prompt appears.
                if (dividCount < 1)
                {
                    RootUIManager.Instance.SwitchTargetScreen(mScreenType, SCREEN_TYPE.ST_PROP_DETAIL);
                    GameObject go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ST_PROP_DETAIL);
                    if (go != null)
                    {
                        go.GetComponent<PromptUseResPropScreen>().Init((PromptId)box.PromptBuyId);
                    }
                    return;
                }

                if (maxUseCount > dividCount)
                {
                    maxUseCount = dividCount;
                }
            }

            // Clamps the request to what the consumables allow.
            if (maxUseCount < num)
            {
                SendUseItem(propInfo.ItemType(), ((ItemBase)propInfo).SlotId(), maxUseCount);
            }
            else
            {
                SendUseItem(propInfo.ItemType(), ((ItemBase)propInfo).SlotId(), num);
            }
        }
        else
        {
            SendUseItem(propInfo.ItemType(), ((ItemBase)propInfo).SlotId(), num);
        }
    }

    /// <summary>
    /// 使用道具的逻辑
    /// </summary>
    void SendUseItem(QMFuncType funcType, int slotId, int num)
    {
        mPropFucType = funcType;
        if (funcType == QMFuncType.QMF_VALUE_BOX)
        {
            AnalyticsManager.Instance().SetGoldSource(ChatEventKey.MsgRecord_BackpackUseBox_Suc, string.Empty);
            AnalyticsManager.Instance().SetDiamondSource(ClaimKind.MsgRecord_PopUseBox_Suc, string.Empty);
            AnalyticsManager.Instance().SetItemSource(ClaimStateKind.MsgRecord_BackpackUseBoxSuc_ChestAuthentication, string.Empty);
        }

        else
        {
            //获得道具来源：道具配置的名称和使用
            string items = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(m_propInfo.GetMaxStack());
            AnalyticsManager.Instance().SetItemSource(ClaimStateKind.PropSource, LocalizedText2.GetTextById(29103) + items + LocalizedText2.GetTextById(15361));

        }

        // The actual request, carrying the slot and the final count.
        UseItemRequest.SendUseItem(slotId, num);
    }

    /// <summary>
    /// In COMPOSE mode the chips must be sufficient, and equipment also needs room in the equipment
    /// bag, before the request is sent with ItemId() and the target id ObtainedTime(). In MANY_USE
    /// mode this button is the batch use: value boxes ask for MaxUseCount and record mUseTimes 2,
    /// and energy uses min(count, 10).
    /// </summary>
    private void OnComposeClick(GameObject go)
    {
        if (mBtnType == ButtonType.COMPOSE)
        {
            if (!IfChipsEnough())
            {
                NoticeManager.Instance.PopNotice(EncodedStringCache.ComposeNoticeTitle(), 13223, ColorTag.Tone9, NoticeStyle.DefaultParam);
            }
            else
            {
                if (m_propInfo.HasSlot() == PROP_TYPE.PROP_TYPE_EQUIPMENT)
                {
                    if (GameContext.GetInstance().GetPlayerData().GetBagManager().IsBagFull(QMBagType.EquipBag))
                    {
                        NoticeManager.Instance.PopNotice(EncodedStringCache.ComposeNoticeTitle(), LocalizedText2.GetTextById(202038), ColorTag.Tone6, NoticeStyle.DefaultParam);
                        return;
                    }
                }
                ComposeRequest.SendCompose(((ItemBase)m_propInfo).ItemId(), m_propInfo.ObtainedTime());
            }
        }
        else if (mBtnType == ButtonType.MANY_USE)
        {
            if (m_propInfo != null)
            {
                switch (m_propInfo.ItemType())
                {
                    case QMFuncType.QMF_VALUE_BOX:
                        UseFuckValueBoxProp(m_propInfo, MaxUseCount);
                        mUseTimes = 2;
                        break;
                    case QMFuncType.QMF_ENERGY:
                        SendUseItem(m_propInfo.ItemType(), ((ItemBase)m_propInfo).SlotId(), ((ItemBase)m_propInfo).ItemCount() > MaxUseCount ? MaxUseCount : ((ItemBase)m_propInfo).ItemCount());
                        break;
                }
            }
        }
    }

    /// <summary>
    /// True only while the slot is still in the player's prop map and its count reaches UseCount().
    /// With UseCount 30, a count of 30 is enough and 29 is not.
    /// </summary>
    private bool IfChipsEnough()
    {
        if (GameContext.GetInstance().GetPlayerData().GetPropsInfoMap().ContainsKey(((ItemBase)m_propInfo).SlotId()) && ((ItemBase)m_propInfo).ItemCount() >= m_propInfo.UseCount())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Writes a target text for the kind with the needed count and coloured name, then a separator,
    /// then owned versus needed. The owned figure is the player's total for ItemId() across the
    /// bag, not just this slot. It is coloured Tone22 only when strictly above UseCount, so with 30
    /// needed, 31 gets Tone22 and 30 gets Tone32.
    /// </summary>
    private void SetComposeDescription()
    {
        string story = string.Empty;
        string needCount = LocalizedText2.ApplyColor(m_propInfo.UseCount().ToString(), ColorTag.Tone6);

        if (m_propInfo.HasSlot() == PROP_TYPE.PROP_TYPE_EQUIPMENT)
        {
            EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_propInfo.ObtainedTime());
            string name = LocalizedText2.GetTextById(equipConfig.Name);
            string suffix = LocalizedText2.ApplyColor(name, QMNGUITools.GetFontColorByQuality(m_propInfo.GetQuality()));
            story = LocalizedText2.GetTextByIdFormat(13221, needCount, suffix);
        }
        else if (m_propInfo.HasSlot() == PROP_TYPE.PROP_TYPE_PROP)
        {
            PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_propInfo.ObtainedTime());
            string name = LocalizedText2.GetTextById(propConfig.NameId);
            string suffix = LocalizedText2.ApplyColor(name, QMNGUITools.GetFontColorByQuality(m_propInfo.GetQuality()));
            story = LocalizedText2.GetTextByIdFormat(202039, needCount, suffix);
        }
        else if (m_propInfo.HasSlot() == PROP_TYPE.PROP_TYPE_POSTION)
        {
            HeroConfig heroConfig = QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(m_propInfo.ObtainedTime());
            string name = LocalizedText2.GetTextById(heroConfig.SoldierNameID);
            string suffix = LocalizedText2.ApplyColor(name, QMNGUITools.GetFontColorByQuality(m_propInfo.GetQuality()));
            story = LocalizedText2.GetTextByIdFormat(202040, needCount, suffix);
        }

        ColorTag colorType = ColorTag.Tone1;

        int chipRealCount = GameContext.GetInstance().GetPlayerData().GetPropCountByConfigId(((ItemBase)m_propInfo).ItemId());
        if (chipRealCount > m_propInfo.UseCount())
        {
            colorType = ColorTag.Tone22;
        }
        else
        {
            colorType = ColorTag.Tone32;
        }

        string chipsCountString = LocalizedText2.ApplyColor(chipRealCount.ToString(), colorType);
        string countString = LocalizedText2.ApplyColor(m_propInfo.UseCount().ToString(), ColorTag.Tone1);
        string countstatus = LocalizedText2.GetTextByIdFormat(13222, chipsCountString, countString);

        descriptionLabel_Compose.GetComponent<QMUILabelExtend>().SetText(story + EncodedStringCache.ItemInfoSeparator() + countstatus);
    }

    /// <summary>
    /// Shows the buy button beside cancel, sets the currency sprite and cost, and stores the
    /// callback that BuyBtnClick runs once.
    /// </summary>
    public void InitBuyBtnInfos(ECONOMY_RESOURCE_TYPE moneyType, int costAmount, UIEventListener.VoidDelegate buyBtnMethod)
    {
        mBuyBtn.SetActive(true);
        SetButtonsPos();

        UISprite moneyTypeSprite = mBuyBtn.transform.FindChild(EncodedStringCache.MoneyTypeSprite()).GetComponent<UISprite>();
        moneyTypeSprite.spriteName = GameContext.GetInstance().GetPlayerData().GetResourceSpriteName(moneyType);
        QMUILabelExtend costText = mBuyBtn.transform.FindChild(EncodedStringCache.UiLabelMoneySum()).GetComponent<QMUILabelExtend>();
        costText.SetText(costAmount.ToString());

        OnBuyBtnClick = buyBtnMethod;
    }

    //设置ok和cancel按钮位置
    private void SetButtonsPos()
    {
        Vector3 localPos = cancelBtn.transform.localPosition;
        localPos.x = -120;
        cancelBtn.transform.localPosition = localPos;
        localPos.x = 120;
        mBuyBtn.transform.localPosition = localPos;
    }

    /// <summary>
    /// The stored callback runs at most once and is then cleared, so a second click before another
    /// InitBuyBtnInfos only hides the button and closes the top layer.
    /// </summary>
    private void BuyBtnClick(GameObject go)
    {
        if (OnBuyBtnClick != null)
        {
            OnBuyBtnClick(null);
            OnBuyBtnClick = null;
        }
        mBuyBtn.SetActive(false);
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_COMMON_TOP, SCREEN_TYPE.SCREEN_UNKNOWN);
    }

    /// <summary>
    /// Inscription layout, independent of m_propInfo. A null item logs and leaves the layout
    /// untouched. canUse shows the two low buttons wired to the given delegates and hides the
    /// owned-count badge; otherwise the badge shows ItemCount(). LogicOnDisable undoes these
    /// changes.
    /// </summary>
    public void InitPosy(InscriptionItem posyInfo, UIEventListener.VoidDelegate leftBtnMethod, UIEventListener.VoidDelegate rightBtnMethod, bool canUse)
    {
        m_fromScreen = SCREEN_TYPE.SCREEN_UNKNOWN;

        if (posyInfo == null)
        {
            UnityMiddleWare.LogError(EncodedStringCache.PosyInfoNullError());
            return;
        }

        noBtnsBack.SetActive(true);
        haveBtnsBack.SetActive(false);

        GameObject giveupBtns = base.transform.FindChild(EncodedStringCache.UiGoBtnLow()).gameObject.gameObject;
        if (giveupBtns == null)
        {
            UnityMiddleWare.LogError(EncodedStringCache.GiveUpButtonsMissingError());
            return;
        }
        giveupBtns.SetActive(canUse);
        if (giveupBtns.activeInHierarchy)
        {
            giveupBtns.transform.FindChild(EncodedStringCache.UiLabelBtn2()).GetComponent<QMUILabelExtend>().SetText(15257);
            giveupBtns.transform.FindChild(EncodedStringCache.UiRecoup()).GetComponent<QMUILabelExtend>().SetText(13417);
            UIEventListener.Get(giveupBtns.transform.FindChild(EncodedStringCache.UiBtnLowLeft()).gameObject).onClick = leftBtnMethod;
            UIEventListener.Get(giveupBtns.transform.FindChild(EncodedStringCache.UiBtn3()).gameObject).onClick = rightBtnMethod;
        }

        GameObject okbtn = base.transform.FindChild(EncodedStringCache.UiGoBtnHigh()).gameObject;
        GameObject posyGo = base.transform.FindChild(EncodedStringCache.UiGoPosy()).gameObject;
        okbtn.SetActive(false);
        posyGo.SetActive(true);

        // posyInfo.HasSlot() is passed as the id for the icon, name and outline colour.
        posyGo.transform.FindChild(EncodedStringCache.QuaItemIconAttach()).GetComponent<QuaAndIconAttach>().Init(ECONOMY_RESOURCE_TYPE.ERT_Posy, posyInfo.HasSlot(), QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
        QMUILabelExtend label = nameLabel.GetComponent<QMUILabelExtend>();
        label.effectStyle = UILabel.Effect.Outline;
        label.SetText(QMNGUITools.GetColoredName(ECONOMY_RESOURCE_TYPE.ERT_Posy, posyInfo.HasSlot()));
        label.effectColor = QMNGUITools.GetEffectColor(ECONOMY_RESOURCE_TYPE.ERT_Posy, posyInfo.HasSlot());

        GameObject countRoot = posyGo.transform.FindChild(EncodedStringCache.PosyWordBack()).gameObject;
        countRoot.SetActive(!canUse);
        if (countRoot.activeInHierarchy)
        {
            countRoot.transform.FindChild(EncodedStringCache.UiLabel()).GetComponent<QMUILabelExtend>().SetText(((ItemBase)posyInfo).ItemCount().ToString());
            // The badge background is resized after the text is set, so it fits the new label
            // width.
            countRoot.transform.GetComponent<BackFitLabel>().OnReSetBackScaleByLabel();
        }

        //显示等阶
        QMModuleOpenConfig config = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(QMModuleType.PHALANX);
        // The level label shows the unlock level of the PHALANX module. It is left unchanged if
        // that config is missing.
        if (config != null)
        {
            neededLevelLabel.GetComponent<QMUILabelExtend>().SetText(config.iIModuleOpenLevel.ToString());
        }
        //显示描述
        descriptionLabel_Compose.SetActive(false);
        // The description switches to the common label and takes its text id from the item type's
        // iDescribeID.
        descriptionLabel_Common.SetActive(true);
        descriptionLabel_Common.GetComponent<QMUILabelExtend>().SetText(posyInfo.ItemType().iDescribeID);
    }
}
