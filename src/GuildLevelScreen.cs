/*
 * Shows the guild level picked in the list: its boss picture, name, attempts left, damage progress
 * and possible drops, and starts a fight against it. LogicOnEnable reads the choice from
 * GuildManager.GetCurrentSelectGuildLevel, loads the small level, big level, guild level and boss
 * monster configs, fills the boss and reward parts and then calls EndLogic. Reward rows are pooled
 * the same way as the list screen's rows, and clicking one opens a preview screen for that
 * equipment, jewelry or prop. The boss's remaining health decides which handler the fight button
 * gets.
 */
using UnityEngine;
using System.Collections.Generic;
using GameConfig;
using Traps;
using App.Smithy;
using Activities;
using Battle2;
using Display;
using Buffs;
using IntroBehaviours;


[System.Reflection.Obfuscation(Exclude = true)]
public class GuildLevelScreen : BaseUI
{
    Transform mTran;

    QMUILabelExtend mLevelName;
    QMUILabelExtend mLastTimes;
    UISlider mBloodSlider;

    QMUITextureLoader mUITextureLoader;

    Transform mTable;
    Transform mPool;
    Transform mDemo;

    QMSmallLevelConfig mSmallLevel;
    QMBigLevelConfig mBigLevel;
    int mLevelIndex;

    QMGuildLevelsConfig mLevelConfig;
    MonsterConfig mBossConfig;

    /// <summary>
    /// Attempts left, clamped at zero; OnFightClick turns the fight down when this is 0.
    /// </summary>
    int mLastFightCount;

    void Awake()
    {
        mTran = transform;

        mLevelName = mTran.FindChild("BossPart/LevelNameLabel").GetComponent<QMUILabelExtend>();
        mLastTimes = mTran.FindChild("BossPart/LastTimesValueLabel").GetComponent<QMUILabelExtend>();
        mBloodSlider = mTran.FindChild("BossPart/BloodSlider").GetComponent<UISlider>();
        mUITextureLoader = mTran.FindChild("BossPart/MaskPicture").GetComponent<QMUITextureLoader>();

        mTable = mTran.FindChild("RewardsPart/List/Grid");
        mPool = mTran.FindChild("RewardsPart/List/Pool");
        mDemo = mTran.FindChild("RewardsPart/List/Demo");

        UIEventListener.Get(mTran.FindChild("CloseBtn").gameObject).onClick = OnCloseClick;

        GameObject getRankBtn = mTran.FindChild("HurtRankButton").gameObject;
        UIEventListener.Get(getRankBtn).onClick = OnHurtRankClick;
        // The hurt rank button only shows when FUNC_TYPE._FUNC_TYPE_CROSSRANK is open in the
        // general config.
        getRankBtn.SetActive(QMConfigCenter.Instance.GeneralConfigManager.IsFunctionOpen(FUNC_TYPE._FUNC_TYPE_CROSSRANK));
    }

    protected override void LogicOnEnable()
    {

        // GuildLevelItem.OnEnterClick stores this selection before it switches screens.
        mSmallLevel = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(GuildManager.GetInstance().GetCurrentSelectGuildLevel());
        if (mSmallLevel != null)
        {
            mBigLevel = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(mSmallLevel.iIPinstanceID);
        }

        // GetTargetLevelIndex also fills mLevelIndex (out), which gives the number in the level
        // name label (index 0 shows as 1).
        mLevelConfig = QMConfigCenter.Instance.GuildLevelsConfigManager.GetTargetLevelIndex(GuildManager.GetInstance().GetCurrentSelectGuildLevel(), out mLevelIndex);
        // The boss config is looked up from the small level's monster id and small level id, and
        // its RandomDrops fill the reward list.
        mBossConfig = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(mSmallLevel.iMonsterId, mSmallLevel.iICrossID);

        InitBossPart();
        InitRewardsPart();

        EndLogic();
    }

