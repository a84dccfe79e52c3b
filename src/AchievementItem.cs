/*
 * Shows one achievement row by choosing which stage of the achievement to display, then filling
 * the icon, description, name, progress count, reward, suit mark and claim button. Init(config)
 * must run first: it clears the one-request guard, picks the stage, and then the private Init
 * fills the widgets in a fixed order. Progress pairs a target from GetAchievementCurrentOver with
 * a current count from GetAchievementParamHave, which reads player state by achievement type. A
 * claim click checks bag space for item, equip and weapon rewards, then sends at most one reward
 * request until Init runs again.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using GameConfig;
using GameProtocol;
using Battle2;
using Traps;
using IntroBehaviours;
using Buffs;
using GameRequests;
using Display;

[ObfuscationAttribute(Exclude = true)]
public class AchievementItem : MonoBehaviour
{
    /// <summary>
    /// Cached transform; every widget lookup below is a FindChild from this root.
    /// </summary>
    private Transform mTran;
    /// <summary>
    /// Achievement shown by this row, set only by Init(config) and read by every other method.
    /// </summary>
    private AchievementConfig mAchievementConfig;
    /// <summary>
    /// Stage currently on display. Depending on the type, its Param is a record key, a lookup id or
    /// the target value, and its reward fields drive both the reward widgets and the claim request.
    /// </summary>
    private SmallAchievementConfig mSmallConfig;
    /// <summary>
    /// Set once a reward request is sent, so further clicks send nothing; only Init(config) clears
    /// it.
    /// </summary>
    private bool mIsSendMessage;

    void Awake()
    {
        mTran = transform;
        // The click handler is wired once per component, while Init can run many times on the same
        // row.
        UIEventListener.Get(mTran.FindChild(ClientConst.GET_REWARD_BTN).gameObject).onClick = OnGetRewardClick;
    }

    //初始化
    public void Init(AchievementConfig config)
    {
        // Clearing the guard here lets the row send a new request after the screen rebuilds it on
        // a reward notice.
        mIsSendMessage = false;
        mAchievementConfig = config;

        //获取动态数据
        List<SmallAchievementConfig> list = mAchievementConfig.GetAllSmallAchievement();
        // Without server data the first stage is shown, so the stage list must hold at least one
        // entry because list[0] is read.
        AchievementData information = AchievementManager.Instance.GetAchievementData(mAchievementConfig.Id);
        if (information != null)
        {
            RewardRecord have = null;
            int index = 0;
            //获取当前完成成就
            for (int i = 0; i < list.Count; i++)
            {
                // Walks the stages in order and stops at the first one that has no record or has
                // an unclaimed record.
                have = information.GetSmallAchievement(list[i].Param);
                index = i;
                if (have == null)
                    break;
                else if ((have != null) && (have.IsClaimed() == false))
                    break;
            }

            // If every stage is recorded and claimed, the loop ends on the last index and that
            // stage stays shown. Example with three stages: first claimed, second recorded but
            // unclaimed gives index 1; all three claimed gives index 2.
            if ((have == null) && (index == 0))
                mSmallConfig = list[0];
            else
                mSmallConfig = list[index];
        }
        else
        {
            mSmallConfig = list[0];
        }

        // Fills the widgets now that mSmallConfig is chosen; the description, progress and button
        // all depend on it.
        Init();
    }

    //初始化界面
    private void Init()
    {
        //设置图标icon
        UISprite icon = mTran.FindChild(ClientConst.ICON).GetComponent<UISprite>();
        // The icon comes from the achievement, not the stage, so it stays the same across stages.
        icon.spriteName = mAchievementConfig.Icon;
        icon.MakePixelPerfect();

        //设置描述
        string[] paramstring = null;

        // For these level types Param is a big level id. Its localized name fills the placeholder,
        // and the raw number is shown when no big level config exists.
        if ((mAchievementConfig.Type == ACHIEVEMENT_TYPE.SK_ACHIEVEMENT_LEVEL_BIGLEVELSTAR) ||
            (mAchievementConfig.Type == ACHIEVEMENT_TYPE.SK_ACHIEVEMENT_LEVEL_DEFAULTMAP) ||
            (mAchievementConfig.Type == ACHIEVEMENT_TYPE.SK_ACHIEVEMENT_LEVEL_NORMALMAP) ||
            (mAchievementConfig.Type == ACHIEVEMENT_TYPE.SK_ACHIEVEMENT_LEVEL_CHALLENGEMAP))
        {
            QMBigLevelConfig bigLevelConfig = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(mSmallConfig.Param);
            if (bigLevelConfig != null)
            {
                paramstring = new string[] { LocalizedText2.GetTextByIdColored(bigLevelConfig.iINameID, ColorTag.Tone23) };
            }
            else
            {
                paramstring = new string[] { LocalizedText2.ApplyColor(mSmallConfig.Param.ToString(), ColorTag.Tone23) };
            }
        }
        else if (mAchievementConfig.Type == ACHIEVEMENT_TYPE.SK_ACHIEVEMENT_LEVEL_BULLETACCESSORY)
        {
            // For bullet accessories the placeholder text comes from the talent team info looked
            // up by Param.
            paramstring = new string[] { TalentDisplay.GetTalentTeamInfo(mSmallConfig.Param).GetText() };
        }
        else
            paramstring = new string[] { LocalizedText2.ApplyColor(mSmallConfig.Param.ToString(), ColorTag.Tone23) };

        // The one-element array supplies the fill-in value for the description text.
        LocalizedText2 descString = new LocalizedText2(mAchievementConfig.DescribeId, ColorTag.Tone1, paramstring);
        mTran.FindChild(ClientConst.DESC).GetComponent<QMUILabelExtend>().SetText(descString);

        //设置名字
        mTran.FindChild(ClientConst.NAME).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mAchievementConfig.NameId, ColorTag.Tone9));

        //设置成就当前提交数量
        SetAchievementParam();

        //填充奖励信息
        FillRewardItem();

        //设置按钮状态
        SetBtnStatus();
    }

    //填充奖励信息
    private void FillRewardItem()
    {
        Transform rewardTran = mTran.FindChild(ClientConst.REWARD_NAME);
        rewardTran.FindChild(ClientConst.REWARD_COUNT).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mSmallConfig.RewardCount.ToString()));

        // Runs after the count text is set, so the background is fitted to the new label.
        rewardTran.FindChild(ClientConst.REWARD_ICON_BG).GetComponent<BackFitLabel>().OnReSetBackScaleByLabel();

        rewardTran.FindChild(ClientConst.IMG).GetComponent<QuaAndIconAttach>().Init(mSmallConfig.RewardType, mSmallConfig.RewardId, QuaAndIconAttach.CheckType.PREVIEW);
        GameUtility.SetResourceLabel(rewardTran.FindChild(ClientConst.REWARD_NAME_LABEL).GetComponent<QMUILabelExtend>(), mSmallConfig.RewardType, mSmallConfig.RewardId);

        // 判断是否为套装
        EquipConfig equipConfig = null;
        // Only an equipment reward, or an item whose prop type is equip (its UseParam then serves
        // as the equipment id), can yield an equip config. Any other reward leaves it null and
        // hides the mark.
        if (mSmallConfig.RewardType == ECONOMY_RESOURCE_TYPE.RESOURCE_T_EQUIP)           //看到装备
        {
            equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(mSmallConfig.RewardId);
        }
        else if (mSmallConfig.RewardType == ECONOMY_RESOURCE_TYPE.RESOURCE_T_ITEM)      //看到道具
        {
            PropConfig targetItem = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mSmallConfig.RewardId);
            if (targetItem != null)
            {
                if (targetItem.Type == PROP_TYPE.PROP_TYPE_EQUIP)
                {
                    equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(targetItem.UseParam);
                }
            }
        }
        Transform jianTouMark = rewardTran.FindChild(ClientConst.REWARD_SUIT_MARK);

        // The suit mark appears only for a NormalEquipConfig with a nonzero SuitId.
        if (equipConfig != null
        && equipConfig is NormalEquipConfig
        && (equipConfig as NormalEquipConfig).SuitId != 0)
        {
            jianTouMark.gameObject.SetActive(true);
        }
        else
        {
            jianTouMark.gameObject.SetActive(false);
        }
    }

    //设置成就当前提交数量
    private void SetAchievementParam()
    {
        // The target is read first because the current-count lookup returns it as the full value
        // for finished stages.
        int OverCount = GetAchievementCurrentOver();
        int HaveCount = GetAchievementParamHave(OverCount);

        // Caps the count so the display never passes the target; for example, 18 against 16 shows
        // 16/16.
        if (HaveCount > OverCount)
        {
            HaveCount = OverCount;
        }

        LocalizedText2 desc = null;
        // A reached target is colored Tone23 and anything short is Tone33, followed by "/target"
        // in Tone1, for example "5/16".
        if (OverCount == HaveCount)
        {
            desc = new LocalizedText2(HaveCount.ToString(), ColorTag.Tone23);
        }
        else
        {
            desc = new LocalizedText2(HaveCount.ToString(), ColorTag.Tone33);
        }

        desc += new LocalizedText2(ClientConst.SLASH + OverCount.ToString(), ColorTag.Tone1);
        mTran.FindChild(ClientConst.SUBMIT_TEXT).GetComponent<QMUILabelExtend>().SetText(desc);
    }

    /// <summary>
    /// Returns the current count toward the target passed in. A completed achievement or a recorded
    /// current stage returns the full target at once, so a finished stage reads full whatever the
    /// player state now is.
    /// </summary>
    private int GetAchievementParamHave(int OverCount)
    {
        //总条目数
        int HaveCount = 0;
        AchievementData information = AchievementManager.Instance.GetAchievementData(mAchievementConfig.Id);

        //当前条目数
        if (information != null)
        {
            RewardRecord smallAchievement = information.GetSmallAchievement(mSmallConfig.Param);
            if ((information.IsCompleted == true) || (smallAchievement != null))
            {
                HaveCount = OverCount;
                return HaveCount;
            }
        }

        //根据类型判断
        if (mAchievementConfig.Type == ACHIEVEMENT_TYPE.SK_ACHIEVEMENT_LEVEL_WORLDID)   //世界编号
        {
            // The current world id is the count; this type's target is Param, from the default
            // branch of GetAchievementCurrentOver.
            HaveCount = GameContext.GetInstance().GetPlayer().GetCurrentWorldId();
        }
        else if (mAchievementConfig.Type == ACHIEVEMENT_TYPE.SK_ACHIEVEMENT_LEVEL_BULLETACCESSORY) //解锁弹药配件
        {
            HaveCount = GameContext.GetInstance().GetPlayer().GetBulletStorage().GetBulletDictCount();
        }
        else if (mAchievementConfig.Type == ACHIEVEMENT_TYPE.SK_ACHIEVEMENT_LEVEL_CHALLENGEMAP)         //获得挑战地图星数
        {
            // Map-star types count the passed small levels of one mode within big level Param.
            // BIGLEVELSTAR is not handled here and falls through to StoredValue.
            HaveCount = GetPveSmallLevelPassCount(GameConfig.QMSmallLevelMode.SK_CHALLENGE_MAP, mSmallConfig.Param);
        }
        else if (mAchievementConfig.Type == ACHIEVEMENT_TYPE.SK_ACHIEVEMENT_LEVEL_NORMALMAP)           //获得普通地图星数
        {
            HaveCount = GetPveSmallLevelPassCount(GameConfig.QMSmallLevelMode.SK_NORMAL_MAP, mSmallConfig.Param);
        }
        else if (mAchievementConfig.Type == ACHIEVEMENT_TYPE.SK_ACHIEVEMENT_LEVEL_DEFAULTMAP)          //获得主线地图星数
        {
            HaveCount = GetPveSmallLevelPassCount(GameConfig.QMSmallLevelMode.SK_DEFAULT_MAP, mSmallConfig.Param);
        }
        else if (mAchievementConfig.Type == ACHIEVEMENT_TYPE.SK_ACHIEVEMENT_GEMA_ADVANCE)
        {
            // Scans every FIGHT_EQUIP_INDEX except UNKNOWN and every enHeroEquipType slot,
            // counting saved NormalEquipment whose ItemId is at least Param; the target for this
            // type is fixed at 16.
            System.Array fightEquipList = System.Enum.GetValues(typeof(FIGHT_EQUIP_INDEX));
            for (int i = 0; i < fightEquipList.Length; ++i)
            {
                FIGHT_EQUIP_INDEX index = (FIGHT_EQUIP_INDEX)fightEquipList.GetValue(i);
                if (index == FIGHT_EQUIP_INDEX.UNKNOWN)
                {
                    continue;
                }
                FightEquipment equip = GameContext.GetInstance().GetPlayer().GetFightEquipment(index);
                if (equip != null)
                {
                    System.Array list = System.Enum.GetValues(typeof(GameProtocol.enHeroEquipType));
                    for (int j = 0; j < list.Length; ++j)
                    {
                        GameProtocol.enHeroEquipType type = (GameProtocol.enHeroEquipType)list.GetValue(j);
                        EquipmentBase gem = equip.GetSavedEquip(type);
                        if (gem is NormalEquipment)
                        {
                            if (gem.ItemId() >= mSmallConfig.Param)
                            {
                                HaveCount++;
                            }
                        }
                    }
                }

            }
        }
        else if (mAchievementConfig.Type == ACHIEVEMENT_TYPE.SK_ACHIEVEMENT_GEMA_SPEED_UP)
        {
            // Same scan as above but counts JewelryItem2 pieces instead; the target for this type
            // is fixed at 8.
            System.Array fightEquipList = System.Enum.GetValues(typeof(FIGHT_EQUIP_INDEX));
            for (int i = 0; i < fightEquipList.Length; ++i)
            {
                FIGHT_EQUIP_INDEX index = (FIGHT_EQUIP_INDEX)fightEquipList.GetValue(i);
                if (index == FIGHT_EQUIP_INDEX.UNKNOWN)
                {
                    continue;
                }
                FightEquipment equip = GameContext.GetInstance().GetPlayer().GetFightEquipment(index);
                if (equip != null)
                {
                    System.Array list = System.Enum.GetValues(typeof(GameProtocol.enHeroEquipType));
                    for (int j = 0; j < list.Length; ++j)
                    {
                        GameProtocol.enHeroEquipType type = (GameProtocol.enHeroEquipType)list.GetValue(j);
                        EquipmentBase gem = equip.GetSavedEquip(type);
                        if (gem is JewelryItem2)
                        {
                            if (gem.ItemId() >= mSmallConfig.Param)
                            {
                                HaveCount++;
                            }
                        }
                    }
                }
            }
        }
        else if (mAchievementConfig.Type == ACHIEVEMENT_TYPE.SK_ACHIEVEMENT_HERO_AP) //英雄资质
        {
            // Counts heroes from the ALL list whose aptitude is at least Param, against a fixed
            // target of 4.
            List<Hero> listHero = GameContext.GetInstance().GetPlayer().GetHeroList(FIGHT_LIST_TYPE.ALL);
            for (int i = 0; i < listHero.Count; ++i)
            {
                if (listHero[i].Config().IAptitude >= mSmallConfig.Param)
                {
                    HaveCount++;
                }
            }
        }
        else if (mAchievementConfig.Type == ACHIEVEMENT_TYPE.SK_ACHIEVEMENT_TRANSFORM_FUSING) //改造镶嵌
        {
            // No player state is read, so this type reaches its target of 1 only through the
            // completed or recorded check above.
            HaveCount = 0;
        }
        else
        {
            // Every other type uses the server's stored value, which is 0 when no data exists.
            if (information != null)
                HaveCount = information.StoredValue;
        }

        return HaveCount;
    }

    //获得闯关条目数量
    private int GetPveSmallLevelPassCount(GameConfig.QMSmallLevelMode mode, int bigLevelId)
    {
        // Returns 0 when the player has no progress entry for this big level.
        int HaveCount = 0;
        LevelProgress.BigLevelInfo bigLevelInfo = GameContext.GetInstance().GetPlayer().GetLevelProgress().GetBigLevelInfo((uint)bigLevelId);
        if (bigLevelInfo != null)
        {
            // Each small level of the given mode that is passed adds one. For example, if 3 of 5
            // normal-map levels are passed, the result is 3.
            List<GameConfig.QMSmallLevelConfig> list = QMConfigCenter.Instance.SmallLevelConfigManager.GetListModeSmallLevelByBigLevel(bigLevelId, mode);
            for (int i = 0; i < list.Count; i++)
            {
                if (bigLevelInfo.IsSmallLevelPassed(list[i].iICrossID) == true)
                {
                    HaveCount++;
                }
            }
        }

        return HaveCount;
    }

    //获得当前成就条目数量
    private int GetAchievementCurrentOver()
    {
        int OverCount = 0;
        AchievementData information = AchievementManager.Instance.GetAchievementData(mAchievementConfig.Id);

        // For level types the target is the total number of small levels in big level Param. Four
        // types use fixed targets, and any other type uses Param itself, so a world-id stage with
        // Param 5 needs world 5.
        if ((mAchievementConfig.Type == ACHIEVEMENT_TYPE.SK_ACHIEVEMENT_LEVEL_BIGLEVELSTAR) ||
            (mAchievementConfig.Type == ACHIEVEMENT_TYPE.SK_ACHIEVEMENT_LEVEL_DEFAULTMAP) ||
            (mAchievementConfig.Type == ACHIEVEMENT_TYPE.SK_ACHIEVEMENT_LEVEL_NORMALMAP) ||
            (mAchievementConfig.Type == ACHIEVEMENT_TYPE.SK_ACHIEVEMENT_LEVEL_CHALLENGEMAP))
        {
            OverCount = QMConfigCenter.Instance.SmallLevelConfigManager.GetBigLevelHaveSmallLevelCount(mSmallConfig.Param);        //获得大关卡的小关卡总数
        }
        else if (mAchievementConfig.Type == ACHIEVEMENT_TYPE.SK_ACHIEVEMENT_TRANSFORM_FUSING)      //改造镶嵌
        {
            OverCount = 1;
        }
        else if (mAchievementConfig.Type == ACHIEVEMENT_TYPE.SK_ACHIEVEMENT_HERO_AP)       //英雄资质
        {
            OverCount = 4;
        }
        else if (mAchievementConfig.Type == ACHIEVEMENT_TYPE.SK_ACHIEVEMENT_GEMA_ADVANCE)
        {
            OverCount = 16;
        }
        else if (mAchievementConfig.Type == ACHIEVEMENT_TYPE.SK_ACHIEVEMENT_GEMA_SPEED_UP)
        {
            OverCount = 8;
        }
        else
        {
            OverCount = mSmallConfig.Param;
        }

        return OverCount;
    }

    //设置按钮状态
    private void SetBtnStatus()
    {
        Transform donoteBtn = mTran.FindChild(ClientConst.DONE_BTN);
        Transform getRewardBtn = mTran.FindChild(ClientConst.GET_REWARD_BTN);
        bool isVisible = false;
        // The button has three outcomes: enabled for claiming when the stage is recorded but
        // unclaimed; replaced by the done marker when the achievement is complete; greyed out and
        // unclickable otherwise.
        AchievementData Information = AchievementManager.Instance.GetAchievementData(mAchievementConfig.Id);

        if (Information != null)
        {
            RewardRecord smallAchievement = Information.GetSmallAchievement(mSmallConfig.Param);
            if ((smallAchievement != null) && (smallAchievement.IsClaimed() == false))
            {
                isVisible = true;
            }
            else if (Information.IsCompleted == true)
            {
                // Finished achievement: the done marker replaces the claim button, and the method
                // returns before the shared setup below.
                donoteBtn.gameObject.SetActive(true);
                getRewardBtn.gameObject.SetActive(false);
                return;
            }
        }

        donoteBtn.gameObject.SetActive(false);
        getRewardBtn.gameObject.SetActive(true);
        if (isVisible == true)
        {
            getRewardBtn.FindChild(ClientConst.BUTTON_BACK_GROUND).GetComponent<UISprite>().spriteName = ClientConst.BTN_BATTLE_BTN_2_UP;
            getRewardBtn.FindChild(ClientConst.BUTTON_TEXT).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(17368));
            getRewardBtn.FindChild(ClientConst.BUTTON_TEXT).GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.Outline;
            // The collider is what accepts clicks, so only this branch lets OnGetRewardClick fire.
            getRewardBtn.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            getRewardBtn.FindChild(ClientConst.BUTTON_BACK_GROUND).GetComponent<UISprite>().spriteName = ClientConst.BTN_BATTLE_BTN_1_DOWN;
            getRewardBtn.FindChild(ClientConst.BUTTON_TEXT).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17368, ColorTag.Tone1));
            getRewardBtn.FindChild(ClientConst.BUTTON_TEXT).GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.None;
            // Disabling the collider blocks clicks on a stage that has not been reached.
            getRewardBtn.GetComponent<BoxCollider>().enabled = false;
        }
    }

    private void OnGetRewardClick(GameObject go)
    {
        // Only item, equip and weapon rewards take bag space, so only these build a drop list for
        // the full-bag check.
        if ((mSmallConfig.RewardType == ECONOMY_RESOURCE_TYPE.RESOURCE_T_ITEM) ||
            (mSmallConfig.RewardType == ECONOMY_RESOURCE_TYPE.RESOURCE_T_EQUIP) ||
            (mSmallConfig.RewardType == ECONOMY_RESOURCE_TYPE.RESOURCE_T_WEAPON))
        {
            List<GameProtocol.SingleDropInfo> rewardInfo = new List<GameProtocol.SingleDropInfo>();
            GameProtocol.SingleDropInfo info = new GameProtocol.SingleDropInfo();

            info.iDropID = mSmallConfig.RewardId;

            if (mSmallConfig.RewardType == ECONOMY_RESOURCE_TYPE.RESOURCE_T_ITEM)
            {
                // Each of the three reward types maps to its own drop type code; the amount and id
                // come from the stage.
                info.iDropType = 210;
            }
            else if (mSmallConfig.RewardType == ECONOMY_RESOURCE_TYPE.RESOURCE_T_EQUIP)
            {
                info.iDropType = 215;
            }
            else if (mSmallConfig.RewardType == ECONOMY_RESOURCE_TYPE.RESOURCE_T_WEAPON)
            {
                info.iDropType = 219;
            }
            info.iDropAmt = mSmallConfig.RewardCount;
            rewardInfo.Add(info);

            // When the bag is full the check shows a toast and returns true. The click then ends
            // with the guard still clear, so a later click can try again.
            if (GameContext.GetInstance().GetPlayer().GetPackage().IfPackageFullShowToast(rewardInfo))
            {
                return;
            }
        }

        if (mIsSendMessage == false)
        {
            // The request carries the achievement id and the stage Index; the screen's
            // reward-notice handler then rebuilds the rows, which re-runs Init and clears the
            // guard.
            AchievementRewardRequest.Send(mAchievementConfig.Id, mSmallConfig.Index);
            mIsSendMessage = true;
        }
    }
}
