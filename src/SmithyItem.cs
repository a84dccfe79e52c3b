/*
 * Fills one row of the smithy selection list for a hero, a normal equipment, an accessory, a hero
 * chip or an equipment chip, and turns the row's clicks into changes to the shared selection kept
 * by SmithyItemsManager. Awake caches child widgets by fixed names and wires the checkbox and the
 * three chip buttons, and Init depends on those fields. Init reads the current tab from
 * SelectSmithyItemScreen.Instance, runs the matching Show method to fill the labels from the bag
 * entry at mData.SlotId, and then restores the checkbox state or the chip counter from the
 * selection. A checkbox click adds or removes the whole item. The max, plus and minus buttons
 * change a chip count held in HaveNums, and each click handler ends by raising OnSelectStateChange
 * when a listener is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Reflection;
using System.Linq;
using GameProtocol;
using App.Smithy;
using Traps;
using IntroBehaviours;
using Battle2;
using Display;
using Buffs;

//功能：用于铁匠铺内显示武将列表的cell

[System.Reflection.Obfuscation(Exclude = true)]
public class SmithyItem : MonoBehaviour
{
    /// <summary>
    /// Atlas given to mRaceIcon on hero and hero chip rows; the sprite name there comes from
    /// FightRoleConfig.GetRaceIconName for the hero's race.
    /// </summary>
    public UIAtlas mRaceIconAtlas_hero;
    /// <summary>
    /// Atlas given to mRaceIcon on equipment, equipment chip and accessory rows, where the sprite
    /// name comes from GameIcon.Instance.SmithyCenter by equipment slot type.
    /// </summary>
    public UIAtlas mRaceIconAtlas_EquipAndAcc;

    /// <summary>
    /// These widgets are found under the row by child name in Awake. If a child is renamed in the
    /// prefab, FindChild returns null and the chained GetComponent call throws.
    /// </summary>
    private QMUILabelExtend mName;
    private QMUILabelExtend mLevel;
    private QMUILabelExtend mRefineLevel;
    private UISprite mRaceIcon;
    private QMShowStarLevel mStars;
    private QuaAndIconAttach mQuaAndIcon;
    private UICheckbox mCheckBox;
    /// <summary>
    /// Three sibling panels under Infos. Each Show method turns on exactly one of them and turns
    /// off the other two.
    /// </summary>
    private Transform mHeroInfos;
    private Transform mEquipInfos;
    private Transform mAccInfos;
    /// <summary>
    /// Panel holding the chip counter and its max, plus and minus buttons. Only the two chip Show
    /// methods turn it on.
    /// </summary>
    private Transform mChipItem;
    /// <summary>
    /// Count of this chip currently chosen in this row, shown as HaveNums/owned. Init sets it from
    /// the selection and the chip buttons change it. Plus only raises it while it is below the
    /// owned count, and minus only lowers it when it is 1 or more.
    /// </summary>
    int HaveNums = 0;
    // 来存储数据
    SmithyItemsManager.SmithyItemData mData;
    /// <summary>
    /// Raised after every checkbox or chip button click, whether or not the selection changed, so
    /// the owner can refresh totals or other rows.
    /// </summary>
    public VoidDelegate OnSelectStateChange = null;
    /// <summary>
    /// Caches widgets and binds click handlers. Init reads these fields, so Awake must have run
    /// before the row is filled.
    /// </summary>
    void Awake()
    {
        mName = transform.FindChild("NameLabel").GetComponent<QMUILabelExtend>();
        mLevel = transform.FindChild("LevelLabel").GetComponent<QMUILabelExtend>();
        mRefineLevel = transform.FindChild("RefineLeveLabel").GetComponent<QMUILabelExtend>();
        mRaceIcon = transform.FindChild("RaceIcon").GetComponent<UISprite>();
        mStars = transform.FindChild("Stars").GetComponent<QMShowStarLevel>();
        mQuaAndIcon = transform.FindChild("QuaAndIconItem").GetComponent<QuaAndIconAttach>();
        Transform infoRoot = transform.FindChild("Infos");
        mHeroInfos = infoRoot.FindChild("HeroInfos");
        mEquipInfos = infoRoot.FindChild("EquipInfos");
        mAccInfos = infoRoot.FindChild("AccInfos");
        mCheckBox = transform.FindChild("CheckBox").GetComponent<UICheckbox>();
        mChipItem = transform.FindChild("ChipItem");
        // Assigning onClick replaces any handler already on that listener instead of adding
        // another one.
        UIEventListener.Get(mCheckBox.gameObject).onClick = CheckBoxClick;
        UIEventListener.Get(mChipItem.FindChild("MaxBtn").gameObject).onClick = MaxBtnClick;
        UIEventListener.Get(mChipItem.FindChild("AddOne").gameObject).onClick = AddOneClick;
        UIEventListener.Get(mChipItem.FindChild("MinusOne").gameObject).onClick = MinusOneClick;
    }

    /// <summary>
    /// Rebinds this row to sData. Rows can be reused for other data, so each Show method sets the
    /// visibility of all three info panels, the checkbox and the chip panel instead of relying on
    /// earlier state.
    /// </summary>
    public void Init(SmithyItemsManager.SmithyItemData sData)
    {
        mData = sData;
        mQuaAndIcon.Init(mData.ResourceType, mData.Id, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);

        // The active tab decides which Show method runs. A tag matching none of the five branches
        // leaves the panels as they were, but still reaches the selection code below.
        SelectSmithyItemScreen.TagType currentTag = SelectSmithyItemScreen.Instance.mCurrentTag;
        #region 显示锁定图片
        // 所有type显示，只是显示的想不一样
        Transform slotLock = transform.FindChild("SlotLocked");
        // The lock marker is hidden first so a reused row does not keep a stale lock. It is shown
        // again only for equipment whose config has a non-zero SuitId.
        if (slotLock != null)
        {
            slotLock.gameObject.SetActive(false);
        }
        // Only the two equipment Show methods turn the refine label back on.
        mRefineLevel.gameObject.SetActive(false); 
        #endregion
        // 武将选择显示
        if (currentTag == SelectSmithyItemScreen.TagType.HERO)
        {
            ShowHeroInfo();
        }
        // 装备选择显示
        else if (currentTag == SelectSmithyItemScreen.TagType.EQUIP)
        {
            ShowNormalEquipInfo();
            // mData.Id is looked up as an equipment config id. The lock appears when that config
            // is a NormalEquipConfig with a SuitId other than 0.
            EquipConfig tmpEquip = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(mData.Id);
            if (tmpEquip is NormalEquipConfig && slotLock != null)
            {
                if ((tmpEquip as NormalEquipConfig).SuitId != 0)
                {
                    slotLock.gameObject.SetActive(true);
                }
            }
        }
        // 饰品选择显示
        else if (currentTag == SelectSmithyItemScreen.TagType.ACC)
        {
            ShowAccInfo();
        }
        else if (currentTag == SelectSmithyItemScreen.TagType.HERO_CHIP)
        {
            ShowHeroChipInfo();
            mChipItem.FindChild("text_haveLab_0").GetComponent<QMUILabelExtend>().SetText(132699);
        }
        else if (currentTag == SelectSmithyItemScreen.TagType.EQUIP_CHIP)
        {
            ShowEquipChipInfo();
            mChipItem.FindChild("text_haveLab_0").GetComponent<QMUILabelExtend>().SetText(132699);
        }
        // Owned count of this chip id in the bag, used as the right side of the HaveNums/owned
        // counter. It is read on every tab, not only on the chip tabs.
        int haveAllNums = GameContext.GetInstance().GetBag().GetChipCount(mData.Id);   
        // For non-chip tabs both branches below set the checkbox from CheckIfSelectedOld alone, so
        // this outer CheckIfSelected test only matters for the chip counter.
        if (SmithyItemsManager.CheckIfSelected(mData))
        {
            if (currentTag != SelectSmithyItemScreen.TagType.HERO_CHIP && currentTag != SelectSmithyItemScreen.TagType.EQUIP_CHIP)
            {
                if (SmithyItemsManager.CheckIfSelectedOld(mData))
                {
                    mCheckBox.isChecked = true;
                }
                else
                {
                    mCheckBox.isChecked = false;
                }
            }
            else
            {
                // Linear scan of the selected list for an entry with the same Id. If several
                // entries match, the last one wins, because Num is overwritten on every hit.
                List<SmithyItemsManager.SmithyItemData> ListSelectData = SmithyItemsManager.GetSelectedDatas();
                int Num = 0;
                bool Find = false;
                for (int i = 0; i < ListSelectData.Count; i++)
                {
                    if (mData.Id == ListSelectData[i].Id)
                    {
                        Find = true;
                        Num = i;
                    }
                }
                // 为了玩家切页面好用，页面上默认的数字为加载进来的
                if(Find)
                {
                    HaveNums = ListSelectData[Num].SmithyNum;
                }
                else
                {
                    // When the list has no entry with this Id, the count falls back to the
                    // SmithyNum stored on this row's own data.
                    HaveNums = mData.SmithyNum;
                }
                // The ChipFlag badge with the owned count appears only when more than one is
                // owned. With 1 or 0 owned it is hidden, though the counter below still shows the
                // total.
                if (haveAllNums > 1)
                {
                    mChipItem.FindChild("ChipFlag").gameObject.SetActive(true);
                    mChipItem.FindChild("text_Num").GetComponent<QMUILabelExtend>().SetText(haveAllNums.ToString());
                }
                else
                {
                    mChipItem.FindChild("ChipFlag").gameObject.SetActive(false);
                }
                mChipItem.FindChild("text_haveLab_0").GetComponent<QMUILabelExtend>().SetText(132699);
                // HaveNums is coloured with ColorTag.Tone23 and the owned total is appended
                // uncoloured. For example, 3 chosen out of 7 owned shows a coloured 3 followed by
                // /7.
                LocalizedText2 fuhaolable = new LocalizedText2(HaveNums.ToString(), ColorTag.Tone23);
                mChipItem.FindChild("text_haveNum_0").GetComponent<QMUILabelExtend>().SetText(fuhaolable.GetText() + "/" + haveAllNums.ToString());
            }
        }
        else
        {
            if (currentTag != SelectSmithyItemScreen.TagType.HERO_CHIP && currentTag != SelectSmithyItemScreen.TagType.EQUIP_CHIP)
            {
                if (SmithyItemsManager.CheckIfSelectedOld(mData))
                {
                    mCheckBox.isChecked = true;
                }
                else
                {
                    mCheckBox.isChecked = false;
                }
            }
            else
            {
                // No selection exists for this row, so the chip counter starts from 0; with 5
                // owned it reads 0/5.
                HaveNums = 0;
                LocalizedText2 fuhaolable = new LocalizedText2(HaveNums.ToString(), ColorTag.Tone23);
                if (haveAllNums > 1)
                {
                    mChipItem.FindChild("ChipFlag").gameObject.SetActive(true);
                    mChipItem.FindChild("text_Num").GetComponent<QMUILabelExtend>().SetText(haveAllNums.ToString());
                }
                else
                {
                    mChipItem.FindChild("ChipFlag").gameObject.SetActive(false);
                }
                mChipItem.FindChild("text_haveLab_0").GetComponent<QMUILabelExtend>().SetText(132699);
                mChipItem.FindChild("text_haveNum_0").GetComponent<QMUILabelExtend>().SetText(fuhaolable.GetText() + "/" + haveAllNums.ToString());
            }
        }
    }

    /// <summary>
    /// 显示武将信息
    /// </summary>
    private void ShowHeroInfo()
    {
        // Hero layout: the hero panel and the checkbox are on and the chip counter is off. The
        // data comes from the bag hero at mData.SlotId; if there is none, only these visibility
        // switches happen and the labels keep what the row showed before.
        mHeroInfos.gameObject.SetActive(true);

        mEquipInfos.gameObject.SetActive(false);    
        mAccInfos.gameObject.SetActive(false);

        mCheckBox.transform.gameObject.SetActive(true);
        mChipItem.gameObject.SetActive(false);

        Hero tmpHeroData = GameContext.GetInstance().GetBag().GetHero(mData.SlotId);
        if (tmpHeroData != null)
        {
            // Name
            string heroName = QMNGUITools.GetColoredName(mData.ResourceType, mData.Id);

            //等级系统
            int LevelDegree = tmpHeroData.DegreeStage();
            // A positive DegreeStage is appended to the coloured name after
            // QMCommandText.AddSinge. Its colour follows the hero quality from the unlock config
            // for mData.Id.
            if (LevelDegree > 0)
            {
                HERO_QUALITY_TYPE eHeroQuality = ConfigTypeConverter.ConvertHeroQuality(QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mData.Id).iHero_quality);
                LocalizedText2 tempData = new LocalizedText2(QMCommandText.AddSinge + LevelDegree.ToString(), QMNGUITools.GetFontColorByHeroQuality(eHeroQuality));

                heroName = heroName + tempData.GetText();
            }


            mName.SetText(heroName);

            mHeroInfos.FindChild("HeroExp").gameObject.SetActive(true);
            UISpriteNumberGroup tmpExp = mHeroInfos.FindChild("HeroExp").GetComponent<UISpriteNumberGroup>();
            // The HeroExp number group is filled with Power().
            tmpExp.Text = tmpHeroData.Power().ToString();

            QMUILabelExtend str = mHeroInfos.FindChild("StrValueLabel").GetComponent<QMUILabelExtend>();
            str.SetText(tmpHeroData.SoldierAttribute().Force().Value().ToString());
            QMUILabelExtend con = mHeroInfos.FindChild("ConValueLabel").GetComponent<QMUILabelExtend>();
            con.SetText(tmpHeroData.SoldierAttribute().Endurance().ToString());
            QMUILabelExtend intelligence = mHeroInfos.FindChild("IntelligenceValueLabel").GetComponent<QMUILabelExtend>();
            intelligence.SetText(tmpHeroData.SoldierAttribute().Intelli().Value().ToString());
            QMUILabelExtend ref_ = mHeroInfos.FindChild("RefValueLabel").GetComponent<QMUILabelExtend>();
            ref_.SetText(tmpHeroData.SoldierAttribute().Agility().Value().ToString());
            QMUILabelExtend talent = mHeroInfos.FindChild("TalentValueLabel").GetComponent<QMUILabelExtend>();
            // Aptitude comes from the same hero unlock config, looked up by mData.Id.
            GameConfig.QMHeroUnlockConfig tmp = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mData.Id);
            talent.SetText(tmp.iAptitude.ToString());

            mLevel.SetText(QMCommandText.AddLevel + tmpHeroData.TrainLevel().ToString());

            mHeroInfos.FindChild("DegreeSignMoon").gameObject.SetActive(true);
            HeroDegreeSign mDegreeSign = mHeroInfos.FindChild("DegreeSignMoon").GetComponent<HeroDegreeSign>();
            mDegreeSign.Init(tmpHeroData.DegreeStage());

            // Hero race icons are drawn at 0.6 scale with the weapon backing sprite hidden. The
            // equipment and accessory paths set the scale back to one and show that sprite, so
            // every path has to set both.
            mRaceIcon.transform.parent.localScale = new Vector3(0.6f, 0.6f, 1);
            mRaceIcon.transform.parent.FindChild("WeaponSprite").gameObject.SetActive(false);
            string raceName = FightRoleConfig.GetRaceIconName(tmpHeroData.Config().Race);
            mRaceIcon.atlas = mRaceIconAtlas_hero;
            mRaceIcon.spriteName = raceName;
            // Resizes the sprite to its size in the atlas after the atlas and sprite name change.
            mRaceIcon.MakePixelPerfect();

            int starCount = tmpHeroData.Star();
            mStars.ShowStarsByAmount(starCount);
            QMUILabelExtend resource_output = mHeroInfos.FindChild("HeroOutputResourceType").GetComponent<QMUILabelExtend>();
            //武将文字简介
            if (tmpHeroData.SoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TYPE_FOOD)
            {
                resource_output.SetText(new LocalizedText2(15343, ColorTag.Tone1));
            }
            else if (tmpHeroData.SoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TYPE_MONEY)
            {
                resource_output.SetText(new LocalizedText2(15161, ColorTag.Tone1));
            }
            else
            {
                resource_output.SetText(new LocalizedText2(15342, ColorTag.Tone1));
            }
        }
        // Turning the checkbox object off and on makes Unity run its components' disable and
        // enable callbacks again after the row's content has changed.
        mCheckBox.gameObject.SetActive(false);
        mCheckBox.gameObject.SetActive(true);
    }

    /// <summary>
    /// 显示普通装备信息
    /// </summary>
    private void ShowNormalEquipInfo()
    {
        // Equipment layout for the bag equipment at mData.SlotId. If there is no such item, only
        // the panel switches happen.
        mHeroInfos.gameObject.SetActive(false);
        mEquipInfos.gameObject.SetActive(true);
        mAccInfos.gameObject.SetActive(false);

        mCheckBox.transform.gameObject.SetActive(true);
        mChipItem.gameObject.SetActive(false);

        NormalEquipment tmpEquip = GameContext.GetInstance().GetBag().GetEquipBySlotId(mData.SlotId);
        if (tmpEquip != null)
        {
            // Name
            string equipName = QMNGUITools.GetColoredName(mData.ResourceType, mData.Id);
            mName.SetText(equipName);

            // 属性
            List<KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>> equipList = new List<KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>>();

            // ItemCount() returns the attribute table here. Each value is read as TupleClass<int>,
            // and entries whose Value1 is 0 are dropped before display.
            Dictionary<SOLDIER_ATTRIBUTE_TYPE, object> equipAttributeList = tmpEquip.ItemCount();
            foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object> kv in equipAttributeList)
            {
                if ((kv.Value as TupleClass<int>).Value1 != 0)//客户端处理，策划不希望显示为0的属性
                {
                    equipList.Add(kv);
                }
            }

            // There are four fixed attribute slots, EquipAtt1 to EquipAtt4. Slot i shows the kept
            // attribute at index i-1 and the remaining slots are hidden, so a fifth attribute is
            // never shown. For example, 2 kept attributes fill slots 1 and 2 and hide slots 3 and
            // 4.
            for (int i = 1; i <= 4; ++i)
            {
                if (i <= equipList.Count)
                {
                    mEquipInfos.FindChild("EquipAtt" + i.ToString()).gameObject.SetActive(true);
                    // The code reads index 0 of the BuildAttrTexts result as the name text and
                    // index 1 as the value text, and adds a plus sign in front of the value.
                    string[] equipAttributeInfo = tmpEquip.BuildAttrTexts(
                        tmpEquip.CreateAttrInfo(equipList[i - 1].Key, equipList[i - 1].Value)
                        , null, true);
                    mEquipInfos.FindChild("EquipAtt" + i.ToString() + "NameLabel").GetComponent<QMUILabelExtend>().SetText(equipAttributeInfo[0]);
                    mEquipInfos.FindChild("EquipAtt" + i.ToString() + "ValueLabel").GetComponent<QMUILabelExtend>().SetText("+" + equipAttributeInfo[1]);
                }
                else
                {
                    mEquipInfos.FindChild("EquipAtt" + i.ToString()).gameObject.SetActive(false);
                }
            }

            QMUILabelExtend talent = mEquipInfos.FindChild("TalentValueLabel").GetComponent<QMUILabelExtend>();
            // TalentValueLabel on equipment rows is filled with ItemId().
            talent.SetText(tmpEquip.ItemId().ToString());

            mLevel.SetText(QMCommandText.AddLevel + ((EquipmentBase)tmpEquip).GetLevel().ToString());

            //等级系统
            string refinesLabel = string.Empty;
            // ObtainedTime serves as the refine suffix. When it is positive it becomes AddSinge
            // followed by the number, so 3 gives that prefix then 3. At 0 the label is still
            // turned on, but with an empty string.
            if (tmpEquip.ObtainedTime > 0)
            {
                refinesLabel = QMCommandText.AddSinge + tmpEquip.ObtainedTime.ToString();
            }
            mRefineLevel.gameObject.SetActive(true);
            mRefineLevel.SetText(new LocalizedText2(refinesLabel, QMNGUITools.GetFontColorByQuality(tmpEquip.GetQuality())));
            // The outline colour follows the equipment quality, just as the text colour does.
            mRefineLevel.effectColor = QMNGUITools.GetEquipQualityEffectColor(tmpEquip.GetQuality());
            
            mRaceIcon.transform.parent.localScale = Vector3.one;
            mRaceIcon.transform.parent.FindChild("WeaponSprite").gameObject.SetActive(true);
            mRaceIcon.atlas = mRaceIconAtlas_EquipAndAcc;
            #region 图标设置
            // Picks the slot icon from the ItemCount slot type. A type outside the four cases
            // keeps the previous sprite name under the newly set atlas.
            switch (((EquipmentBase)tmpEquip).ItemCount)
            {
                    //武器
                case enHeroEquipType.enHeroEquipType_Weapon:
                    mRaceIcon.spriteName = GameIcon.Instance.SmithyCenter.EquipAndAcc_0;
                    break;
                    //衣服
                case enHeroEquipType.enHeroEquipType_Clothes:
                    mRaceIcon.spriteName = GameIcon.Instance.SmithyCenter.EquipAndAcc_1;
                    break;
                    //腰带
                case enHeroEquipType.enHeroEquipType_Belt:
                    mRaceIcon.spriteName = GameIcon.Instance.SmithyCenter.EquipAndAcc_2;
                    break;
                    //战马
                case enHeroEquipType.enHeroEquipType_Horse:
                    mRaceIcon.spriteName = GameIcon.Instance.SmithyCenter.EquipAndAcc_3;
                    break;
            }
#endregion
            mRaceIcon.MakePixelPerfect();
            // Equipment rows always show zero stars.
            int starCount = 0;
            mStars.ShowStarsByAmount(starCount);
        }
        mCheckBox.gameObject.SetActive(false);
        mCheckBox.gameObject.SetActive(true);
    }

    /// <summary>
    /// 显示饰品信息
    /// </summary>
    private void ShowAccInfo()
    {
        // Accessory layout for the bag jewelry item at mData.SlotId. A degree suffix is added to
        // the name only while SmithyScreen.CurrentOperationType is RELIVE.
        mHeroInfos.gameObject.SetActive(false);
        mEquipInfos.gameObject.SetActive(false);
        mAccInfos.gameObject.SetActive(true);

        mCheckBox.transform.gameObject.SetActive(true);
        mChipItem.gameObject.SetActive(false);

        JewelryItem2 tmpAccessory = GameContext.GetInstance().GetBag().GetJewelryBySlotId(mData.SlotId);
        if (tmpAccessory != null)
        {
            // Name
            string accName = QMNGUITools.GetColoredName(mData.ResourceType, mData.Id);
            //等级系统
            SmithyScreen.OperationType mSmithyOperationType = SmithyScreen.CurrentOperationType;
            if (SmithyScreen.OperationType.RELIVE == mSmithyOperationType)
            {
                // ItemCount() gives the degree here. A positive value is appended like the hero
                // degree, but coloured by item quality.
                int degree = tmpAccessory.ItemCount();
                if (degree > 0)
                {
                    LocalizedText2 tempData = new LocalizedText2(QMCommandText.AddSinge + degree.ToString(),
                        QMNGUITools.GetFontColorByQuality(tmpAccessory.GetQuality()));
                    accName = accName + tempData.GetText();
                }
            }
            mName.SetText(accName);

            // When ObtainedTime().IsSpecial is set, the item shows one fixed line with
            // OfferExperience instead of its attribute list.
            if (!tmpAccessory.ObtainedTime().IsSpecial)
            {
                // 属性
                List<KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>> accList = new List<KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>>();

                // Float attributes from GetKind() are listed first, then int attributes from
                // GetLevel(). Each is wrapped in a TupleClass of its own type for CreateAttrInfo,
                // and unlike equipment, zero values are kept.
                Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> accFloatAttributes = tmpAccessory.GetKind();
                foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, float> kv in accFloatAttributes)
                {
                    accList.Add(new KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>(kv.Key, new TupleClass<float>(kv.Value)));
                }

                Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> accIntAttributes = tmpAccessory.GetLevel();
                foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, int> kv in accIntAttributes)
                {
                    accList.Add(new KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>(kv.Key, new TupleClass<int>(kv.Value)));
                }

                // Uses the same four-slot fill as equipment. With three float and two int
                // attributes, slots 1 to 3 get the floats, slot 4 gets the first int, and the
                // second int is dropped.
                for (int i = 1; i <= 4; ++i)
                {
                    if (i <= accList.Count)
                    {
                        mAccInfos.FindChild("EquipAtt" + i.ToString()).gameObject.SetActive(true);
                        string[] accAttributeInfo = tmpAccessory.BuildAttrTexts(
                            tmpAccessory.CreateAttrInfo(accList[i - 1].Key, accList[i - 1].Value), null, true);
                        mAccInfos.FindChild("EquipAtt" + i.ToString() + "NameLabel").GetComponent<QMUILabelExtend>().SetText(accAttributeInfo[0]);
                        mAccInfos.FindChild("EquipAtt" + i.ToString() + "ValueLabel").GetComponent<QMUILabelExtend>().SetText("+" + accAttributeInfo[1]);
                    }
                    else
                    {
                        mAccInfos.FindChild("EquipAtt" + i.ToString()).gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                // Only slot 1 is used for the special line; slots 2 to 4 are hidden.
                for (int i = 1; i <= 4; ++i)
                {
                    if (i <= 1)
                    {
                        mAccInfos.FindChild("EquipAtt" + i.ToString()).gameObject.SetActive(true);
                        mAccInfos.FindChild("EquipAtt" + i.ToString() + "NameLabel").GetComponent<QMUILabelExtend>().SetText(13481);
                        mAccInfos.FindChild("EquipAtt" + i.ToString() + "ValueLabel").GetComponent<QMUILabelExtend>().SetText("+" + tmpAccessory.ObtainedTime().OfferExperience.ToString());
                    }
                    else
                    {
                        mAccInfos.FindChild("EquipAtt" + i.ToString()).gameObject.SetActive(false);
                    }
                }                            
            }
            QMUILabelExtend talent = mAccInfos.FindChild("TalentValueLabel").GetComponent<QMUILabelExtend>();
            talent.SetText(tmpAccessory.ItemId().ToString());

            mRaceIcon.transform.parent.localScale = Vector3.one;
            mRaceIcon.transform.parent.FindChild("WeaponSprite").gameObject.SetActive(true);
            mRaceIcon.atlas = mRaceIconAtlas_EquipAndAcc;
            // Only the TactBook and Booty types set a sprite name. Any other type keeps the
            // previous name under the equipment atlas.
            switch (((EquipmentBase)tmpAccessory).ItemCount)
            {
                case enHeroEquipType.enHeroEquipType_TactBook:
                    mRaceIcon.spriteName = GameIcon.Instance.SmithyCenter.EquipAndAcc_4;
                    break;
                case enHeroEquipType.enHeroEquipType_Booty:
                    mRaceIcon.spriteName = GameIcon.Instance.SmithyCenter.EquipAndAcc_5;
                    break;
            }
            mRaceIcon.MakePixelPerfect();
            mLevel.SetText(QMCommandText.AddLevel + ((EquipmentBase)tmpAccessory).GetLevel().ToString());
            int starCount = 0;
            mStars.ShowStarsByAmount(starCount);
        }
        mCheckBox.gameObject.SetActive(false);
        mCheckBox.gameObject.SetActive(true);
    }
    /// <summary>
    /// 显示武将碎片信息
    /// </summary>
    private void ShowHeroChipInfo()
    {
        // Hero chip layout: the hero panel and the chip counter are on and the checkbox is off. A
        // Hero built from the chip's ObtainedTime() value supplies the stats, while the power
        // number and the degree marker are hidden and zero stars are shown.
        mHeroInfos.gameObject.SetActive(true);
        mEquipInfos.gameObject.SetActive(false);
        mAccInfos.gameObject.SetActive(false);
        mCheckBox.transform.gameObject.SetActive(false);
        mChipItem.gameObject.SetActive(true);

        PropItem chipProp = GameContext.GetInstance().GetBag().GetItemBySlotId(mData.SlotId) as PropItem;
        var HeroNormalCard = new Hero(chipProp.ObtainedTime());// 生成武将

        if (HeroNormalCard != null)
        {
            string heroName = QMNGUITools.GetColoredName(mData.ResourceType, mData.Id);
            mName.SetText(heroName);

            mHeroInfos.FindChild("HeroExp").gameObject.SetActive(false);

            QMUILabelExtend str = mHeroInfos.FindChild("StrValueLabel").GetComponent<QMUILabelExtend>();
            str.SetText(HeroNormalCard.SoldierAttribute().Force().Value().ToString());
            QMUILabelExtend con = mHeroInfos.FindChild("ConValueLabel").GetComponent<QMUILabelExtend>();
            con.SetText(HeroNormalCard.SoldierAttribute().Endurance().ToString());
            QMUILabelExtend intelligence = mHeroInfos.FindChild("IntelligenceValueLabel").GetComponent<QMUILabelExtend>();
            intelligence.SetText(HeroNormalCard.SoldierAttribute().Intelli().Value().ToString());
            QMUILabelExtend ref_ = mHeroInfos.FindChild("RefValueLabel").GetComponent<QMUILabelExtend>();
            ref_.SetText(HeroNormalCard.SoldierAttribute().Agility().Value().ToString());
            QMUILabelExtend talent = mHeroInfos.FindChild("TalentValueLabel").GetComponent<QMUILabelExtend>();
            // Aptitude here is looked up by the built hero's ConfigId() instead of mData.Id.
            GameConfig.QMHeroUnlockConfig tmp = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(HeroNormalCard.ConfigId());
            talent.SetText(tmp.iAptitude.ToString());

            mLevel.SetText(QMCommandText.AddLevel + HeroNormalCard.TrainLevel().ToString());
            mHeroInfos.FindChild("DegreeSignMoon").gameObject.SetActive(false);

            mRaceIcon.transform.parent.localScale = new Vector3(0.6f, 0.6f, 1);
            mRaceIcon.transform.parent.FindChild("WeaponSprite").gameObject.SetActive(false);
            string raceName = FightRoleConfig.GetRaceIconName(HeroNormalCard.Config().Race);
            mRaceIcon.atlas = mRaceIconAtlas_hero;
            mRaceIcon.spriteName = raceName;
            mRaceIcon.MakePixelPerfect();

            int starCount = 0;
            mStars.ShowStarsByAmount(starCount);
            QMUILabelExtend resource_output = mHeroInfos.FindChild("HeroOutputResourceType").GetComponent<QMUILabelExtend>();
            // 武将文字简介
            if (HeroNormalCard.SoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TYPE_FOOD)
            {
                resource_output.SetText(new LocalizedText2(15343, ColorTag.Tone1));
            }
            else if (HeroNormalCard.SoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TYPE_MONEY)
            {
                resource_output.SetText(new LocalizedText2(15161, ColorTag.Tone1));
            }
            else
            {
                resource_output.SetText(new LocalizedText2(15342, ColorTag.Tone1));
            }
        }
    }
    /// <summary>
    /// 显示装备碎片信息
    /// </summary>
    private void ShowEquipChipInfo()
    {    
        // Equipment chip layout: the equipment panel and the chip counter are on and the checkbox
        // is off. A NormalEquipment built from the chip's ObtainedTime() supplies the attributes,
        // level, refine text and icon through the same steps as ShowNormalEquipInfo.
        mHeroInfos.gameObject.SetActive(false);
        mEquipInfos.gameObject.SetActive(true);
        mAccInfos.gameObject.SetActive(false);
        mCheckBox.transform.gameObject.SetActive(false);
        mChipItem.gameObject.SetActive(true);

        PropItem chipProp = GameContext.GetInstance().GetBag().GetItemBySlotId(mData.SlotId) as PropItem;
        var normalEquipCard = new NormalEquipment(chipProp.ObtainedTime());// 生成装备
        if (normalEquipCard != null)
        {
            // Name
            string equipName = QMNGUITools.GetColoredName(mData.ResourceType, mData.Id);
            mName.SetText(equipName);

            // The suit lock for chips is decided here from the config of the ObtainedTime() id,
            // because Init only checks it on the EQUIP tab. Init has already hidden the marker
            // before this runs.
            Transform slotLock = transform.FindChild("SlotLocked");
            EquipConfig tmpEquip = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(chipProp.ObtainedTime());
            if (tmpEquip is NormalEquipConfig && slotLock != null)
            {
                if ((tmpEquip as NormalEquipConfig).SuitId != 0)
                {
                    slotLock.gameObject.SetActive(true);
                }
            }
            // 属性
            List<KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>> equipList = new List<KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>>();

            Dictionary<SOLDIER_ATTRIBUTE_TYPE, object> equipAttributeList = normalEquipCard.ItemCount();
            foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object> kv in equipAttributeList)
            {
                // Zero-valued attributes are dropped here as well, so the chip row lists the same
                // attributes as a real item would.
                if ((kv.Value as TupleClass<int>).Value1 != 0)//客户端处理，策划不希望显示为0的属性
                {
                    equipList.Add(kv);
                }
            }
            for (int i = 1; i <= 4; ++i)
            {
                if (i <= equipList.Count)
                {
                    mEquipInfos.FindChild("EquipAtt" + i.ToString()).gameObject.SetActive(true);
                    string[] equipAttributeInfo = normalEquipCard.BuildAttrTexts(
                        normalEquipCard.CreateAttrInfo(equipList[i - 1].Key, equipList[i - 1].Value)
                        , null, true);
                    mEquipInfos.FindChild("EquipAtt" + i.ToString() + "NameLabel").GetComponent<QMUILabelExtend>().SetText(equipAttributeInfo[0]);
                    mEquipInfos.FindChild("EquipAtt" + i.ToString() + "ValueLabel").GetComponent<QMUILabelExtend>().SetText("+" + equipAttributeInfo[1]);
                }
                else
                {
                    mEquipInfos.FindChild("EquipAtt" + i.ToString()).gameObject.SetActive(false);
                }
            }

            QMUILabelExtend talent = mEquipInfos.FindChild("TalentValueLabel").GetComponent<QMUILabelExtend>();
            talent.SetText(normalEquipCard.ItemId().ToString());

            mLevel.SetText(QMCommandText.AddLevel + ((EquipmentBase)normalEquipCard).GetLevel().ToString());

            //等级系统
            string refinesLabel = string.Empty;
            if (normalEquipCard.ObtainedTime > 0)
            {
                refinesLabel = QMCommandText.AddSinge + normalEquipCard.ObtainedTime.ToString();
            }
            mRefineLevel.gameObject.SetActive(true);
            mRefineLevel.SetText(new LocalizedText2(refinesLabel, QMNGUITools.GetFontColorByQuality(normalEquipCard.GetQuality())));
            mRefineLevel.effectColor = QMNGUITools.GetEquipQualityEffectColor(normalEquipCard.GetQuality());

            mRaceIcon.transform.parent.localScale = Vector3.one;
            mRaceIcon.transform.parent.FindChild("WeaponSprite").gameObject.SetActive(true);
            mRaceIcon.atlas = mRaceIconAtlas_EquipAndAcc;
            #region 图标设置
            // A slot type outside these four cases keeps the previous sprite name under the
            // equipment atlas, as on normal equipment rows.
            switch (((EquipmentBase)normalEquipCard).ItemCount)
            {
                //武器
                case enHeroEquipType.enHeroEquipType_Weapon:
                    mRaceIcon.spriteName = GameIcon.Instance.SmithyCenter.EquipAndAcc_0;
                    break;
                //衣服
                case enHeroEquipType.enHeroEquipType_Clothes:
                    mRaceIcon.spriteName = GameIcon.Instance.SmithyCenter.EquipAndAcc_1;
                    break;
                //腰带
                case enHeroEquipType.enHeroEquipType_Belt:
                    mRaceIcon.spriteName = GameIcon.Instance.SmithyCenter.EquipAndAcc_2;
                    break;
                //战马
                case enHeroEquipType.enHeroEquipType_Horse:
                    mRaceIcon.spriteName = GameIcon.Instance.SmithyCenter.EquipAndAcc_3;
                    break;
            }
            #endregion 
            mRaceIcon.MakePixelPerfect();           
            int starCount = 0;
            mStars.ShowStarsByAmount(starCount);
        }
    }
    /// <summary>
    /// checkbox复选状态改变
    /// </summary>
    /// <param name="go"></param>
    void CheckBoxClick(GameObject go)
    {
        // Toggles whole-item selection starting from the CheckIfSelectedOld state. Removing
        // unchecks the box when DeleteFromSelectedData returns true. Adding checks it only when
        // AddToSelectedData returns true; otherwise a notice pops up and the box stays unchecked.
        bool ifSelected = SmithyItemsManager.CheckIfSelectedOld(mData);

        if (ifSelected)
        {
            ifSelected = SmithyItemsManager.DeleteFromSelectedData(mData);
            mCheckBox.isChecked = !ifSelected;
        }
        else
        {
            ifSelected = SmithyItemsManager.AddToSelectedData(mData);
            mCheckBox.isChecked = ifSelected;
            if(!ifSelected)
            {
                NoticeManager.Instance.PopNotice(string.Empty, 13536, ColorTag.Tone1, NoticeStyle.DefaultParam);
            }
        }

        // Same off-and-on toggle as in the Show methods, so the checkbox runs its enable callbacks
        // again with the new checked state.
        mCheckBox.gameObject.SetActive(false);
        mCheckBox.gameObject.SetActive(true);

        if (OnSelectStateChange != null)
        {
            OnSelectStateChange();
        }
    }
    /// <summary>
    /// 武将碎片最大数量按钮
    /// </summary>
    /// <param name="go"></param>
    void MaxBtnClick(GameObject go)
    {
        // The true flag makes AddToSelectedDataChip a max request. On success the counter jumps to
        // the owned count, so 2/7 becomes 7/7. On failure the notice text depends on whether
        // CheckIfSelected reports the item as already selected.
        bool ifSelected = SmithyItemsManager.AddToSelectedDataChip(mData,true);
            int haveAllNums = GameContext.GetInstance().GetBag().GetChipCount(mData.Id);
            if (ifSelected)
            {
                if (HaveNums != haveAllNums)
                {
                    HaveNums = haveAllNums;
                }
                LocalizedText2 fuhaolable = new LocalizedText2(HaveNums.ToString(), ColorTag.Tone23);
                mChipItem.FindChild("text_haveNum_0").GetComponent<QMUILabelExtend>().SetText((fuhaolable.GetText() + "/" + haveAllNums));
            }
            else if (SmithyItemsManager.CheckIfSelected(mData))
            {
                NoticeManager.Instance.PopNotice(QMCommandText.MCShowConfirmHeroName, 132698, ColorTag.Tone6, NoticeStyle.DefaultParam);
            }
            else
            {
                NoticeManager.Instance.PopNotice(QMCommandText.MCShowConfirmHeroName, 13536, ColorTag.Tone6, NoticeStyle.DefaultParam);
            }
            if (OnSelectStateChange != null)
            {
                OnSelectStateChange();
            }
        
    }
    /// <summary>
    /// 武将碎片加号按钮
    /// </summary>
    /// <param name="go"></param>
    void AddOneClick(GameObject go)
    {
        bool ifSelected = false;
        // Asks the manager to add one chip. On success the local count only rises while it is
        // below the owned total: 6/7 becomes 7/7, and a further success leaves 7/7. Failure
        // notices use the same two-way CheckIfSelected split as the max button.
        ifSelected = SmithyItemsManager.AddToSelectedDataChip(mData,false);
        int haveAllNums = GameContext.GetInstance().GetBag().GetChipCount(mData.Id);
        if(ifSelected)
        {
            if (HaveNums < haveAllNums)
            {
                HaveNums++;
                LocalizedText2 fuhaolable = new LocalizedText2(HaveNums.ToString(), ColorTag.Tone23);
                mChipItem.FindChild("text_haveNum_0").GetComponent<QMUILabelExtend>().SetText((fuhaolable.GetText() + "/" + haveAllNums));
            }
        }
        else if (SmithyItemsManager.CheckIfSelected(mData))
        {
            NoticeManager.Instance.PopNotice(QMCommandText.MCShowConfirmHeroName, 132698, ColorTag.Tone6, NoticeStyle.DefaultParam);
        }
        else
        {
            NoticeManager.Instance.PopNotice(QMCommandText.MCShowConfirmHeroName, 13536, ColorTag.Tone6, NoticeStyle.DefaultParam);
        }
        if (OnSelectStateChange != null)
        {
            OnSelectStateChange();
        }
    }
    /// <summary>
    /// 武将碎片减号按钮
    /// </summary>
    /// <param name="go"></param>
    void MinusOneClick(GameObject go)
    {
        bool ifSelected = false;
        int haveAllNums = GameContext.GetInstance().GetBag().GetChipCount(mData.Id);
        // The removal call runs before any local check. On success the count drops only from 1 or
        // more, so 1/7 goes to 0/7 and then stays there. On failure a single notice is shown, with
        // no CheckIfSelected split.
        ifSelected = SmithyItemsManager.DeleteFromSelectedDataChip(mData);
        if (ifSelected)
        {
            if (HaveNums >= 1)
            {
                HaveNums--;
                LocalizedText2 fuhaolable = new LocalizedText2(HaveNums.ToString(), ColorTag.Tone23);
                mChipItem.FindChild("text_haveNum_0").GetComponent<QMUILabelExtend>().SetText((fuhaolable.GetText() + "/" + haveAllNums));
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice(QMCommandText.MCShowConfirmHeroName, 132697, ColorTag.Tone6, NoticeStyle.DefaultParam);
        }
        if (OnSelectStateChange != null)
        {
            OnSelectStateChange();
        }
    }

    /// <summary>
    /// Clears the checkbox whenever this row is disabled. Init sets it again from the selection
    /// when the row is reused on a non-chip tab.
    /// </summary>
    void OnDisable()
    {
        mCheckBox.isChecked = false;
    }

    /// <summary>
    /// Signature of OnSelectStateChange: no arguments and no return value.
    /// </summary>
    public delegate void VoidDelegate();
}