    void InitBossPart()
    {
        if (mBigLevel != null)
        {
            // The big level config keeps the scene icon name as a byte array, which is turned into
            // a string for the loader.
            mUITextureLoader.StartLoad(ResourceType.TextureDetail, CommonTools.GetStringFromByteArr(mBigLevel.szStrSceneIcon));
        }

        mLevelName.SetText(TextFormatter.FormatParams(LocalizedText2.GetTextById(136119), new object[] { (mLevelIndex + 1).ToString() }) + LANGUAGE_TYPE.LT_ONE_COLON + LocalizedText2.GetTextById(mBigLevel.iINameID));

        LevelProgress.SmallLevelGroupInfo currentGroupData = GameContext.GetInstance().GetGameSystemData().GetSmallLevelProgress().GetSmallLevelGroupInfo(mSmallLevel.iICrossGroupID);
        int hurtCount = 0;
        if (currentGroupData != null)
        {
            hurtCount = currentGroupData.DareCount;
        }
        // Attempts left are the group allowance minus attempts used, clamped at zero: an allowance
        // of 3 with 1 used gives 2 in Tone22, and with 4 used gives 0 in Tone32.
        mLastFightCount = QMConfigCenter.Instance.SmallLevelGroupConfigManager.GetSmallLevelGroupConfig(mSmallLevel.iICrossGroupID).iDareCount - hurtCount;
        mLastFightCount = mLastFightCount < 0 ? 0 : mLastFightCount;
        ColorTag colorType = mLastFightCount > 0 ? ColorTag.Tone22 : ColorTag.Tone32;        

        mLastTimes.SetText(new LocalizedText2(136120) + new LocalizedText2(mLastFightCount.ToString(), colorType) + new LocalizedText2(LANGUAGE_TYPE.LT_SLASH + QMConfigCenter.Instance.SmallLevelGroupConfigManager.GetSmallLevelGroupConfig(mSmallLevel.iICrossGroupID).iDareCount));

        if (mBloodSlider != null)
        {

            // Share of health left, clamped at 0: iBlood 1000 and iHurt 1200 give -0.2, which
            // becomes 0, so the slider and label read 100 percent.
            GameProtocol.OneGuildCross serverCross = GuildManager.GetInstance().GetGuildLevelById(mSmallLevel.iICrossID);
            float blood = (serverCross.iBlood - serverCross.iHurt) * 1.0f / serverCross.iBlood;
            blood = blood <= 0 ? 0 : blood;

            mBloodSlider.sliderValue = 1.0f - blood;
            string percent = ((1.0f - blood) * 100).ToString(LANGUAGE_TYPE.LT_NUMBER_FOMAT_6);
            mBloodSlider.transform.FindChild("Label (2)").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(percent + LANGUAGE_TYPE.LT_PERCENT));

            // A boss with health left gets OnFightClick; a boss with none gets OnCannotFightClick,
            // which only shows a notice.
            if (blood > 0)
            {
                UIEventListener.Get(mTran.FindChild("BossPart/FightBtn").gameObject).onClick = OnFightClick;
            }
            else
            {
                UIEventListener.Get(mTran.FindChild("BossPart/FightBtn").gameObject).onClick = OnCannotFightClick;
            }
        }
    }

    /// <summary>
    /// Returns every reward row to the pool, then gives each of the boss's random drops a pooled or
    /// cloned row. Each row's item type and id are bound through ItemSlotView, and its click goes
    /// to OnRewardClick.
    /// </summary>
    void InitRewardsPart()
    {
        RestoreAllChild();

        List<QMRandomDrop> randomDrops = mBossConfig.RandomDrops;

        for (int i = 0; i < randomDrops.Count; i++)
        {
            Transform tempTran = GetChildFromPool();

            if (tempTran != null)
            {
                tempTran.name = "Item " + i;
                tempTran.gameObject.SetActive(true);

                tempTran.parent = mTable;
                tempTran.localPosition = Vector3.zero;
                tempTran.localScale = Vector3.one;

                tempTran.GetComponent<ItemBasicInfo>().onClick = OnRewardClick;

                ItemSlotView initParams = new ItemSlotView();
                // iDrop_type is a config value and is converted to the resource type that the slot
                // view expects.
                initParams.Bind(tempTran.gameObject, ConfigTypeConverter.ConvertResourceType(randomDrops[i].iDrop_type), randomDrops[i].iDrop_id);
            }
        }

        mTable.gameObject.SendMessage("Reposition");
    }

    /// <summary>
    /// Opens a preview screen for the clicked reward: normal equipment and jewelry each get their
    /// own detail screen, and props get the item detail screen. Any other type does nothing. In
    /// each case the screen is switched to before its object is looked up and filled.
    /// </summary>
    void OnRewardClick(ECONOMY_RESOURCE_TYPE rewardType, int rewardID)
    {
        switch (rewardType)
        {
            case ECONOMY_RESOURCE_TYPE.RT_EQUIPMENT:
                {
                    EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(rewardID);
                    if (equipConfig is NormalEquipConfig)
                    {
                        NormalEquipment tempEquip = new NormalEquipment(rewardID);

                        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_NONE, SCREEN_TYPE.ST_EQUIPMENT_DETAIL);
                        GameObject screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ST_EQUIPMENT_DETAIL);
                        screen.GetComponent<EquipDetail>().InitDetail(tempEquip, DetailMode.Preview);
                    }
                    else if (equipConfig is JewelryConfig)
                    {
                        JewelryItem2 tempEquip = new JewelryItem2(rewardID);

                        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_NONE, SCREEN_TYPE.ST_JEWELRY_DETAIL);
                        GameObject screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ST_JEWELRY_DETAIL);
                        screen.GetComponent<JewelryDetail>().InitDetail(tempEquip, DetailMode.Preview);
                    }
                }
                break;
            case ECONOMY_RESOURCE_TYPE.RT_PROP:
                PropItem tempProp = new PropItem(rewardID);
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_NONE, SCREEN_TYPE.ST_ITEM_DETAIL);
                GameObject propScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ST_ITEM_DETAIL);
                propScreen.GetComponent<ItemDetailScreen>().SetPreViewPropInfo(tempProp);
                break;
            default:
                break;
        }
    }

    void OnCloseClick(GameObject go)
    {
        // Closing goes back to the guild level list.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ST_SMALL_LEVEL_SELECT, SCREEN_TYPE.ST_GUILD_LEVELS);
    }

    void OnHurtRankClick(GameObject go)
    {
        GuildManager.GetInstance().SendGuildRequestY(GuildManager.GetInstance().GetCurrentSelectGuildLevel());
    }
    
    /// <summary>
    /// A fight needs an attempt left and a boss slider below 1.0 (health not used up); otherwise a
    /// notice is shown. StartFight is passed to SetBeforBattleList as a callback and is not called
    /// here.
    /// </summary>
    void OnFightClick(GameObject go)
    {
        if (mLastFightCount > 0)
        {
            if (mBloodSlider.sliderValue < 1.0f)
            {
                GameContext.GetInstance().SetBeforBattleList(FIGHT_LIST_TYPE.FLT_NORMAL, StartFight, null);
            }
            else
            {
                NoticeManager.Instance.PopNotice(string.Empty, 136146, ColorTag.Tone1, NoticeStyle.DefaultParam);
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, 152362, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    void StartFight()
    {
        // Sets the battle context from the big and small level; the battle type is changed only
        // for BIG_LEVEL_GUILD big levels.
        GameContext.GetInstance().SetCurrentBigLevelID(mBigLevel.iIPinstanceID);
        if (mBigLevel.iIType == (int)QMBigLevelType.BIG_LEVEL_GUILD)
        {
            GameContext.GetInstance().SetBattleType(ElementType.Sidebar);
        }
        GameContext.GetInstance().SetChallegeHurtLv(mSmallLevel.iICrossID);
    }

    void OnCannotFightClick(GameObject go)
    {
        NoticeManager.Instance.PopNotice(string.Empty, 136121, ColorTag.Tone1, NoticeStyle.DefaultParam);
    }

    /// <summary>
    /// Reparenting takes each child out of the grid, so GetChild(0) walks through all of them.
    /// </summary>
    void RestoreAllChild()
    {
        if (mTable != null)
        {
            int i = 0;
            int count = mTable.childCount;
            for (i = 0; i < count; i++)
            {
                Transform tempTran = mTable.GetChild(0);
                if (tempTran != null && mPool != null)
                {
                    tempTran.parent = mPool;
                    tempTran.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Returns a pooled row, a clone of the demo row, or null when there is no pool or demo;
    /// InitRewardsPart skips a null row.
    /// </summary>
    Transform GetChildFromPool()
    {
        if (mPool != null)
        {
            Transform tempTran = null;

            if (mPool.childCount > 0)
            {
                tempTran = mPool.GetChild(0);
            }
            else
            {
                if (mDemo != null)
                {
                    GameObject go = Instantiate(mDemo.gameObject) as GameObject;
                    if (go != null)
                    {
                        tempTran = go.transform;
                    }
                }
            }

            return tempTran;
        }

        return null;
    }

    protected override void LogicOnDisable()
    {        
    }
}
