/*
 * Shows the details of one piece of equipment as a popup screen: its icon, level, stars, base
 * attributes, growth values, suit pieces, set bonuses and source text, plus a row of action
 * buttons that depends on the display mode. A caller passes the equipment and a DetailMode to
 * InitDetail, optionally with a fight slot and a player. That call hides the content, waits 0.25
 * seconds in a coroutine, and then fills every section through the parameterless InitDetail. When
 * the screen is enabled again, LogicOnEnable refills from the stored equipment unless a fresh
 * InitDetail is already pending, which the mIsInit flag tracks. The buttons close this popup and
 * hand the equipment to other screens through RootUIManager, returning to whatever screen
 * SetFromScreen recorded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using App.Smithy;
using Battle2;
using Buffs;
using Display;
using IntroBehaviours;
using Strings;
using Traps;
using PlayerData = Traps.PlayerData;
using SOURCE_TYPE = GameConfig.QMSourceType;

[System.Reflection.Obfuscation(Exclude=true)]
public class EquipDetail : BaseUI
{
    /// <summary>
    /// The equipment on display. It is null until the first InitDetail call, and LogicOnEnable
    /// checks it to decide whether there is anything to refill.
    /// </summary>
    private NormalEquipment m_equip_conf;
    /// <summary>
    /// Chooses which buttons SetBtnsStatus shows and where it places them. Display mode also
    /// switches which of two header children InitDetail activates.
    /// </summary>
    private DetailMode m_type;
    /// <summary>
    /// Cached in Awake. Every lookup in this class goes through it, so Awake must run before any
    /// InitDetail call.
    /// </summary>
    private Transform mTran;
    /// <summary>
    /// Set only by the four-argument InitDetail overload and read only by OnChangeClick. A later
    /// call to the two-argument overload keeps the previous value.
    /// </summary>
    private FIGHT_EQUIP_INDEX mFightIndex;
    /// <summary>
    /// The player whose fight equipment decides which suit pieces are lit and how many set bonus
    /// tiers count as active. InitDetail sets it before any section is filled.
    /// </summary>
    private PlayerData IsMySelfPlayer;

    /// <summary>
    /// True once the four-argument overload has chosen a player, so the two-argument overload it
    /// delegates to does not replace that player with the local one. LogicOnDisable clears it, so
    /// the next plain call falls back to the local player.
    /// </summary>
    private bool ControlSelfPlayer;

    /// <summary>
    /// The screen to switch back to when this popup closes. OnCloseClick resets it to SCREEN_NONE
    /// after using it.
    /// </summary>
    private SCREEN_TYPE m_fromScreen = SCREEN_TYPE.SCREEN_NONE;

    /// <summary>
    /// Together with mRanger, this captures the scroll panel's starting position and clip range.
    /// InitDetail restores both on each fill, so a panel the user scrolled earlier reopens at its
    /// top.
    /// </summary>
    private Vector3 mPanelPosition = Vector3.zero;
    private Vector4 mRanger = Vector4.zero; 

    void Awake()
    {
        mTran = transform;
        mPanelPosition = mTran.FindChild(EncodedStringCache.GetString3854()).localPosition;
        mRanger = mTran.FindChild(EncodedStringCache.GetString3854()).GetComponent<UIPanel>().clipRange;
        // The close child is wired once here. The action buttons are rewired on every fill because
        // their handlers depend on the mode.
        UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetString938()).gameObject).onClick = OnCloseClick;
    }

    /// <summary>
    /// Runs each time the screen becomes active. It hides stale content and refills it after the
    /// same 0.25 second delay that InitDetail uses.
    /// </summary>
    protected override void LogicOnEnable()
    {
        // Paired with EndLogic(true) at the end of SetPanelView, which brackets the delayed fill.
        // SetEnablePanelView does not make the closing call.
        EndLogic(false);
        NoticeManager.Instance.EndNoticeByScreenDisable();
        mTran.FindChild(EncodedStringCache.GetString3855()).gameObject.SetActive(false);

        // 如果是tween隐藏 再次打开需要重设数据
        if (null != m_equip_conf)
        {
            // Example: the screen is enabled, and this coroutine starts. The caller then calls
            // InitDetail within 0.25 seconds, which sets mIsInit. This coroutine finishes first
            // and skips its fill, and then SetPanelView clears the flag and fills once.
            StartCoroutine(SetEnablePanelView());
        }
    }

    protected override void LogicOnDisable()
    {
        // After this, a later two-argument InitDetail call uses the local player again instead of
        // a player chosen earlier.
        ControlSelfPlayer = false;
    }

    /// <summary>
    /// Call this before the popup is closed so that OnCloseClick returns to the given screen
    /// instead of SCREEN_NONE.
    /// </summary>
    public void SetFromScreen(SCREEN_TYPE type)
    {
        m_fromScreen = type;
    }

    private void ResetFromScreen()
    {
        m_fromScreen = SCREEN_TYPE.SCREEN_NONE;
    }

    /// <summary>
    /// Stores the equipment and mode, then fills the sections after a 0.25 second delay so an
    /// opening animation can play first. When no player was chosen through the four-argument
    /// overload, the local player from GameContext is used.
    /// </summary>
    public void InitDetail(NormalEquipment info, DetailMode type)
    {
        if (!ControlSelfPlayer)               //主要判断当前装备详情是否是我自己的英雄详情界面 若是则把我自己的玩家传进来
        {
            IsMySelfPlayer = GameContext.GetInstance().GetSelfPlayer();
        }

        // 播放提前 所以这里可以看着先隐藏数据
        mIsInit = true;

        m_equip_conf = info;
        m_type = type;
        // The content and the button group stay hidden until the delayed fill. SetBtnsStatus shows
        // the group again for every mode except display.
        mTran.FindChild(EncodedStringCache.GetString3855()).gameObject.SetActive(false);
        mTran.FindChild(EncodedStringCache.GetString3856()).gameObject.SetActive(false);
        // Display mode activates one header child and hides the other. All other modes do the
        // reverse.
        if (type == DetailMode.EPT_DISPLAY)
        {
            mTran.FindChild(EncodedStringCache.GetString3857()).gameObject.SetActive(true);
            mTran.FindChild(EncodedStringCache.GetString3858()).gameObject.SetActive(false);
        }
        else
        {
            mTran.FindChild(EncodedStringCache.GetString3857()).gameObject.SetActive(false);
            mTran.FindChild(EncodedStringCache.GetString3858()).gameObject.SetActive(true);
        }

        StartCoroutine(SetPanelView());
    }

    /// <summary>
    /// Chooses the player and fight slot first, then delegates to the two-argument overload.
    /// ControlSelfPlayer is set before the call so that overload keeps this player.
    /// </summary>
    public void InitDetail(NormalEquipment info, DetailMode type, FIGHT_EQUIP_INDEX fightIndex, PlayerData players)
    {
        ControlSelfPlayer = true;
        // When the UID matches the local player, the GameContext instance is used rather than the
        // object passed in, so suit checks read the local player's current data.
        if (players.GetUid() == GameContext.GetInstance().GetSelfPlayer().GetUid())     //若传进来的玩家UID等于自己的UID 则使用使用自己
        {
            IsMySelfPlayer = GameContext.GetInstance().GetSelfPlayer();
        }
        else                                                            //否则使用传进来的玩家
        {
            IsMySelfPlayer = players;
        }
        mFightIndex = fightIndex;
        InitDetail(info, type);
    }
    /// <summary>
    /// True from InitDetail until SetPanelView runs. It stops the re-enable path from filling a
    /// second time while a fresh fill is pending.
    /// </summary>
    bool mIsInit = false;                       //判断初始化是否是第一次 主要针对EnableScreen这块
    /// <summary>
    /// The delayed part of the two-argument InitDetail. It waits, clears mIsInit, shows the
    /// content, fills every section, and then calls EndLogic(true).
    /// </summary>
    IEnumerator SetPanelView()
    {
        //由于播放动画需要时间  需要延迟0.25s加载详细信息
        yield return new WaitForSeconds(0.25f);
        mIsInit = false;
        mTran.FindChild(EncodedStringCache.GetString3855()).gameObject.SetActive(true);
        InitDetail();
        EndLogic(true);
    }
    /// <summary>
    /// The delayed part of LogicOnEnable. It fills only when no InitDetail call happened during the
    /// wait, and it does not call EndLogic.
    /// </summary>
    IEnumerator SetEnablePanelView()
    {
        yield return new WaitForSeconds(0.25f);
        if( false == mIsInit )
        {
            mTran.FindChild(EncodedStringCache.GetString3855()).gameObject.SetActive(true);
            InitDetail();
        }
    }

    /// <summary>
    /// Sets the buttons, then restores the scroll panel and fills the icon, attributes, suit and
    /// source sections in that order. The table's Reposition runs last so that its layout accounts
    /// for sections that FillSuit and the others activate or hide.
    /// </summary>
    private void InitDetail()
    {
        SetBtnsStatus();
        if (m_equip_conf != null)
        {
            mTran.FindChild(EncodedStringCache.GetString3854()).localPosition = mPanelPosition;
            mTran.FindChild(EncodedStringCache.GetString3854()).GetComponent<UIPanel>().clipRange = mRanger;
            FillEquipIcon();
            FillEquipAttribute();
            FillSuit();
            FullSourceDesc();
            mTran.FindChild(EncodedStringCache.GetString3855()).GetComponent<UITable>().Reposition();
        }
    }

    /// <summary>
    /// Fills the header. The texture named by ItemName() is loaded, the frame is coloured by
    /// quality, and the level, growth, name and id labels and the five star children are set.
    /// </summary>
    private void FillEquipIcon()
    {
        Transform mTop = mTran.FindChild(EncodedStringCache.GetString3859());
        QMUITextureLoader quTL = mTop.FindChild(EncodedStringCache.GetString1128()).GetComponent<QMUITextureLoader>();
        quTL.StartLoad(ResourceType.TextureAlpha, m_equip_conf.ItemName());
        Transform upIconTF = mTop.FindChild(EncodedStringCache.GetString731());
        if (upIconTF != null)
        {
            upIconTF.gameObject.SetActive(false);
        }
        // The badge child is hidden first and then shown only when SlotId() is non-zero, the same
        // value FillSuit uses as the suit id. An item outside a suit therefore never shows the
        // badge.
        if (m_equip_conf is NormalEquipment && upIconTF != null && m_equip_conf.SlotId() != 0)
        {
            upIconTF.gameObject.SetActive(true);
        }
        UISprite mFrame = mTop.FindChild(EncodedStringCache.GetString1127()).GetComponent<UISprite>();
        QMNGUITools.SetItemQuality(mFrame, m_equip_conf.GetQuality());
        // The level label is the fixed prefix string concatenated with GetLevel() from the
        // EquipmentBase view of the item.
        mTop.FindChild(EncodedStringCache.GetString3860()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetString763() + ((EquipmentBase)m_equip_conf).GetLevel().ToString(), ColorTag.Tone9));
        ColorTag font_color = QMNGUITools.GetFontColorByQuality(m_equip_conf.GetQuality());
        string strgrow = string.Empty;
        // When ObtainedTime is not positive, the growth label gets an empty string, so nothing
        // shows there. Otherwise the label is the shared prefix followed by the value.
        if (m_equip_conf.ObtainedTime > 0)
        {
            strgrow = EncodedStringCache.GetString849() + m_equip_conf.ObtainedTime().ToString();
        }
        mTop.FindChild(EncodedStringCache.GetString1193()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(strgrow, font_color));
        mTop.FindChild(EncodedStringCache.GetString1193()).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetEquipQualityEffectColor(m_equip_conf.GetQuality());

        QMUILabelExtend mName = mTop.FindChild(EncodedStringCache.GetString403()).GetComponent<QMUILabelExtend>();
        // The name label text comes from GetMaxStack() and uses the quality font colour computed
        // above. Its outline colour is also chosen by quality.
        mName.SetText(new LocalizedText2(m_equip_conf.GetMaxStack(), font_color));
        mName.effectColor = QMNGUITools.GetEquipQualityEffectColor(m_equip_conf.GetQuality());
        mTop.FindChild(EncodedStringCache.GetString1206()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13486, ColorTag.Tone1) + new LocalizedText2(EncodedStringCache.GetString1437(), ColorTag.Tone1));
        mTop.FindChild(EncodedStringCache.GetString1207()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(m_equip_conf.ItemId().ToString(), ColorTag.Tone9));
        Transform mStarsParent = mTop.FindChild(EncodedStringCache.GetString1136());
        // Five star children, named with suffixes 1 to 5. Star i is active when i is at most
        // Stars. Example: Stars = 3 turns on 1 to 3 and hides 4 and 5. A value of 0 or less hides
        // all five, and a value above 5 shows all five.
        for (int i = 1; i <= 5; i++)
        {
            GameObject mStar = mStarsParent.FindChild(EncodedStringCache.GetString1137() + i.ToString()).gameObject;
            if (i <= m_equip_conf.FightIndex().Stars)
            {
                mStar.gameObject.SetActive(true);
            }
            else
            {
                mStar.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Lists the base attributes from the dictionary returned by ItemCount() in up to four rows. It
    /// then fills the growth rows and repositions the attribute box.
    /// </summary>
    private void FillEquipAttribute()
    {
        Transform mAttributeGroup = mTran.FindChild(EncodedStringCache.GetString3861());
        Transform mAttributeBox = mAttributeGroup.FindChild(EncodedStringCache.GetString1517());
        Transform mAttrubuteTitle = mAttributeBox.FindChild(EncodedStringCache.GetString751());
        mAttrubuteTitle.FindChild(EncodedStringCache.GetString1195()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13482, ColorTag.Tone7));

        // The dictionary is copied into a list only so that rows can be matched to entries by
        // index. The row order follows the dictionary's enumeration order.
        List<KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>> attributeList = new List<KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>>();
        Dictionary<SOLDIER_ATTRIBUTE_TYPE, object> attrDic = m_equip_conf.ItemCount();
        foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object> attr in attrDic)
        {
            attributeList.Add(attr);
        }
        // Row i shows entry i-1. Rows beyond the entry count are hidden, and entries beyond the
        // fourth are not shown. Example: with 2 attributes, rows 1 and 2 are filled and rows 3 and
        // 4 are hidden.
        for (int i = 1; i <= 4; i++)
        {
            Transform mMember = mAttrubuteTitle.FindChild(EncodedStringCache.GetString3862() + i.ToString());
            if (i <= attributeList.Count)
            {
                mMember.gameObject.SetActive(true);
                
                // BuildAttrTexts returns a pair of strings. Element 0 goes to the name label and
                // element 1 to the value label.
                string[] attrtypeAndValue = m_equip_conf.BuildAttrTexts(m_equip_conf.CreateAttrInfo(attributeList[i - 1].Key,attributeList[i - 1].Value), null, true);
                object attrValue = m_equip_conf.GetAttribute(attributeList[i - 1].Key);
                ColorTag colorType = ColorTag.Tone1;

                // Grey tone when the equipment has no value for this attribute type or its first
                // tuple value is zero. The cast assumes GetAttribute returns a TupleClass<int>.
                if (attrValue == null || ((TupleClass<int>)attrValue).Value1 == 0)
                {
                    colorType = ColorTag.Tone23;
                }
                mMember.FindChild(EncodedStringCache.GetString735()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(attrtypeAndValue[0], colorType));
                // The value text gets the same prefix string used for other numeric labels in this
                // screen.
                mMember.FindChild(EncodedStringCache.GetString338()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetString849() + attrtypeAndValue[1], colorType));
            }
            else
            {
                mMember.gameObject.SetActive(false);
            }
        }

        Transform mValueAdd = mAttributeBox.FindChild(EncodedStringCache.GetString1504());
        FillAttributeAddValue(mValueAdd);
        // Repositioned after the growth rows, because FillAttributeAddValue may show or hide them
        // and the table layout must reflect that.
        mAttributeBox.GetComponent<UITable>().Reposition();
    }

    /// <summary>
    /// 属性培养 伤害 生命 魔防 物防，根据有的显示2项 没有的项目不显示
    /// </summary>
    private void FillAttributeAddValue(Transform mParent)
    {
        mParent.FindChild(EncodedStringCache.GetString1195()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15261, ColorTag.Tone7));
        // The index of the next free row, from 1 to 2. It reaches 3 once both rows are used.
        int count = 1;
        if (m_equip_conf.FightIndex().GrowAttack != 0)
        {
            // The early return happens only after both rows are filled, so skipping the hiding
            // loop at the end leaves nothing visible that should be hidden.
            if (count > 2)
            {
                return;
            }
            mParent.FindChild(EncodedStringCache.GetString3862() + count.ToString()).gameObject.SetActive(true);
            mParent.FindChild(EncodedStringCache.GetString3862() + count.ToString() + EncodedStringCache.GetString1146()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15002, ColorTag.Tone1));
            mParent.FindChild(EncodedStringCache.GetString3862() + count.ToString() + EncodedStringCache.GetString1147()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetString849() + m_equip_conf.FightIndex().GrowAttack.ToString(), ColorTag.Tone1));
            count++;
        }
        // Example: attack 0, HP 5, magic defence 0, physical defence 3. Row 1 becomes HP +5 and
        // row 2 physical defence +3, and count ends at 3. If only HP were non-zero, row 1 would be
        // filled and the final loop would hide row 2.
        if (m_equip_conf.FightIndex().GrowHp != 0)
        {
            if (count > 2)
            {
                return;
            }
            mParent.FindChild(EncodedStringCache.GetString3862() + count.ToString()).gameObject.SetActive(true);
            mParent.FindChild(EncodedStringCache.GetString3862() + count.ToString() + EncodedStringCache.GetString1146()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11001, ColorTag.Tone1));
            mParent.FindChild(EncodedStringCache.GetString3862() + count.ToString() + EncodedStringCache.GetString1147()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetString849() + m_equip_conf.FightIndex().GrowHp.ToString(), ColorTag.Tone1));
            count++;
        }
        if (m_equip_conf.FightIndex().GrowMagicDefense != 0)
        {
            if (count > 2)
            {
                return;
            }
            mParent.FindChild(EncodedStringCache.GetString3862() + count.ToString()).gameObject.SetActive(true);
            mParent.FindChild(EncodedStringCache.GetString3862() + count.ToString() + EncodedStringCache.GetString1146()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15345, ColorTag.Tone1));
            mParent.FindChild(EncodedStringCache.GetString3862() + count.ToString() + EncodedStringCache.GetString1147()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetString849() + m_equip_conf.FightIndex().GrowMagicDefense.ToString(), ColorTag.Tone1));
            count++;
        }
        if (m_equip_conf.FightIndex().GrowPhyDefense != 0)
        {
            if (count > 2)
            {
                return;
            }
            mParent.FindChild(EncodedStringCache.GetString3862() + count.ToString()).gameObject.SetActive(true);
            mParent.FindChild(EncodedStringCache.GetString3862() + count.ToString() + EncodedStringCache.GetString1146()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15344, ColorTag.Tone1));
            mParent.FindChild(EncodedStringCache.GetString3862() + count.ToString() + EncodedStringCache.GetString1147()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetString849() + m_equip_conf.FightIndex().GrowPhyDefense.ToString(), ColorTag.Tone1));
            count++;
        }
        // Hides the rows left unused. When every growth value is zero, both rows are hidden.
        for (; count <= 2; count++)
        {
            mParent.FindChild(EncodedStringCache.GetString3862() + count.ToString()).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The suit section uses SlotId() as the suit id. When the id is zero, the whole group is
    /// hidden. Otherwise the section shows the suit name, its four pieces and three bonus tiers,
    /// and whether each piece and tier applies depends on IsMySelfPlayer's current equipment.
    /// </summary>
    private void FillSuit()
    {
        Transform mSuitGroup = mTran.FindChild(EncodedStringCache.GetString3863());
        if (m_equip_conf.SlotId() != 0)
        {
            mSuitGroup.gameObject.SetActive(true);
            SuitConfig theSuit = QMConfigCenter.Instance.SuitConfigManager.GetQMSuitConfig(m_equip_conf.SlotId());
            ColorTag font_color = QMNGUITools.GetFontColorByQuality(m_equip_conf.GetQuality());
            mSuitGroup.FindChild(EncodedStringCache.GetString1195()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(theSuit.Name, font_color));

            Transform mSuitItems = mSuitGroup.FindChild(EncodedStringCache.GetString3864());
            List<int> suitConList = theSuit.EquipUnitList;
            // Reads four entries from EquipUnitList, so the suit config must list at least four
            // piece ids or indexing throws.
            for (int i = 1; i <= 4; i++)
            {
                EquipConfig mEquipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(suitConList[i - 1]);
                Transform mEquip = mSuitItems.FindChild(EncodedStringCache.GetString727() + i.ToString());
                QMUITextureLoader quTL = mEquip.FindChild(EncodedStringCache.GetString1128()).GetComponent<QMUITextureLoader>();
                quTL.StartLoad(ResourceType.TextureAlpha, mEquipConfig.Icon);
                UISprite mSuitFrame = mEquip.FindChild(EncodedStringCache.GetString1127()).GetComponent<UISprite>();
                ColorTag suit_font_color = QMNGUITools.GetFontColorByQuality(mEquipConfig.Quality);
                QMUILabelExtend mSuitName = mEquip.FindChild(EncodedStringCache.GetString403()).GetComponent<QMUILabelExtend>();
                // A piece counts as equipped only when the player's hero has that exact equipment
                // id saved in the piece's position (see isEquipedThisSuitItem).
                bool bIsIn = isEquipedThisSuitItem(mEquipConfig); //如果装备已经安装
                mSuitName.SetText(new LocalizedText2(mEquipConfig.Name, bIsIn ? suit_font_color : ColorTag.Tone38));

                Transform mTemp = mEquip.transform.FindChild(EncodedStringCache.GetString731());
                if (bIsIn)
                {
                    // Equipped pieces get the first shader, an outlined name in the quality
                    // colour, and the quality frame. Unequipped pieces get the other shader, no
                    // outline and a grey frame, with the name in Tone38.
                    mEquip.FindChild(EncodedStringCache.GetString1128()).GetComponent<UITexture>().shader = Shader.Find(EncodedStringCache.GetString598());
                    mSuitName.effectStyle = UILabel.Effect.Outline;
                    mSuitName.effectColor = QMNGUITools.GetEquipQualityEffectColor(mEquipConfig.Quality);
                    QMNGUITools.SetItemQuality(mSuitFrame, mEquipConfig.Quality);
                    // The badge on an equipped piece depends on that piece's own SuitId being
                    // non-zero, not on the equipment on display. On an unequipped piece it is
                    // always hidden.
                    if (mTemp != null && (mEquipConfig as NormalEquipConfig) is NormalEquipConfig)
                    {
                        NormalEquipConfig norEquipConfig = (NormalEquipConfig)mEquipConfig;
                        if (norEquipConfig.SuitId != 0)
                        {
                            mTemp.gameObject.SetActive(true);
                        }
                        else
                        {
                            mTemp.gameObject.SetActive(false);
                        }
                    }
                }
                else
                {
                    if( mTemp != null )
                    {
                        mTemp.gameObject.SetActive(false);
                    }
                    mEquip.FindChild(EncodedStringCache.GetString1128()).GetComponent<UITexture>().shader = Shader.Find(EncodedStringCache.GetString599());
                    mSuitName.effectStyle = UILabel.Effect.None;
                    QMNGUITools.SetItemQuality(mSuitFrame, ITEM_QUALITY.ITEM_GRAY);
                }
            }

            Transform mEffects = mSuitGroup.FindChild(EncodedStringCache.GetString3865());
            // Defaults to 1 when the hero has no fight equipment or no bonus entry for this suit.
            // The tier test below treats 1 as "no tier active".
            int suitUnitCount = 1;
            FightEquipment currentHeroConfig = IsMySelfPlayer.GetFightEquipment((FIGHT_EQUIP_INDEX)((EquipmentBase)m_equip_conf).FightIndex);
            if (currentHeroConfig != null)
            {
                // BuildSuitBonuses maps a suit id to a SuitAttributeType value, and that value is
                // cast to int to act as the count used by the tier test.
                Dictionary<int, SuitConfig.SuitAttributeType> dicSuitID = currentHeroConfig.BuildSuitBonuses();
                if (dicSuitID.ContainsKey(m_equip_conf.SlotId()))
                {
                    suitUnitCount = (int)dicSuitID[m_equip_conf.SlotId()];
                }
            }
            // Tier i reads the suit attributes for unit count i+1 and shows i+1 in its count
            // label. It is highlighted when suitUnitCount - 1 >= i. Example: suitUnitCount = 3
            // highlights tiers 1 and 2 and leaves tier 3 in Tone21.
            for (int i = 1; i <= 3; i++)
            {
                Dictionary<SOLDIER_ATTRIBUTE_TYPE, object> attrDic = theSuit.GetAttributeByUnitCount((SuitConfig.SuitAttributeType)(i + 1));
                int itemcount = 1;
                Transform mEffect = mEffects.FindChild(EncodedStringCache.GetString727() + i.ToString());
                mEffect.FindChild(EncodedStringCache.GetString3866()).GetComponent<QMUILabelExtend>().SetText(15087, (suitUnitCount - 1) >= i ? ColorTag.Tone8 : ColorTag.Tone21);
                mEffect.FindChild(EncodedStringCache.GetString3867()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2((i + 1).ToString(),(suitUnitCount - 1) >= i ? ColorTag.Tone8 : ColorTag.Tone21));
                mEffect.FindChild(EncodedStringCache.GetString3868()).GetComponent<QMUILabelExtend>().SetText(15108, (suitUnitCount - 1) >= i ? ColorTag.Tone8 : ColorTag.Tone21);
                // Repositions the tier's header table after its three label texts change so they
                // line up.
                mEffect.FindChild(EncodedStringCache.GetString735()).GetComponent<UITable>().Reposition();

                foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object> pair in attrDic)
                {
                    // Only attributes with a positive first tuple value are listed, with at most
                    // three rows per tier. Afterwards itemcount is one more than the number of
                    // filled rows.
                    if (((TupleClass<int>)pair.Value).Value1 > 0 && itemcount <= 3)
                    {
                        Transform mItem = mEffect.FindChild(EncodedStringCache.GetString3862() + itemcount.ToString());
                        mItem.gameObject.SetActive(true);

                        string[] attrContent = m_equip_conf.BuildAttrTexts(m_equip_conf.CreateAttrInfo(pair.Key, pair.Value), null, true);
                        QMUILabelExtend mAttrName = mItem.FindChild(EncodedStringCache.GetString735()).GetComponent<QMUILabelExtend>();
                        mAttrName.SetText(new LocalizedText2(attrContent[0], (suitUnitCount - 1) >= i ? ColorTag.Tone1 : ColorTag.Tone21));
                        QMUILabelExtend mAttrValue = mItem.FindChild(EncodedStringCache.GetString338()).GetComponent<QMUILabelExtend>();
                        mAttrValue.SetText(new LocalizedText2(EncodedStringCache.GetString849() + attrContent[1], (suitUnitCount - 1) >= i ? ColorTag.Tone1 : ColorTag.Tone21));
                        itemcount += 1;
                    }
                }
                // Spreads the filled rows horizontally from x = -85. With itemcount 3 (two rows),
                // the rows sit at -85 and 65. With itemcount 4 (three rows), they sit at -85, 25
                // and 135. With one row, the position is left as it was. Row 3 is also moved in
                // the two-row case, but the next loop hides it.
                for (int j = 1; j <= itemcount && j <= 3; j++)
                {
                    if (itemcount == 3)
                    {
                        mEffect.FindChild(EncodedStringCache.GetString3862() + j.ToString()).localPosition = new Vector3( -85 + (j - 1) * 150, 2, 0 );
                    }
                    else if (itemcount == 4)
                    {
                        mEffect.FindChild(EncodedStringCache.GetString3862() + j.ToString()).localPosition = new Vector3( -85 + (j - 1) * 110, 2, 0 );
                    }
                }
                // Hides the rows that this tier did not fill. With no positive attribute, all
                // three rows are hidden.
                for (; itemcount <= 3; itemcount++)
                {
                    mEffect.FindChild(EncodedStringCache.GetString3862() + itemcount.ToString()).gameObject.SetActive(false);
                }
            }
        }
        else
        {
            mSuitGroup.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Builds the source text from the config returned by FightIndex(). Each source id of every
    /// ITEM-type entry is turned into localized text and followed by the separator string, so the
    /// result ends with a separator. Entries of other types are ignored.
    /// </summary>
    private void FullSourceDesc()
    {
        Transform trans_SourceDesc = mTran.FindChild(EncodedStringCache.GetString3869());
        if (m_equip_conf != null)
        {
            string str_desc = string.Empty;
            NormalEquipConfig config = m_equip_conf.FightIndex();
            // When the config is null, the label is still set, to an empty string. When no
            // equipment is set at all, the label is not touched.
            if (config != null)
            {
                string interval = EncodedStringCache.GetString35();
                List<SourceItem> sourceItemList = config.SourceItemList;
                for (int i = 0; i < sourceItemList.Count; i++)
                {
                    SourceItem sousceItem = sourceItemList[i];
                    if (sousceItem.Type == SOURCE_TYPE.ITEM)
                    {
                        for (int j = 0; j < sousceItem.SourceIdList.Count; ++j)
                        {
                            int sourceId = sousceItem.SourceIdList[j];
                            string text = string.Empty;
                            text = LocalizedText2.GetTextById(sourceId) + interval;
                            str_desc += text;
                        }
                    }
                }
            }
            QMUILabelExtend mDesc = trans_SourceDesc.FindChild(EncodedStringCache.GetString3759()).GetComponent<QMUILabelExtend>();
            if (mDesc != null)
            {
                mDesc.SetText(str_desc);
            }
        }
    }

    // 是否是穿戴的套装里面一个
    private bool isEquipedThisSuitItem(EquipConfig ec)
    {
        FightEquipment currentHeroConfig = IsMySelfPlayer.GetFightEquipment((FIGHT_EQUIP_INDEX)((EquipmentBase)m_equip_conf).FightIndex);
        if (currentHeroConfig != null)
        {
            EquipmentBase equOut = currentHeroConfig.GetSavedEquip(ec.EquipPos);
            if (equOut == null)
            {
                return false;
            }
            if (equOut.ItemId() == ec.EquipId)
            {
                return true;
            }
            return false;
        }
        return false;
    }	

    /// <summary>
    /// Shows and places the four action buttons for the current mode. It sets each button's label
    /// and click handler on fresh each call, so a handler from an earlier mode never stays on a
    /// visible button. The refine button appears only for equipment that is not tradable, and the
    /// remaining buttons are spread to fill the row.
    /// </summary>
    private void SetBtnsStatus()
    {
        Transform mButtonGroup = mTran.FindChild(EncodedStringCache.GetString3856());
        Transform mPutOnButton = mTran.FindChild(EncodedStringCache.GetString3870());
        Transform mRefineButton = mTran.FindChild(EncodedStringCache.GetString3871());
        Transform mStrengthenButton = mTran.FindChild(EncodedStringCache.GetString3872());
        Transform mChangeButton = mTran.FindChild(EncodedStringCache.GetString3873());

        switch (m_type)
        {
            case DetailMode.EPT_FIGHTHERO:
                mButtonGroup.gameObject.SetActive(true);
                mChangeButton.gameObject.SetActive(true);
                mChangeButton.FindChild(EncodedStringCache.GetString919()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202119));
                UIEventListener.Get(mChangeButton.FindChild(EncodedStringCache.GetString782()).gameObject).onClick = OnChangeClick;
                mPutOnButton.gameObject.SetActive(true);
                mPutOnButton.FindChild(EncodedStringCache.GetString919()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(15096));
                mPutOnButton.FindChild(EncodedStringCache.GetString919()).GetComponent<QMUILabelExtend>().effectColor = new Color32(103, 18, 17, 255);
                // The put-on button is reused as the uninstall button here, with a different
                // label, outline colour and sprite from its look in bag mode.
                mPutOnButton.GetComponentInChildren<UISprite>().spriteName = EncodedStringCache.GetString1069();
                UIEventListener.Get(mPutOnButton.FindChild(EncodedStringCache.GetString782()).gameObject).onClick = OnUninstalClick;
                mStrengthenButton.gameObject.SetActive(true);
                mStrengthenButton.FindChild(EncodedStringCache.GetString919()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(13488));
                UIEventListener.Get(mStrengthenButton.FindChild(EncodedStringCache.GetString782()).gameObject).onClick = OnStrengthenClick;

                // Non-tradable: four buttons at x = -190, -62, 62 and 190. Tradable: refine is
                // hidden and the other three sit at -150, 0 and 150.
                if (!m_equip_conf.IsTradable())
                {
                    mRefineButton.gameObject.SetActive(true);
                    mRefineButton.FindChild(EncodedStringCache.GetString919()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(15254));
                    mRefineButton.FindChild(EncodedStringCache.GetString919()).GetComponent<QMUILabelExtend>().effectColor = new Color32(23, 72, 43, 255);
                    mRefineButton.GetComponentInChildren<UISprite>().spriteName = EncodedStringCache.GetString724();
                    UIEventListener.Get(mRefineButton.FindChild(EncodedStringCache.GetString782()).gameObject).onClick = OnRefineClick;

                    mStrengthenButton.localPosition = new Vector3(-190, 0, 0);
                    mRefineButton.localPosition = new Vector3(-62, 0, 0);
                    mChangeButton.localPosition = new Vector3(62, 0, 0);
                    mPutOnButton.localPosition = new Vector3(190, 0, 0);
                }
                else
                {
                    mStrengthenButton.localPosition = new Vector3(-150, 0, 0);
                    mChangeButton.localPosition = new Vector3(0, 0, 0);
                    mPutOnButton.localPosition = new Vector3(150, 0, 0);

                    mRefineButton.gameObject.SetActive(false);
                }
                break;
            case DetailMode.EPT_BAG:
                mButtonGroup.gameObject.SetActive(true);
                mChangeButton.gameObject.SetActive(false);

                mPutOnButton.gameObject.SetActive(true);
                mPutOnButton.FindChild(EncodedStringCache.GetString919()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15087));
                mPutOnButton.FindChild(EncodedStringCache.GetString919()).GetComponent<QMUILabelExtend>().effectColor = new Color32(23, 72, 43, 255);
                mPutOnButton.GetComponentInChildren<UISprite>().spriteName = EncodedStringCache.GetString724();
                UIEventListener.Get(mPutOnButton.FindChild(EncodedStringCache.GetString782()).gameObject).onClick = OnPutOnClick;
                mStrengthenButton.gameObject.SetActive(true);
                mStrengthenButton.FindChild(EncodedStringCache.GetString919()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13488));
                UIEventListener.Get(mStrengthenButton.FindChild(EncodedStringCache.GetString782()).gameObject).onClick = OnStrengthenClick;

                // Non-tradable: put-on, strengthen and refine at -162, -2 and 158. Tradable:
                // put-on and strengthen at -132 and 128.
                if (!m_equip_conf.IsTradable())
                {
                    mRefineButton.gameObject.SetActive(true);
                    mRefineButton.FindChild(EncodedStringCache.GetString919()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15254));
                    mRefineButton.FindChild(EncodedStringCache.GetString919()).GetComponent<QMUILabelExtend>().effectColor = new Color32(23, 72, 43, 255);
                    mRefineButton.GetComponentInChildren<UISprite>().spriteName = EncodedStringCache.GetString724();
                    UIEventListener.Get(mRefineButton.FindChild(EncodedStringCache.GetString782()).gameObject).onClick = OnRefineClick;

                    mPutOnButton.localPosition = new Vector3(-162, 0, 0);
                    mStrengthenButton.localPosition = new Vector3(-2, 0, 0);
                    mRefineButton.localPosition = new Vector3(158, 0, 0);
                }
                else
                {
                    mPutOnButton.localPosition = new Vector3(-132, 0, 0);
                    mStrengthenButton.localPosition = new Vector3(128, 0, 0);

                    mRefineButton.gameObject.SetActive(false);
                }
                break;
            // The refine button is reused here as the sell button, with its own label, colour and
            // sprite, and is wired to OnSailClick.
            case DetailMode.EPT_ADD:
                mButtonGroup.gameObject.SetActive(true);
                mRefineButton.gameObject.SetActive(true);
                mRefineButton.FindChild(EncodedStringCache.GetString919()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15098));
                mRefineButton.FindChild(EncodedStringCache.GetString919()).GetComponent<QMUILabelExtend>().effectColor = new Color32(254, 58, 32, 255);
                mRefineButton.GetComponentInChildren<UISprite>().spriteName = EncodedStringCache.GetString1069();
                UIEventListener.Get(mRefineButton.FindChild(EncodedStringCache.GetString782()).gameObject).onClick = OnSailClick;
                mStrengthenButton.gameObject.SetActive(true);
                mStrengthenButton.FindChild(EncodedStringCache.GetString919()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13488));
                UIEventListener.Get(mStrengthenButton.FindChild(EncodedStringCache.GetString782()).gameObject).onClick = OnStrengthenClick;

                mRefineButton.localPosition = new Vector3(-132, 0, 0);
                mStrengthenButton.localPosition = new Vector3(128, 0, 0);

                mPutOnButton.gameObject.SetActive(false);
                mChangeButton.gameObject.SetActive(false);
                break;
            case DetailMode.EPT_SHOP:
                mButtonGroup.gameObject.SetActive(true);
                mStrengthenButton.gameObject.SetActive(true);

                mPutOnButton.gameObject.SetActive(false);
                mChangeButton.gameObject.SetActive(false);
                mStrengthenButton.FindChild(EncodedStringCache.GetString919()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13488));
                UIEventListener.Get(mStrengthenButton.FindChild(EncodedStringCache.GetString782()).gameObject).onClick = OnStrengthenClick;

                // Non-tradable: strengthen at -132 and refine at 128. Tradable: strengthen alone
                // at -2.
                if (!m_equip_conf.IsTradable())
                {
                    mRefineButton.gameObject.SetActive(true);
                    mRefineButton.FindChild(EncodedStringCache.GetString919()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15254));
                    mRefineButton.FindChild(EncodedStringCache.GetString919()).GetComponent<QMUILabelExtend>().effectColor = new Color32(23, 72, 43, 255);
                    mRefineButton.GetComponentInChildren<UISprite>().spriteName = EncodedStringCache.GetString724();
                    UIEventListener.Get(mRefineButton.FindChild(EncodedStringCache.GetString782()).gameObject).onClick = OnRefineClick;

                    mStrengthenButton.localPosition = new Vector3(-132, 0, 0);
                    mRefineButton.localPosition = new Vector3(128, 0, 0);
                }
                else
                {
                    mStrengthenButton.localPosition = new Vector3(-2, 0, 0);
                    mRefineButton.gameObject.SetActive(false);
                }
                break;
            case DetailMode.EPT_DISPLAY:
                // base.transform is the same object as mTran, so this hides the group that
                // InitDetail had already hidden. Any other unlisted mode also leaves it hidden.
                base.transform.FindChild(EncodedStringCache.GetString3856()).gameObject.SetActive(false);
                break;
            default:
                break;
        }
    }

    private void OnCloseClick(GameObject go)
    {
        // Clicks are ignored until both base-class flags report that the animations and the enable
        // step have finished. The callers below call this method too, so their close step is
        // skipped as well during a transition.
        if( AllAnimationOver && EnableOver )
        {
            // Switches from this popup back to the recorded screen. The reset afterwards makes a
            // later close without a new SetFromScreen call return to SCREEN_NONE.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_EQUIP_TIPS_POP, m_fromScreen);
            ResetFromScreen(); 
        }
    }

    private void OnPutOnClick(GameObject go)
    {
        // In bag mode, the put-on button only closes this popup. Nothing here equips the item.
        OnCloseClick(go);
    }

    private void OnChangeClick(GameObject go)
    {
        // Opens the change-equipment screen and initialises it with the fight slot from the
        // four-argument InitDetail and the value of ItemCount, then closes this popup.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE, SCREEN_TYPE.SCREEN_HERO_CHANGE_EQUIPMENT);
        GameObject mChangeEquipments = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_HERO_CHANGE_EQUIPMENT);
        if (mChangeEquipments != null)
        {
            mChangeEquipments.GetComponent<HeroEquipEquipmentScreen>().Init(mFightIndex, ((EquipmentBase)m_equip_conf).ItemCount);
        }
        OnCloseClick(go);
    }

    /// <summary>
    /// Asks the hero team page to uninstall by SlotId(). If that page is not present, the hero
    /// detail page is used, and it is also expected to carry a HeroTeamScreen. If neither page is
    /// found, the popup only closes.
    /// </summary>
    private void OnUninstalClick(GameObject go)
    {
        GameObject mHeroTeam = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_HERO_TEAM);
        if (mHeroTeam != null)
        {
            mHeroTeam.GetComponent<HeroTeamScreen>().GetHeroMessage().UninstallEquipment(((ItemBase)m_equip_conf).SlotId());
        }
        else
        {
            mHeroTeam = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_HERO_DETAIL);
            if (mHeroTeam != null)
            {
                mHeroTeam.GetComponent<HeroTeamScreen>().GetHeroMessage().UninstallEquipment(((ItemBase)m_equip_conf).SlotId());
            }
        }
        OnCloseClick(go);
    }

    private void OnSailClick(GameObject go)
    {
        // Closes first, then opens the sell confirmation popup and passes the equipment to it.
        OnCloseClick(go);
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE, SCREEN_TYPE.SCREEN_EQUIP_SELL_AFFIRM_POP);
        GameObject mSale = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_EQUIP_SELL_AFFIRM_POP);
        mSale.GetComponent<EquipAffirmSellDetail>().InitDetail(m_equip_conf);
    }

    private void OnStrengthenClick(GameObject go)
    {
        // When the level-up module is locked, the method returns at once and this popup stays
        // open.
        if( !RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.QMMT_EQUIP_LEVELUP, true ))
        {
            return;
        }
        OnCloseClick(go);
        // Switches from this popup to the strengthen screen and initialises it with the equipment.
        // The page must exist for the Init call to run.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_EQUIP_TIPS_POP, SCREEN_TYPE.SCREEN_EQUIPMENT_STRENGTHEN);
        GameObject mEquipStrengthen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_EQUIPMENT_STRENGTHEN);
        if (mEquipStrengthen != null)
        {
            mEquipStrengthen.GetComponent<EquipStrengthenScreen>().Init(m_equip_conf);
        }
    }

    /// <summary>
    /// Checks that the refining module is unlocked, then closes this popup. It then checks whether
    /// the equipment's quality allows refining. If not, it shows a notice and stops, leaving no
    /// screen opened by this handler.
    /// </summary>
    private void OnRefineClick(GameObject go)
    {
        if (!RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.QMMT_EQUIP_REFINING, true))
        {
            return;
        }
        OnCloseClick(go);
        bool bCanRefine = QMConfigCenter.Instance.EquipResolveConfigManager.GetEquipIsCanRefine(m_equip_conf.GetQuality());
        if(!bCanRefine)
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732(), 15325, ColorTag.Tone8, NoticeStyle.DefaultParam);
            return;
        }
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_EQUIP_TIPS_POP, SCREEN_TYPE.SCREEN_EQUIP_REFINE);
        GameObject mEquipRefine = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_EQUIP_REFINE);
        if (mEquipRefine != null)
        {
            mEquipRefine.GetComponent<EquipRefineScreen>().Init(m_equip_conf);
        }
    }
}
