/*
 * Shows a detail screen for one jewelry item. It fills the icon, name, stars, main, growth and
 * strengthen attributes, refine bonus, strengthen unlock list, bonds and source text from
 * m_jewelry_conf and the JewelryConfig returned by its ObtainedTime(). It then sets up bottom
 * buttons that depend on the DetailMode. The public InitDetail stores the item and mode, hides the
 * content grid and fills it one frame later. LogicOnEnable does the same on enable, but only when
 * no InitDetail fill is pending, which the mIsInit flag signals. Button handlers leave by
 * switching from JewelryDetail1 back to m_fromScreen, and some then open another screen with the
 * item.
 */
using GameConfig;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using App.Smithy;
using Buffs;
using Display;
using IntroBehaviours;
using Strings;
using Traps;

[System.Reflection.Obfuscation(Exclude = true)]
public class JewelryDetail : BaseUI
{
    /// <summary>
    /// The item on display. Every fill method and button handler reads it. When it is null, the
    /// private InitDetail stops right after setting the buttons.
    /// </summary>
    private JewelryItem2 m_jewelry_conf;
    /// <summary>
    /// Decides which buttons SetBtnsStatus shows. It also decides whether button grid 1 (SYSTEM
    /// mode) or button grid 2 (every other mode) is active.
    /// </summary>
    private DetailMode m_type;
    private Transform mTran;
    /// <summary>
    /// Bond configs for the current item, in config order. OnBondReposition maps entry i onto the
    /// i-th bond row counted from the top.
    /// </summary>
    private List<BondConfig> mJewelryBondList;
    /// <summary>
    /// Row objects for the bonds. OnBondReposition sorts them by height before pairing them with
    /// mJewelryBondList.
    /// </summary>
    private List<GameObject> m_jewlryBondChilds;
    /// <summary>
    /// Only the three-argument InitDetail sets this. It keeps its earlier value when the
    /// two-argument overload is used, and OnChangeClick passes it on.
    /// </summary>
    private FIGHT_EQUIP_INDEX mFightIndex;
    /// <summary>
    /// True from a public InitDetail call until SetPanelView resumes. While it is set,
    /// SetEnablePanelView skips its own fill, so one enable plus one InitDetail does not fill the
    /// content twice.
    /// </summary>
    private bool mIsInit;
    /// <summary>
    /// Position and clip range of the scroll panel in its starting layout. The private InitDetail
    /// writes both back, so a new item does not inherit the scroll offset of the last one.
    /// </summary>
    private Vector3 mPanelPosition = Vector3.zero;
    private Vector4 mRanger = Vector4.zero;

    /// <summary>
    /// Screen that closing returns to. It starts as INVALIDE and is reset to INVALIDE after each
    /// close, so SetFromScreen has to be called again before every showing that should return
    /// somewhere specific.
    /// </summary>
    private SCREEN_TYPE m_fromScreen = SCREEN_TYPE.INVALIDE;

    private void Awake()
    {
        // Every other method finds its children through this cached transform.
        mTran = transform;
        // Both values are read once, while the panel still has its starting position and clip
        // range.
        mPanelPosition = mTran.FindChild(ProtoTable.ItemName.STRING_PANLE).localPosition;
        mRanger = mTran.FindChild(ProtoTable.ItemName.STRING_PANLE).GetComponent<UIPanel>().clipRange;
    }

    protected override void LogicOnEnable()
    {
        // The content stays hidden until the one-frame wait in SetEnablePanelView has passed.
        mTran.FindChild(ProtoTable.ItemName.STRING_MAIN_CONTENT_GRID).gameObject.SetActive(false);
        NoticeManager.Instance.EndNoticeByScreenDisable();
        // EndLogic runs at the end of this coroutine whether or not it filled the content.
        StartCoroutine(SetEnablePanelView());
    }

    /// <summary>
    /// Nothing is torn down on disable, so the labels keep the last item's text until the next
    /// fill.
    /// </summary>
    protected override void LogicOnDisable()
    {
        // Empty
    }

    public void SetFromScreen(SCREEN_TYPE type)
    {
        // Read by OnCloseClick and cleared right after it, so the value applies to one close only.
        m_fromScreen = type;
    }

    private void ResetFromScreen()
    {
        m_fromScreen = SCREEN_TYPE.INVALIDE;
    }

    public void InitDetail(JewelryItem2 info,DetailMode type)
    {
        // Set before the delayed fill starts; SetPanelView clears it once it resumes.
        mIsInit = true;
        m_jewelry_conf = info;

        m_type = type;
        // Both the content grid and the pop button grid are hidden here. SetPanelView shows the
        // content grid again, and SetBtnsStatus shows the pop grid in every mode except SYSTEM.
        mTran.FindChild(ProtoTable.ItemName.STRING_MAIN_CONTENT_GRID).gameObject.SetActive(false);
        mTran.FindChild(ProtoTable.ItemName.STRING_POP_GRID).gameObject.SetActive(false);
        if (type == DetailMode.JEWELRY_DETAIL_SYSTEM)
        {
            mTran.FindChild(ProtoTable.ItemName.STRING_BUTTON_GRID_1).gameObject.SetActive(true);
            mTran.FindChild(ProtoTable.ItemName.STRING_BUTTON_GRID_2).gameObject.SetActive(false);
        }
        else
        {
            mTran.FindChild(ProtoTable.ItemName.STRING_BUTTON_GRID_1).gameObject.SetActive(false);
            mTran.FindChild(ProtoTable.ItemName.STRING_BUTTON_GRID_2).gameObject.SetActive(true);
        }

        // Assigning onClick replaces the earlier delegate, so calling InitDetail again does not
        // stack close handlers.
        UIEventListener.Get(mTran.FindChild(ProtoTable.ItemName.STRING_CLOSE).gameObject).onClick = OnCloseClick;
         
        // The fill waits one frame in SetPanelView instead of running inside this call.
        StartCoroutine(SetPanelView());
    }

    public void InitDetail(JewelryItem2 info, DetailMode type,FIGHT_EQUIP_INDEX fightIndex)
    {
        // The slot index is stored before delegating, because the shared overload never touches
        // mFightIndex.
        mFightIndex = fightIndex;
        InitDetail(info, type);
    }

    IEnumerator SetPanelView()
    {
        // WaitForSeconds(0) still suspends the coroutine until a later frame, so the fill runs
        // after the caller has finished this frame's setup.
        yield return new WaitForSeconds(0);
        // Clearing the flag here lets the next enable fill the content on its own.
        mIsInit = false;
        mTran.FindChild(ProtoTable.ItemName.STRING_MAIN_CONTENT_GRID).gameObject.SetActive(true);
        InitDetail();
    }

