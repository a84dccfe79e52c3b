/*
 * Shows one NormalEquipment's refine state and sends the refine request. The panel has a header
 * card, the current and next refine level, up to three attribute rows with their increases, and up
 * to five consumed materials plus a gold total. Init(equip) stores the equipment and calls
 * FillEquipIcon and FillRefine. FillRefine rebuilds mRefineAddAttList, and through FillConsumeItem
 * it records in mConsumeNotEnough the first material the player is short of. A refine click checks
 * the level limit, gold and that shortage, picks spare equipment to consume, records the old fight
 * power and sends the request. While the screen is enabled, a success response redraws the panel
 * and plays an effect followed by a gain notice.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System;
using GameProtocol;
using GameConfig;
using Display;
using Buffs;
using Traps;
using App.Smithy;
using GameRequests;
using Battle2;
[Obfuscation(Exclude = true)]
public class EquipRefineScreen : BaseUI
{
    /// <summary>
    /// Cached in Awake; every child lookup by UINameTable name starts from this transform.
    /// </summary>
    private Transform mTran;
    /// <summary>
    /// Set only by Init(equip). The fill methods, the click handler and the refine callback all
    /// read it, so Init must run before any of them.
    /// </summary>
    private NormalEquipment mEquip;
    /// <summary>
    /// Found once in Awake. It is stopped on enable and played by EffectPlay.
    /// </summary>
    private QMParticleBehaviour mEffect;

    /// <summary>
    /// Fight power captured just before the request is sent, read by EffectPlay to work out the
    /// change. 0 means nothing was captured, and Init resets it to that so an earlier equipment's
    /// value is not reused.
    /// </summary>
    private int mOldFightPower = 0;

    /// <summary>
    /// Increase per attribute from the current refine level to the next one, rebuilt by FillRefine.
    /// Keyed by attribute type, so a type appearing twice in the config list makes Dictionary.Add
    /// throw.
    /// </summary>
    private Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> mRefineAddAttList = new Dictionary<SOLDIER_ATTRIBUTE_TYPE, int>();
    /// <summary>
    /// Invoked once with null on disable and then cleared, so a subscriber fires at most once for
    /// each time it is set.
    /// </summary>
    public  UIEventListener.VoidDelegate OnCloseScreen;
    
    #region 初始化
    /// <summary>
    /// First shortage found while drawing materials, as (resource type, id). Null means no listed
    /// material is short. FillRefine resets it on every redraw, and NoEnoughPrompt reads it on
    /// click.
    /// </summary>
    private TupleClass<ECONOMY_RESOURCE_TYPE, int> mConsumeNotEnough = null;
    
    
    /// <summary>
    /// Wires the buttons once. The prompt uses onPress rather than onClick so its tip can follow
    /// the press state.
    /// </summary>
    private void Awake()
    {
        mTran = transform;
        mEffect = mTran.FindChild(UINameTable.EquipmentEffect).GetComponent<QMParticleBehaviour>();
        UIEventListener.Get(mTran.FindChild(UINameTable.EquipRefinePrompt).gameObject).onPress = OnPromptPress;
        UIEventListener.Get(mTran.FindChild(UINameTable.EquipRefineScreenCloseBtn).gameObject).onClick = OnCloseClick;

        LocalizedText2 refineBtnDes = new LocalizedText2(15254, ColorTag.Tone1);
        mTran.FindChild(UINameTable.RefineLabel).GetComponent<QMUILabelExtend>().SetText(refineBtnDes); 

        UIEventListener.Get(mTran.FindChild(UINameTable.EquipRefineRefineBtn).gameObject).onClick = OnRefineBtnClick;
    }

    protected override void LogicOnEnable()
    {
        // Stops any effect left running from an earlier visit before the panel shows again.
        mEffect.Stop();
        // The refine response is handled only while the screen is enabled. LogicOnDisable removes
        // this same delegate, so each enable adds exactly one callback.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSG_EQUIPMENT_REFINE, RefineSuccess);
        EndLogic();
    }

    protected override void LogicOnDisable()
    {
        // Must remove the same RefineSuccess delegate that was added in LogicOnEnable.
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSG_EQUIPMENT_REFINE, RefineSuccess);
        NoticeManager.Instance.EndNoticeByScreenDisable();
        // Cleared so a later open without SetSourceType closes back to SCREEN_NONE rather than to
        // a stale screen.
        mSourceType = SCREEN_TYPE.SCREEN_NONE;
        if (OnCloseScreen != null)
        {
            OnCloseScreen(null);
            OnCloseScreen = null;
        }

    }
    /// <summary>
    /// Any result other than 0 leaves the panel unchanged.
    /// </summary>
    private void RefineSuccess(int result, object obj)
    {
        if (result == 0)
        {
            // Cancels an earlier EffectPlay that is still waiting, so two gain notices are not
            // stacked.
            StopAllCoroutines();
            // StartCoroutine runs EffectPlay up to its first yield right here, so the effect
            // starts before the redraw. The attribute gains it shows are read after the wait, from
            // the list that the FillRefine call below refills.
            StartCoroutine(EffectPlay()); 
            FillEquipIcon();
            FillRefine();
            AudioPlayer.Instance.PlayAudio(100);
        }
    }

    /// <summary>
    /// Picks the title picture for an attribute row in the gain notice. Types with no case keep the
    /// default picture, which is the same one ATTACK uses.
    /// </summary>
    PicTextItem GetAttTitlePic(SOLDIER_ATTRIBUTE_TYPE type)
    {
        PicTextItem des = new PicTextItem(UINameTable.equipLvAttTitlePic);
        
        switch (type)
        {
            case SOLDIER_ATTRIBUTE_TYPE.ATTACK:
                des = new PicTextItem(UINameTable.equipLvAttTitlePic);
                break;
            case SOLDIER_ATTRIBUTE_TYPE.DEFENSE:
                des = new PicTextItem(UINameTable.equipLvAttTitlePic3);
                break;
            case SOLDIER_ATTRIBUTE_TYPE.STAMINA:
                des = new PicTextItem(UINameTable.equipLvAttTitlePic2);
                break;
            case SOLDIER_ATTRIBUTE_TYPE.BASE_SOLDIER:
                des = new PicTextItem(UINameTable.equipLvAttTitlePic4);
                break;

            case SOLDIER_ATTRIBUTE_TYPE.PHYSICAL_RESISTANCE:
                des = new PicTextItem(UINameTable.equipLvAttTitlePic5);
                break;
            case SOLDIER_ATTRIBUTE_TYPE.DARK_RESISTANCE:
                des = new PicTextItem(UINameTable.equipLvAttTitlePic6);
                break;
            case SOLDIER_ATTRIBUTE_TYPE.CUNNING:
                des = new PicTextItem(UINameTable.equipLvAttTitlePic7);
                break;
            case SOLDIER_ATTRIBUTE_TYPE.FIRE_RESISTANCE:
                des = new PicTextItem(UINameTable.equipLvAttTitlePic11);
                break;
            case SOLDIER_ATTRIBUTE_TYPE.WATER_RESISTANCE:
                des = new PicTextItem(UINameTable.equipLvAttTitlePic10);
                break;
            case SOLDIER_ATTRIBUTE_TYPE.THUNDER_RESISTANCE:
                des = new PicTextItem(UINameTable.equipLvAttTitlePic9);
                break;
            case SOLDIER_ATTRIBUTE_TYPE.WIND_RESISTANCE:
                des = new PicTextItem(UINameTable.equipLvAttTitlePic8);
                break;
        }
        return des;
    }

    

    
    #endregion

    #region 数据设置
    /// <summary>
    /// Public entry point: stores the equipment, clears the captured fight power and draws both
    /// sections.
    /// </summary>
    public void Init(NormalEquipment equip)
    {
        mEquip = equip;
        mOldFightPower = 0;
        Init();
    }

    /// <summary>
    /// Screen that OnCloseClick switches back to. LogicOnDisable clears it.
    /// </summary>
    public void SetSourceType(SCREEN_TYPE type)
    {
        mSourceType = type;
    }

    /// <summary>
    /// Redraws both sections from mEquip's current state. The refine callback repeats the same two
    /// calls.
    /// </summary>
    void Init()
    {
        FillEquipIcon();
        FillRefine();
    }

    void FillEquipIcon()
    {

        // Header card: icon, quality frame, name, level, tribe, id and fight power of mEquip.
        Transform iconObj = mTran.FindChild(UINameTable.EquipLvEquipIcon);
        QMUITextureLoader tex = iconObj.FindChild(UINameTable.Icon).GetComponent<QMUITextureLoader>();
        tex.StartLoad(ResourceType.TextureAlpha, mEquip.ItemName());
        UISprite back = iconObj.FindChild(UINameTable.QualityIcon).GetComponent<UISprite>();
        QMNGUITools.SetItemQuality(back, mEquip.GetQuality());

        Transform breakObj = iconObj.FindChild(UINameTable.BreakLevelIcon);
        // The badge is hidden first and then shown only when SlotId is nonzero. The null checks
        // allow layouts that lack this child.
        if (breakObj != null)
        {
            breakObj.gameObject.SetActive(false);
        }
        if(breakObj != null && mEquip.SlotId() != 0)
        {
            breakObj.gameObject.SetActive(true);
        }
        ColorTag color = QMNGUITools.GetFontColorByQuality(mEquip.GetQuality());
        QMUILabelExtend nameLabel = iconObj.FindChild(UINameTable.ItemName).GetComponent<QMUILabelExtend>();
        nameLabel.SetText(new LocalizedText2(mEquip.GetMaxStack(), color));
        nameLabel.effectColor = QMNGUITools.GetEquipQualityEffectColor(mEquip.GetQuality());
        // ObtainedTime serves throughout as the current refine level. At 0 the level label is left
        // empty, and from 1 up it reads ShengJi followed by the level.
        string lvString = string.Empty;
        if (mEquip.ObtainedTime > 0)
        {
            lvString = UINameTable.ShengJi + mEquip.ObtainedTime();
        }
        iconObj.FindChild(UINameTable.LvLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(lvString, color));
        iconObj.FindChild(UINameTable.LvLabel).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetEquipQualityEffectColor(mEquip.GetQuality());
        

        iconObj.FindChild(UINameTable.TribeLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13486, ColorTag.Tone1) + new LocalizedText2(UINameTable.ZhongZu, ColorTag.Tone1));
        iconObj.FindChild(UINameTable.LevelStarLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mEquip.ItemId().ToString(),ColorTag.Tone9));
        // Fight power is drawn by a sprite number group, which takes plain text.
        iconObj.FindChild(UINameTable.FightPowerLabel).GetComponent<UISpriteNumberGroup>().Text = mEquip.GetFightPower().ToString();
    }

    /// <summary>
    /// Draws the refine section. It builds level labels from ObtainedTime and maxRefineLevel, fills
    /// the attribute rows and their increases, then the material list and gold total. It also
    /// rebuilds mRefineAddAttList and mConsumeNotEnough, which the click handler and EffectPlay
    /// rely on.
    /// </summary>
    void FillRefine()
    {
        // The level cap depends on quality and exp. Every "has a next level" branch below compares
        // ObtainedTime against it.
        int maxRefineLevel = QMConfigCenter.Instance.EquipRefineConfigManager.GetMaxRefineLevel(mEquip.GetQuality(), mEquip.GetExp());
        ColorTag color = QMNGUITools.GetFontColorByQuality(mEquip.GetQuality());
        List<TupleStruct<SOLDIER_ATTRIBUTE_TYPE, int>> attList = QMConfigCenter.Instance.EquipRefineConfigManager.GetEquipRefineAttributeList(mEquip.GetQuality(), mEquip.GetExp(), mEquip.ObtainedTime);
        List<TupleStruct<SOLDIER_ATTRIBUTE_TYPE, int>> nextLevelAttList = QMConfigCenter.Instance.EquipRefineConfigManager.GetEquipRefineAttributeList(mEquip.GetQuality(), mEquip.GetExp(), mEquip.ObtainedTime + 1);
        List<TupleStruct<SOLDIER_ATTRIBUTE_TYPE, int>> refineAttList = null;
        // The current level's list can be empty (for example before any refine). In that case the
        // rows follow the next level's list so the attributes that will change are still listed.
        if (attList.Count > 0)
        {
            refineAttList = attList;
        }
        else
        {
            refineAttList = nextLevelAttList;
        }
        
        Transform userLvInfo = mTran.FindChild(UINameTable.EquipRefineUserLvInfo);

        userLvInfo.FindChild(UINameTable.RefineInfoLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13107,ColorTag.Tone23));

        Transform nowInfo = userLvInfo.FindChild(UINameTable.EquipRefineNowInfo);
        Transform beforeInfo = userLvInfo.FindChild(UINameTable.EquipRefineBeforeInfo);
        Transform addInfo = userLvInfo.FindChild(UINameTable.EquipRefineAddInfo);

        nowInfo.FindChild(UINameTable.RefineNowLvLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15254, ColorTag.Tone9));
        beforeInfo.FindChild(UINameTable.RefineBeforeLvLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(UINameTable.ShengJi + mEquip.ObtainedTime().ToString(),color));
        // With a next level, three columns are shown and the before and now columns shift left. At
        // the cap, the add column is hidden and the other two move to x -10.
        if (mEquip.ObtainedTime < maxRefineLevel)
        {
            nowInfo.localPosition = new Vector3(-35, nowInfo.localPosition.y, 0);
            addInfo.gameObject.SetActive(true);
            beforeInfo.localPosition = new Vector3(-64, beforeInfo.localPosition.y, 0);
            // The add column header shows the level after one more refine, ObtainedTime + 1.
            addInfo.FindChild(UINameTable.RefineAddLvLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(UINameTable.ShengJi + (mEquip.ObtainedTime + 1).ToString(),color));
        }
        else
        {
            addInfo.gameObject.SetActive(false);
            userLvInfo.FindChild(UINameTable.EquipRefineBeforeInfo).localPosition = new Vector3(-10, userLvInfo.FindChild(UINameTable.EquipRefineBeforeInfo).localPosition.y, 0);
            nowInfo.localPosition = new Vector3(-10, nowInfo.localPosition.y, 0);
        }
        
        // Cleared so only the increases for the step about to be taken remain.
        mRefineAddAttList.Clear();
        // Three fixed row slots named "1" to "3" (EmptyString plus the index). List entries past
        // the third are not drawn.
        for (int i = 0; i < 3; i++)
        {
            Transform nowItem = nowInfo.FindChild(UINameTable.EmptyString + (i + 1).ToString());
            Transform beforeItem = beforeInfo.FindChild(UINameTable.EmptyString + (i + 1).ToString());
            if (i < refineAttList.Count)
            {
                nowItem.gameObject.SetActive(true);
                beforeItem.gameObject.SetActive(true);
                // The value comes from the equipment itself, not from the config list. contents[0]
                // fills the now column and contents[1] the before column.
                object attValue = mEquip.GetAttribute(refineAttList[i].Value1);
                string[] contents = mEquip.BuildAttrTexts(mEquip.CreateAttrInfo(refineAttList[i].Value1, attValue), null, false);
                nowItem.FindChild(UINameTable.EquipRefineNowInfo).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(contents[0],ColorTag.Tone1));
                beforeItem.FindChild(UINameTable.RefineBeforeValueLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(contents[1],ColorTag.Tone7)); 
            }
            else
            {
                nowItem.gameObject.SetActive(false);
                beforeItem.gameObject.SetActive(false);
            }
            // Increase rows are filled only when a next level exists. Otherwise mRefineAddAttList
            // stays empty, and the notice then has no attribute rows.
            if (mEquip.ObtainedTime < maxRefineLevel)
            {
                
                
                Transform addItem = addInfo.FindChild(UINameTable.EmptyString + (i + 1).ToString());
                if (i < refineAttList.Count)
                {
                    addItem.gameObject.SetActive(true);
                    // Increase = next-level value minus current value, or the whole next value
                    // when the current list is empty. For example 120 next and 100 now gives 20,
                    // and 120 with an empty current list gives 120. Index i is read from both
                    // lists, so each needs at least refineAttList.Count entries.
                    int addCount = nextLevelAttList[i].Value2 - (attList.Count > 0 ? attList[i].Value2 : 0);
                    mRefineAddAttList.Add(nextLevelAttList[i].Value1, addCount);
                    addItem.FindChild(UINameTable.RefineAddValueLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(UINameTable.ShengJi + addCount.ToString(), ColorTag.Tone23));
                }
                else
                {
                    addItem.gameObject.SetActive(false);
                }
                
            }
        }

        // Reset before FillConsumeItem runs, so the first short item in display order is the one
        // recorded. At the cap it stays null.
        mConsumeNotEnough = null;
        Transform refineConsumeInfo = mTran.FindChild(UINameTable.EquipRefineConsumeInfo);
        refineConsumeInfo.FindChild(UINameTable.RefineInfoLabel).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdColored(200081, ColorTag.Tone24));
        refineConsumeInfo.FindChild(UINameTable.EmptyRefineInfoLabel).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdColored(13106, ColorTag.Tone9));
        // Materials and gold are listed only when a next level exists. Otherwise the empty-info
        // panel is shown instead.
        if (mEquip.ObtainedTime < maxRefineLevel)
        {
            refineConsumeInfo.FindChild(UINameTable.EmptyRefineInfo).gameObject.SetActive(false);
            refineConsumeInfo.FindChild(UINameTable.EquipRefineConsumeInfoDetail).gameObject.SetActive(true);
            List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>> refineConsumeMat = new List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>>();
            // Next-level refine config: its gold count seeds the displayed total, and its single
            // prop (when the id is positive) becomes the first material entry.
            GameConfig.QMEquipmentRefineConfig refineConfig = QMConfigCenter.Instance.EquipRefineConfigManager.GetEquipRefineConfig(mEquip.GetQuality(), mEquip.GetExp(), mEquip.ObtainedTime + 1);
            
            int goldResource = refineConfig.iConsumeGoldCount;
            if (refineConfig.iConsume_prop_id > 0)
            {
                refineConsumeMat.Add(new TupleClass<ECONOMY_RESOURCE_TYPE, int, int>(ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_PROP, refineConfig.iConsume_prop_id,refineConfig.iConsume_prop_count));
            }

            // Extra materials for this item id and next level. Gold entries are added to the gold
            // total instead of becoming a slot. Repeated (type, id) pairs are merged by adding
            // counts, so prop X ×2 from the refine config plus prop X ×3 here shows as one X ×5.
            GameConfig.QMEquipRefineConsumeConfig refineMatConfig = QMConfigCenter.Instance.EquipRefineConsumeConfigManager.GetEquipRefineConsumeConfig(mEquip.ItemId(), mEquip.ObtainedTime + 1);
            if (refineMatConfig != null)
            {
                for (int i = 0; i < refineMatConfig.iConsumeCount; i++)
                {
                    GameConfig.ConsumeItem refineMat = refineMatConfig.astConsumeItemList[i];
                    ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(refineMat.iType);
                    if (type != ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_GOLD)
                    {
                        bool isSame = false;
                        for (int k = 0; k < refineConsumeMat.Count; k++)
                        {
                            if (refineConsumeMat[k].Value1 == type && refineConsumeMat[k].Value2 == refineMat.iId)
                            {
                                refineConsumeMat[k].Value3 += refineMat.iCount;
                                isSame = true;
                                break;
                            }
                        }
                        if (isSame == false)
                        {
                            refineConsumeMat.Add(new TupleClass<ECONOMY_RESOURCE_TYPE,int,int>(type, refineMat.iId, refineMat.iCount));
                        }
                    }
                    else
                    {
                        goldResource += refineMat.iCount;
                    }
                }
            }

            Transform consumeItems = refineConsumeInfo.FindChild(UINameTable.EquipRefineConsumeItems);
            // Five fixed slots. x positions depend on how many are shown: 2 gives -80, 100; 3
            // gives -120, 20, 160; 4 gives -160, -40, 80, 200; 5 gives -180, -80, 20, 120, 220.
            // With more than five entries, all five slots are shown but the switch has no case, so
            // they keep their previous positions.
            for (int i = 1; i <= 5; i++)
            {
                Transform item = consumeItems.FindChild(UINameTable.EmptyString + i.ToString());
                if (i <= refineConsumeMat.Count)
                {
                    item.gameObject.SetActive(true);
                    switch(refineConsumeMat.Count)
                    {
                        case 1:
                            item.localPosition = new Vector3(20, 0, 0);
                            break;
                        case 2:
                            item.localPosition = new Vector3(-80 + (i - 1) * 180 * 1, 0, 0); 
                            break;
                        case 3:
                            item.localPosition = new Vector3(-120 + (i - 1) * 140 * 1, 0, 0);
                            break;
                        case 4:
                            item.localPosition = new Vector3(-160 + (i - 1) * 120 * 1, 0, 0);
                            break;
                        case 5:
                            item.localPosition = new Vector3(-180 + (i - 1) * 100 * 1, 0, 0);
                            break;
                    }
                    FillConsumeItem(item,refineConsumeMat[i-1].Value1, refineConsumeMat[i-1].Value2, refineConsumeMat[i-1].Value3);
                    
                }
                else
                {
                    item.gameObject.SetActive(false);
                }
                
            }
            Transform came = refineConsumeInfo.FindChild(UINameTable.EquipRefineConsumeInfoCame);
            came.FindChild(UINameTable.EquipRefineNowInfo).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15291));
            // Total gold is the refine config's count plus every gold entry from the consume
            // config.
            came.FindChild(UINameTable.RefineInfoCameLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(UINameTable.mony + goldResource.ToString(), ColorTag.Tone9));
        }
        else
        {
            refineConsumeInfo.FindChild(UINameTable.EmptyRefineInfo).gameObject.SetActive(true);
            refineConsumeInfo.FindChild(UINameTable.EquipRefineConsumeInfoDetail).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Draws one material slot and works out how many the player owns by resource type. The first
    /// shortfall is recorded in mConsumeNotEnough. The count is coloured Tone33 when short and
    /// Tone23 when enough, followed by UINameTable.max and the required count. A set badge is shown
    /// for normal equipment that has a SuitId.
    /// </summary>
    void FillConsumeItem(Transform item, ECONOMY_RESOURCE_TYPE type , int id, int count)
    {
        float haveCount = 0;
        EquipConfig equipConfig = null;
        switch (type)
        {
            case ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_PROP:
                // A prop with no config keeps haveCount at 0, so it is recorded as short. A prop
                // of equip type looks up its equipment config through UseParam, only for the badge
                // below.
                PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(id);
                if (propConfig != null)
                {
                    if (propConfig.Type == PROP_TYPE.PROP_EQUIP_TYPE)
                    {
                        equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(propConfig.UseParam);
                    }
                    haveCount = GameContext.GetInstance().GetPackage().GetGoodsCount(id);
                }
                if (mConsumeNotEnough == null && haveCount < count)
                {
                    mConsumeNotEnough = new TupleClass<ECONOMY_RESOURCE_TYPE, int>(ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_PROP, id);
                }
                break;
            case ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_EQUIP:
                equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(id);
                // Counts only spare copies, with the same filter that OnRefineBtnClick uses to
                // choose what to consume.
                haveCount = GetConsumeEquipCount(id);
                if (mConsumeNotEnough == null && haveCount < count)
                {
                    mConsumeNotEnough = new TupleClass<ECONOMY_RESOURCE_TYPE, int>(ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_EQUIP, id);
                }
                break;
            case ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_TOTAL_MEDAL :
                haveCount = GameContext.GetInstance().GetPackage().GetResource(ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_TOTAL_MEDAL);
                if (mConsumeNotEnough == null && haveCount < count)
                {
                    mConsumeNotEnough = new TupleClass<ECONOMY_RESOURCE_TYPE, int>(ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_TOTAL_MEDAL, id);
                }
                break;
            case ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_DIAMOND:
                haveCount = GameContext.GetInstance().GetPackage().GetResource(ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_DIAMOND);
                if (mConsumeNotEnough == null && haveCount < count)
                {
                    mConsumeNotEnough = new TupleClass<ECONOMY_RESOURCE_TYPE, int>(ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_DIAMOND, id);
                }
                break;
            case ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_FRIEND_POINT:
                haveCount = GameContext.GetInstance().GetPackage().GetResource(ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_FRIEND_POINT);
                if (mConsumeNotEnough == null && haveCount < count)
                {
                    mConsumeNotEnough = new TupleClass<ECONOMY_RESOURCE_TYPE, int>(ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_FRIEND_POINT, id);
                }
                break;
            case ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_XUNLIANJINBI:
                haveCount = GameContext.GetInstance().GetPackage().GetResource(ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_XUNLIANJINBI);
                if (mConsumeNotEnough == null && haveCount < count)
                {
                    mConsumeNotEnough = new TupleClass<ECONOMY_RESOURCE_TYPE, int>(ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_XUNLIANJINBI, id);
                }
                break;
            case ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_YINGWUJINBI:
                haveCount = GameContext.GetInstance().GetPackage().GetResource(ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_YINGWUJINBI);
                if (mConsumeNotEnough == null && haveCount < count)
                {
                    mConsumeNotEnough = new TupleClass<ECONOMY_RESOURCE_TYPE, int>(ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_YINGWUJINBI, id);
                }
                break;
            // Types with no case keep haveCount at 0 and record no shortage, but any positive
            // required count is still drawn as short. Gold never reaches here because FillRefine
            // folds it into the gold total.
            default:
                break;
        }

        item.FindChild(UINameTable.EquipConsumeItemBack).GetComponent<QuaAndIconAttach>().Init(type, id, QuaAndIconAttach.CheckType.PREVIEW);
        QMUILabelExtend label = item.FindChild(UINameTable.EquipConsumeItemName).GetComponent<QMUILabelExtend>();
        if (haveCount < count)
        {
            label.SetText(new LocalizedText2(haveCount.ToString(), ColorTag.Tone33) + new LocalizedText2(UINameTable.max + count.ToString(), ColorTag.Tone1));
        }
        else
        {
            label.SetText(new LocalizedText2(haveCount.ToString(), ColorTag.Tone23) + new LocalizedText2(UINameTable.max + count.ToString(), ColorTag.Tone1));
        }
        // Re-fits the label background after the text length changes.
        item.FindChild(UINameTable.EquipConsumeItemType).GetComponent<BackFitLabel>().OnReSetBackScaleByLabel();

        Transform equipRange = item.FindChild(UINameTable.BreakLevelIcon);

        // Reuses the BreakLevelIcon child as the set badge. It is shown only when the config is a
        // NormalEquipConfig with a nonzero SuitId.
        if (equipConfig != null && equipConfig is NormalEquipConfig && ((NormalEquipConfig)equipConfig).SuitId != 0)
        {
            equipRange.gameObject.SetActive(true);
        }
        else
        {
            equipRange.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Counts bag items with this id that are free to consume: not in a fight slot (FightIndex -1)
    /// and level 1 or lower. Normal equipment must also be unrefined, and jewelry must have
    /// ItemCount 0. Any other config type counts 0.
    /// </summary>
    int GetConsumeEquipCount(int equipId)
    {
        EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(equipId);
        int haveEquipCount = 0;
        if (equipConfig is NormalEquipConfig)
        {
            BagContainer bagData = GameContext.GetInstance().GetPackage().GetBags().GetBagByType(QMBagType.EQUIP_NORMAL_BAG);
            for (int i = 0; i < bagData.Items().Count; i++)
            {
                NormalEquipment equip = bagData.Items()[i].GetData() as NormalEquipment;
                if (((IntroBehaviours.EquipmentBase)equip).FightIndex == -1 && ((IntroBehaviours.EquipmentBase)equip).GetLevel() <= 1 && equip.IsRefined() == false && equip.ItemId() == equipId)
                {
                    haveEquipCount++;
                }
            }
        }
        else if (equipConfig is JewelryConfig)
        {
            BagContainer bagData = GameContext.GetInstance().GetPackage().GetBags().GetBagByType(QMBagType.EQUIP_NORMAL_JEWELRY);
            for (int i = 0; i < bagData.Items().Count; i++)
            {
                JewelryItem2 equip = bagData.Items()[i].GetData() as JewelryItem2;
                if (((IntroBehaviours.EquipmentBase)equip).FightIndex == -1 && ((IntroBehaviours.EquipmentBase)equip).GetLevel() <= 1 && equip.ItemCount() == 0 && equip.ItemId() == equipId)
                {
                    haveEquipCount++;
                }
            }
        }
        return haveEquipCount;
    }
    #endregion

    #region 点击事件
    void OnCloseClick(GameObject go)
    {
        // Switches away from this screen back to the recorded source screen, which disables it and
        // so runs LogicOnDisable.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_EQUIPMENT_REFINE, mSourceType);
    }

    /// <summary>
    /// Runs the checks in order and stops at the first that fails. A missing next-level config
    /// shows notice 13106, the same text as the empty-info label. Too low an equipment level shows
    /// a notice with the required level. Too little gold opens the money screen. A recorded
    /// material shortage is handled by NoEnoughPrompt. Only when all pass is the request sent.
    /// </summary>
    void OnRefineBtnClick(GameObject go)
    {
        GameConfig.QMEquipmentRefineConfig config = QMConfigCenter.Instance.EquipRefineConfigManager.GetEquipRefineConfig(mEquip.GetQuality(), mEquip.GetExp(), mEquip.ObtainedTime + 1);

        if (config != null)
        {
            if (((IntroBehaviours.EquipmentBase)mEquip).GetLevel() < config.iLevelLimit)
            {
                LocalizedText2 t = new LocalizedText2(13105,ColorTag.Tone8, UINameTable.ShengJi + (mEquip.ObtainedTime + 1).ToString(), config.iLevelLimit.ToString());
                NoticeManager.Instance.PopNotice(UINameTable.NoticeText, t, NoticeStyle.DefaultParam);
                return;
            }

            // Compares only against the refine config's own gold count.
            if (GameContext.GetInstance().GetPackage().GetGold() < config.iConsumeGoldCount)
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE, SCREEN_TYPE.SCREEN_GET_MOENY);
                return;
            }
            // Relies on mConsumeNotEnough as left by the last FillRefine, so the display must have
            // been drawn for the current bag contents.
            if (NoEnoughPrompt() == false)
            {
                // Slot ids of the spare equipment to consume. For each equip entry, the first
                // iCount matches in bag order are taken, using the same filter as
                // GetConsumeEquipCount. Other resource types add nothing here.
                List<int> UniqueIdList = new List<int>();
                GameConfig.QMEquipRefineConsumeConfig refineMatConfig = QMConfigCenter.Instance.EquipRefineConsumeConfigManager.GetEquipRefineConsumeConfig(mEquip.ItemId(), mEquip.ObtainedTime + 1);
                if (refineMatConfig != null)
                {
                    for (int i = 0; i < refineMatConfig.iConsumeCount; i++)
                    {
                        GameConfig.ConsumeItem refineMat = refineMatConfig.astConsumeItemList[i];
                        ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(refineMat.iType);
                        if (type == ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_EQUIP)
                        {
                            int count = 0;
                            EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(refineMat.iId);
                            if (equipConfig is NormalEquipConfig)
                            {
                                BagContainer bagData = GameContext.GetInstance().GetPackage().GetBags().GetBagByType(QMBagType.EQUIP_NORMAL_BAG);
                                for (int j = 0; j < bagData.Items().Count; j++)
                                {
                                    NormalEquipment equip = bagData.Items()[j].GetData() as NormalEquipment;
                                    if (((IntroBehaviours.EquipmentBase)equip).FightIndex == -1 && ((IntroBehaviours.EquipmentBase)equip).GetLevel() <= 1 && equip.IsRefined() == false && equip.ItemId() == refineMat.iId)
                                    {
                                        if (count < refineMat.iCount)
                                        {
                                            UniqueIdList.Add(equip.SlotId());
                                            count++;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            else if (equipConfig is JewelryConfig)
                            {
                                BagContainer bagData = GameContext.GetInstance().GetPackage().GetBags().GetBagByType(QMBagType.EQUIP_NORMAL_JEWELRY);
                                for (int j = 0; j < bagData.Items().Count; j++)
                                {
                                    JewelryItem2 equip = bagData.Items()[j].GetData() as JewelryItem2;
                                    if (((IntroBehaviours.EquipmentBase)equip).FightIndex == -1 && ((IntroBehaviours.EquipmentBase)equip).GetLevel() <= 1 && equip.ItemCount() == 0 && equip.ItemId() == refineMat.iId)
                                    {
                                        if (count < refineMat.iCount)
                                        {
                                            UniqueIdList.Add(equip.SlotId());
                                            count++;
                                        }
                                        else
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                // Baseline for the gain notice. It is the wearer's power when the equipment sits
                // in a fight slot and that hero is found, otherwise the equipment's own power.
                // EffectPlay takes the difference in the same way.
                if (((IntroBehaviours.EquipmentBase)mEquip).FightIndex != -1) 
                {
                    Hero soldier = GameContext.GetInstance().GetPackage().GetSoldierByID((FIGHT_EQUIP_INDEX)((IntroBehaviours.EquipmentBase)mEquip).FightIndex);
                    if (soldier != null)
                    {
                        mOldFightPower = soldier.Power();
                    }
                    else
                    {
                        mOldFightPower = mEquip.GetFightPower();
                    }
                }
                else
                {
                    mOldFightPower = mEquip.GetFightPower();
                }


                // The response arrives through RefineSuccess, and only while the screen is still
                // enabled.
                EquipRefineRequest.Send(mEquip.SlotId(), UniqueIdList); 
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice(UINameTable.NoticeText, 13106, ColorTag.Tone8 ,NoticeStyle.DefaultParam);
        }
    }

    /// <summary>
    /// Returns true when a shortage was recorded, after showing a notice or opening a screen for
    /// its type. Props and equipment name the missing item. Medals and the YINGWUJINBI resource
    /// open the cost-detail screen with different PromptTarget values. Diamonds and gold open their
    /// purchase screens. Returns false when nothing is short, which lets the refine go ahead.
    /// </summary>
    bool NoEnoughPrompt()
    {
        if (mConsumeNotEnough != null)
        {
            bool res = true;
            switch (mConsumeNotEnough.Value1)
            {
                case ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_PROP:
                    PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mConsumeNotEnough.Value2);
                    LocalizedText2 propDes1 = new LocalizedText2(propConfig.NameId, QMNGUITools.GetFontColorByQuality(propConfig.Quality));
                    NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(202102, ColorTag.Tone1,propDes1.GetText()), NoticeStyle.DefaultParam);
                    break;
                case ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_EQUIP:
                    EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(mConsumeNotEnough.Value2);
                    LocalizedText2 equipName = new LocalizedText2(equipConfig.Name, QMNGUITools.GetFontColorByQuality(equipConfig.Quality));
                    NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(202102, ColorTag.Tone1,equipName.GetText()), NoticeStyle.DefaultParam);
                    break;
                case ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_TOTAL_MEDAL:
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE, SCREEN_TYPE.SCREEN_REFINE_COST_DETAIL);
                    // The target screen is initialised after the switch, and only when its page
                    // object exists.
                    GameObject towardSkillScreen1 = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_REFINE_COST_DETAIL);
                    if (towardSkillScreen1 != null)
                    {
                        towardSkillScreen1.GetComponent<PromptTowardFunctionScreen>().Init(QMModuleType.MODULE_EQUIP_LVUP, PromptTarget.Hun);
                    }
                    break;
                case ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_DIAMOND:
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE, SCREEN_TYPE.SCREEN_RECHARGE);
                    break;
                case ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_GOLD:
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE, SCREEN_TYPE.SCREEN_GET_MOENY);
                    break;
                case ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_FRIEND_POINT:
                    NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202103), ColorTag.Tone9, NoticeStyle.DefaultParam);
                    break;
                case ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_XUNLIANJINBI:
                    NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202104), ColorTag.Tone9, NoticeStyle.DefaultParam);
                    break;
                case ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_YINGWUJINBI:
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE, SCREEN_TYPE.SCREEN_REFINE_COST_DETAIL);
                    GameObject towardSkillScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_REFINE_COST_DETAIL);
                    if (towardSkillScreen != null)
                    {
                        towardSkillScreen.GetComponent<PromptTowardFunctionScreen>().Init(QMModuleType.MODULE_EQUIP_LVUP, PromptTarget.Jin);
                    }
                    break;
            }
            return res;
        }
        return false;
    }
    #endregion

    #region 动画
    /// <summary>
    /// Replays the effect, waits for its duration plus 0.2 s, then builds notice rows. There is one
    /// row per entry in mRefineAddAttList, with a title picture and the absolute value. When no
    /// effect component exists, nothing is shown.
    /// </summary>
    IEnumerator EffectPlay()
    {

        if (mEffect != null)
        {
            mEffect.Stop();
            mEffect.Play();
            yield return new WaitForSeconds(mEffect.Duration + 0.2f);
            mEffect.Stop();
            List<List<PicTextItem>> picTextList = new List<List<PicTextItem>>();
            foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, int> pair in mRefineAddAttList)
            {
                List<PicTextItem> AddPicList = new List<PicTextItem>();
                AddPicList.Add(GetAttTitlePic(pair.Key));
                AddPicList.Add(new PicTextItem(Mathf.Abs(pair.Value).ToString(), Tier.Partial));
                picTextList.Add(AddPicList);
            }

            // Skipped when no baseline was captured, for example after Init reset it. The notice
            // then has no fight power row.
            if (mOldFightPower != 0)
            {
                Hero soldier = GameContext.GetInstance().GetPackage().GetSoldierByID((FIGHT_EQUIP_INDEX)((IntroBehaviours.EquipmentBase)mEquip).FightIndex);

                int fightPowerAdd = 0;
                if (soldier != null)
                {
                    // Same source choice as the baseline. For example, 1500 before and 1620 after
                    // gives +120.
                    fightPowerAdd = soldier.Power() - mOldFightPower;
                }
                else
                {
                    fightPowerAdd = mEquip.GetFightPower() - mOldFightPower;
                }


                if ( fightPowerAdd != 0)
                {
                    List<PicTextItem> fightPowerAddPicList = new List<PicTextItem>();
                    // A gain shows FightPowerUp1 with the number in Tier.Red, and a loss shows
                    // FightPowerDown1 in Tier.Green. Zero change adds no row.
                    fightPowerAddPicList.Add(new PicTextItem(fightPowerAdd > 0 ? UINameTable.FightPowerUp1 : UINameTable.FightPowerDown1));
                    fightPowerAddPicList.Add(new PicTextItem(Mathf.Abs(fightPowerAdd).ToString(), fightPowerAdd > 0 ? Tier.Red : Tier.Green));
                    picTextList.Add(fightPowerAddPicList);
                }
            }

            // The notice appears only when there is at least one row.
            if (picTextList.Count > 0)
            {
                NoticeManager.Instance.PopNotice(UINameTable.NoticeText, picTextList, new Vector3(0, 90, 0));
            }
           
        }

        yield return 0;
    }
    #endregion

    #region delegate
    /// <summary>
    /// Passes the press state to TipsManager, so the tip follows the press.
    /// </summary>
    private void OnPromptPress(GameObject go, bool isPress)
    {
        LocalizedText2 t = new LocalizedText2(13491, ColorTag.Tone1);
        TipsManager.GetInstance().Show(go, isPress, t, 22, 300);
    }
    #endregion
}
