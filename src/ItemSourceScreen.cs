/*
 * Shows where a target item, equipment or hero can be obtained, along with the chip-like prop used
 * to compose it, as a scrollable list of stages with reachable stages first. The public Init
 * resolves the target and chip from config. DareGetSmallLevelList, with GetSourceSmallLevelList,
 * builds mSourceSmallLevelList, and the private Init then redraws the chip panel, the target icon
 * and the source table. The table's reposition callback fills each row, and a row's button opens
 * the level detail or PVE screen. While enabled, the screen listens for compose and mop-up replies
 * and redraws on success; clicking the background sends a compose request when enough chips are
 * held.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameConfig;
using GameProtocol;
using App.Smithy;
using Battle2;
using Display;
using Game.Requests;
using Traps;

  [System.Reflection.ObfuscationAttribute(Exclude=true)]
public class ItemSourceScreen : BaseUI
{
    private const string ITEM_NAME = "item";

    private Transform mTran;

    /// <summary>
    /// The prop consumed to compose the target. It is null when the target has no chip, which hides
    /// the chip panel and makes the compose click do nothing.
    /// </summary>
    private PropConfig mChipsConfig;

    private ECONOMY_RESOURCE_TYPE mTargetType;

    /// <summary>
    /// Zero until the public Init has run, so LogicOnEnable uses it to skip redrawing a screen that
    /// has never been configured.
    /// </summary>
    private int mTargetId;

    /// <summary>
    /// Coloured target name captured by SetTargetIcon and appended to the compose success notice.
    /// While it is null, ComposeSuccess neither shows a notice nor redraws.
    /// </summary>
    private LocalizedText2 mTargetNameStr;

    /// <summary>
    /// Stored by the public Init and read by SetTargetIcon and GetHeroDegreeConsumeHeroCount.
    /// </summary>
    private Hero mSoldier;

    /// <summary>
    /// Fetched once in Awake; a big level's index in this list gives the chapter number shown in a
    /// row title.
    /// </summary>
    private List<QMBigLevelConfig> mAllNormalBigLevels;

    private Transform mPanel;

    private Transform mTable;

    /// <summary>
    /// Row objects under the table. They are sorted top to bottom in OnSourceItemListReposition so
    /// that each row's index matches mSourceSmallLevelList.
    /// </summary>
    private List<GameObject> mSourceItemList;

    /// <summary>
    /// One entry per row: small level id, whether it is reachable, and the source type it came
    /// from. Reachable entries come first.
    /// </summary>
    private List<TupleStruct<int, bool, QMSourceType>> mSourceSmallLevelList;

    /// <summary>
    /// Text ids from TEXT sources, shown as plain lines only when no stage rows exist.
    /// GetSourceSmallLevelList appends to it and DareGetSmallLevelList clears it.
    /// </summary>
    private List<int> mSourceTextIdList;

    /// <summary>
    /// The scroll panel's position and clip range as laid out in the prefab, saved in Awake and
    /// restored on every fill so a new list starts unscrolled.
    /// </summary>
    private Vector3 mPanelPosition;

    private Vector4 mPanelRange;

    public ItemSourceScreen()
    {
        mSourceSmallLevelList = new List<TupleStruct<int, bool, QMSourceType>>();
        mSourceTextIdList = new List<int>();
        mPanelPosition = Vector3.zero;
        mPanelRange = Vector4.zero;
    }

    /// <summary>
    /// Caches child transforms and wires the background, back and cancel clicks; the background
    /// click is the compose action.
    /// </summary>
    private void Awake()
    {
        mTran = transform;
        Transform background = mTran.FindChild(UINameConst.xwo_bg);
        background.FindChild(UINameConst.biaoTiLable).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15334, ColorTag.Tone1));
        UIEventListener.Get(background.gameObject).onClick = OnComposeBtnClick;
        UIEventListener.Get(mTran.FindChild(UINameConst.btnBack).gameObject).onClick = OnCloseClick;
        UIEventListener.Get(mTran.FindChild(UINameConst.btnCancel).gameObject).onClick = OnCloseClick;
        mAllNormalBigLevels = QMConfigCenter.Instance.BigLevelConfigManager.GetAllNormalBigLevels();
        mPanel = mTran.FindChild(UINameConst.qya_panel);
        mTable = mPanel.FindChild(UINameConst.qya_panel_table);
        // Saved before any scrolling so that FillSmallLevelList can put the panel back exactly
        // here.
        mPanelPosition = mPanel.localPosition;
        mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;
    }

    /// <summary>
    /// Removes the same two callbacks LogicOnEnable registers, so replies that arrive while the
    /// screen is hidden do not redraw it.
    /// </summary>
    protected override void LogicOnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MsgID_Item_Compose_SC, ComposeSuccess);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MsgID_Pve_MopUp_SC, PveMopUpSuccess);
    }

    protected override void LogicOnEnable()
    {
        EndLogic();
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MsgID_Item_Compose_SC, ComposeSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MsgID_Pve_MopUp_SC, PveMopUpSuccess);
        // On reopening an already configured screen, the redraw picks up counts that may have
        // changed while it was hidden.
        if (mTargetId != 0)
        {
            Init();
        }
    }

    /// <summary>
    /// A result of 0 counts as success. The notice is the text id followed by the target's coloured
    /// name, and the redraw refreshes the chip and target counts.
    /// </summary>
    private void ComposeSuccess(int result, object obj)
    {
        if (result == 0 && mTargetNameStr != null)
        {
            LocalizedText2 notice = new LocalizedText2(202036);
            notice += mTargetNameStr;
            NoticeManager.Instance.PopNotice(UINameConst.caoZuoChengGongTiShi, notice, NoticeStyle.DefaultParam);
            Init();
        }
    }

    /// <summary>
    /// A successful mop-up can change held counts and remaining dares, so the whole view is
    /// redrawn.
    /// </summary>
    private void PveMopUpSuccess(int result, object obj)
    {
        if (result == 0)
        {
            Init();
        }
    }

    /// <summary>
    /// For item ids, chip-type props become mChipsConfig and the target becomes the prop's
    /// UseParam. Awaken and equipment-degree chips point at equipment, soldier-degree chips at a
    /// hero, and blueprints at an item. Draw-type props and non-item targets keep the given target
    /// and take the first id from GetNeededChips as the chip; other props have no chip. Example: an
    /// equipment id whose needed chips are [X, Y] uses X as the chip and ignores Y.
    /// </summary>
    public void Init(ECONOMY_RESOURCE_TYPE type, int id, Hero soldier)
    {
        EndLogic();
        mSoldier = soldier;
        if (type == ECONOMY_RESOURCE_TYPE.ITEM)
        {
            PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(id);
            if (propConfig.Type == PROP_TYPE.AWAKEN_CHIP)
            {
                mChipsConfig = propConfig;
                mTargetType = ECONOMY_RESOURCE_TYPE.EQUIPMENT;
                mTargetId = propConfig.UseParam;
            }
            else if (propConfig.Type == PROP_TYPE.SOLDIER_DEGREE_CHIP)
            {
                mChipsConfig = propConfig;
                mTargetType = ECONOMY_RESOURCE_TYPE.SOLDIER;
                mTargetId = propConfig.UseParam;
            }
            else if (propConfig.Type == PROP_TYPE.EQUIPMENT_DEGREE_CHIP)
            {
                mChipsConfig = propConfig;
                mTargetType = ECONOMY_RESOURCE_TYPE.EQUIPMENT;
                mTargetId = propConfig.UseParam;
            }
            else if (propConfig.Type == PROP_TYPE.EQUIP_BLUE_PRINT)
            {
                mChipsConfig = propConfig;
                mTargetType = ECONOMY_RESOURCE_TYPE.ITEM;
                mTargetId = propConfig.UseParam;
            }
            else if (propConfig.Type == PROP_TYPE.DRAW_TYPE)
            {
                mTargetType = type;
                mTargetId = id;
                // Only the first needed chip is used; an empty list means no chip panel and no
                // compose.
                List<int> neededChips = QMConfigCenter.Instance.PropConfigManager.GetNeededChips(id);
                if (neededChips.Count > 0)
                {
                    mChipsConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(neededChips[0]);
                }
                else
                {
                    mChipsConfig = null;
                }
            }
            else
            {
                mTargetType = type;
                mTargetId = id;
                mChipsConfig = null;
            }
        }
        else
        {
            mTargetType = type;
            mTargetId = id;
            List<int> neededChips = QMConfigCenter.Instance.PropConfigManager.GetNeededChips(id);
            if (neededChips.Count > 0)
            {
                mChipsConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(neededChips[0]);
            }
            else
            {
                mChipsConfig = null;
            }
        }
        // The source list must be built before the private Init, because FillSmallLevelList sizes
        // and fills the rows from it.
        DareGetSmallLevelList();
        Init();
    }

    /// <summary>
    /// Gathers stage sources of the target, then of its chip, and drops any small level id already
    /// taken. Each id goes into a reachable or locked bucket. Courage-trial stages are reachable
    /// when the player level is at least the big level's iIUnlockLevel; other stages when the big
    /// level's progress HasLevel that id. Missing progress counts as locked. TEXT entries and ids
    /// whose small or big level config is missing are skipped.
    /// </summary>
    private void DareGetSmallLevelList()
    {
        // Cleared once here because both GetSourceSmallLevelList calls below append to it; without
        // this, text lines from earlier targets would pile up.
        mSourceTextIdList.Clear();
        List<int> list = new List<int>();
        List<TupleStruct<QMSourceType, int>> unlockedSources = new List<TupleStruct<QMSourceType, int>>();
        List<TupleStruct<QMSourceType, int>> lockedSources = new List<TupleStruct<QMSourceType, int>>();
        List<TupleStruct<QMSourceType, int>> sourceSmallLevelList = GetSourceSmallLevelList(mTargetType, mTargetId);
        for (int i = 0; i < sourceSmallLevelList.Count; i++)
        {
            if (sourceSmallLevelList[i].Value1 != QMSourceType.TEXT && !list.Contains(sourceSmallLevelList[i].Value2))
            {
                QMSmallLevelConfig smallLevelConfByID = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(sourceSmallLevelList[i].Value2);
                if (smallLevelConfByID != null)
                {
                    QMBigLevelConfig bigLevelConfByID = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(smallLevelConfByID.iIPinstanceID);
                    if (bigLevelConfByID != null)
                    {
                        if (bigLevelConfByID.iIType == (int)QMBigLevelType.COURAGE_TRIAL)
                        {
                            if (bigLevelConfByID.iIUnlockLevel <= GameContext.GetInstance().GetPlayerData().GetLevel())
                            {
                                unlockedSources.Add(sourceSmallLevelList[i]);
                            }
                            else
                            {
                                lockedSources.Add(sourceSmallLevelList[i]);
                            }
                        }
                        else
                        {
                            LevelProgress.BigLevelInfo bigLevelInfo = GameContext.GetInstance().GetPlayerData().GetLevelProgress().GetBigLevelInfo((uint)smallLevelConfByID.iIPinstanceID);
                            if (bigLevelInfo != null)
                            {
                                if (bigLevelInfo.HasLevel(sourceSmallLevelList[i].Value2))
                                {
                                    unlockedSources.Add(sourceSmallLevelList[i]);
                                }
                                else
                                {
                                    lockedSources.Add(sourceSmallLevelList[i]);
                                }
                            }
                            else
                            {
                                lockedSources.Add(sourceSmallLevelList[i]);
                            }
                        }
                        // Recording the id makes the chip pass skip stages already listed.
                        // Example: if the target and its chip both drop from stage 101, only one
                        // row is shown, with the target's source type.
                        list.Add(sourceSmallLevelList[i].Value2);
                    }
                }
            }
        }
        if (mChipsConfig != null)
        {
            // Chip sources are always looked up as an ITEM by the chip's PropId.
            sourceSmallLevelList = GetSourceSmallLevelList(ECONOMY_RESOURCE_TYPE.ITEM, mChipsConfig.PropId);
            for (int j = 0; j < sourceSmallLevelList.Count; j++)
            {
                if (sourceSmallLevelList[j].Value1 != QMSourceType.TEXT && !list.Contains(sourceSmallLevelList[j].Value2))
                {
                    QMSmallLevelConfig smallLevelConfByID = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(sourceSmallLevelList[j].Value2);
                    if (smallLevelConfByID == null)
                    {
                        continue;
                    }
                    QMBigLevelConfig bigLevelConfByID = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(smallLevelConfByID.iIPinstanceID);
                    if (bigLevelConfByID != null)
                    {
                        if (bigLevelConfByID.iIType == (int)QMBigLevelType.COURAGE_TRIAL)
                        {
                            if (bigLevelConfByID.iIUnlockLevel <= GameContext.GetInstance().GetPlayerData().GetLevel())
                            {
                                unlockedSources.Add(sourceSmallLevelList[j]);
                            }
                            else
                            {
                                lockedSources.Add(sourceSmallLevelList[j]);
                            }
                        }
                        else
                        {
                            LevelProgress.BigLevelInfo bigLevelInfo = GameContext.GetInstance().GetPlayerData().GetLevelProgress().GetBigLevelInfo((uint)smallLevelConfByID.iIPinstanceID);
                            if (bigLevelInfo != null)
                            {
                                if (bigLevelInfo.HasLevel(sourceSmallLevelList[j].Value2))
                                {
                                    unlockedSources.Add(sourceSmallLevelList[j]);
                                }
                                else
                                {
                                    lockedSources.Add(sourceSmallLevelList[j]);
                                }
                            }
                            else
                            {
                                lockedSources.Add(sourceSmallLevelList[j]);
                            }
                        }
                        list.Add(sourceSmallLevelList[j].Value2);
                    }
                }
            }
        }
        // Rebuilt from scratch on every call; the flag in each tuple drives the row button's
        // enabled state.
        mSourceSmallLevelList.Clear();
        // Inserting at index 0 while walking unlockedSources backwards keeps their order; unlocked sources
        // always come before locked ones, which are appended after in their own order.
        for (int num = unlockedSources.Count - 1; num >= 0; num--)
        {
            mSourceSmallLevelList.Insert(0, new TupleStruct<int, bool, QMSourceType>(unlockedSources[num].Value2, true, unlockedSources[num].Value1));
        }
        for (int k = 0; k < lockedSources.Count; k++)
        {
            mSourceSmallLevelList.Add(new TupleStruct<int, bool, QMSourceType>(lockedSources[k].Value2, false, lockedSources[k].Value1));
        }
    }

    /// <summary>
    /// Only ITEM and EQUIPMENT configs carry source lists, so any other type yields an empty
    /// result; a hero target gets stages only through its chip. SMALL_LEVEL ids pass straight
    /// through. Each LEVEL_GROUP id becomes one stage picked by mode. TEXT ids are not returned but
    /// are added to mSourceTextIdList without duplicates.
    /// </summary>
    public List<TupleStruct<QMSourceType, int>> GetSourceSmallLevelList(ECONOMY_RESOURCE_TYPE type, int id)
    {
        List<SourceItem> list = new List<SourceItem>();
        if (type == ECONOMY_RESOURCE_TYPE.ITEM)
        {
            PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(id);
            if (propConfig != null)
            {
                list.AddRange(propConfig.SourceItemList);
            }
        }
        else if (type == ECONOMY_RESOURCE_TYPE.EQUIPMENT)
        {
            EquipConfig equipmentConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(id);
            if (equipmentConfig != null)
            {
                list.AddRange(equipmentConfig.SourceItemList);
            }
        }
        List<TupleStruct<QMSourceType, int>> stageSources = new List<TupleStruct<QMSourceType, int>>();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].Type == QMSourceType.SMALL_LEVEL)
            {
                for (int j = 0; j < list[i].SourceIdList.Count; j++)
                {
                    int value = list[i].SourceIdList[j];
                    stageSources.Add(new TupleStruct<QMSourceType, int>(list[i].Type, value));
                }
                continue;
            }
            if (list[i].Type == QMSourceType.LEVEL_GROUP)
            {
                List<int> sourceIdList = list[i].SourceIdList;
                for (int k = 0; k < sourceIdList.Count; k++)
                {
                    Dictionary<QMSmallLevelMode, QMSmallLevelConfig> dictionary = QMConfigCenter.Instance.SmallLevelConfigManager.GetListSmallLevelConfigByGroupId(sourceIdList[k]);
                    // Every group must have a NORMAL entry, since the dictionary indexer throws
                    // KeyNotFoundException otherwise. Its big level id selects the progress record
                    // used for every mode.
                    LevelProgress.BigLevelInfo bigLevelInfo = GameContext.GetInstance().GetPlayerData().GetLevelProgress().GetBigLevelInfo((uint)dictionary[QMSmallLevelMode.NORMAL].iIPinstanceID);
                    Array values = Enum.GetValues(typeof(QMSmallLevelMode));
                    bool flag = false;
                    // Enum.GetValues returns values sorted by value, so walking backwards tries
                    // the highest mode first. The first mode present in the group whose small
                    // level HasLevel reports true is listed. If none match, or there is no
                    // progress record, the NORMAL small level is used.
                    for (int num = values.Length - 1; num >= 0; num--)
                    {
                        QMSmallLevelMode key = (QMSmallLevelMode)values.GetValue(num);
                        if (!dictionary.ContainsKey(key) || bigLevelInfo == null || !bigLevelInfo.HasLevel(dictionary[key].iICrossID))
                        {
                            continue;
                        }
                        stageSources.Add(new TupleStruct<QMSourceType, int>(QMSourceType.LEVEL_GROUP, dictionary[key].iICrossID));
                        flag = true;
                        break;
                    }
                    if (!flag)
                    {
                        stageSources.Add(new TupleStruct<QMSourceType, int>(QMSourceType.LEVEL_GROUP, dictionary[QMSmallLevelMode.NORMAL].iICrossID));
                    }
                }
                continue;
            }
            if (list[i].Type == QMSourceType.TEXT)
            {
                for (int l = 0; l < list[i].SourceIdList.Count; l++)
                {
                    int item = list[i].SourceIdList[l];
                    if (!mSourceTextIdList.Contains(item))
                    {
                        mSourceTextIdList.Add(item);
                    }
                }
            }
        }
        return stageSources;
    }

    /// <summary>
    /// Lays out the chip panel, then the target, then the source rows. With no chip, the chip panel
    /// is hidden and the target panel moves to x = 160; otherwise the target sits at x = 310 beside
    /// the chip.
    /// </summary>
    private void Init()
    {
        Transform transform = mTran.FindChild(UINameConst.info_left_icon);
        Transform targetPanel = mTran.FindChild(UINameConst.qya_source_target);
        Vector3 localPosition = targetPanel.localPosition;
        if (mChipsConfig == null)
        {
            transform.gameObject.SetActive(false);
            localPosition.x = 160f;
        }
        else
        {
            transform.gameObject.SetActive(true);
            localPosition.x = 310f;
            QMUILabelExtend component = transform.FindChild(UINameConst.lb_name).GetComponent<QMUILabelExtend>();
            component.SetText(new LocalizedText2(mChipsConfig.NameId, QMNGUITools.GetFontColorByQuality(mChipsConfig.Quality)));
            component.effectColor = QMNGUITools.GetEquipQualityEffectColor(mChipsConfig.Quality);
            QuaAndIconAttach chipIcon = transform.FindChild(UINameConst.lb_icon).GetComponent<QuaAndIconAttach>();
            chipIcon.SetScreenSourceType(SCREEN_TYPE.SST_ITEM_SOURCE);
            chipIcon.Init(ECONOMY_RESOURCE_TYPE.ITEM, mChipsConfig.PropId, QuaAndIconAttach.CheckType.PREVIEW);
            Transform chipCountPanel = transform.FindChild(UINameConst.qya_num);
            int num = GameContext.GetInstance().GetPlayerData().GetItemNumInPack(mChipsConfig.PropId);
            // The held count is coloured Tone23 when it covers UseCount, otherwise Tone33, and is
            // followed by "/UseCount" in Tone1. Example: 7 held with UseCount 10 shows a Tone33
            // "7" then "/10".
            LocalizedText2 countText = new LocalizedText2(num.ToString(), (num >= mChipsConfig.UseCount) ? ColorTag.Tone23 : ColorTag.Tone33);
            countText += new LocalizedText2("/" + mChipsConfig.UseCount, ColorTag.Tone1);
            chipCountPanel.FindChild(UINameConst.lb_name).GetComponent<QMUILabelExtend>().SetText(countText);
            // Resizes the count's background to fit the new label width.
            chipCountPanel.GetComponent<BackFitLabel>().OnReSetBackScaleByLabel();
        }
        SetTargetIcon(targetPanel);
        // The position chosen above is applied only after the icon and name are set.
        targetPanel.localPosition = localPosition;
        FillSmallLevelList();
    }

    /// <summary>
    /// Draws the target icon, its quality-coloured name and a held count. Items and equipment use
    /// the pack count for the target id, and a hero target always shows 1. A count of 0 is drawn in
    /// Tone33.
    /// </summary>
    private void SetTargetIcon(Transform tran)
    {
        QuaAndIconAttach component = tran.FindChild(UINameConst.lb_icon).GetComponent<QuaAndIconAttach>();
        component.SetScreenSourceType(SCREEN_TYPE.SST_ITEM_SOURCE);
        component.Init(mTargetType, mTargetId, QuaAndIconAttach.CheckType.PREVIEW);
        QMUILabelExtend nameLabel = tran.FindChild(UINameConst.lb_source_target_name).GetComponent<QMUILabelExtend>();
        int num = 0;
        LocalizedText2 qString = null;
        switch (mTargetType)
        {
            case ECONOMY_RESOURCE_TYPE.ITEM:
                {
                    PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mTargetId);
                    ColorTag fontColorByQuality = QMNGUITools.GetFontColorByQuality(propConfig.Quality);
                    qString = new LocalizedText2(propConfig.NameId, fontColorByQuality);
                    nameLabel.SetText(qString);
                    nameLabel.effectColor = QMNGUITools.GetEquipQualityEffectColor(propConfig.Quality);
                    num = GameContext.GetInstance().GetPlayerData().GetItemNumInPack(mTargetId);
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.EQUIPMENT:
                {
                    EquipConfig equipmentConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(mTargetId);
                    qString = new LocalizedText2(equipmentConfig.Name, QMNGUITools.GetFontColorByQuality(equipmentConfig.Quality));
                    nameLabel.SetText(qString);
                    nameLabel.effectColor = QMNGUITools.GetEquipQualityEffectColor(equipmentConfig.Quality);
                    num = GameContext.GetInstance().GetPlayerData().GetItemNumInPack(mTargetId);
                    break;
                }
            case ECONOMY_RESOURCE_TYPE.SOLDIER:
                {
                    HeroConfig heroConfig = QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(mTargetId);
                    qString = new LocalizedText2(heroConfig.SoldierNameID, QMNGUITools.GetFontColorByHeroQuality(heroConfig.Quality));
                    nameLabel.SetText(qString);
                    nameLabel.effectColor = QMNGUITools.GetHeroQualityEffectColor(heroConfig.Quality);
                    if (mSoldier != null)
                    {
                        num = 1;
                    }
                    else
                    {
                        num = 1;
                    }
                    break;
                }
        }
        // If the target type is none of the three cases, this stays null, which also suppresses
        // the compose notice and redraw.
        mTargetNameStr = qString;
        ColorTag font = ColorTag.Tone1;
        if (num == 0)
        {
            font = ColorTag.Tone33;
        }
        tran.FindChild(UINameConst.lblNum).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(num.ToString(), font));
        tran.FindChild(UINameConst.lb_icon_num).GetComponent<BackFitLabel>().OnReSetBackScaleByLabel();
    }

    /// <summary>
    /// Counts other heroes with the selected hero's config id that are at degree stage 0, train
    /// level 1 and no higher than base star. The selected hero and any uid in the cached team are
    /// excluded. mSoldier must be non-null. Example: four copies, one of them selected, one at
    /// train level 2 and one in the team, gives 1.
    /// </summary>
    private int GetHeroDegreeConsumeHeroCount()
    {
        List<Hero> soldierByType = GameContext.GetInstance().GetPlayerData().GetHeroesByConfigId(mSoldier.ConfigId());
        List<int> list = new List<int>();
        for (int i = 0; i < soldierByType.Count; i++)
        {
            Hero soldier = soldierByType[i];
            if (soldier == null || soldier.Uid() == mSoldier.Uid() || soldier.DegreeStage() != 0 || soldier.TrainLevel() != 1 || soldier.Star() > soldier.Config().BaseStar)
            {
                continue;
            }
            list.Add(soldier.Uid());
        }
        for (int j = 0; j < GameContext.GetInstance().GetPlayerData().GetCachedTeam().Count; j++)
        {
            int item = GameContext.GetInstance().GetPlayerData().GetCachedTeam()[j];
            if (list.Contains(item))
            {
                list.Remove(item);
            }
        }
        for (int k = 0; k < GameContext.GetInstance().GetPlayerData().GetCachedTeam().Count; k++)
        {
            int item = GameContext.GetInstance().GetPlayerData().GetCachedTeam()[k];
            if (list.Contains(item))
            {
                list.Remove(item);
            }
        }
        return list.Count;
    }

    /// <summary>
    /// Resets the scroll panel to its saved position and clip range. It destroys any SpringPanel so
    /// a running spring does not pull the panel away, creates one row per source, and repositions
    /// the table.
    /// </summary>
    private void FillSmallLevelList()
    {
        Transform transform = mTran.FindChild(UINameConst.qya_source_way);
        transform.FindChild(UINameConst.qya_way_desc_lb).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202041, ColorTag.Tone9));
        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;
        SpringPanel component = mPanel.GetComponent<SpringPanel>();
        if (component != null)
        {
            UnityEngine.Object.DestroyImmediate(component);
        }
        mSourceItemList = GameUtility.GetOrCreateChildObjects(mTable, mSourceSmallLevelList.Count);
        UITable table = mTable.GetComponent<UITable>();
        // The callback is attached before Reposition so the rows are filled from the sorted
        // layout.
        table.onReposition = OnSourceItemListReposition;
        table.Reposition();
        Transform infoLabel = transform.FindChild(UINameConst.lblInfo);
        // With no stage rows, each text-source line is shown followed by a newline, or a default
        // message when there are none. Appending to a null string in C# simply yields the appended
        // text, so the first line needs no special case.
        if (mSourceSmallLevelList.Count == 0)
        {
            infoLabel.gameObject.SetActive(true);
            string text = null;
            for (int i = 0; i < mSourceTextIdList.Count; i++)
            {
                text += LocalizedText2.GetTextByIdColored(mSourceTextIdList[i], ColorTag.Tone9);
                text += "\n";
            }
            if (text == null)
            {
                text = LocalizedText2.GetTextByIdColored(200057, ColorTag.Tone9);
            }
            infoLabel.GetComponent<QMUILabelExtend>().SetText(text);
        }
        else
        {
            infoLabel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Sorts rows top to bottom so the visual order matches list indexes, then names each row
    /// "item" plus its index, which OnFightBtnClick parses back. Example: the third row from the
    /// top becomes "item2" and shows mSourceSmallLevelList[2].
    /// </summary>
    private void OnSourceItemListReposition()
    {
        if (mSourceItemList != null)
        {
            mSourceItemList.Sort(CompareGameobjectPos);
            for (int i = 0; i < mSourceItemList.Count; i++)
            {
                mSourceItemList[i].name = "item" + i;
                FillSmallLevelItem(i, mSourceItemList[i].transform, mSourceSmallLevelList[i].Value1, mSourceSmallLevelList[i].Value2, mSourceSmallLevelList[i].Value3);
            }
        }
    }

    /// <summary>
    /// Orders rows by descending local y, so the row higher on screen sorts first; equal heights
    /// compare as 0.
    /// </summary>
    private int CompareGameobjectPos(GameObject left, GameObject right)
    {
        if (left.transform.localPosition.y > right.transform.localPosition.y)
        {
            return -1;
        }
        if (left.transform.localPosition.y < right.transform.localPosition.y)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Fills one row. With more than one row, even indexes get a transparent background to
    /// alternate stripes; a single row stays opaque. Example: with 3 rows, indexes 0 and 2 get
    /// alpha 0 and index 1 gets alpha 1. The small, big and group configs are read without null
    /// checks, which holds for ids kept by DareGetSmallLevelList.
    /// </summary>
    private void FillSmallLevelItem(int index, Transform tran, int smallLevelId, bool isPass, QMSourceType type)
    {
        if (mSourceSmallLevelList.Count > 1 && index % 2 == 0)
        {
            tran.FindChild(UINameConst.sprite_bg).GetComponent<UISprite>().alpha = 0f;
        }
        else
        {
            tran.FindChild(UINameConst.sprite_bg).GetComponent<UISprite>().alpha = 1f;
        }
        QMSmallLevelConfig smallLevelConfByID = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(smallLevelId);
        QMBigLevelConfig bigLevelConfByID = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(smallLevelConfByID.iIPinstanceID);
        QMSmallLevelGroupConfig smallLevelGroupConfig = QMConfigCenter.Instance.SmallLevelGroupConfigManager.GetSmallLevelGroupConfig(smallLevelConfByID.iICrossGroupID);
        LevelProgress.SmallLevelGroupInfo smallLevelGroupInfo = GameContext.GetInstance().GetPlayerData().GetLevelProgress().GetSmallLevelGroupInfo(smallLevelConfByID.iICrossGroupID);
        LocalizedText2 titleText = null;
        LocalizedText2 descText = null;
        if (bigLevelConfByID.iIType != (int)QMBigLevelType.COURAGE_TRIAL)
        {
            int num = 0;
            if (mAllNormalBigLevels != null)
            {
                // IndexOf returns -1 for a big level not in the list, which makes the chapter
                // number below come out as 0.
                num = mAllNormalBigLevels.IndexOf(bigLevelConfByID);
            }
            string chineseNumByIndex = QMNGUITools.GetChineseNumByIndex(num + 1);
            titleText = new LocalizedText2(202043, ColorTag.Tone1, chineseNumByIndex, LocalizedText2.GetTextByIdColored(bigLevelConfByID.iINameID, ColorTag.Tone1));
            // Remaining dares are the group's limit minus those used, or the full limit when there
            // is no group progress. Example: a limit of 3 with 1 used shows a Tone23 "2" then "/3"
            // and a closing bracket; 0 left is drawn in Tone33.
            int daresLeft = (smallLevelGroupInfo != null) ? (smallLevelGroupConfig.iDareCount - smallLevelGroupInfo.DareCount) : smallLevelGroupConfig.iDareCount;
            titleText += new LocalizedText2("  " + daresLeft, (daresLeft != 0) ? ColorTag.Tone23 : ColorTag.Tone33) + new LocalizedText2("/" + smallLevelGroupConfig.iDareCount + ChineseTextConst.Kuo_Hao_Right, ColorTag.Tone1);
            int indexBySmallLevel = QMConfigCenter.Instance.SmallLevelConfigManager.GetIndexBySmallLevel(smallLevelId);
            // The stage's position within its group is 0-based, hence the +1 before the "No"
            // suffix.
            descText = new LocalizedText2((indexBySmallLevel + 1) + ChineseTextConst.No, ColorTag.Tone9);
            descText += new LocalizedText2(smallLevelConfByID.iINameID, ColorTag.Tone9);
            // Only stages that did not come from a level group get a bracketed mode tag, and only
            // for these two mode values.
            if (type != QMSourceType.LEVEL_GROUP)
            {
                if (smallLevelConfByID.iMode == 3803)
                {
                    descText += new LocalizedText2(ChineseTextConst.Kuo_Hao_Left, ColorTag.Tone33);
                    descText += new LocalizedText2(15313, ColorTag.Tone33);
                    descText += new LocalizedText2(ChineseTextConst.Kuo_Hao_Right, ColorTag.Tone33);
                }
                else if (smallLevelConfByID.iMode == 3802)
                {
                    descText += new LocalizedText2(ChineseTextConst.Kuo_Hao_Left, ColorTag.Tone33);
                    descText += new LocalizedText2(15003, ColorTag.Tone33);
                    descText += new LocalizedText2(ChineseTextConst.Kuo_Hao_Right, ColorTag.Tone33);
                }
            }
        }
        else
        {
            // Courage-trial rows share one title and describe the stage as its name, a colon, and
            // a mode word for five specific mode values.
            titleText = new LocalizedText2(135086, ColorTag.Tone1);
            descText = new LocalizedText2(smallLevelConfByID.iINameID, ColorTag.Tone9) + new LocalizedText2(ChineseTextConst.COLON);
            if (smallLevelConfByID.iMode == 3801)
            {
                descText += new LocalizedText2(LocalizedText2.GetTextById(202013) + ChineseTextConst.Pu_Tong, ColorTag.Tone9);
            }
            else if (smallLevelConfByID.iMode == 3802)
            {
                descText += new LocalizedText2(LocalizedText2.GetTextById(202013) + ChineseTextConst.Kun_Nan, ColorTag.Tone9);
            }
            else if (smallLevelConfByID.iMode == 3803)
            {
                descText += new LocalizedText2(LocalizedText2.GetTextById(202013) + ChineseTextConst.Jing_Ying, ColorTag.Tone9);
            }
            else if (smallLevelConfByID.iMode == 3805)
            {
                descText += new LocalizedText2(LocalizedText2.GetTextById(202013) + ChineseTextConst.Bi_Feng, ColorTag.Tone9);
            }
            else if (smallLevelConfByID.iMode == 3806)
            {
                descText += new LocalizedText2(LocalizedText2.GetTextById(202013) + ChineseTextConst.Yi_Shu, ColorTag.Tone9);
            }
        }
        tran.FindChild(UINameConst.qya_source_way_item_title).GetComponent<QMUILabelExtend>().SetText(titleText);
        tran.FindChild(UINameConst.qya_source_way_item_desc).GetComponent<QMUILabelExtend>().SetText(descText);
        Transform transform = tran.FindChild(UINameConst.btnGo);
        QMUILabelExtend component = transform.FindChild(UINameConst.lb_name).GetComponent<QMUILabelExtend>();
        component.SetText(new LocalizedText2(15016, ColorTag.Tone1));
        // Only reachable stages get a clickable button; locked rows get a grey sprite and a
        // disabled collider, so clicks never reach OnFightBtnClick.
        if (isPass)
        {
            component.effectStyle = UILabel.Effect.Outline;
            transform.FindChild(UINameConst.button_bg).GetComponent<UISprite>().spriteName = UINameConst.corlor_button_n_C;
            transform.GetComponent<BoxCollider>().enabled = true;
            UIEventListener.Get(transform.gameObject).onClick = OnFightBtnClick;
        }
        else
        {
            component.effectStyle = UILabel.Effect.None;
            transform.FindChild(UINameConst.button_bg).GetComponent<UISprite>().spriteName = UINameConst.button_n_new_hui;
            transform.GetComponent<BoxCollider>().enabled = false;
        }
    }

    /// <summary>
    /// Does nothing without a chip. With enough chips it checks pack capacity for one unit of the
    /// target and stops if the check returns true; otherwise it sends the compose request. The
    /// reply arrives in ComposeSuccess. With too few chips it only shows a notice.
    /// </summary>
    private void OnComposeBtnClick(GameObject go)
    {
        if (mChipsConfig != null)
        {
            int itemNumInPack = GameContext.GetInstance().GetPlayerData().GetItemNumInPack(mChipsConfig.PropId);
            if (itemNumInPack >= mChipsConfig.UseCount)
            {
                List<SingleDropInfo> list = new List<SingleDropInfo>();
                SingleDropInfo singleDropInfo = new SingleDropInfo();
                singleDropInfo.iDropID = mTargetId;
                singleDropInfo.iDropType = (int)GetRourceType(mTargetType);
                singleDropInfo.iDropAmt = 1;
                list.Add(singleDropInfo);
                if (GameContext.GetInstance().GetPlayerData().GetPackage().CheckPackageLimitForMultiDrop(list))
                {
                    return;
                }
                ComposeRequest.SendCompose(mChipsConfig.PropId, mTargetId);
            }
            else
            {
                NoticeManager.Instance.PopNotice(ChineseTextConst.TongZhi, 13223, ColorTag.Tone9, NoticeStyle.DefaultParam);
            }
        }
    }

    /// <summary>
    /// Maps the screen's resource type to the drop type used by the package check; any unmapped
    /// type falls back to QRT_Prop.
    /// </summary>
    private enResourceType GetRourceType(ECONOMY_RESOURCE_TYPE type)
    {
        enResourceType result = enResourceType.QRT_Prop;
        switch (type)
        {
            case ECONOMY_RESOURCE_TYPE.ITEM:
                result = enResourceType.QRT_Prop;
                break;
            case ECONOMY_RESOURCE_TYPE.EQUIPMENT:
                result = enResourceType.QRT_Equip;
                break;
            case ECONOMY_RESOURCE_TYPE.SOLDIER:
                result = enResourceType.QRT_Hero;
                break;
        }
        return result;
    }

    /// <summary>
    /// The clicked object is the row's button, so its parent carries the "item" plus index name set
    /// in OnSourceItemListReposition. The bounds check keeps the index inside the current list.
    /// </summary>
    private void OnFightBtnClick(GameObject go)
    {
        string name = go.transform.parent.name;
        int num = int.Parse(name.Substring("item".Length));
        if (num < mSourceSmallLevelList.Count)
        {
            int value = mSourceSmallLevelList[num].Value1;
            QMSmallLevelConfig smallLevelConfByID = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(value);
            if (smallLevelConfByID != null)
            {
                QMBigLevelConfig bigLevelConfByID = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(smallLevelConfByID.iIPinstanceID);
                if (bigLevelConfByID != null && bigLevelConfByID.iIType == (int)QMBigLevelType.COURAGE_TRIAL)
                {
                    // Courage-trial stages go to the PVE screen after closing every screen except
                    // the root, instead of opening level detail.
                    RootUIManager.Instance.CloseAllScreenButOne(SCREEN_TYPE.SST_ROOT);
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SST_NULL, SCREEN_TYPE.SST_PVE_NORMAL_SCREEN);
                    return;
                }
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SST_NULL, SCREEN_TYPE.SST_LEVELDETAIL);
                GameObject pageGameObjectByType = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SST_LEVELDETAIL);
                if (pageGameObjectByType != null)
                {
                    // Level detail is given the big level, group and mode of the stage, and is
                    // told it was opened from this screen.
                    pageGameObjectByType.GetComponent<LevelDetailScreen>().ShowLevelDatail(smallLevelConfByID.iIPinstanceID, smallLevelConfByID.iICrossGroupID, (QMSmallLevelMode)smallLevelConfByID.iMode);
                    pageGameObjectByType.GetComponent<LevelDetailScreen>().SetSourceType(SCREEN_TYPE.SST_ITEM_SOURCE);
                }
            }
        }
    }

    /// <summary>
    /// Switches from this screen to none, which closes it.
    /// </summary>
    private void OnCloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SST_ITEM_SOURCE, SCREEN_TYPE.SST_NULL);
    }
}