    IEnumerator SetEnablePanelView()
    {
        yield return new WaitForSeconds(0);
        // When an InitDetail fill is pending, SetPanelView shows and fills the content instead of
        // this coroutine.
        if (!mIsInit)
        {
            mTran.FindChild(ProtoTable.ItemName.STRING_MAIN_CONTENT_GRID).gameObject.SetActive(true);
            InitDetail();
        }
        EndLogic();

    }

    //填充装备信息
    private void InitDetail()
    {
        // Buttons are set before the null check. With a null item the content grid still becomes
        // visible, but it keeps its earlier labels.
        SetBtnsStatus();
        if (m_jewelry_conf == null)
        {
            return;
        }
        // Restoring the saved position and clip range puts the scroll view back at its starting
        // offset for every item.
        mTran.FindChild(ProtoTable.ItemName.STRING_PANLE).localPosition = mPanelPosition;
        mTran.FindChild(ProtoTable.ItemName.STRING_PANLE).GetComponent<UIPanel>().clipRange = mRanger;
        // A SpringPanel left over from an earlier scroll would keep moving the panel away from the
        // restored position, so it is removed at once.
        SpringPanel panel = mTran.FindChild(ProtoTable.ItemName.STRING_PANLE).GetComponent<SpringPanel>();
        if (panel != null)
        {
            GameObject.DestroyImmediate(panel);
        }

        // Each section sets its own active state and size first, and ResetPos lays out the main
        // table last so it uses the final sizes.
        FillJewelryIcon();
        FillJewelryAttribute();
        FillRefineAttribute();
        FillStrengthDes();
        FillBond();
        FullSourceDesc();
        ResetPos();
    }

