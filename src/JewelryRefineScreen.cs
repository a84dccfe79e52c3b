/*
 * Runs the jewelry refine panel. Init binds one jewel, subscribes to its attribute changes and
 * calls init(), which draws either the max-stage view or the current-stage and next-stage cards
 * plus the cost list. FillRefineConsumeList and FillConsumeItem lay out and fill each cost slot,
 * and DegreeItemNotEnough records the first shortage in mDegreeItemNotEnougy. OnRefineBtnClick
 * reads that field to choose a prompt; otherwise it picks spare unworn, unrefined copies of the
 * same jewel and sends TrinketRefineRequest. When the jewel's attributes change, RefreshEquipLevel
 * plays RefineEffect, which pops the attribute and power gains, and then redraws; a jewelry
 * resource sync clears the shortage and refills the costs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using GameProtocol;
using GameConfig;
using Activities;
using App.Smithy;
using Battle2;
using Buffs;
using Display;
using IntroBehaviours;
using ProgressRequests;
using Traps;

/// <summary>
/// Every widget is reached by FindChild with a fixed path under RightBG, so renaming a child in the
/// prefab makes its lookup return null and the next call on it fail.
/// </summary>
[Obfuscation(Exclude = true)]
public class JewelryRefineScreen : BaseUI
{
    /// <summary>
    /// 自己的transform
    /// </summary>
    Transform mTran;

    /// <summary>
    /// 需要精炼的珠宝
    /// </summary>
    JewelryItem2 mJewelry;

    /// <summary>
    /// First resource type found short while the costs were filled; ERT_NULL means nothing is
    /// short. DegreeItemNotEnough only sets it while it is still ERT_NULL, so the first shortage
    /// wins until Init or a jewelry resource sync resets it. OnRefineBtnClick shows a prompt for it
    /// instead of sending a request.
    /// </summary>
    ECONOMY_RESOURCE_TYPE mDegreeItemNotEnougy = ECONOMY_RESOURCE_TYPE.ERT_NULL;

    /// <summary>
    /// 旧的精炼等级
    /// </summary>
    int mOldStage;

    /// <summary>
    /// 旧的战力
    /// </summary>
    int mOldFightPower;

    /// <summary>
    /// Chosen in FillConsumeItem from the required prop's quality, with gold quality getting its
    /// own text. OnRefineBtnClick shows it when the recorded shortage is ERT_Prop.
    /// </summary>
    LocalizedText2 mPropNotEnoughPrompt;

    /// <summary>
    /// 关闭窗口时的回调，多次关闭不重复调用
    /// </summary>
    public UIEventListener.VoidDelegate OnCloseScreen;

    /// <summary>
    /// Caches the transform and wires the click and press handlers once. Every later FindChild goes
    /// through mTran, so it must be set before LogicOnEnable or Init run.
    /// </summary>
    private void Awake()
    {
        mTran = transform;
        Transform lRefineTran = mTran.FindChild("RightBG/Refine");
        // The refine button label is fixed text, so it is set only here and not on each redraw.
        lRefineTran.FindChild("NumLabel/Label_Num").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13537, ColorTag.Tone1));
        UIEventListener.Get(lRefineTran.gameObject).onClick = OnRefineBtnClick;

        UIEventListener.Get(mTran.FindChild("RightBG/CloseBtn").gameObject).onClick = OnCloseClick;
        UIEventListener.Get(mTran.FindChild("RightBG/Prompt/ImportantCheck").gameObject).onPress = OnPromptPress;
    }
    protected override void LogicOnEnable()
    {
        // Hides the stage-up prompt left over from a RefineEffect that was cut short when the
        // screen closed.
        mTran.FindChild("RightBG/Prompt/Check").gameObject.SetActive(false);
        // Paired with the removal in LogicOnDisable so that ResourceRefresh runs only while the
        // screen is shown.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSGID_SC_SyncResource, ResourceRefresh);
        EndLogic();
    }
    protected override void LogicOnDisable()
    {
        // Unhooks the jewel so its attribute changes stop starting coroutines on a disabled
        // screen; Init hooks it again.
        if (mJewelry != null)
        {
            mJewelry.RemoveAttributeListener(RefreshEquipLevel);
        }
        mSourceType = SCREEN_TYPE.STO_Null;
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSGID_SC_SyncResource, ResourceRefresh);

        // Fires the close callback at most once and then clears it, so a second disable does
        // nothing until a new callback is assigned.
        if (OnCloseScreen != null)
        {
            OnCloseScreen(null);
            OnCloseScreen = null;
        }
    }
    /// <summary>
    /// Converts the raw id from the sync message to a resource type; only a jewelry currency change
    /// triggers a refill, and other resources are ignored.
    /// </summary>
    private void ResourceRefresh(int result, object obj)
    {
        int lResult = result;
        ECONOMY_RESOURCE_TYPE lType = ConfigTypeConverter.ConvertResourceType(lResult);
        if (lType == ECONOMY_RESOURCE_TYPE.ERT_Jewelry)
        {
            //重置这些数据，从新判断资源是否是否足够
            mDegreeItemNotEnougy = ECONOMY_RESOURCE_TYPE.ERT_NULL;
            // Clearing first lets the refill record shortages again from scratch; without the
            // reset, a shortage fixed by the sync would still block the refine button.
            FillRefineConsumeList();
        }
    }

    /// <summary>
    /// Init the specified jewelry.
    /// </summary>
    /// <param name="jewelry">Jewelry.</param>
    public void Init(JewelryItem2 jewelry)
    {
        // Unhooks the previous jewel before swapping, so its later changes no longer redraw this
        // screen.
        if (mJewelry != null)
        {
            mJewelry.RemoveAttributeListener(RefreshEquipLevel);
        }
        mJewelry = jewelry;
        mJewelry.AddAttributeListener(RefreshEquipLevel);
        // Baseline stage that RefineEffect compares against to detect a gain.
        mOldStage = mJewelry.ItemCount();
        // Zero means "no power recorded", so no power line is shown until a click on a worn jewel
        // stores the hero's power.
        mOldFightPower = 0;
        mDegreeItemNotEnougy = ECONOMY_RESOURCE_TYPE.ERT_NULL;
        init();
    }

    public void SetSourceType(SCREEN_TYPE type)
    {
        // Screen to return to on close; LogicOnDisable resets it to STO_Null.
        mSourceType = type;
    }

    /// <summary>
    /// 装备属性刷新时,刷新整个界面
    /// </summary>
    private void RefreshEquipLevel()
    {
        // The coroutine starts first and reads mOldStage and the jewel before its first yield,
        // then init() redraws the panel for the new stage.
        StartCoroutine(RefineEffect());
        AudioPlayer.Instance.PlayAudio(100);
        init();
    }

    /// <summary>
    /// 精炼结果效果
    /// </summary>
    /// <returns>The effect.</returns>
    private IEnumerator RefineEffect()
    {
        // Runs only when the stage rose above mOldStage; an attribute change without a stage gain
        // goes straight to the final yield.
        if (mJewelry.ItemCount() > mOldStage)
        {
            // The old config must be fetched before mOldStage is overwritten two lines below.
            JewelryRefineConfig oldConfig = QMConfigCenter.Instance.JewelryRefineConfigManager.GetJewelryRefineConfig(mOldStage, mJewelry.GetQuality(), ((EquipmentBase)mJewelry).ItemCount);
            JewelryRefineConfig newConfig = QMConfigCenter.Instance.JewelryRefineConfigManager.GetJewelryRefineConfig(mJewelry.ItemCount(), mJewelry.GetQuality(), ((EquipmentBase)mJewelry).ItemCount);

            // Moves the baseline so the next attribute change is compared with this stage.
            mOldStage = mJewelry.ItemCount();
            //等级提升飘字提示
            Transform lPromptTran = mTran.FindChild("RightBG/Prompt/Check");
            lPromptTran.gameObject.SetActive(true);
            TweenScale lTs = lPromptTran.GetComponent<TweenScale>();
            lTs.Reset();
            lTs.Play(true);
            yield return new WaitForSeconds(0.3f);
            List<List<PicTextItem>> lPicTexList = new List<List<PicTextItem>>();
            Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> lNewAttList;
            Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> lOldAttList;
            // Integer bonuses are used when the new config has any; otherwise the percent bonuses
            // of both configs are scaled by 1000 and truncated, e.g. 0.025 becomes 25.
            if (newConfig.GetAddIntAttributeList().Count > 0)
            {
                lNewAttList = newConfig.GetAddIntAttributeList();
                lOldAttList = oldConfig.GetAddIntAttributeList();
            }
            else
            {
                lNewAttList = new Dictionary<SOLDIER_ATTRIBUTE_TYPE, int>();
                foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, float> lPair in newConfig.GetAddPercentAttributeList())
                {
                    lNewAttList.Add(lPair.Key, (int)(lPair.Value * 1000f));
                }

                lOldAttList = new Dictionary<SOLDIER_ATTRIBUTE_TYPE, int>();
                foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, float> lPair in oldConfig.GetAddPercentAttributeList())
                {
                    lOldAttList.Add(lPair.Key, (int)(lPair.Value * 1000f));
                }
            }
            foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, int> lpair in lNewAttList)
            {
                List<PicTextItem> lAttPicList = new List<PicTextItem>();
                // Chooses the icon for the attribute; an attribute type not listed gets no icon
                // but still gets its value line.
                switch (lpair.Key)
                {
                    case SOLDIER_ATTRIBUTE_TYPE.SAT_PHYSICAL_ATTACK:
                        lAttPicList.Add(new PicTextItem("SceneFight/attackicon"));
                        break;
                    case SOLDIER_ATTRIBUTE_TYPE.SAT_MAGICAL_ATTACK:
                        lAttPicList.Add(new PicTextItem("SceneFight/wizardicon"));
                        break;
                    case SOLDIER_ATTRIBUTE_TYPE.SAT_HP:
                        lAttPicList.Add(new PicTextItem("SceneFight/hpicon"));
                        break;
                    case SOLDIER_ATTRIBUTE_TYPE.SAT_MP:
                        lAttPicList.Add(new PicTextItem("SceneFight/hpicon"));
                        break;
                    case SOLDIER_ATTRIBUTE_TYPE.SAT_PHYSICAL_DEFENCE:
                        lAttPicList.Add(new PicTextItem("SceneFight/magicdefenceicon"));
                        break;
                    case SOLDIER_ATTRIBUTE_TYPE.SAT_MAGICAL_DEFENCE:
                        lAttPicList.Add(new PicTextItem("SceneFight/defenceicon"));
                        break;
                    case SOLDIER_ATTRIBUTE_TYPE.SAT_SPEED:
                        lAttPicList.Add(new PicTextItem("SceneFight/speedicon"));
                        break;
                }
                // The gain is the new value minus the old one, e.g. 120 against 100 shows 20. A
                // key missing from the old list counts its whole new value, and gains of zero or
                // less add no line.
                int lAddValue = lpair.Value;
                if (lOldAttList.ContainsKey(lpair.Key))
                {
                    lAddValue -= lOldAttList[lpair.Key];
                }

                if (lAddValue <= 0)
                {
                    continue;
                }


                lAttPicList.Add(new PicTextItem(lAddValue.ToString(), Tier.Partial));
                lPicTexList.Add(lAttPicList);
            }
            //战力改变的飘字提示
            if (mOldFightPower != 0)
            {
                // The hero wearing the jewel is compared with the power stored at click time, e.g.
                // 5000 to 5120 shows 120 with Battleforce2 and Tier.Partial, while a drop shows
                // its absolute value with Battleforce and Tier.Overflow.
                Hero lSoldier = GameContext.Instance().Player().GetEquipHero((FIGHT_EQUIP_INDEX)((EquipmentBase)mJewelry).FightIndex);
                int lFightPowerAdd = lSoldier.Power() - mOldFightPower;
                if (lFightPowerAdd != 0)
                {
                    List<PicTextItem> lFightPowerAddPicList = new List<PicTextItem>();
                    lFightPowerAddPicList.Add(new PicTextItem(lFightPowerAdd > 0 ? "Icon_Jewelry/Battleforce2" : "Icon_Jewelry/Battleforce"));
                    lFightPowerAddPicList.Add(new PicTextItem(Mathf.Abs(lFightPowerAdd).ToString(), lFightPowerAdd > 0 ? Tier.Partial : Tier.Overflow));
                    lPicTexList.Add(lFightPowerAddPicList);
                }
            }
            // Pops one notice line per list entry, raised 10 units above the default position.
            NoticeManager.Instance.PopNotice("SceneFight/altar_02_eff_bg3", lPicTexList, new Vector3(0, 10, 0));
            // Keeps the stage-up prompt visible for 0.7 seconds per line, e.g. 3 lines give 2.1
            // seconds, before hiding it.
            yield return new WaitForSeconds(0.7f * lPicTexList.Count);
            lPromptTran.gameObject.SetActive(false);
        }
        yield return 0;
    }

    private void init()
    {
        // At or above the max stage, the cost list, OldIcon and FullLevel are hidden, and the
        // single card shows the max-stage label and moves to x = -50.
        if (mJewelry.ItemCount() >= QMConfigCenter.Instance.JewelryRefineConfigManager.MAX_JEWELRY_REFINE_STAGE)
        {
            mTran.FindChild("RightBG/OldIcon").gameObject.SetActive(false);
            mTran.FindChild("RightBG/FullLevel").gameObject.SetActive(false);
            mTran.FindChild("RightBG/ComsumerList").gameObject.SetActive(false);
            mTran.FindChild("RightBG/NewIconLevelMax/Background/Label_Text").gameObject.SetActive(true);
            mTran.FindChild("RightBG/NewIconLevelMax/Background/Label_Text").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13538, ColorTag.Tone9));
            mTran.FindChild("RightBG/NewIconLevelMax").localPosition = new Vector3(-50, 1, 0);
            FillJewelryIcon(mTran.FindChild("RightBG/NewIconLevelMax"), true);
        }
        else
        {
            // Below max, the cards are restored and NewIconLevelMax moves back to x = -187.4.
            // NewIconLevelMax shows the current stage (isLeft true), OldIcon shows the next stage
            // (isLeft false), and then the costs are refilled.
            mTran.FindChild("RightBG/OldIcon").gameObject.SetActive(true);
            mTran.FindChild("RightBG/ComsumerList").gameObject.SetActive(true);
            mTran.FindChild("RightBG/FullLevel").gameObject.SetActive(true);
            mTran.FindChild("RightBG/NewIconLevelMax/Background/Label_Text").gameObject.SetActive(false);
            mTran.FindChild("RightBG/NewIconLevelMax").localPosition = new Vector3(-187.4f, 1, 0);
            FillJewelryIcon(mTran.FindChild("RightBG/NewIconLevelMax"), true);
            FillJewelryIcon(mTran.FindChild("RightBG/OldIcon"), false);
            FillRefineConsumeList();
        }
    }

    /// <summary>
    /// Fills one card from mJewelry. isLeft true uses the current stage and false uses the stage
    /// plus one; that stage drives the name suffix, the stars and the attribute shown.
    /// </summary>
    private void FillJewelryIcon(Transform parent, bool isLeft)
    {
        Transform lIconTran = parent.FindChild("BG");
        QMUITextureLoader lIconLoader = lIconTran.FindChild("Icon").GetComponent<QMUITextureLoader>();
        lIconLoader.StartLoad(ResourceType.TextureAlpha, mJewelry.ItemName());
        UISprite lBgSprite = lIconTran.FindChild("Background").GetComponent<UISprite>();
        QMNGUITools.SetItemQuality(lBgSprite, mJewelry.GetQuality());
        ColorTag lStyle = QMNGUITools.GetFontColorByQuality(mJewelry.GetQuality());
        QMUILabelExtend lName = lIconTran.FindChild("Name").GetComponent<QMUILabelExtend>();
        LocalizedText2 lStr = new LocalizedText2(mJewelry.GetMaxStack(), lStyle);
        if (isLeft)
        {
            // The current-stage card adds a stage suffix only above stage 0, while the next-stage
            // card always adds one.
            if (mJewelry.ItemCount() > 0)
            {
                lStr += new LocalizedText2("JewelryQualityLvStringFormat" + mJewelry.ItemCount().ToString(), lStyle);
            }
        }
        else
        {
            lStr += new LocalizedText2("JewelryQualityLvStringFormat" + (mJewelry.ItemCount() + 1).ToString(), lStyle);
        }
        lName.SetText(lStr);
        lName.effectColor = QMNGUITools.GetEquipQualityEffectColor(mJewelry.GetQuality());
        lIconTran.FindChild("BattlePower").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13486, ColorTag.Tone1));
        lIconTran.FindChild("FightPowerValue").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mJewelry.ItemId().ToString(), ColorTag.Tone9));

        Transform lStarList = parent.FindChild("StarList");
        Transform lStarTran = lStarList.FindChild("S");
        // Stars 1 through lLevel get the filled sprite and the rest the empty one, e.g. level 3
        // fills Star1 to Star3 of ten. Levels above 10 fill all ten stars.
        int lLevel = isLeft ? mJewelry.ItemCount() : mJewelry.ItemCount() + 1;
        for (int i = 1; i <= 10; i++)
        {
            Transform lStar = lStarTran.FindChild("Star" + i.ToString());
            if (i <= lLevel)
            {
                lStar.GetComponent<UISprite>().spriteName = "blue_star";
            }
            else
            {
                lStar.GetComponent<UISprite>().spriteName = "bar_k003";
            }
        }

        Transform lAttTran = lStarList.FindChild("Att");
        lAttTran.FindChild("AppendLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13487, ColorTag.Tone7));
        int lStage = lLevel;
        // Stage 0 has no config of its own for display, so stage 1 is looked up. The current-stage
        // card then replaces the value with the unopened text.
        if (lStage == 0)
        {
            lStage = 1;
        }
        JewelryRefineConfig lJewelryrefineConfig = QMConfigCenter.Instance.JewelryRefineConfigManager.GetJewelryRefineConfig(lStage, mJewelry.GetQuality(), ((EquipmentBase)mJewelry).ItemCount);
        Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> lIntAttList = lJewelryrefineConfig.GetAddIntAttributeList();
        Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> lFloatAttList = lJewelryrefineConfig.GetAddPercentAttributeList();
        // Integer bonuses take priority over percent ones. Each pair writes the same two labels,
        // so only the last enumerated pair stays visible.
        if (lIntAttList.Count > 0)
        {
            foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, int> pair in lIntAttList)
            {
                string[] lAttrValue = mJewelry.BuildAttrTexts(mJewelry.CreateAttrInfo(pair.Key, new TupleClass<int>(pair.Value)), null, true);
                lAttTran.FindChild("PropList/Label_Prop").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(lAttrValue[0], ColorTag.Tone1));
                LocalizedText2 lValueStr = new LocalizedText2("JewelryQualityLvStringFormat" + lAttrValue[1], ColorTag.Tone1);
                if (isLeft && mJewelry.ItemCount() == 0)
                {
                    lValueStr = new LocalizedText2("JewelryUnopenSymbol", ColorTag.Tone1);
                }
                lAttTran.FindChild("PropList/Label_Value").GetComponent<QMUILabelExtend>().SetText(lValueStr);
            }
        }
        else if (lFloatAttList.Count > 0)
        {
            foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, float> pair in lFloatAttList)
            {
                string[] lAttrValue = mJewelry.BuildAttrTexts(mJewelry.CreateAttrInfo(pair.Key, new TupleClass<float>(pair.Value)), null, true);
                lAttTran.FindChild("PropList/Label_Prop").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(lAttrValue[0], ColorTag.Tone1));
                LocalizedText2 lValueStr = new LocalizedText2("JewelryQualityLvStringFormat" + lAttrValue[1], ColorTag.Tone1);
                if (isLeft && mJewelry.ItemCount() == 0)
                {
                    lValueStr = new LocalizedText2("JewelryUnopenPercent", ColorTag.Tone1);
                }
                lAttTran.FindChild("PropList/Label_Value").GetComponent<QMUILabelExtend>().SetText(lValueStr);

            }
        }
    }
    /// <summary>
    /// Builds the cost row for the current stage's config. Slot 0 is the jewel itself when
    /// ConsumeThisCount is positive, and the other slots map to ComsumeItems in order.
    /// </summary>
    private void FillRefineConsumeList()
    {
        JewelryRefineConfig lRefineConfig = QMConfigCenter.Instance.JewelryRefineConfigManager.GetJewelryRefineConfig(mJewelry.ItemCount(), mJewelry.GetQuality(), ((EquipmentBase)mJewelry).ItemCount);
        List<JewelryRefineConsumeItem> lRefineConsumeList = lRefineConfig.ComsumeItems;
        int lItemCount = lRefineConsumeList.Count;
        // One extra slot shows the copies of the jewel that are consumed.
        if (lRefineConfig.ConsumeThisCount > 0)
        {
            ++lItemCount;
        }
        Transform lConsumeGric = mTran.FindChild("RightBG/ComsumerList");
        // Asks for exactly lItemCount children under the cost grid to position and fill.
        List<GameObject> lItemList = GameUtility.GetOrCreateChildObjects(lConsumeGric, lItemCount);
        // 居中计算
        //一个装备的显示
        for (int i = 0; i < lItemList.Count; ++i)
        {
            // Centering, e.g. 3 items give x = -150, 0, 150, and 4 items give -(4/2 - 1) * 150 -
            // 80 = -230, then -80, 70, 220.
            if (lItemCount % 2 == 0)
            {
                lItemList[i].transform.localPosition = new Vector3((-(lItemCount / 2 - 1)) * 150 - 80 + i * 150, 0, 0);
            }
            else
            {
                lItemList[i].transform.localPosition = new Vector3((-(lItemCount - 1) / 2) * 150 + i * 150, 0, 0);
            }
        }
        // 第一个每次精炼消耗本体的数量(精炼石)
        if (lItemCount > 0 && lRefineConfig.ConsumeThisCount > 0)
        {
            // Slot 0 shows the jewel's own icon and quality frame with the number of spare copies
            // against the number required.
            Transform lPromptTran = lItemList[0].transform.FindChild("ItemBG");
            QMUITextureLoader lIconLoader = lItemList[0].transform.FindChild("Icon").GetComponent<QMUITextureLoader>();
            UISprite lBgSprite = lItemList[0].transform.FindChild("QualityBackground").GetComponent<UISprite>();
            QMNGUITools.SetItemQuality(lBgSprite, mJewelry.GetQuality());
            lIconLoader.StartLoad(ResourceType.TextureAlpha, mJewelry.ItemName());
            // The jewel being refined is excluded, e.g. holding 3 copies with a cost of 2 gives 2
            // spare, which is enough.
            int ownItemNum = GameContext.Instance().Player().GetItemThisCount(mJewelry.ItemId()) - 1;//exclude this.
            // A shortage records ERT_Jewelry_Item and draws the owned count in Tone33; otherwise
            // it uses Tone23.
            if (ownItemNum < lRefineConfig.ConsumeThisCount)
            {
                DegreeItemNotEnough(ECONOMY_RESOURCE_TYPE.ERT_Jewelry_Item);
                LocalizedText2 strBld = new LocalizedText2(ownItemNum.ToString(), ColorTag.Tone33) + new LocalizedText2("ModuleEquipCultivate_NameConnector" + lRefineConfig.ConsumeThisCount.ToString(), ColorTag.Tone1);
                lPromptTran.FindChild("NumLabel/Label_Num").GetComponent<QMUILabelExtend>().SetText(strBld);
            }
            else
            {
                LocalizedText2 strBld = new LocalizedText2(ownItemNum.ToString(), ColorTag.Tone23) + new LocalizedText2("ModuleEquipCultivate_NameConnector" + lRefineConfig.ConsumeThisCount.ToString(), ColorTag.Tone1);
                lPromptTran.FindChild("NumLabel/Label_Num").GetComponent<QMUILabelExtend>().SetText(strBld);
            }
            // Resizes the number's background to fit the new label text.
            lPromptTran.GetComponent<BackFitLabel>().OnReSetBackScaleByLabel();
        }
        if (lItemCount > 0)
        {
            // With a self-consume slot present, slot i reads config entry i-1, e.g. slot 1 shows
            // ComsumeItems[0]; otherwise slot i reads entry i.
            int lInit = lRefineConfig.ConsumeThisCount > 0 ? 1 : 0;
            for (int i = lInit; i < lItemList.Count; ++i)
            {
                FillConsumeItem(lItemList[i], lRefineConsumeList[lRefineConfig.ConsumeThisCount > 0 ? i -1 : i]);
            }
        }
    }

    /// <summary>
    /// Shows the help tip while the prompt icon is held and hides it on release.
    /// </summary>
    private void OnPromptPress(GameObject go, bool isPress)
    {
        LocalizedText2 lPrompt = new LocalizedText2(13490, ColorTag.Tone1);
        TipsManager.GetInstance().Show(go, isPress, lPrompt, 22, 300);
    }

    /// <summary>
    /// Keeps only the first shortage reported after a reset; later ones are ignored, so the button
    /// prompt reflects the earliest slot that was short.
    /// </summary>
    private void DegreeItemNotEnough(ECONOMY_RESOURCE_TYPE type)
    {
        if (mDegreeItemNotEnougy == ECONOMY_RESOURCE_TYPE.ERT_NULL)
        {
            mDegreeItemNotEnougy = type;
        }
    }

    /// <summary>
    /// Fills one cost slot: the icon, quality frame, name and owned-against-required label, and it
    /// reports a shortage. An attached JewelryRefineConsumeGo also receives the resource type and
    /// item id.
    /// </summary>
    private void FillConsumeItem(GameObject go, JewelryRefineConsumeItem jrci)
    {
        JewelryRefineConsumeGo lRefineConsume = go.GetComponent<JewelryRefineConsumeGo>();
        ECONOMY_RESOURCE_TYPE lType = ConfigTypeConverter.ConvertResourceType(jrci.iType);
        if (lRefineConsume != null)
        {
            lRefineConsume.Init(lType, jrci.iID);
        }
        Transform lPromptTran = go.transform.FindChild("ItemBG");
        QMUITextureLoader lIconLoader = go.transform.FindChild("Icon").GetComponent<QMUITextureLoader>();
        UISprite lBgSprite = go.transform.FindChild("QualityBackground").GetComponent<UISprite>();
        QMUILabelExtend lLabelName = go.transform.FindChild("Name").GetComponent<QMUILabelExtend>();
        ITEM_QUALITY lTempQuality = ITEM_QUALITY.IQ_WHITE;
        int lOwnNum = 0;
        // Each case sets the icon, quality, owned amount and name. A type outside these four keeps
        // white quality and an owned amount of 0.
        switch (lType)
        {
            case ECONOMY_RESOURCE_TYPE.ERT_Gold:
                lTempQuality = ITEM_QUALITY.IQ_WHITE;
                lIconLoader.StartLoad(ResourceType.TextureLow, "Icon_Jewelry/cost_gold");
                lOwnNum = GameContext.Instance().Player().GetGold();
                lLabelName.SetText(new LocalizedText2(15294, ColorTag.Tone1));
                lLabelName.effectColor = new Color32(64, 54, 44, 255);
                break;
            case ECONOMY_RESOURCE_TYPE.ERT_Jewelry:
                lTempQuality = ITEM_QUALITY.IQ_WHITE;
                lIconLoader.StartLoad(ResourceType.TextureLow, "Icon_Jewelry/cost_jewelry");
                lOwnNum = GameContext.Instance().Player().GetJewel();
                lLabelName.SetText(new LocalizedText2(15293, ColorTag.Tone1));
                lLabelName.effectColor = new Color32(64, 54, 44, 255);
                break;
            case ECONOMY_RESOURCE_TYPE.ERT_Prop:
                PropConfig lProp = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(jrci.iID);
                string lIconName = lProp.Icon;
                lIconLoader.StartLoad(ResourceType.TextureLow, lIconName);

                lTempQuality = lProp.Quality;
                int lPropNum = GameContext.Instance().Player().GetItemThisCount(jrci.iID);
                lOwnNum = lPropNum;
                if (lTempQuality == ITEM_QUALITY.IQ_GOLD)
                {
                    mPropNotEnoughPrompt = new LocalizedText2(13636, ColorTag.Tone9);
                }
                else
                {
                    mPropNotEnoughPrompt = new LocalizedText2(13539, ColorTag.Tone9);
                }
                lLabelName.SetText(new LocalizedText2(lProp.NameId, QMNGUITools.GetFontColorByQuality(lTempQuality)));
                lLabelName.effectColor = QMNGUITools.GetEquipQualityEffectColor(lTempQuality);
                break;
            case ECONOMY_RESOURCE_TYPE.ERT_Jewelry_Item:
                EquipConfig lItem = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(jrci.iID);
                string lName = lItem.Icon;
                lIconLoader.StartLoad(ResourceType.TextureAlpha, lName);

                lTempQuality = lItem.Quality;
                int lItemNum = GameContext.Instance().Player().GetItemThisCount(jrci.iID);
                lOwnNum = lItemNum;
                lLabelName.SetText(new LocalizedText2(lItem.Name, QMNGUITools.GetFontColorByQuality(lTempQuality)));
                lLabelName.effectColor = QMNGUITools.GetEquipQualityEffectColor(lTempQuality);
                break;
        }
        // The quality frame is applied only if this slot has one.
        if (lBgSprite != null)
        {
            QMNGUITools.SetItemQuality(lBgSprite, lTempQuality);
        }
        // Owning fewer than the required count records a shortage and draws the number in Tone33
        // instead of Tone23.
        if (lOwnNum < jrci.iCount)
        {
            DegreeItemNotEnough(ConfigTypeConverter.ConvertResourceType(jrci.iType));
            LocalizedText2 strBld = null;
            // Gold and jewelry currency show only the required amount, while other types show the
            // owned count, the connector text and the required count.
            if (lType != ECONOMY_RESOURCE_TYPE.ERT_Jewelry && lType != ECONOMY_RESOURCE_TYPE.ERT_Gold)
            {
                strBld = new LocalizedText2(lOwnNum.ToString(), ColorTag.Tone33) + new LocalizedText2("ModuleEquipCultivate_NameConnector" + jrci.iCount.ToString());
            }
            else
            {
                strBld = new LocalizedText2(jrci.iCount.ToString(), ColorTag.Tone33);
            }
            lPromptTran.FindChild("NumLabel/Label_Num").GetComponent<QMUILabelExtend>().SetText(strBld);
        }
        else
        {
            LocalizedText2 strBld = null;
            if (lType != ECONOMY_RESOURCE_TYPE.ERT_Jewelry && lType != ECONOMY_RESOURCE_TYPE.ERT_Gold)
            {
                strBld = new LocalizedText2(lOwnNum.ToString(), ColorTag.Tone23) + new LocalizedText2("ModuleEquipCultivate_NameConnector" + jrci.iCount.ToString());
            }
            else
            {
                strBld = new LocalizedText2(jrci.iCount.ToString(), ColorTag.Tone23);
            }
            lPromptTran.FindChild("NumLabel/Label_Num").GetComponent<QMUILabelExtend>().SetText(strBld);
        }
        lPromptTran.GetComponent<BackFitLabel>().OnReSetBackScaleByLabel();
    }

    /// <summary>
    /// Checks run in order: max stage, any recorded shortage, then enough spare copies. Each
    /// failure shows a notice and returns without sending.
    /// </summary>
    private void OnRefineBtnClick(GameObject go)
    {
        if (mJewelry.ItemCount() >= QMConfigCenter.Instance.JewelryRefineConfigManager.MAX_JEWELRY_REFINE_STAGE)
        {
            NoticeManager.Instance.PopNotice(string.Empty, 13538, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }
        // A recorded shortage opens the jewelry store for currency or shows a notice for props and
        // jewel copies. A gold shortage matches no case, so the click only returns.
        if(mDegreeItemNotEnougy != ECONOMY_RESOURCE_TYPE.ERT_NULL)
        {
            switch(mDegreeItemNotEnougy)
            {
                case ECONOMY_RESOURCE_TYPE.ERT_Jewelry:
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.STO_Null, SCREEN_TYPE.STO_JewelryStore);
                    break;
                case ECONOMY_RESOURCE_TYPE.ERT_Prop:
                    NoticeManager.Instance.PopNotice("TipsTitle", mPropNotEnoughPrompt, NoticeStyle.DefaultParam);
                    break;
                case ECONOMY_RESOURCE_TYPE.ERT_Jewelry_Item:
                    NoticeManager.Instance.PopNotice("TipsTitle", LocalizedText2.GetTextById(202145), ColorTag.Tone8, NoticeStyle.DefaultParam);
                    break;
            }
            return;
        }

        JewelryRefineConfig lJewelryRefineConfig = QMConfigCenter.Instance.JewelryRefineConfigManager.GetJewelryRefineConfig(mJewelry.ItemCount(), mJewelry.GetQuality(), ((EquipmentBase)mJewelry).ItemCount);
        // Candidates are the held jewelry items with the same ItemId; the jewel itself is removed
        // first so it cannot consume itself.
        List<ItemBase> lItemList = GameContext.Instance().Player().GetItemListbyID(enItemType.ITEM_TYPE_JEWELRY, mJewelry.ItemId());

        //must not this item. 
        lItemList.Remove(mJewelry);
        //must not wearing items.
        for (int i = 0; i < lItemList.Count; i++)
        {
            // Worn copies (FightIndex not -1) are removed, and i is decremented after RemoveAt so
            // the element that shifts into slot i is still checked.
            JewelryItem2 lItem = lItemList[i] as JewelryItem2;
            if (((EquipmentBase)lItem).FightIndex != -1)
            {
                lItemList.RemoveAt(i);
                i--;
            }
        }

        // Too few unworn copies gives its own notice, separate from the check on refined copies
        // below.
        if (lItemList.Count < lJewelryRefineConfig.ConsumeThisCount)
        {
            NoticeManager.Instance.PopNotice("TipsTitle", LocalizedText2.GetTextById(202146), ColorTag.Tone8, NoticeStyle.DefaultParam);
            return;
        }

        //jewelry with others in it's already pushin cannt be consume for self_refinement.
        for (int i = 0; i < lItemList.Count; i++)
        {
            // Copies already refined (ItemCount() above 0) are also dropped, using the same
            // RemoveAt and i-- pattern.
            JewelryItem2 lItem = lItemList[i] as JewelryItem2;
            if (lItem.ItemCount() > 0)
            {
                lItemList.RemoveAt(i);
                i--;
            }
        }

        if (lItemList.Count < lJewelryRefineConfig.ConsumeThisCount)
        {
            NoticeManager.Instance.PopNotice("TipsTitle", LocalizedText2.GetTextById(202147), ColorTag.Tone8, NoticeStyle.DefaultParam);
            return;
        }


        // The first ConsumeThisCount remaining candidates are consumed, sent by their slot ids.
        List<int> lDegreeItemSerailsIdList = new List<int>();
        for (int i = 0; i < lJewelryRefineConfig.ConsumeThisCount; ++i)
        {
            lDegreeItemSerailsIdList.Add(lItemList[i].SlotId());
        }

        // Records the wearer's power only when the jewel is worn, so RefineEffect can show the
        // power change; an unworn jewel keeps the value 0 and no power line is shown.
        if (((EquipmentBase)mJewelry).FightIndex != -1)
        {
            Hero lSoldier = GameContext.Instance().Player().GetEquipHero((FIGHT_EQUIP_INDEX)((EquipmentBase)mJewelry).FightIndex);
            if (lSoldier != null)
            {
                mOldFightPower = lSoldier.Power();
            }
        }

        AnalyticsManager.Instance().SetGoldConsume(AnalyticsCategory.Jewelry, string.Empty);
        AnalyticsManager.Instance().SetItemConsume(AnalyticsAction.Equip, string.Empty);
        // Sends the jewel's own slot id with the consumed ids; the panel redraws when the jewel's
        // attribute listener fires.
        TrinketRefineRequest.Send(((ItemBase)mJewelry).SlotId(), lDegreeItemSerailsIdList);
    }
    private void OnCloseClick(GameObject go)
    {
        // Returns to the screen stored by SetSourceType, leaving through STO_JewelryPack.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.STO_JewelryPack, mSourceType);

    }
}
