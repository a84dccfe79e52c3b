/*
 * Runs a jewelry strengthening screen: the player picks up to five other jewelry items to consume,
 * sees the projected experience, level gain and gold cost, and sends a strengthen request. Init
 * binds the target item and registers RefreshEquipLevel as its attribute listener. Each change to
 * the selection, whether from the select panel callback, auto-fill or a delete button, reruns
 * GetComsumeGoldAddExp, FillJewelryAttribute and FillConsume in that order, because both fill
 * methods read the totals the first call leaves in mGetExp and mConsumeGold. Sending saves the
 * hero's power and clears the selection. When the item reports an attribute change,
 * RefreshEquipLevel plays StrengthenEffect against the saved level and power and redraws the
 * screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Activities;
using App.Smithy;
using Battle2;
using Buffs;
using Display;
using IntroBehaviours;
using ProgressRequests;
using Strings;
using Traps;

[System.Reflection.Obfuscation(Exclude = true)]
public class JewelryStrengthenScreen : BaseUI
{
    /// <summary>
    /// Sets both the number of consume slots FillConsume draws and the cap on how many entries
    /// OnAddBtnClick lets the selection reach.
    /// </summary>
    const int SELECT_MAX_COUNT = 5;
    const string CONSUME_ITME_NAME = "item";

    /// <summary>
    /// Cached root transform; every child lookup in this class starts from it.
    /// </summary>
    Transform mTran;

    GameObject mSelectPanel;
    GameObject mWarningPanel;

    /// <summary>
    /// Item being strengthened. Init must bind it before any handler runs, since nearly every
    /// method casts and reads it.
    /// </summary>
    JewelryItem2 mJewelry;
    /// <summary>
    /// Selected consume items in slot order: entry k is drawn in slot k+1 and removed by that
    /// slot's delete button. It is cleared by Init, by RefreshEquipLevel and after sending.
    /// </summary>
    List<JewelryItem2> mConsumeJewlryList = new List<JewelryItem2>();
    int mConsumeGold;   //消耗的银币
    int mGetExp;        //获得的经验
    /// <summary>
    /// Baseline level set in Init and updated by StrengthenEffect whenever a gain is detected, so
    /// each gain is reported only once.
    /// </summary>
    int mOldLevel;
    /// <summary>
    /// Hero power saved just before sending. Zero means no value was saved, and StrengthenEffect
    /// then leaves out the power row. Init resets it to zero.
    /// </summary>
    int mOldFightPower;
    /// <summary>
    /// One-shot callback. It is invoked with null when the screen disables and then cleared, so
    /// each assignment fires at most once.
    /// </summary>
    public UIEventListener.VoidDelegate OnCloseScreen;

    /// <summary>
    /// Runs once, so the button and press handlers bound here stay bound across every enable and
    /// disable cycle.
    /// </summary>
    private void Awake()
    {
        mTran = transform;
        mSelectPanel = mTran.FindChild(EncodedStringCache.GetString4091()).gameObject;
        mWarningPanel = mTran.FindChild(EncodedStringCache.GetString4092()).gameObject;

        Transform leftBtns = mTran.FindChild(EncodedStringCache.GetString3856());
        Transform strengthenBtn = leftBtns.FindChild(EncodedStringCache.GetString1972());
        strengthenBtn.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13488, ColorTag.Tone1));
        Transform addBtn = leftBtns.FindChild(EncodedStringCache.GetString4093());
        addBtn.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13528, ColorTag.Tone1));
        UIEventListener.Get(strengthenBtn.gameObject).onClick = OnStrengthenBtnClick;
        UIEventListener.Get(addBtn.gameObject).onClick = OnAddBtnClick;

        UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetString938()).gameObject).onClick = OnCloseClick;
        UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetString4094()).gameObject).onPress = OnPromptPress;
    }

    /// <summary>
    /// Every enable starts with the select panel, warning panel and strengthen prompt hidden.
    /// Without this, a warning panel left open would make OnStrengthenBtnClick return without doing
    /// anything.
    /// </summary>
    protected override void LogicOnEnable()
    {
        mSelectPanel.SetActive(false);
        mWarningPanel.SetActive(false);
        mTran.FindChild(EncodedStringCache.GetString3515()).gameObject.SetActive(false);
    }
    protected override void LogicOnDisable()
    {
        // Unregisters so the bound item no longer triggers RefreshEquipLevel while the screen is
        // closed.
        if (mJewelry != null)
        {
            mJewelry.RemoveAttributeListener(RefreshEquipLevel);
        }

        NoticeManager.Instance.EndNoticeByScreenDisable();
        // Clearing the source here means a later open that skips SetSourceType makes OnCloseClick
        // switch to SCREEN_NONE.
        mSourceType = SCREEN_TYPE.SCREEN_NONE;
        if (OnCloseScreen != null)
        {
            OnCloseScreen(null);
            OnCloseScreen = null;
        }
    }

    public void Init(JewelryItem2 jewelry)
    {
        // The listener on the previously bound item is dropped before the swap. Otherwise changes
        // to the old item would keep redrawing this screen with the new item's data.
        if (mJewelry != null)
        {
            mJewelry.RemoveAttributeListener(RefreshEquipLevel);
        }

        mJewelry = jewelry;

        // Baseline for the level comparison in StrengthenEffect; the power baseline is reset on
        // the next line.
        mOldLevel = ((EquipmentBase)mJewelry).GetLevel();
        mOldFightPower = 0;
        mJewelry.AddAttributeListener(RefreshEquipLevel);

        // A selection made for another item must not carry over.
        mConsumeJewlryList.Clear();

        init();

        EndLogic();
    }

    public void SetSourceType(SCREEN_TYPE type)
    {
        mSourceType = type;
    }
    
    /// <summary>
    /// Attribute listener registered in Init. Any attribute change discards the selection, cancels
    /// a running StrengthenEffect through StopAllCoroutines, hides its prompt and ends its notices
    /// before starting a new effect, so two effects never compete for the same prompt. It then
    /// redraws from the item's current state.
    /// </summary>
    void RefreshEquipLevel()
    {
        mConsumeJewlryList.Clear();
        StopAllCoroutines();

        //关闭正在进行的强化特效
        Transform prompt = mTran.FindChild(EncodedStringCache.GetString3515());
        prompt.gameObject.SetActive(false);
        NoticeManager.Instance.EndNoticeByScreenDisable();
        StartCoroutine(StrengthenEffect());
        AudioPlayer.Instance.PlayAudio(100);
        
        init();
    }
    /// <summary>
    /// Shows the strengthen prompt tween. If the level rose above mOldLevel, it waits 0.3 s, pops a
    /// notice with a row for the attribute gain and, when a power value was saved, a row for the
    /// power change, then hides the prompt after a further second. With no level gain it only plays
    /// the tween for one second.
    /// </summary>
    IEnumerator StrengthenEffect()
    {
        if(((EquipmentBase)mJewelry).GetLevel() > mOldLevel)
        {
            int addLevel = ((EquipmentBase)mJewelry).GetLevel() - mOldLevel;
            // The baseline moves to the new level here, so a later refresh without a further gain
            // takes the no-gain branch.
            mOldLevel = ((EquipmentBase)mJewelry).GetLevel();
            Transform prompt = mTran.FindChild(EncodedStringCache.GetString3515());
            prompt.gameObject.SetActive(true);
            TweenScale ts = prompt.GetComponent<TweenScale>();
            ts.Reset();
            ts.Play(true);

            yield return new WaitForSeconds(0.3f);

            //属性图片
            List<List<PicTextItem>> picTexList = new List<List<PicTextItem>>();
            List<PicTextItem> attPicList = new List<PicTextItem>();
            // Picks the icon for the grown attribute; a type not listed adds no icon, and the row
            // then holds only the value.
            switch (mJewelry.ObtainedTime().GrowAttributeType)
            {
                case SOLDIER_ATTRIBUTE_TYPE.ATTACK_PHSICS:
                    attPicList.Add(new PicTextItem(EncodedStringCache.GetString4547()));
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.HEALTH_POINT:
                    attPicList.Add(new PicTextItem(EncodedStringCache.GetString2493()));
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.DEFENCE_MAGIC:
                    attPicList.Add(new PicTextItem(EncodedStringCache.GetString2495()));
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.DEFENCE_PHSICS:
                    attPicList.Add(new PicTextItem(EncodedStringCache.GetString2497()));
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.ATTACK_SPEED:
                    attPicList.Add(new PicTextItem(EncodedStringCache.GetString2507()));
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.ATTACK_CRIT:
                    attPicList.Add(new PicTextItem(EncodedStringCache.GetString2503()));
                    break;
                case SOLDIER_ATTRIBUTE_TYPE.CONTROL_HIT_ADDITION:
                    attPicList.Add(new PicTextItem(EncodedStringCache.GetString2509()));
                    break;
            }
            //属性值图片
            if (mJewelry.ObtainedTime().GrowAttibuteIsPercent)
            {
                // Percent growth: for example, GrowAttributeValue 5 with two levels gained gives
                // 5*100*2/1000 = 1, the same figure FillJewelryAttribute previews as 5*2/10,
                // followed by a suffix picture.
                attPicList.Add(new PicTextItem((mJewelry.ObtainedTime().GrowAttributeValue * 100 * addLevel * 1.0f / 1000.0f).ToString(), Tier.Partial));
                attPicList.Add(new PicTextItem(EncodedStringCache.GetString4549()));
            }
            else
            {
                // Flat growth is the value per level times the levels gained, for example 12*3 =
                // 36.
                attPicList.Add(new PicTextItem((mJewelry.ObtainedTime().GrowAttributeValue * addLevel).ToString(), Tier.Partial));
            }
            picTexList.Add(attPicList);
            //战斗力
            if (mOldFightPower != 0)
            {
                // The hero is looked up through the item's FightIndex, the same index
                // SendStrengthenMsg used when it saved the power.
                Hero soldier = GameContext.Instance().GetManorData().GetSoldierByIndex((FIGHT_EQUIP_INDEX)((EquipmentBase)mJewelry).FightIndex);
                int fightPowerAdd = soldier.Power() - mOldFightPower;

                if(fightPowerAdd != 0)
                {
                    List<PicTextItem> fightPowerAddPicList = new List<PicTextItem>();
                    fightPowerAddPicList.Add(new PicTextItem((fightPowerAdd > 0) ? EncodedStringCache.GetString2513() : EncodedStringCache.GetString2514() ));
                    fightPowerAddPicList.Add(new PicTextItem(Mathf.Abs(fightPowerAdd).ToString(), (fightPowerAdd>0) ? Tier.Partial : Tier.Overflow ));
                    picTexList.Add(fightPowerAddPicList);
                }
            }

            // Pops the notice with the rows built above, 10 units above its default position.
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732() , picTexList , new Vector3(0f,10f,0f));
            yield return new WaitForSeconds(1f);
            prompt.gameObject.SetActive(false);
        }
        else
        {
            Transform prompt = mTran.FindChild(EncodedStringCache.GetString3515());
            prompt.gameObject.SetActive(true);
            TweenScale ts = prompt.GetComponent<TweenScale>();
            ts.Reset();
            ts.Play(true);

            yield return new WaitForSeconds(1f);
            prompt.gameObject.SetActive(false);
        }
        yield return 0;
    }

    /// <summary>
    /// Full redraw. The totals must be computed first because FillJewelryAttribute and FillConsume
    /// display mGetExp and mConsumeGold.
    /// </summary>
    void init()
    {
        GetComsumeGoldAddExp();
        FillJewelryIcon();
        FillJewelryAttribute();
        FillConsume();
    }

    //继续装备图标
    void FillJewelryIcon()
    {
        // Draws the item's icon, quality frame and name; the name gets a suffix with ItemCount()
        // only when that count is positive.
        Transform leftInfo = mTran.FindChild(EncodedStringCache.GetString4095());

        QMUITextureLoader icon = leftInfo.FindChild(EncodedStringCache.GetString1128()).GetComponent<QMUITextureLoader>();
        icon.StartLoad(ResourceType.TextureAlpha , mJewelry.ItemName());

        UISprite kuang = leftInfo.FindChild(EncodedStringCache.GetString1127()).GetComponent<UISprite>();
        QMNGUITools.SetItemQuality(kuang, mJewelry.GetQuality());

        //名称
        ColorTag color = QMNGUITools.GetFontColorByQuality(mJewelry.GetQuality());

        QMUILabelExtend name = leftInfo.FindChild(EncodedStringCache.GetString403()).GetComponent<QMUILabelExtend>();
        LocalizedText2 nameString = new LocalizedText2(mJewelry.GetMaxStack(), color);
        nameString += new LocalizedText2((mJewelry.ItemCount() > 0) ? EncodedStringCache.GetString849() + mJewelry.ItemCount().ToString() : string.Empty, color);
        name.SetText(nameString);
        name.effectColor = QMNGUITools.GetEquipQualityEffectColor(mJewelry.GetQuality());

        //等级
        leftInfo.FindChild(EncodedStringCache.GetString1206()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13486, ColorTag.Tone1));
        leftInfo.FindChild(EncodedStringCache.GetString1207()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mJewelry.ItemId().ToString(), ColorTag.Tone9));
    }
    //继续装备属性
    void FillJewelryAttribute()
    {
        // Draws the level line, the experience bar with a preview of the projected gain, the base
        // attribute rows and the unlock rows for the current item plus the pending selection.
        Transform rightInfo = mTran.FindChild(EncodedStringCache.GetString4096());

        Transform level = rightInfo.FindChild(EncodedStringCache.GetString4097());
        int MAX_LEVEL = QMConfigCenter.Instance.JewelryExperienceConfigManager.MAX_LEVEL;
        int tempLevel = ((EquipmentBase)mJewelry).GetLevel();
        // tempLevel starts at the current level and is advanced by ref for the current experience
        // plus mGetExp; the call returns the leftover experience. For example, level 3 projected
        // to 5 gives addLevel 2. tempLevel is reused below to colour the unlock rows.
        int overExp = QMConfigCenter.Instance.JewelryExperienceConfigManager.GetJewelryExpAndLevelByExp(ref tempLevel, ((EquipmentBase)mJewelry).GetExp() + mGetExp);
        int addLevel = tempLevel - ((EquipmentBase)mJewelry).GetLevel();

        LocalizedText2 levelString = new LocalizedText2(EncodedStringCache.GetString763()+ ((EquipmentBase)mJewelry).GetLevel().ToString() , ColorTag.Tone9 );
        level.FindChild(EncodedStringCache.GetString942()).GetComponent<QMUILabelExtend>().SetText(levelString);

        // The gain label is shown only when the selection would raise the level.
        if (addLevel > 0)
        {
            level.FindChild(EncodedStringCache.GetString4098()).gameObject.SetActive(true);
            level.FindChild(EncodedStringCache.GetString4098()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetString4099() + addLevel.ToString(), ColorTag.Tone23));
        }
        else
        {
            level.FindChild(EncodedStringCache.GetString4098()).gameObject.SetActive(false);
        }


        // Config for the current level. A null config gives an empty bar with no preview; at
        // MAX_LEVEL the bar is shown full with no preview.
        GameConfig.QMJewelryExperienceConfig nextLevelConfig = QMConfigCenter.Instance.JewelryExperienceConfigManager.GetJewelryExperience(((EquipmentBase)mJewelry).GetLevel());
        if (nextLevelConfig != null)
        {
            if (((EquipmentBase)mJewelry).GetLevel() >= MAX_LEVEL)
            {
                //满级情况下，经验条满
                level.FindChild(EncodedStringCache.GetString4100()).GetComponent<UISprite>().fillAmount = 1;
                //提示某经验条隐藏
                level.FindChild(EncodedStringCache.GetString4101()).gameObject.SetActive(false);
            }
            else
            {
                //经验条
                level.FindChild(EncodedStringCache.GetString4100()).GetComponent<UISprite>().fillAmount = (((EquipmentBase)mJewelry).GetExp() - nextLevelConfig.iTotalExperience) * 1.0f / nextLevelConfig.iExperience;

                // The main bar holds (exp − iTotalExperience) / iExperience; for example, exp 150,
                // total 100 and step 200 give 0.25. The preview bar is full when any level would
                // be gained. With no gain it shows overExp / iExperience, but only when overExp
                // exceeds the current in-level progress, so a preview never sits behind the main
                // bar.
                if (addLevel > 0)
                {
                    level.FindChild(EncodedStringCache.GetString4101()).gameObject.SetActive(true);
                    level.FindChild(EncodedStringCache.GetString4101()).GetComponent<UISprite>().fillAmount = 1;
                }
                else if (overExp - (((EquipmentBase)mJewelry).GetExp() - nextLevelConfig.iTotalExperience) > 0)
                {
                    level.FindChild(EncodedStringCache.GetString4101()).gameObject.SetActive(true);
                    level.FindChild(EncodedStringCache.GetString4101()).GetComponent<UISprite>().fillAmount = overExp * 1.0f / nextLevelConfig.iExperience;
                }
                else
                {
                    level.FindChild(EncodedStringCache.GetString4101()).gameObject.SetActive(false);
                }
            }
        }
        else
        {
            level.FindChild(EncodedStringCache.GetString4100()).GetComponent<UISprite>().fillAmount = 0;
            level.FindChild(EncodedStringCache.GetString4101()).gameObject.SetActive(false);
        }

        //基础属性
        Transform attTable = rightInfo.FindChild(EncodedStringCache.GetString1517());
        Transform baseAtt = attTable.FindChild(EncodedStringCache.GetString751());
        baseAtt.FindChild(EncodedStringCache.GetString1195()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13529, ColorTag.Tone7));
        // Merges the int dictionary from GetLevel() and the float dictionary from GetKind() into
        // one list, ints first. Each value is wrapped in TupleClass so the growth check below can
        // tell them apart by wrapper type.
        List<KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>> jewelryAttList = new List<KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>>();
        Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> intPropertyDic = mJewelry.GetLevel();
        foreach(var kvp in intPropertyDic)
        {
            jewelryAttList.Add(new KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>(kvp.Key, new TupleClass<int>(kvp.Value)));
        }
        Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> floatPropertyDic = mJewelry.GetKind();
        foreach(var kvp in floatPropertyDic)
        {
            jewelryAttList.Add(new KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>(kvp.Key, new TupleClass<float>(kvp.Value)));
        }

        // Slot layout: with an even count, the last entry moves one slot right and its own slot is
        // hidden. For example, count 2 puts entry 0 in slot 1 and entry 1 in slot 3, hides slots
        // 2, 4 and 5, and the final branch spares slot 3. Count 0 hides slots 1 to 5. Entries past
        // the fifth are not drawn.
        for (int i = 1; i <= 5; i++)
        {
            Transform useAtt;
            if (i == jewelryAttList.Count && jewelryAttList.Count % 2 == 0)
            {
                baseAtt.FindChild(EncodedStringCache.GetString3995() + i.ToString()).gameObject.SetActive(false);
                useAtt = baseAtt.FindChild(EncodedStringCache.GetString3995() + (i + 1).ToString());
            }
            else
            {
                useAtt = baseAtt.FindChild(EncodedStringCache.GetString3995() + i.ToString());
            }
            if (i <= jewelryAttList.Count)
            {
                useAtt.gameObject.SetActive(true);

                //基础属性
                string[] baseAtts = mJewelry.BuildAttrTexts(mJewelry.CreateAttrInfo(jewelryAttList[i - 1].Key, jewelryAttList[i - 1].Value), null, true);
                ColorTag attColor = ColorTag.Tone1;
                useAtt.FindChild(EncodedStringCache.GetString735()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(baseAtts[0], attColor));
                LocalizedText2 valueString = new LocalizedText2(EncodedStringCache.GetString849()+baseAtts[1], attColor);
                useAtt.FindChild(EncodedStringCache.GetString338()).GetComponent<QMUILabelExtend>().SetText(valueString);
                //是否有强化影响
                if (jewelryAttList[i - 1].Key == mJewelry.ObtainedTime().GrowAttributeType)
                {
                    if (jewelryAttList[i - 1].Value is TupleClass<float> && mJewelry.ObtainedTime().GrowAttibuteIsPercent == true && addLevel > 0)
                    {
                        useAtt.FindChild(EncodedStringCache.GetString4102()).gameObject.SetActive(true);
                        LocalizedText2 addString = new LocalizedText2(EncodedStringCache.GetString4099() +
                                                      (mJewelry.ObtainedTime().GrowAttributeValue * addLevel * 1.0f / 10.0f) +
                                                      EncodedStringCache.GetString229(), ColorTag.Tone23);
                        useAtt.FindChild(EncodedStringCache.GetString4102()).GetComponent<QMUILabelExtend>().SetText(addString);
                    }
                    else if (jewelryAttList[i - 1].Value is TupleClass<int> && mJewelry.ObtainedTime().GrowAttibuteIsPercent == false && addLevel > 0)
                    {
                        useAtt.FindChild(EncodedStringCache.GetString4102()).gameObject.SetActive(true);
                        LocalizedText2 addString = new LocalizedText2(EncodedStringCache.GetString4099() +
                                                      (mJewelry.ObtainedTime().GrowAttributeValue * addLevel).ToString(), ColorTag.Tone23);
                        useAtt.FindChild(EncodedStringCache.GetString4102()).GetComponent<QMUILabelExtend>().SetText(addString);
                    }
                    else
                    {
                        useAtt.FindChild(EncodedStringCache.GetString4102()).gameObject.SetActive(false);
                    }
                }
                else
                {
                    useAtt.FindChild(EncodedStringCache.GetString4102()).gameObject.SetActive(false);
                }
            }
            else if (jewelryAttList.Count == 0 || jewelryAttList.Count % 2 != 0 || i != jewelryAttList.Count + 1)
            {
                useAtt.gameObject.SetActive(false);
            }
        }

        //解锁属性
        Transform unLockAtt = attTable.FindChild(EncodedStringCache.GetString1504());
        unLockAtt.FindChild(EncodedStringCache.GetString1195()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13530, ColorTag.Tone7));
        // Unlock rows are those already unlocked at the current level plus the next locked one, if
        // the config has one.
        List<JewelryConfig.StrengthenUnlockAttConfig> unLockList = mJewelry.ObtainedTime().GetStrengthUnlockAttribute(((EquipmentBase)mJewelry).GetLevel());
        if (mJewelry.ObtainedTime().GetStrengthNextlockAttribute(((EquipmentBase)mJewelry).GetLevel()) != null)
        {
            unLockList.Add(mJewelry.ObtainedTime().GetStrengthNextlockAttribute(((EquipmentBase)mJewelry).GetLevel()));
        }
        // Slots 1 to 5 are hidden first because the loop below only turns rows on.
        for (int i = 1; i <= 5; i++)
        {
            unLockAtt.FindChild(EncodedStringCache.GetString3995() + i.ToString()).gameObject.SetActive(false);
        }
        for (int i = 1; i <= unLockList.Count; i++)
        {
            Transform att;
            // The same shift rule as the base rows applies, but only when a next locked entry was
            // appended.
            if (i == unLockList.Count && unLockList.Count % 2 == 0 && mJewelry.ObtainedTime().GetStrengthNextlockAttribute(((EquipmentBase)mJewelry).GetLevel()) != null)
            {
                att = unLockAtt.FindChild(EncodedStringCache.GetString3995() + (i + 1).ToString());
            }
            else
            {
                att = unLockAtt.FindChild(EncodedStringCache.GetString3995() + i.ToString());
            }
            att.gameObject.SetActive(true);
            object intFloat = null;
            // Percent values are stored scaled by 100, for example AValue 250 becomes 2.5.
            if (unLockList[i - 1].IsPercent)
            {
                intFloat = new TupleClass<float>(unLockList[i - 1].AValue * 1.0f / 100.0f);
            }
            else
            {
                intFloat = new TupleClass<int>(unLockList[i - 1].AValue);
            }
            string[] baseAtts = mJewelry.BuildAttrTexts(mJewelry.CreateAttrInfo(unLockList[i - 1].AType, intFloat), null, true);
            ColorTag attColor = ColorTag.Tone1;
            LocalizedText2 valueString = new LocalizedText2(EncodedStringCache.GetString849()+baseAtts[1], ColorTag.Tone1);
            // This compares against the projected tempLevel, so a row the current selection would
            // unlock is already drawn in normal colour. Rows still out of reach get Tone21 and a
            // note with their unlock level.
            if (unLockList[i - 1].UnLockLevel > tempLevel)
            {
                attColor = ColorTag.Tone21;
                valueString = new LocalizedText2(EncodedStringCache.GetString849()+ baseAtts[1], attColor)
                                + new LocalizedText2(EncodedStringCache.GetString3997()+ unLockList[i - 1].UnLockLevel.ToString() + EncodedStringCache.GetString974() , ColorTag.Tone33);
            }
            att.FindChild(EncodedStringCache.GetString735()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(baseAtts[0], attColor));
            att.FindChild(EncodedStringCache.GetString338()).GetComponent<QMUILabelExtend>().SetText(valueString);
        }

        // Rows were toggled above, so the table is laid out again to close the gaps.
        attTable.GetComponent<UITable>().Reposition();
    }
    //待消耗金币
    void FillConsume()
    {
        // Draws the consume slots from the selection list, then the exp and gold totals.
        int MAX_LEVEL = QMConfigCenter.Instance.JewelryExperienceConfigManager.MAX_LEVEL;

        Transform rightBottom = mTran.FindChild(EncodedStringCache.GetString4103());
        //几个消耗物
        Transform strengthenTable = rightBottom.FindChild(EncodedStringCache.GetString4104());
        for (int i = 1; i <= SELECT_MAX_COUNT; i++)
        {
            Transform consumeItem = strengthenTable.FindChild(EncodedStringCache.GetString727() + i.ToString());

            // Assigning onClick replaces the earlier handler, so rebinding on every redraw does
            // not stack calls.
            UIEventListener.Get(consumeItem.gameObject).onClick = OnConsumeItemClick;

            JewelryItem2 jewelry = null;
            if (i - 1 < mConsumeJewlryList.Count)
            {
                jewelry = mConsumeJewlryList[i - 1];
            }
            
            Transform addSign = consumeItem.FindChild(EncodedStringCache.GetString4105());
            UITexture addSignTex = addSign.GetComponent<UITexture>();
            // The colour set here and the zero-duration Begin force the add sign to full alpha,
            // then a one-second ping-pong fade from 1 to 0 restarts on every redraw.
            Color tempColor = addSignTex.color;
            tempColor.a = 1;
            addSignTex.color = tempColor;
            TweenAlpha.Begin(addSign.gameObject, 0, 1);
            TweenAlpha ta = TweenAlpha.Begin(addSign.gameObject, 1f, 0f);
            ta.from = 1;
            ta.to = 0;
            ta.style = UITweener.Style.PingPong;

            if (jewelry == null)
            {
                consumeItem.FindChild(EncodedStringCache.GetString4105()).gameObject.SetActive(true);
                consumeItem.FindChild(EncodedStringCache.GetString4106()).gameObject.SetActive(false);
                consumeItem.FindChild(EncodedStringCache.GetString4107()).gameObject.SetActive(false);
                // At max level the fade is switched off on empty slots, since no item can be
                // added.
                if (((EquipmentBase)mJewelry).GetLevel() >= MAX_LEVEL)
                {
                    ta.enabled = false;
                }
                consumeItem.FindChild(EncodedStringCache.GetString4108()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetString1220();
            }
            else
            {
                consumeItem.FindChild(EncodedStringCache.GetString4106()).gameObject.SetActive(true);
                // The delete handler reads this slot's number back from the slot object's name.
                UIEventListener.Get(consumeItem.FindChild(EncodedStringCache.GetString4106()).gameObject).onClick = OnDeleteBtnClick;
                consumeItem.FindChild(EncodedStringCache.GetString4107()).gameObject.SetActive(true);
                consumeItem.FindChild(EncodedStringCache.GetString4105()).gameObject.SetActive(false);
                QMUITextureLoader icon = consumeItem.FindChild(EncodedStringCache.GetString4107()).GetComponent<QMUITextureLoader>();
                icon.StartLoad(ResourceType.TextureAlpha , jewelry.ItemName());

                UISprite kuang = consumeItem.FindChild(EncodedStringCache.GetString4108()).GetComponent<UISprite>();
                QMNGUITools.SetItemQuality(kuang, jewelry.GetQuality());
            }
        }

        rightBottom.FindChild(EncodedStringCache.GetString4109()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13531, ColorTag.Tone1));
        rightBottom.FindChild(EncodedStringCache.GetString4110()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mGetExp.ToString(), ColorTag.Tone9));
        // Gold cost is passed as the format argument of localized text 15039.
        rightBottom.FindChild(EncodedStringCache.GetString4111()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdColoredFormat(15039 , ColorTag.Tone1 , new object[]{mConsumeGold}));
        rightBottom.FindChild(EncodedStringCache.GetString4112()).GetComponent<QMUILabelExtend>().SetText(string.Empty);
    }
    void OnPromptPress(GameObject go , bool isPress)
    {
        LocalizedText2 tip = new LocalizedText2(13491, ColorTag.Tone1);
        // isPress is passed straight through, so the tip shows while pressed and is handled again
        // on release.
        TipsManager.GetInstance().Show(go, isPress, tip, 22, 300);
    }

    /// <summary>
    /// Any slot click opens the select panel with the whole current list. The panel returns its
    /// choice through SetSelectConsumeList. At max level only a notice is shown.
    /// </summary>
    void OnConsumeItemClick(GameObject go)
    {
        int MAX_LEVEL = QMConfigCenter.Instance.JewelryExperienceConfigManager.MAX_LEVEL;
        if (((EquipmentBase)mJewelry).GetLevel() >= MAX_LEVEL)
        {
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202148), ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }

        mSelectPanel.SetActive(true);
        mWarningPanel.SetActive(false);
        mSelectPanel.GetComponent<JewelryStrengthenSelectPanel>().Init(mJewelry, mConsumeJewlryList, SetSelectConsumeList);
    }
    void OnDeleteBtnClick(GameObject go)
    {
        // The slot object is the button's grandparent and is named the slot prefix plus a number;
        // for example, the third slot parses to 3 and removes entry 2. A name that does not parse,
        // or a number past the end of the list, changes nothing.
        string text = go.transform.parent.parent.name;
        int jewelryIndex = 0;
        if (int.TryParse(text.Substring(EncodedStringCache.GetString727().Length), out jewelryIndex) && jewelryIndex - 1 < mConsumeJewlryList.Count)
        {
            mConsumeJewlryList.RemoveAt(jewelryIndex - 1);

            GetComsumeGoldAddExp();
            FillJewelryAttribute();
            FillConsume();
        }
    }
    //计算消耗的金币和经验
    void GetComsumeGoldAddExp()
    {
        // Totals are rebuilt from zero on each call. Per item: gold adds NeedConsumeGold; exp adds
        // OfferExperience plus the item's own exp and, when ItemCount() > 0, OfferExperience times
        // the refine-config count. For example, offer 50, own exp 30 and count 2 give 50 + 30 +
        // 100 = 180.
        mConsumeGold = 0;
        mGetExp = 0;
        for(int i = 0 ; i < mConsumeJewlryList.Count;i++)
        {
            JewelryItem2 jewelry = mConsumeJewlryList[i];
            if(jewelry != null)
            {
                mConsumeGold += jewelry.ObtainedTime().NeedConsumeGold;
                mGetExp += jewelry.ObtainedTime().OfferExperience;
                mGetExp += ((EquipmentBase)jewelry).GetExp();
                if(jewelry.ItemCount() > 0)
                {
                    int count = QMConfigCenter.Instance.JewelryRefineConfigManager.GetJewelryRefineConsumeJewCount(jewelry.ItemCount(), jewelry.GetQuality(), ((EquipmentBase)jewelry).ItemCount);
                    mGetExp += jewelry.ObtainedTime().OfferExperience * count;
                }
            }
        }
    }
    /// <summary>
    /// Replaces the selection with the panel's result, recomputes the totals and redraws everything
    /// except the unchanged icon block.
    /// </summary>
    public void SetSelectConsumeList(List<JewelryItem2> list)
    {
        mConsumeJewlryList.Clear();
        mConsumeJewlryList.AddRange(list);

        GetComsumeGoldAddExp();
        FillJewelryAttribute();
        FillConsume();
    }
    void OnStrengthenBtnClick(GameObject go)
    {
        // Checks run in this order: warning panel open, max level, empty selection, then not
        // enough gold, which switches to the market screen instead of sending. Next, any selected
        // item with ItemType() false and purple quality opens the warning panel. Otherwise the
        // request is sent at once.
        if (mWarningPanel.activeSelf == true)
            return;
        int MAX_LEVEL = QMConfigCenter.Instance.JewelryExperienceConfigManager.MAX_LEVEL;
        if (((EquipmentBase)mJewelry).GetLevel() >= MAX_LEVEL)
        {
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202148), ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }

        if (mConsumeJewlryList.Count <= 0)
        {
            NoticeManager.Instance.PopNotice(string.Empty , 13533,ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }
        //银币是否充足
        if (mConsumeGold > GameContext.Instance().GetManorData().GetGold())
        {
            //跳入市场界面
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE, SCREEN_TYPE.SCREEN_BATTLE_MARKET);

            return;
        }

        // The first matching item opens the warning panel with SendStrengthenMsg as its callback
        // and returns, leaving the selection untouched until the player confirms.
        for (int i = 0; i < mConsumeJewlryList.Count; i++)
        {
            if (mConsumeJewlryList[i].ItemType() == false && mConsumeJewlryList[i].GetQuality() == ITEM_QUALITY.ITEM_QUALITY_PURPLE)
            {
                if (mWarningPanel.activeSelf == false)
                {
                    mWarningPanel.SetActive(true);
                    mWarningPanel.GetComponent<JewelryStrengthenWarningPanel>().RegisterWarningDelegate(SendStrengthenMsg);
                    return;
                }
            }
        }

        //没有需要警告的道具直接消息
        SendStrengthenMsg();
    }
    void SendStrengthenMsg()
    {
        // FightIndex −1 marks an unequipped item; only an equipped item with a hero found at that
        // index gets its power saved for StrengthenEffect.
        if(((EquipmentBase)mJewelry).FightIndex != -1)
        {
            Hero soldier = GameContext.Instance().GetManorData().GetSoldierByIndex((FIGHT_EQUIP_INDEX)((EquipmentBase)mJewelry).FightIndex);
            if(soldier != null)
            {
                mOldFightPower = soldier.Power();
            }
        }
        List<int> consumeJewelryIndexs = new List<int>();
        for (int i = 0; i < mConsumeJewlryList.Count; i++)
        {
            // The request identifies the target and each consumed item by bag slot id.
            consumeJewelryIndexs.Add(((ItemBase)mConsumeJewlryList[i]).SlotId());
        }
        AnalyticsManager.Instance().SetGoldConsume(AnalyticsCategory.JewelryStrengthen , string.Empty);
        AnalyticsManager.Instance().SetItemConsume(AnalyticsAction.JewelryStrengthen , string.Empty);
        TrinketStrengthRequest.Send(((ItemBase)mJewelry).SlotId() , consumeJewelryIndexs);

        // The selection is cleared right after sending but not redrawn here; RefreshEquipLevel
        // redraws when the item's attributes change.
        mConsumeJewlryList.Clear();
    }

    /// <summary>
    /// Auto-fill: collects bag jewelry with the same ItemCount() as the target, unequipped, in
    /// another slot, with ItemType() true and not already selected. It then sorts the candidates
    /// and appends them until the selection reaches SELECT_MAX_COUNT.
    /// </summary>
    void OnAddBtnClick(GameObject go)
    {
        int MAX_LEVEL = QMConfigCenter.Instance.JewelryExperienceConfigManager.MAX_LEVEL;
        if (((EquipmentBase)mJewelry).GetLevel() >= MAX_LEVEL)
        {
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202148) , ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }

        BagContainer itemDatas = GameContext.Instance().GetManorData().GetBagManager().GetBag(GameConfig.QMBagType.BAG_JEWELRY_TYPE);
        List<JewelryItem2> tempList = new List<JewelryItem2>();
        for(int i = 0; i < itemDatas.Items().Count;i++)
        {
            BagSlot item = itemDatas.Items()[i];
            JewelryItem2 jewelry = item.Item() as JewelryItem2;
            if(jewelry != null && ((EquipmentBase)jewelry).ItemCount() == ((EquipmentBase)mJewelry).ItemCount() && ((EquipmentBase)jewelry).FightIndex == -1 && //同类，未装备的物品
                ((ItemBase)jewelry).SlotId()!= ((ItemBase)mJewelry).SlotId() && jewelry.ItemType() == true && //排除这件物品
                mConsumeJewlryList.Contains(jewelry) == false)       //排除已添加的道具
            {
                tempList.Add(jewelry);
            }
        }
        //排序
        tempList.Sort(CompareJewelryInfo);

        // The cap counts items already selected; for example, 3 selected and 4 candidates means
        // only the first 2 sorted candidates are added.
        for(int i = 0 ; i < tempList.Count;i++)
        {
            if(mConsumeJewlryList.Count >= SELECT_MAX_COUNT)
            {
                break;
            }
            mConsumeJewlryList.Add(tempList[i]);
        }
        // Zero here means nothing was selected before and no candidate matched.
        if(mConsumeJewlryList.Count == 0)
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732() , 13534 , ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }
        GetComsumeGoldAddExp();
        FillJewelryAttribute();
        FillConsume();
    }
    /// <summary>
    /// Orders IsSpecial items first, then lower quality, then lower level, then lower ItemCount();
    /// full ties return 0 and keep no guaranteed relative order under List.Sort.
    /// </summary>
    int CompareJewelryInfo(JewelryItem2 left, JewelryItem2 right)
    {
        if(left.ObtainedTime().IsSpecial == true && right.ObtainedTime().IsSpecial == false)
        {
            return -1;
        }
        if (left.ObtainedTime().IsSpecial == false && right.ObtainedTime().IsSpecial == true)
        {
            return 1;
        }
        //品质
        if (left.GetQuality() < right.GetQuality())
        {
            return -1;
        }
        else if (left.GetQuality() > right.GetQuality())
        {
            return 1;
        }
        //等级
        if (((EquipmentBase)left).GetLevel() < ((EquipmentBase)right).GetLevel())
        {
            return -1;
        }
        else if (((EquipmentBase)left).GetLevel() > ((EquipmentBase)right).GetLevel())
        {
            return 1;
        }
        //强化次数
        if (left.ItemCount() < right.ItemCount())
        {
            return -1;
        }
        else if (left.ItemCount() > right.ItemCount())
        {
            return 1;
        }
        return 0;
    }

    void OnCloseClick(GameObject go)
    {
        // Returns to the screen recorded by SetSourceType, which is SCREEN_NONE after a disable.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_JEWELRY_INFO, mSourceType);
    }
}