    private void FillJewelryIcon()
    {
        Transform iconTran = mTran.FindChild(ProtoTable.ItemName.STRING_ICON);
        QMUITextureLoader icon= iconTran.FindChild(ProtoTable.ItemName.STRING_ITEM_ICON).GetComponent<QMUITextureLoader>();
        // The icon texture is loaded by the name that ItemName() returns.
        icon.StartLoad(ResourceType.TextureAlpha,m_jewelry_conf.ItemName());

        UISprite iconSprite = iconTran.FindChild(ProtoTable.ItemName.STRING_ICON_BACKGROUND).GetComponent<UISprite>();
        // The background sprite and the name colours below all come from the same GetQuality()
        // value.
        QMNGUITools.SetItemQuality(iconSprite, m_jewelry_conf.GetQuality());

        // The cast selects the EquipmentBase GetLevel, which gives a number here. In
        // FillJewelryAttribute, GetLevel called on the item itself returns a dictionary of integer
        // attributes.
        iconTran.FindChild(ProtoTable.ItemName.STRING_LEVEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(ProtoTable.ItemName.STRING_LEVEL_DESCRIPTION + ((EquipmentBase)m_jewelry_conf).GetLevel().ToString(), ColorTag.Tone9));


        ColorTag buffer =  QMNGUITools.GetFontColorByQuality(m_jewelry_conf.GetQuality());
        QMUILabelExtend jewelryName = iconTran.FindChild(ProtoTable.ItemName.STRING_NAME).GetComponent<QMUILabelExtend>();
        // The name label takes its text from the GetMaxStack() value in the quality colour.
        // STRING_ADD and ItemCount() are appended only when ItemCount() is above zero. For
        // example, 3 appends STRING_ADD then "3", and 0 appends an empty string.
        var nameText = new LocalizedText2(m_jewelry_conf.GetMaxStack(), buffer);
        nameText += new LocalizedText2(m_jewelry_conf.ItemCount() > 0 ? ProtoTable.ItemName.STRING_ADD + m_jewelry_conf.ItemCount().ToString() : string.Empty, buffer);
        jewelryName.SetText(nameText);
        jewelryName.effectColor = QMNGUITools.GetEquipQualityEffectColor(m_jewelry_conf.GetQuality());

        iconTran.FindChild(ProtoTable.ItemName.STRING_STATE).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13486, ColorTag.DefaultNoticeText) + new LocalizedText2(ProtoTable.ItemName.STRING_ON, ColorTag.DefaultNoticeText));
        // The power label shows ItemId() as plain text.
        iconTran.FindChild(ProtoTable.ItemName.STRING_POWER).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(m_jewelry_conf.ItemId().ToString(), ColorTag.Tone9));

        Transform stars = iconTran.FindChild(ProtoTable.ItemName.STRING_Stars);
        // There are five star objects, named STRING_STAR plus 1 to 5, and the first Stars of them
        // are shown. For example, Stars 3 shows stars 1 to 3 and hides 4 and 5; Stars 6 or more
        // shows all five.
        for(int i =1;i <= 5;++i)
        {
            GameObject star = stars.FindChild(ProtoTable.ItemName.STRING_STAR + i.ToString()).gameObject;
            if (i <= m_jewelry_conf.ObtainedTime().Stars)
            {
                star.gameObject.SetActive(true);
            }
            else
            {
                star.gameObject.SetActive(false);
            }
        }
    }
   
    private void FillJewelryAttribute()
    {
        // The config is read once here and used by both branches.
        JewelryConfig config = m_jewelry_conf.ObtainedTime();
        Transform props = mTran.FindChild(ProtoTable.ItemName.STRING_ATTRIBUTE);
        Transform mainAndGrow = props.FindChild(ProtoTable.ItemName.STRING_SPRING);
        Transform mainProp = mainAndGrow.FindChild(ProtoTable.ItemName.STRING_MAIN_PROPERTY);
        Transform growProp = mainAndGrow.FindChild(ProtoTable.ItemName.STRING_GROWTH_PROPERTY);
        Transform strengthenProp = mainAndGrow.FindChild(ProtoTable.ItemName.STRING_STRENGTHEN_PROPERTY);

        //防止特殊饰物的数据错误
        if (config.IsSpecial)
        {
            // A special item hides the growth and strengthen blocks and all eight main rows, and
            // shows only one description line.
            growProp.gameObject.SetActive(false);
            strengthenProp.gameObject.SetActive(false);
            mainProp.FindChild(ProtoTable.ItemName.STRING_TITLE).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13482, ColorTag.Tone7));
            for (int i = 1; i <= 8; ++i)
            {
                Transform attri = mainProp.FindChild(ProtoTable.ItemName.STRING_ATTRIBUTE + i.ToString());
                attri.gameObject.SetActive(false);
            }
            // The description text id changes when the EquipmentBase ItemCount equals
            // enHeroEquipType.Treasure.
            int textId = 13481;
            if (((EquipmentBase)m_jewelry_conf).ItemCount == GameProtocol.enHeroEquipType.Treasure)
            {
                textId = 134810;
            }
            mainProp.FindChild(ProtoTable.ItemName.STRING_DESURCE).gameObject.SetActive(true);
            LocalizedText2 description = new LocalizedText2(textId, ColorTag.DefaultNoticeText);
            // The description ends with STRING_ADD followed by the config's OfferExperience value.
            description += new LocalizedText2(ProtoTable.ItemName.STRING_ADD + m_jewelry_conf.ObtainedTime().OfferExperience.ToString(), ColorTag.DefaultNoticeText);
            mainProp.FindChild(ProtoTable.ItemName.STRING_DESURCE).GetComponent<QMUILabelExtend>().SetText(description);
        }
        else
        {
            growProp.gameObject.SetActive(true);
            strengthenProp.gameObject.SetActive(true);
            mainProp.FindChild(ProtoTable.ItemName.STRING_DESURCE).gameObject.SetActive(false);
            mainProp.FindChild(ProtoTable.ItemName.STRING_TITLE).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13482, ColorTag.Tone7));
            // The integer attributes from GetLevel() and the float attributes from GetKind() are
            // boxed into TupleClass values in one list, so one loop can draw both kinds. Integer
            // entries come first, and within each group the dictionary's enumeration order holds.
            List<KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>> mainProps = new List<KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>>();
            Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> intProps = m_jewelry_conf.GetLevel();
            foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, int> val in intProps)
            {
                mainProps.Add(new KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>(val.Key, new TupleClass<int>(val.Value)));
            }
            Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> floatProps = m_jewelry_conf.GetKind();
            foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, float> val in floatProps)
            {
                mainProps.Add(new KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>(val.Key, new TupleClass<float>(val.Value)));
            }
            // There are eight fixed rows. Row i shows mainProps[i - 1], and rows past the list are
            // hidden. For example, three integer and two float attributes fill rows 1 to 5 and
            // hide rows 6 to 8. Entries past the eighth are not drawn.
            for (int i = 1; i <= 8; ++i)
            {
                Transform attri = mainProp.FindChild(ProtoTable.ItemName.STRING_ATTRIBUTE + i.ToString());
                if (i <= mainProps.Count)
                {
                    attri.gameObject.SetActive(true);
                    // The returned strings are used as the attribute name at index 0 and the value
                    // text at index 1.
                    string[] str = m_jewelry_conf.BuildAttrTexts(m_jewelry_conf.CreateAttrInfo(mainProps[i - 1].Key, mainProps[i - 1].Value), null, true);
                    ColorTag state = ColorTag.DefaultNoticeText;
                    attri.FindChild(ProtoTable.ItemName.STRING_PROPERTY_NAME).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(str[0], state));
                    attri.FindChild(EncodedStringCache.GetString338()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(ProtoTable.ItemName.STRING_ADD + str[1], state));
                }
                else
                {
                    attri.gameObject.SetActive(false);
                }
            }
            growProp.FindChild(ProtoTable.ItemName.STRING_TITLE).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13483, ColorTag.Tone7));
            Transform attri1 = growProp.FindChild(ProtoTable.ItemName.STRING_ATTRIBUTE);
            var type = config.GrowAttributeType;
            object growValue = null;
            // Percent values are stored in thousandths. A config value of 150 becomes 0.15f when
            // marked as a percent, and stays the integer 150 otherwise.
            if (config.GrowAttibuteIsPercent)
            {
                growValue = new TupleClass<float>(config.GrowAttributeValue * 1.0f / 1000);
            }
            else
            {
                growValue = new TupleClass<int>(config.GrowAttributeValue);
            }
            string[] growTexts = m_jewelry_conf.BuildAttrTexts(m_jewelry_conf.CreateAttrInfo(type, growValue), null, true);
            attri1.FindChild(ProtoTable.ItemName.STRING_PROPERTY_NAME).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(growTexts[0], ColorTag.DefaultNoticeText));
            attri1.FindChild(EncodedStringCache.GetString338()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(ProtoTable.ItemName.STRING_ADD + growTexts[1], ColorTag.DefaultNoticeText));

            strengthenProp.FindChild(ProtoTable.ItemName.STRING_TITLE).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13484, ColorTag.Tone7));
            // The list holds the bonuses unlocked at the current level. The next locked bonus,
            // when there is one, is appended last, which is why the slot shift below tests only
            // the last index.
            List<JewelryConfig.StrengthenUnlockAttConfig> strengthenList = config.GetStrengthUnlockAttribute(((EquipmentBase)m_jewelry_conf).GetLevel());
            if (config.GetStrengthNextlockAttribute(((EquipmentBase)m_jewelry_conf).GetLevel()) != null)
            {
                strengthenList.Add(config.GetStrengthNextlockAttribute(((EquipmentBase)m_jewelry_conf).GetLevel()));
            }
            // All eight rows are hidden first, so rows left from an earlier item and the slot
            // skipped by the shift below stay empty.
            for (int i = 1; i <= 8; ++i)
            {
                Transform attri = strengthenProp.FindChild(ProtoTable.ItemName.STRING_ATTRIBUTE + i.ToString());
                attri.gameObject.SetActive(false);
            }
            for (int i = 1; i <= strengthenList.Count; ++i)
            {
                Transform attri;
                // When the next locked bonus is last and the list length is even, it moves down
                // one slot so it starts a new row. For example, with three unlocked bonuses and
                // one next bonus it goes to slot 5 and slot 4 stays empty. With eight entries it
                // stays in slot 8, the last row.
                if (i == strengthenList.Count && strengthenList.Count % 2 == 0 && strengthenList.Count < 8 &&
                    config.GetStrengthNextlockAttribute(((EquipmentBase)m_jewelry_conf).GetLevel()) != null)
                {
                    attri = strengthenProp.FindChild(ProtoTable.ItemName.STRING_ATTRIBUTE + (i + 1).ToString());
                }
                else
                {
                    attri = strengthenProp.FindChild(ProtoTable.ItemName.STRING_ATTRIBUTE + i.ToString());
                }
                attri.gameObject.SetActive(true);

                object value = null;
                // The same thousandths rule as the growth value applies: 50 as a percent becomes
                // 0.05f.
                if (strengthenList[i - 1].IsPercent)
                {
                    value = new TupleClass<float>(strengthenList[i - 1].AValue * 1.0f / 1000);
                }
                else
                {
                    value = new TupleClass<int>(strengthenList[i - 1].AValue);
                }
                string[] str = m_jewelry_conf.BuildAttrTexts(m_jewelry_conf.CreateAttrInfo(strengthenList[i - 1].AType, value), null, true);
                ColorTag buffer = ColorTag.DefaultNoticeText;
                LocalizedText2 nameText = new LocalizedText2(ProtoTable.ItemName.STRING_ADD + str[1], ColorTag.DefaultNoticeText);
                // A bonus whose unlock level is above the item level is tinted Tone21 and gets a
                // Tone33 suffix made of STRING_LEVEL_NEED, the unlock level and STRING_LEVEL_OPEN.
                // For example, at item level 10 a bonus with UnLockLevel 15 shows its value
                // followed by that suffix containing 15.
                if (strengthenList[i - 1].UnLockLevel > ((EquipmentBase)m_jewelry_conf).GetLevel())
                {
                    buffer = ColorTag.Tone21;
                    nameText = new LocalizedText2(ProtoTable.ItemName.STRING_ADD + str[1], buffer) + new LocalizedText2( ProtoTable.ItemName.STRING_LEVEL_NEED + strengthenList[i - 1].UnLockLevel.ToString() + ProtoTable.ItemName.STRING_LEVEL_OPEN, ColorTag.Tone33);
                }
                attri.FindChild(ProtoTable.ItemName.STRING_PROPERTY_NAME).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(str[0], buffer));
                attri.FindChild(EncodedStringCache.GetString338()).GetComponent<QMUILabelExtend>().SetText(nameText);
            }
            // The table is laid out again after rows and blocks change visibility, so visible
            // blocks pack together.
            mainAndGrow.GetComponent<UITable>().Reposition();
        }
    }

    private void FillRefineAttribute()
    {
        Transform props = mTran.FindChild(ProtoTable.ItemName.STRING_REFINE_ATTRIBUTE);
        // The refine block is hidden for special items and for configs with IsCanRefine false.
        if(m_jewelry_conf.ObtainedTime().IsSpecial || !m_jewelry_conf.ObtainedTime().IsCanRefine)
        {
            props.gameObject.SetActive(false);
            return;
        }
        props.gameObject.SetActive(true);

        Transform stars = props.FindChild(ProtoTable.ItemName.STRING_Stars);
        // There are ten star sprites. The first ItemCount() of them are yellow and the rest grey;
        // for example, 4 gives yellow stars 1 to 4 and grey stars 5 to 10.
        for (int i = 1; i <= 10; ++i)
        {
            Transform star = stars.FindChild(ProtoTable.ItemName.STRING_STAR + i.ToString());
            if (i <= m_jewelry_conf.ItemCount())
            {
                star.GetComponent<UISprite>().spriteName = QMUIConfig.SpriteName.ItemStarYellow;
            }
            else
            {
                star.GetComponent<UISprite>().spriteName = QMUIConfig.SpriteName.ItemStarGrey;
            }
        }
        Transform attri = props.FindChild(ProtoTable.ItemName.STRING_ATTRIBUTE);
        attri.FindChild(ProtoTable.ItemName.STRING_PROPERTY_NAME).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13487, ColorTag.Tone7));

        // ItemCount() serves as the refine level here. A level of 0 is looked up as 1, so an
        // unrefined item still has a config, and the value label then shows the STRING_CAN_OPEN
        // text instead of that bonus.
        int level = m_jewelry_conf.ItemCount();
        if(level == 0)
        {
            level = 1;
        }
        // The lookup key is the refine level, the item quality and the EquipmentBase ItemCount.
        JewelryRefineConfig config = QMConfigCenter.Instance.JewelryRefineConfigManager.GetJewelryRefineConfig(level,m_jewelry_conf.GetQuality(),((EquipmentBase)m_jewelry_conf).ItemCount);

        Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> BleesAttributeList = config.GetAddIntAttributeList();
        Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> BeelsPercentAttributeList = config.GetAddPercentAttributeList();
        // The integer bonus list wins, and the percent list is read only when the integer list is
        // empty. Both loops write to the same two labels, so with several entries only the last
        // one enumerated stays on screen.
        if (BleesAttributeList.Count > 0)
        {
            foreach (var jconfig in BleesAttributeList)
            {
                string[] strs = m_jewelry_conf.BuildAttrTexts(m_jewelry_conf.CreateAttrInfo(jconfig.Key,new TupleClass<int>(jconfig.Value)), null, true);

                attri.FindChild(ProtoTable.ItemName.STRING_PROPERTY_VALUE).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(strs[0], ColorTag.DefaultNoticeText));
                
                LocalizedText2 valueTxt = new LocalizedText2(ProtoTable.ItemName.STRING_ADD + strs[1], ColorTag.DefaultNoticeText);
                // At refine level 0 the level-1 value is replaced by the STRING_CAN_OPEN text.
                if(m_jewelry_conf.ItemCount() == 0)
                {
                    valueTxt = new LocalizedText2(ProtoTable.ItemName.STRING_CAN_OPEN, ColorTag.DefaultNoticeText);
                }
                attri.FindChild(ProtoTable.ItemName.STRING_PROPERTY_NAME1).GetComponent<QMUILabelExtend>().SetText(valueTxt);
            }
            
        }
        else if(BeelsPercentAttributeList.Count>0)
        {
            foreach (var jconfig in BeelsPercentAttributeList)
            {
                string[] strs = m_jewelry_conf.BuildAttrTexts(m_jewelry_conf.CreateAttrInfo(jconfig.Key, new TupleClass<float>(jconfig.Value)), null, true);

                attri.FindChild(ProtoTable.ItemName.STRING_PROPERTY_VALUE).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(strs[0], ColorTag.DefaultNoticeText));

                LocalizedText2 valueTxt = new LocalizedText2(ProtoTable.ItemName.STRING_ADD + strs[1], ColorTag.DefaultNoticeText);
                if (m_jewelry_conf.ItemCount() == 0)
                {
                    // This is the percent counterpart of the level-0 text in the integer branch.
                    valueTxt = new LocalizedText2(ProtoTable.ItemName.STRING_CAN_OPEN_PERCENT, ColorTag.DefaultNoticeText);
                }
                attri.FindChild(ProtoTable.ItemName.STRING_PROPERTY_NAME1).GetComponent<QMUILabelExtend>().SetText(valueTxt);
            }
        }
        
    }

    private void FillStrengthDes()
    {
        Transform strength = mTran.FindChild(ProtoTable.ItemName.STRING_STRENGTHEN_ADD);
        
        // This list holds every strengthen unlock entry in the config, not only the ones reached
        // at the current level.
        List<JewelryConfig.StrengthenUnlockAttConfig> strengthenlist = m_jewelry_conf.ObtainedTime().GetAllStrengthenUnlockAttribute();
        // An empty list hides the section; the other branch does not set the section active.
        if(strengthenlist.Count <=0)
        {
            strength.gameObject.SetActive(false);
        }
        else
        {
            strength.FindChild(ProtoTable.ItemName.STRING_TITLE).GetComponent<QMUILabelExtend>().SetText( new LocalizedText2(13484) );

            Transform itemDemo = strength.FindChild(ProtoTable.ItemName.STRING_LIST);
            // The background grows by 40 per entry from a base of 66 at a width of 492. For
            // example, five entries give a height of 66 + 200 = 266.
            strength.FindChild(ProtoTable.ItemName.STRING_BACKGROUND).localScale = new Vector3(492, 66 + 40*strengthenlist.Count, 1);

            // The list template is cloned when the grid has fewer rows than entries.
            InitStrengthDes(itemDemo, strength.FindChild(ProtoTable.ItemName.STRING_GRID), strengthenlist);
            
        }
    }

    private void SetStrengthData(JewelryConfig.StrengthenUnlockAttConfig jconfig,Transform itemTrans,int index)
    {
        // Percent values are converted from thousandths, so 80 becomes 0.08f; other values stay
        // integers.
        object value = null;
        if (jconfig.IsPercent)
        {
            value = new TupleClass<float>(jconfig.AValue * 1.0f / 1000);
        }
        else
        {
            value = new TupleClass<int>(jconfig.AValue);
        }
        string[] str = m_jewelry_conf.BuildAttrTexts(m_jewelry_conf.CreateAttrInfo(jconfig.AType, value), null, true);
        ColorTag buffer = ColorTag.DefaultNoticeText;
        // An entry whose unlock level is above the item level is drawn in Tone21, and reached
        // entries keep the default colour.
        if (jconfig.UnLockLevel > ((EquipmentBase)m_jewelry_conf).GetLevel())
        {
            buffer = ColorTag.Tone21;
        }
        LocalizedText2 valueText = new LocalizedText2( ProtoTable.ItemName.STRING_ADD+ str[1], buffer);
       
        // The unlock-level line formats text 200025 with UnLockLevel, in Tone21 while the entry is
        // locked and in Tone11 once it is reached.
        if (jconfig.UnLockLevel> ((EquipmentBase)m_jewelry_conf).GetLevel())
            itemTrans.FindChild(ProtoTable.ItemName.STRING_PROPERTY_NAME).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.ApplyColor(TextFormatter.FormatParams(LocalizedText2.GetTextById(200025), new object[] { jconfig.UnLockLevel }), ColorTag.Tone21));
        else
            itemTrans.FindChild(ProtoTable.ItemName.STRING_PROPERTY_NAME).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.ApplyColor(TextFormatter.FormatParams(LocalizedText2.GetTextById(200025), new object[] { jconfig.UnLockLevel }), ColorTag.Tone11));

        itemTrans.FindChild(EncodedStringCache.GetString338()).GetComponent<QMUILabelExtend>().SetText(valueText);
        itemTrans.FindChild(EncodedStringCache.GetString735()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(str[0], buffer));
        
        // Rows alternate by index: even rows such as 0 and 2 hide their background, and odd rows
        // show it, which gives striped rows.
        if(index%2==0)
        {
            itemTrans.FindChild(ProtoTable.ItemName.STRING_BACKGROUND).gameObject.SetActive(false);
        }
        else
        {
            itemTrans.FindChild(ProtoTable.ItemName.STRING_BACKGROUND).gameObject.SetActive(true);
        }
    }
    private void InitStrengthDes(Transform itemDemo, Transform Icontable, List<JewelryConfig.StrengthenUnlockAttConfig> jconf)
    {
        // Existing children of the table are reused in order, extra children are hidden, and
        // template copies are added when there are more entries than children. For example, 3
        // children with 5 entries reuse rows 0 to 2 and add 2 copies; 6 children with 4 entries
        // hide children 4 and 5.
        int num = jconf.Count;
        int icon_num = Icontable.childCount;

        if (icon_num > num)
        {
            for (int i = num; i < icon_num; i++)
            {
                Icontable.GetChild(i).gameObject.SetActive(false);
            }
        }
        for (int i = 0; i < num; i++)
        {
            // Each reused row is activated again, because a shorter list on an earlier item may
            // have hidden it.
            if (i < icon_num)
            {
                Icontable.GetChild(i).gameObject.SetActive(true);
                SetStrengthData(jconf[i],Icontable.GetChild(i), i);
            }
            else
            {
                // When i is at least icon_num, the table holds exactly i children before this copy
                // is added. The copy becomes child i, which is why GetChild(i) below finds it.
                var _skillShow = UnityMiddleWare.InstantiateGameObject(itemDemo.gameObject );
                _skillShow.gameObject.SetActive(true);
                if (_skillShow != null)
                {
                    _skillShow.name = ProtoTable.ItemName.STRING_ATTRIBUTE + (i + 1).ToString();
                    // Setting the parent keeps the copy's world placement. The local position and
                    // scale are reset afterwards so the copy starts at the table's origin with
                    // unit scale.
                    _skillShow.transform.parent = Icontable.transform;
                    _skillShow.transform.localPosition = Vector3.zero;
                    _skillShow.transform.localScale = Vector3.one;
                }
                Icontable.GetChild(i).gameObject.SetActive(true);
                SetStrengthData(jconf[i], Icontable.GetChild(i), i);
            }
        }
        // The table is laid out again so shown and added rows stack in order.
        Icontable.GetComponent<UITable>().Reposition();
    }

    private void FillBond()
    {
        Transform bond = mTran.FindChild(ProtoTable.ItemName.STRING_CHEMISTRY);
        // Bonds are looked up by the item's ItemId() with the Jewelry bond type.
        mJewelryBondList = QMConfigCenter.Instance.BondConfigManager.GetBondConfigByItemId(BondConfig.BondType.Jewelry, m_jewelry_conf.ItemId());
        

        if (mJewelryBondList.Count > 0)
        {

            bond.gameObject.SetActive(true);

            bond.FindChild(ProtoTable.ItemName.STRING_TITLE).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13527, ColorTag.DefaultNoticeText));

            Transform bondList = bond.FindChild(ProtoTable.ItemName.STRING_GRID);


            // One row object is requested per bond config.
            m_jewlryBondChilds = GameUtility.GetOrCreateChildObjects(bondList, mJewelryBondList.Count);

            for(int i =0; i < m_jewlryBondChilds.Count; ++i)
            {
                // Every separator line is switched on here; OnBondReposition then hides the one on
                // the bottom row.
                m_jewlryBondChilds[i].transform.FindChild(ProtoTable.ItemName.STRING_LINE).gameObject.SetActive(true);
            }

            // The callback is set before Reposition, so OnBondReposition fills the rows once the
            // table has placed them. Assigning it replaces any callback from an earlier fill.
            bondList.GetComponent<UITable>().onReposition = OnBondReposition;
            bondList.GetComponent<UITable>().Reposition();

            //设置大的背景图片
            Transform BgBlue = bond.FindChild(ProtoTable.ItemName.STRING_BACKGROUND);
            Vector3 BgBlueScale = BgBlue.localScale;
            // The background height is 190 plus 112.5 for each bond after the first, and x and z
            // are kept. For example, 3 bonds give 190 + 225 = 415.
            BgBlue.localScale = new Vector3(BgBlueScale.x, 190 + 112.5f * (mJewelryBondList.Count - 1), BgBlueScale.z);
        }
        else
        {
            bond.gameObject.SetActive(false);
        }
    }

    private void FullSourceDesc()
    {

        Transform content = mTran.FindChild(ProtoTable.ItemName.STRING_CONTENT_4);
        // Only entries of type TEXT contribute. Each of their ids adds its text plus the separator
        // string, so the result ends with one separator. If the config is null, the label is set
        // to empty text.
        if(m_jewelry_conf != null)
        {
            string SourceDesc = string.Empty;
            var jeweliry = m_jewelry_conf.ObtainedTime();
            if(jeweliry != null)
            {
                string next = EncodedStringCache.GetString35();
                var sourceList = jeweliry.SourceItemList;
                for (int i = 0; i < sourceList.Count; i++)
                {
                    var item = sourceList[i];
                    if(item.Type == QMSourceType.TEXT)
                    {
                        for(int j = 0;j < item.SourceIdList.Count;++j)
                        {
                            var id = item.SourceIdList[j];

                            string desc = string.Empty;

                            desc = new LocalizedText2(id).GetText() + next;
                            SourceDesc += desc;
                        }
                    }
                }
            }

            QMUILabelExtend label = content.FindChild(ProtoTable.ItemName.STRING_CONTENT_EXTRA).GetComponent<QMUILabelExtend>();
            if (label != null)
            {
                // The label is set even when no text entries exist, which clears text left from an
                // earlier item.
                label.SetText(new LocalizedText2(SourceDesc));
            }
        }
    }

    private void ResetPos()
    {
        // This lays out the main content table after every section has been filled.
        UITable table = mTran.FindChild(ProtoTable.ItemName.STRING_MAIN_CONTENT_GRID).GetComponent<UITable>();
        if(table != null)
        {
            table.Reposition();
        }
    }


    private void OnBondReposition()
    {
        if(mJewelryBondList != null && m_jewlryBondChilds != null)
        {
            // Sorting by descending local y puts the top row first, so bond config i lands on the
            // i-th row from the top whatever order the children came in.
            m_jewlryBondChilds.Sort(CompareGameobjectPos);

            for(int i = 0; i < m_jewlryBondChilds.Count; ++i)
            {
                GameObject bondOjb = m_jewlryBondChilds[i];

                BondConfig bondConfig = mJewelryBondList[i];

                bondOjb.transform.FindChild(ProtoTable.ItemName.STRING_TITLE).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(bondConfig.BondNameId, ColorTag.Tone9));

                //调整分割线显示
                if(i == mJewelryBondList.Count - 1)
                {
                    bondOjb.transform.FindChild(ProtoTable.ItemName.STRING_LINE).gameObject.SetActive(false);
                }
                else
                {
                    bondOjb.transform.FindChild(ProtoTable.ItemName.STRING_LINE).gameObject.SetActive(true);
                }

                //Icon
                Transform iconFrame = bondOjb.transform.FindChild(ProtoTable.ItemName.STRING_FRAME);

                HeroConfig heroConfig = QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(bondConfig.HeroId);
                // The hero quality comes from the unlock config and drives the card background,
                // the circle frame and the hero name colour after conversion.
                int heroQuality = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(bondConfig.HeroId).iHero_quality;

                //Card Bg
                UISprite cardBg = iconFrame.FindChild(ProtoTable.ItemName.STRING_SQUARE_FRAME).GetComponent<UISprite>();
                //Frame circle
                UISprite cardQualityBg = iconFrame.FindChild(ProtoTable.ItemName.STRING_CIRCLE_FRAME).GetComponent<UISprite>();
                QMNGUITools.SetHeroBackByQuality(cardBg, ConfigTypeConverter.ConvertHeroQuality(heroQuality));
                QMNGUITools.SetHeroCirlceByQuality(cardQualityBg, ConfigTypeConverter.ConvertHeroQuality(heroQuality));

                //Icon
                QMUITextureLoader icon = iconFrame.FindChild(ProtoTable.ItemName.STRING_ICON).GetComponent<QMUITextureLoader>();

                string iconName = heroConfig.IconName;

                icon.StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, ResourcePathManager.ResourceSuffix_PNG);

                //Desc
                Transform descTran = bondOjb.transform.FindChild(ProtoTable.ItemName.STRING_ATTRIBUTE);

                ColorTag bufferHero = QMNGUITools.GetFontColorByHeroQuality(ConfigTypeConverter.ConvertHeroQuality(heroQuality));
                ColorTag bufferJewelry = QMNGUITools.GetFontColorByQuality(m_jewelry_conf.GetQuality());
                
                string heroname = LocalizedText2.GetTextByIdColored(heroConfig.SoldierNameID,bufferHero);
                string jewelryName = LocalizedText2.GetTextByIdColored(m_jewelry_conf.GetMaxStack(),bufferJewelry);

                // Text 202113 is formatted with the coloured hero name and the coloured jewelry
                // name, in that order.
                string descString = LocalizedText2.GetTextByIdFormat(202113, new object[] { heroname, jewelryName });
                
                descTran.FindChild(ProtoTable.ItemName.STRING_PROPERTY_NAME).GetComponent<QMUILabelExtend>().SetText(descString);

                // The first nonzero entry in AttributeAddList, in dictionary order, gives the type
                // and value. If every entry is zero, attribute type 0 with value 0 is drawn.
                Dictionary<AttributeType, float> temp = bondConfig.AttributeAddList;
                SOLDIER_ATTRIBUTE_TYPE outType  = (SOLDIER_ATTRIBUTE_TYPE)0;
                TupleClass<float> outValue = new TupleClass<float>(0);
                foreach(KeyValuePair<AttributeType,float> item in temp)
                {
                    if(item.Value != 0)
                    {
                        outType = ConfigTypeConverter.ConvertAttributeType((int)item.Key);
                        outValue = new TupleClass<float>(item.Value);
                        break;
                    }
                }

                // Here the hero config is passed to BuildAttrTexts; every other call in this class
                // passes null.
                string[] str = m_jewelry_conf.BuildAttrTexts(m_jewelry_conf.CreateAttrInfo(outType,outValue), heroConfig, true);
                descTran.FindChild(ProtoTable.ItemName.STRING_PROPERTY_VALUE).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(str[0],ColorTag.DefaultNoticeText));
                descTran.FindChild(ProtoTable.ItemName.STRING_PROPERTY_NAME1).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2( ProtoTable.ItemName.STRING_ADD+ str[1],ColorTag.DefaultNoticeText));
            }
        }
    }

    private int CompareGameobjectPos(GameObject left,GameObject right)
    {
        // A higher y sorts first, and Unity's y grows upward, so rows sort from top to bottom;
        // equal heights return 0.
        if(left.transform.localPosition.y > right.transform.localPosition.y)
        {
            return -1;
        }
        else if(left.transform.localPosition.y < right.transform.localPosition.y)
        {
            return 1;
        }
        return 0;
    }
        
    private void SetBtnsStatus()
    {
        // The pop grid holds four button slots. Each mode sets their labels, text effect colours,
        // sprites, click handlers and x positions, because the same transforms change role between
        // modes.
        Transform bottomBtns = mTran.FindChild(ProtoTable.ItemName.STRING_POP_GRID);
        Transform upinstall = mTran.FindChild(ProtoTable.ItemName.STRING_POP_UNINSTALL);
        Transform putOn = mTran.FindChild(ProtoTable.ItemName.STRING_POP_SAVE);
        Transform strength = mTran.FindChild(ProtoTable.ItemName.STRING_POP_STRENGTH);
        Transform change = mTran.FindChild(ProtoTable.ItemName.STRING_POP_CHANGE);
        switch (m_type)
        {
            // This mode shows strengthen, change and unload, plus refine when IsTradable() returns
            // false. Four buttons sit 128 apart at -190, -62, 62 and 190; three sit at -150, 0 and
            // 150.
            case DetailMode.JEWELRY_DETAIL_HAVE_PUTON:
                bottomBtns.gameObject.SetActive(true);
                change.gameObject.SetActive(true);
                change.FindChild(ProtoTable.ItemName.STRING_LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202119));//更换
                UIEventListener.Get(change.FindChild(ProtoTable.ItemName.STRING_BUTTON).gameObject).onClick = OnChangeClick;
                upinstall.gameObject.SetActive(true);
                upinstall.FindChild(ProtoTable.ItemName.STRING_LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15096));//卸下
                upinstall.FindChild(ProtoTable.ItemName.STRING_LABEL).GetComponent<QMUILabelExtend>().effectColor = new Color32(103, 18, 17, 255);
                upinstall.GetComponentInChildren<UISprite>().spriteName = QMUIConfig.SpriteName.ButtonRed;
                UIEventListener.Get(upinstall.FindChild(ProtoTable.ItemName.STRING_BUTTON).gameObject).onClick = OnUninstalClick;
                strength.gameObject.SetActive(true);
                strength.FindChild(ProtoTable.ItemName.STRING_LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13488));//强化
                UIEventListener.Get(strength.FindChild(ProtoTable.ItemName.STRING_BUTTON).gameObject).onClick = OnStrengthenClick;
                // When IsTradable() returns false, the putOn slot becomes the green refine button
                // with label 15254.
                if(!m_jewelry_conf.IsTradable())
                {
                    putOn.gameObject.SetActive(true);
                    putOn.FindChild(ProtoTable.ItemName.STRING_LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15254));
                    putOn.FindChild(ProtoTable.ItemName.STRING_LABEL).GetComponent<QMUILabelExtend>().effectColor = new Color32(23, 72, 43, 255);
                    putOn.GetComponentInChildren<UISprite>().spriteName = QMUIConfig.SpriteName.ButtonGreen;
                    UIEventListener.Get(putOn.FindChild(ProtoTable.ItemName.STRING_BUTTON).gameObject).onClick = OnRefineClick;
                  
                    strength.localPosition = new Vector3(-190, 0, 0);
                    putOn.localPosition = new Vector3(-62, 0, 0);
                    change.localPosition = new Vector3(62, 0, 0);
                    upinstall.localPosition = new Vector3(190, 0, 0);
                }
                else
                {
                    strength.localPosition = new Vector3(-150, 0, 0);
                    change.localPosition = new Vector3(0, 0, 0);
                    upinstall.localPosition = new Vector3(150, 0, 0);
                    putOn.gameObject.SetActive(false);
                }
                break;
            // In this mode the unload slot is restyled as a green equip button, and the change
            // button is hidden.
            case DetailMode.JEWELRY_DETAIL_NO_PUTON:
                bottomBtns.gameObject.SetActive(true);
                change.gameObject.SetActive(false);
                upinstall.gameObject.SetActive(true);
                upinstall.FindChild(ProtoTable.ItemName.STRING_LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15087));//装备
                upinstall.FindChild(ProtoTable.ItemName.STRING_LABEL).GetComponent<QMUILabelExtend>().effectColor = new Color32(23, 72, 43, 255);
                upinstall.GetComponentInChildren<UISprite>().spriteName = QMUIConfig.SpriteName.ButtonGreen;
                UIEventListener.Get(upinstall.FindChild(ProtoTable.ItemName.STRING_BUTTON).gameObject).onClick = OnPutOnClick;
                strength.gameObject.SetActive(true);
                strength.FindChild(ProtoTable.ItemName.STRING_LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13488));//强化
                UIEventListener.Get(strength.FindChild(ProtoTable.ItemName.STRING_BUTTON).gameObject).onClick = OnStrengthenClick;
                // With refine, three buttons sit at -162, -2 and 158; without it, two sit at -132
                // and 128.
                if (!m_jewelry_conf.IsTradable())
                {
                    putOn.gameObject.SetActive(true);
                    putOn.FindChild(ProtoTable.ItemName.STRING_LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15254));
                    putOn.FindChild(ProtoTable.ItemName.STRING_LABEL).GetComponent<QMUILabelExtend>().effectColor = new Color32(23, 72, 43, 255);
                    putOn.GetComponentInChildren<UISprite>().spriteName = QMUIConfig.SpriteName.ButtonGreen;
                    UIEventListener.Get(putOn.FindChild(ProtoTable.ItemName.STRING_BUTTON).gameObject).onClick = OnRefineClick;

                    //显示三个按钮
                    upinstall.localPosition = new Vector3(-162, 0, 0);
                    strength.localPosition = new Vector3(-2, 0, 0);
                    putOn.localPosition = new Vector3(158, 0, 0);
                }
                else
                {
                    upinstall.localPosition = new Vector3(-132, 0, 0);
                    strength.localPosition = new Vector3(128, 0, 0);
                    putOn.gameObject.SetActive(false);
                }
                break;
            // In this mode the putOn slot becomes a red sell button, paired with strengthen at
            // -132 and 128. Unload and change are hidden, whatever IsTradable() returns.
            case DetailMode.JEWELRY_DETAIL_TREASURE:
                bottomBtns.gameObject.SetActive(true);
                putOn.gameObject.SetActive(true);
                putOn.FindChild(ProtoTable.ItemName.STRING_LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15098));//出售
                putOn.FindChild(ProtoTable.ItemName.STRING_LABEL).GetComponent<QMUILabelExtend>().effectColor = new Color32(254, 58, 32, 255);
                putOn.GetComponentInChildren<UISprite>().spriteName = QMUIConfig.SpriteName.ButtonRed;
                UIEventListener.Get(putOn.FindChild(ProtoTable.ItemName.STRING_BUTTON).gameObject).onClick = OnSailClick;
                strength.gameObject.SetActive(true);
                strength.FindChild(ProtoTable.ItemName.STRING_LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13488));//强化
                UIEventListener.Get(strength.FindChild(ProtoTable.ItemName.STRING_BUTTON).gameObject).onClick = OnStrengthenClick;

                putOn.localPosition = new Vector3(-132, 0, 0);
                strength.localPosition = new Vector3(128, 0, 0);
                upinstall.gameObject.SetActive(false);
                change.gameObject.SetActive(false);
                break;
            // Strengthen is centred at -2 when it is alone, or sits at -132 next to refine at 128.
            case DetailMode.JEWELRY_DETAIL_BAG:
                bottomBtns.gameObject.SetActive(true);
                strength.gameObject.SetActive(true);
                upinstall.gameObject.SetActive(false);
                change.gameObject.SetActive(false);
                strength.FindChild(ProtoTable.ItemName.STRING_LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13488));//强化
                UIEventListener.Get(strength.FindChild(ProtoTable.ItemName.STRING_BUTTON).gameObject).onClick = OnStrengthenClick;
                if (!m_jewelry_conf.IsTradable())
                {
                    putOn.gameObject.SetActive(true);
                    putOn.FindChild(ProtoTable.ItemName.STRING_LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15254));
                    putOn.FindChild(ProtoTable.ItemName.STRING_LABEL).GetComponent<QMUILabelExtend>().effectColor = new Color32(23, 72, 43, 255);
                    putOn.GetComponentInChildren<UISprite>().spriteName = QMUIConfig.SpriteName.ButtonGreen;
                    UIEventListener.Get(putOn.FindChild(ProtoTable.ItemName.STRING_BUTTON).gameObject).onClick = OnRefineClick;

                    //两个按钮处理
                    strength.localPosition = new Vector3(-132, 0, 0);
                    putOn.localPosition = new Vector3(128, 0, 0);
                }
                else
                {
                    strength.localPosition = new Vector3(-2, 0, 0);
                    putOn.gameObject.SetActive(false);
                }
                break;
            // In this mode the strengthen slot is reused as a centred button that runs
            // OnJewelryToward instead of strengthening.
            case DetailMode.JEWELRY_DETAIL_TOWARD_CHIP:
                bottomBtns.gameObject.SetActive(true);
                strength.gameObject.SetActive(true);
                upinstall.gameObject.SetActive(false);
                change.gameObject.SetActive(false);
                strength.FindChild(ProtoTable.ItemName.STRING_LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13475));//去占有
                UIEventListener.Get(strength.FindChild(ProtoTable.ItemName.STRING_BUTTON).gameObject).onClick = OnJewelryToward;
                strength.localPosition = new Vector3(-2, 0, 0);
                putOn.gameObject.SetActive(false);
                break;
            // The pop grid is hidden, and the other slots keep whatever state earlier modes left.
            // InitDetail has already shown button grid 1 for this mode.
            case DetailMode.JEWELRY_DETAIL_SYSTEM:
                transform.FindChild(ProtoTable.ItemName.STRING_POP_GRID).gameObject.SetActive(false);
                break;
        }
    }

    private void OnCloseClick(GameObject go)
    {
        // The detail screen is switched to the stored source screen, and the stored value is
        // cleared so it is used for this one close only.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.JewelryDetail1, m_fromScreen);

        ResetFromScreen();
    }

    //装备
    private void OnPutOnClick(GameObject go)
    {
        // Equipping in this mode only closes the screen.
        OnCloseClick(go);
    }

    //更换
    private void OnChangeClick(GameObject go)
    {
        // The equipment screen is opened and given the fight slot index and the EquipmentBase
        // ItemCount, and this screen is then closed.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALIDE, SCREEN_TYPE.HeroEquipEquipment);
        GameObject screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HeroEquipEquipment);
        if (screen != null)
        {
            screen.GetComponent<HeroEquipEquipmentScreen>().Init(mFightIndex, ((EquipmentBase)m_jewelry_conf).ItemCount);
        }
        OnCloseClick(go);
    }

    //卸下
    private void OnUninstalClick(GameObject go)
    {
        // The hero team screen is tried first, then the artifact team screen, and both are
        // expected to carry a HeroTeamScreen component. The item's SlotId() is unloaded there, and
        // the detail screen closes even when neither screen is found.
        GameObject screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HERO_TEAM_SCREEN);
        if (screen != null)
        {
            screen.GetComponent<HeroTeamScreen>().GetHeroMessage().UninstallEquipment(((ItemBase)m_jewelry_conf).SlotId());
        }
        else
        {
            screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ArtifactTeam);
            if (screen != null)
            {
                screen.GetComponent<HeroTeamScreen>().GetHeroMessage().UninstallEquipment(((ItemBase)m_jewelry_conf).SlotId());
            }
        }
        OnCloseClick(go);
    }
    //出售
    private void OnSailClick(GameObject go)
    {
        OnCloseClick(go);
    }
    //强化
    private void OnStrengthenClick(GameObject go)
    {
        // A special item gets notice 13525 and the screen stays open. Any other item closes this
        // screen first, then switches to JewelryDetail4 and passes the item to
        // JewelryStrengthenScreen.
        if(m_jewelry_conf.ObtainedTime().IsSpecial)
        {
            NoticeManager.Instance.PopNotice(ProtoTable.ItemName.STRING_SPECIAL_JEWELRY_DESURCE, 13525, ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
        else
        {
            OnCloseClick(go);
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.JewelryDetail1, SCREEN_TYPE.JewelryDetail4);
            GameObject screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.JewelryDetail4);
            
            if (screen != null)
            {
                screen.GetComponent<JewelryStrengthenScreen>().Init(m_jewelry_conf);
            }
        }
    }
    //精炼
    private void OnRefineClick(GameObject go)
    {
        // If the refine module check fails, the method returns before anything closes.
        if (!RootUIManager.Instance.ModuleUnlockCheck(QMModuleType.Spirit_Stone_Refine, true))
        {
            return;
        }
        // A special item gets notice 13526 and stays here. Any other item closes this screen and
        // opens JewelryDetail5 with the item.
        if (m_jewelry_conf.ObtainedTime().IsSpecial)
        {
            NoticeManager.Instance.PopNotice(ProtoTable.ItemName.STRING_SPECIAL_JEWELRY_DESURCE, 13526, ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
        else
        {
            OnCloseClick(go);

            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.JewelryDetail1, SCREEN_TYPE.JewelryDetail5);
            GameObject screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.JewelryDetail5);
            if (screen != null)
            {
                screen.GetComponent<JewelryRefineScreen>().Init(m_jewelry_conf);
            }
        }
        
    }
    //去占有
    private void OnJewelryToward(GameObject go)
    {
        // Once the module check passes, this screen closes and every screen except MAIN_CITY_UI is
        // closed. The chip acquisition screen then opens and locates the entry for this item's
        // ItemId().
        if(!RootUIManager.Instance.ModuleUnlockCheck(QMModuleType.Jewelry_Towward, true))
        {
            return;
        }
        OnCloseClick(go);
        RootUIManager.Instance.CloseAllScreenButOne(SCREEN_TYPE.MAIN_CITY_UI);
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALIDE, SCREEN_TYPE.JewelryChipAcquisition);
        GameObject screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.JewelryChipAcquisition);
        if (screen != null)
        {
            screen.GetComponent<SnatchChipSlectionScreen>().LocateThisAcc(m_jewelry_conf.ItemId());
        }
    }
}
