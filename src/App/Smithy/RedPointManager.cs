/*
 * Decides whether each in-game red dot should be visible and pushes that state to the dot
 * components registered for it. UI objects register under a NoticeType. RefreshNotice evaluates
 * the type through NeedToPopNotice, which dispatches to one Check method that reads player data,
 * configuration, activity, guild and other managers. It then shows or hides every registered
 * object and recurses into the parent types in mRedPointsRelationships, so a change to a leaf also
 * updates the aggregate dots above it. All state is static and shared: two pools of registered
 * objects and the child-to-parent table, which RegisterTimers may extend. RegisterTimers also
 * schedules daily timers that refresh time-dependent types at their configured moments.
 */
namespace App.Smithy
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using Activities;
    using Battle2;
    using Buffs;
    using Display;
    using IntroBehaviours;
    using Strings;
    using Traps;
    using PlayerData = Traps.PlayerData;

    /// <summary>
    /// Holds no instance state. Every caller shares the same pools and relationship table, and
    /// nothing in this class removes a key from them, so registrations persist until
    /// UnregisterRedPoint drops the object.
    /// </summary>
    public class RedPointManager
    {
        /// <summary>
        /// Keys for every dot. Values are set explicitly and some numbers are skipped, so a new
        /// member needs its own unused value. UNKNOW and MODEL_INVALID share 0; Enum.GetValues in
        /// RefreshAllNotices yields both names, so value 0 is refreshed twice. A member with no
        /// case in NeedToPopNotice evaluates to false.
        /// </summary>
        public enum NoticeType
        {
            UNKNOW = 0x0,
            /// <summary>
            /// Alias of UNKNOW. The two compare equal, so no switch, dictionary or comparison can
            /// tell them apart.
            /// </summary>
            MODEL_INVALID = UNKNOW,
            OPEN_SERVICE_REWARD = 0x1,
            ALCHEMY = 0x2,
            DAILY_ACTIVITY = 0x3,
            TRIAL_BIG_LEV = 0x4,
            ACTIVITY_BIG_LEV = 0x5,
            MAIN_SCENE_BIG_LEV = 0x6,
            MAIL = 0x7,
            DRUNKERY = 0x8,
            MYSTERIOUS_STORE = 0x9,
            DAILY_TASK = 0xa,
            FRIENDS_SYSTEM = 0xb,
            NORMAL_STORE = 0xc,
            SIGN_IN = 0xe,
            PLAYER_LEVEL_REWARD = 0xf,
            ATHLETICS = 0x10,
            BIG_LEVEL_REWARD = 0x11,
            TAILOR_REWARD = 0x12,
            TALENT = 0x13,
            TAILOR_ON_TAG = 0x14,
            HERO_COMPOSE = 0x15,
            EQUIP_COMPOSE = 0x16,
            SNATH_ON_TAG = 0x17,
            ARENA_ON_TAG = 0x18,
            LHJT_ON_TAG = 0x19,
            DJJK_ON_TAG = 0x1a,
            SPBK_ON_TAG = 0x1b,
            HERO_TAG_IN_HERO_BAG = 0x1c,
            MONTH_CARD_ON_TAG = 0x1e,
            WEEK_CARD_ON_TAG = 0x1f,
            GET_ENERGY_ON_TAG = 0x20,
            GROW_PLAN = 0x21,
            ACTIVITY_RECHARGE_REWARD = 0x22,
            ACTIVITY_COST_REWARD = 0x23,
            HERO_BAG = 0x24,
            FIGHT_SOLDIER_FORM = 0x25,
            TOOL_BAR_BUTTONS = 0x26,
            OPEN_CHEST = 0x27,
            /// <summary>
            /// Written in decimal but still in sequence between 0x27 and 0x29. The same holds for
            /// GUILD, ACTIVITY_CHARGE_LAST_DAY, FOREVER_CARD, ARCHAEOLOGY, RECRUIT_DISCOUNT and
            /// DOUBLE_HERO_CHIP, each of which fills the gap between its hex neighbours.
            /// </summary>
            BACK_PACK_STUFF_COMPOSE = 40,
            FIGHT_MASTER_ON_TAG = 0x29,
            NORMAL_EQUIP_TAG = 0x2a,
            ACC_TAG = 0x2b,
            EQUIP_BAG = 0x2d,
            ACHIEVEMENT_TEAM_HEROS = 0x2e,
            ACHIEVEMENT_BIG_LEVEL = 0x2f,
            ACHIEVEMENT_EQUIP_AND_ACC = 0x30,
            ACHIEVEMENT_OTHER_FUNC = 0x31,
            /// <summary>
            /// Declared after ACHIEVEMENT_OTHER_FUNC, but its value 0x36 sits above GUILD_MEMBER
            /// (0x35). Declaration order does not affect the value, and Enum.GetValues returns
            /// members sorted by value, so RefreshAllNotices reaches this one after the guild
            /// types.
            /// </summary>
            ACHIEVEMENT_SYSTEM = 0x36,
            GUILD = 50,
            GUILD_APPLY = 0x33,
            GUILD_WORSHIP_REWARD = 0x34,
            GUILD_MEMBER = 0x35,
            COURAGE_TRIAL = 0x37,
            FIGHT_RECORD_ARENA = 0x38,
            FIGHT_RECORD_SNATCH = 0x39,
            FIGHT_RECORD_FIGHT_MASTER = 0x3a,
            ACTIVITY_CHARGE_EVERY_DAY = 0x3b,
            ACTIVITY_CHARGE_LAST_DAY = 60,
            ACTIVITY_GOLD_CHESH = 0x3d,
            TALK_SELF_REWORD = 0x3e,
            TALK_SELFGUILD_REWORD = 0x3f,
            TALK_REWORD = 0x40,
            LIMIT_TIME_HEROS = 0x41,
            BACK_PACK_CDK_CHEST = 0x42,
            PROP_BAG = 0x43,
            GUILD_SELF_ENTER_GUILD = 0x44,
            LIMIT_TIME_TREASURE = 0x45,
            FOREVER_CARD = 70,
            VIP_REWARD = 0x47,
            DOUBLE_DIAMOND = 0x48,
            ALL_PEOPLE_COME = 0x49,
            TIME_LIMIT_CONVERT = 0x4a,
            TIME_LIMIT_CONVERT1 = 0x4b,
            TIME_LIMIT_CONVERT2 = 0x4c,
            TIME_LIMIT_CONVERT3 = 0x4d,
            TIME_LIMIT_CONVERT4 = 0x4e,
            TIME_LIMIT_CONVERT5 = 0x4f,
            ARCHAEOLOGY = 80,
            LGOIN_REWARD_GETS = 0x51,
            WEEK_SIGN_IN = 0x52,
            BUDDY_FIGHT_RECORD = 0x53,
            BUDDY_MESSAGE = 0x54,
            TIME_LIMIT_BUY = 0x55,
            TIME_LIMIT_BUY1 = 0x56,
            TIME_LIMIT_BUY2 = 0x57,
            TIME_LIMIT_BUY3 = 0x58,
            TIME_LIMIT_BUY4 = 0x59,
            TIME_LIMIT_BUY5 = 0x5a,
            GNOME_TREASURE = 0x5b,
            GNOME_TREASURE_INVITATIONS = 0x5c,
            GNOME_TREASURE_DEFEND_HISTORY = 0x5d,
            GUILD_SHOP = 0x5e,
            GUILD_LEVELS = 0x5f,
            GUILD_BOOTY = 0x60,
            ACTIVITY_CHARGE_DAILY = 0x61,
            RECRUIT_ONE_DISCOUNT = 0x62,
            RECRUIT_TEN_DISCOUNT = 0x63,
            RECRUIT_DISCOUNT = 100,
            POSY_COMPOSE = 0x65,
            POSY_RED = 0x66,
            DOUBLE_ALTARS = 0x6a,
            DOUBLE_GNOME_GOLD = 0x6b,
            DOUBLE_BIG_DRAGON = 0x6c,
            DOUBLE_COPY_PROBABITLITY = 0x6d,
            DOUBLE_HERO_CHIP = 110,
            DOUBLE_HERO_CHIP_PROBABITLTY = 0x6f,
            DOUBLE_COPY_MATERIAL = 0x70
        }


        /// <summary>
        /// Objects whose visibility RefreshNotice drives, keyed by type. RegisterRedPoint adds each
        /// object here and to mRedPointsPool_all. UnregisterRedPoint with false removes an object
        /// from this pool only, so it stops being updated but is still returned by
        /// GetRedPointObjects. Emptied lists stay in the dictionary, which is why RefreshNotice
        /// checks Count before using one.
        /// </summary>
        static Dictionary<NoticeType, List<QMRedPointPop>> mRedPointsPool_needCalculate = new Dictionary<NoticeType, List<QMRedPointPop>>();
        /// <summary>
        /// Every registered object per type, read only by GetRedPointObjects. An object leaves this
        /// pool only through UnregisterRedPoint with true. Adds reject duplicates, so each object
        /// appears at most once per type.
        /// </summary>
        static Dictionary<NoticeType, List<QMRedPointPop>> mRedPointsPool_all = new Dictionary<NoticeType, List<QMRedPointPop>>();
        /// <summary>
        /// Child-to-parent table. After a type is refreshed, each listed parent is refreshed, and
        /// so on up the chain, for example GUILD_BOOTY to GUILD_LEVELS to GUILD. A parent is
        /// recomputed from scratch by its own Check method, so that method must already include
        /// every child's condition. The chains must stay acyclic, or RefreshNotice recurses without
        /// end. RegisterTimers can add or replace the card entries at run time.
        /// </summary>
        static Dictionary<NoticeType, List<NoticeType>> mRedPointsRelationships = new Dictionary<NoticeType, List<NoticeType>>()
        {
            { NoticeType.GET_ENERGY_ON_TAG, new List<NoticeType>() { NoticeType.DAILY_TASK } },
            { NoticeType.ALL_PEOPLE_COME, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.GROW_PLAN, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.ACTIVITY_RECHARGE_REWARD, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.ACTIVITY_COST_REWARD, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.OPEN_SERVICE_REWARD, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.PLAYER_LEVEL_REWARD, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.VIP_REWARD, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.ACTIVITY_CHARGE_EVERY_DAY, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.ACTIVITY_CHARGE_DAILY, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.ACTIVITY_CHARGE_LAST_DAY, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.ACTIVITY_GOLD_CHESH, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.DOUBLE_DIAMOND, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.TIME_LIMIT_CONVERT, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.TIME_LIMIT_CONVERT1, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.TIME_LIMIT_CONVERT2, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.TIME_LIMIT_CONVERT3, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.TIME_LIMIT_CONVERT4, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.TIME_LIMIT_CONVERT5, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.TIME_LIMIT_BUY, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.TIME_LIMIT_BUY1, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.TIME_LIMIT_BUY2, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.TIME_LIMIT_BUY3, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.TIME_LIMIT_BUY4, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.TIME_LIMIT_BUY5, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.LGOIN_REWARD_GETS, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.DOUBLE_ALTARS, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.DOUBLE_GNOME_GOLD, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.DOUBLE_BIG_DRAGON, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.DOUBLE_COPY_PROBABITLITY, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.DOUBLE_HERO_CHIP, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.DOUBLE_HERO_CHIP_PROBABITLTY, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.DOUBLE_COPY_MATERIAL, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.WEEK_SIGN_IN, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.RECRUIT_ONE_DISCOUNT, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.RECRUIT_TEN_DISCOUNT, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },
            { NoticeType.RECRUIT_DISCOUNT, new List<NoticeType>() { NoticeType.DAILY_ACTIVITY } },

            { NoticeType.TAILOR_ON_TAG, new List<NoticeType>() { NoticeType.TOOL_BAR_BUTTONS } },
            { NoticeType.POSY_RED,  new List<NoticeType> () { NoticeType.TOOL_BAR_BUTTONS} },
            { NoticeType.POSY_COMPOSE,  new List<NoticeType> () { NoticeType.POSY_RED} },
            { NoticeType.FIGHT_SOLDIER_FORM, new List<NoticeType>() { NoticeType.TOOL_BAR_BUTTONS } },
            { NoticeType.HERO_BAG, new List<NoticeType>() { NoticeType.TOOL_BAR_BUTTONS } },
            { NoticeType.TALENT, new List<NoticeType>() { NoticeType.TOOL_BAR_BUTTONS } },
            { NoticeType.PROP_BAG, new List<NoticeType>() { NoticeType.TOOL_BAR_BUTTONS } },
            { NoticeType.FRIENDS_SYSTEM, new List<NoticeType>() { NoticeType.TOOL_BAR_BUTTONS } },
            { NoticeType.EQUIP_BAG, new List<NoticeType>() { NoticeType.TOOL_BAR_BUTTONS } },
            { NoticeType.BACK_PACK_STUFF_COMPOSE, new List<NoticeType>() { NoticeType.PROP_BAG } },
            { NoticeType.BACK_PACK_CDK_CHEST, new List<NoticeType>() { NoticeType.PROP_BAG } },
            { NoticeType.ARENA_ON_TAG, new List<NoticeType>() { NoticeType.ATHLETICS } },
            { NoticeType.SNATH_ON_TAG, new List<NoticeType>() { NoticeType.ATHLETICS } },
            { NoticeType.FIGHT_MASTER_ON_TAG, new List<NoticeType>() { NoticeType.ATHLETICS } },
            { NoticeType.BIG_LEVEL_REWARD, new List<NoticeType>() { NoticeType.MAIN_SCENE_BIG_LEV } },
            { NoticeType.HERO_COMPOSE, new List<NoticeType>() { NoticeType.HERO_BAG } },
            { NoticeType.HERO_TAG_IN_HERO_BAG, new List<NoticeType>() { NoticeType.HERO_BAG } },
            { NoticeType.EQUIP_COMPOSE, new List<NoticeType>() { NoticeType.EQUIP_BAG } },
            { NoticeType.NORMAL_EQUIP_TAG, new List<NoticeType>() { NoticeType.EQUIP_BAG } },
            { NoticeType.ACC_TAG, new List<NoticeType>() { NoticeType.EQUIP_BAG } },
            { NoticeType.GUILD_APPLY, new List<NoticeType>() { NoticeType.GUILD_MEMBER } },
            { NoticeType.GUILD_WORSHIP_REWARD, new List<NoticeType>() { NoticeType.GUILD_MEMBER } },
            { NoticeType.GUILD_MEMBER, new List<NoticeType>() { NoticeType.GUILD } },
            { NoticeType.GUILD_SELF_ENTER_GUILD, new List<NoticeType>() { NoticeType.GUILD } },
            { NoticeType.GUILD_SHOP, new List<NoticeType>() { NoticeType.GUILD } },
            { NoticeType.GUILD_LEVELS, new List<NoticeType>() { NoticeType.GUILD } },
            { NoticeType.GUILD_BOOTY, new List<NoticeType>() { NoticeType.GUILD_LEVELS } },
            { NoticeType.ACHIEVEMENT_TEAM_HEROS, new List<NoticeType>() { NoticeType.ACHIEVEMENT_SYSTEM } },
            { NoticeType.ACHIEVEMENT_BIG_LEVEL, new List<NoticeType>() { NoticeType.ACHIEVEMENT_SYSTEM } },
            { NoticeType.ACHIEVEMENT_EQUIP_AND_ACC, new List<NoticeType>() { NoticeType.ACHIEVEMENT_SYSTEM } },
            { NoticeType.ACHIEVEMENT_OTHER_FUNC, new List<NoticeType>() { NoticeType.ACHIEVEMENT_SYSTEM } },
            { NoticeType.TAILOR_REWARD, new List<NoticeType>() { NoticeType.TAILOR_ON_TAG } },
            { NoticeType.FIGHT_RECORD_ARENA, new List<NoticeType>() { NoticeType.ARENA_ON_TAG } },
            { NoticeType.FIGHT_RECORD_SNATCH, new List<NoticeType>() { NoticeType.SNATH_ON_TAG } },
            { NoticeType.FIGHT_RECORD_FIGHT_MASTER, new List<NoticeType>() { NoticeType.FIGHT_MASTER_ON_TAG } },
            { NoticeType.TALK_SELF_REWORD, new List<NoticeType>() { NoticeType.TALK_REWORD } },
            { NoticeType.TALK_SELFGUILD_REWORD, new List<NoticeType>() { NoticeType.TALK_REWORD } },
            { NoticeType.BUDDY_FIGHT_RECORD, new List<NoticeType>() { NoticeType.FRIENDS_SYSTEM } },
            { NoticeType.BUDDY_MESSAGE, new List<NoticeType>() { NoticeType.FRIENDS_SYSTEM } },
            { NoticeType.GNOME_TREASURE_INVITATIONS, new List<NoticeType>() { NoticeType.GNOME_TREASURE } },
            { NoticeType.GNOME_TREASURE_DEFEND_HISTORY, new List<NoticeType>() { NoticeType.GNOME_TREASURE } },
        };

        /// <summary>
        /// Recomputes one type, pushes the result to its registered objects, then walks up to the
        /// parents. The check runs only when at least one object is registered for nType, but the
        /// parents are refreshed either way. Example: RefreshNotice(POSY_COMPOSE) runs
        /// CheckPosyCompose if posy objects exist, then refreshes POSY_RED, which in turn refreshes
        /// TOOL_BAR_BUTTONS; each level evaluates its own Check.
        /// </summary>
        public static void RefreshNotice(NoticeType nType)
        {
            // All three guards are needed: the key may be missing, and a list emptied by
            // UnregisterRedPoint stays in the dictionary.
            if (mRedPointsPool_needCalculate.ContainsKey(nType) && (mRedPointsPool_needCalculate[nType] != null) && (mRedPointsPool_needCalculate[nType].Count > 0))
            {
                List<QMRedPointPop> vReflectObjs = mRedPointsPool_needCalculate[nType];
                // Count is read once before the loop, so an object added to this list while Show
                // or Hide runs is not visited in this pass.
                int vCount = vReflectObjs.Count;
                // The check is evaluated once before the loop, so every object of this type gets
                // the same state even though the check may query several managers.
                bool isRed = NeedToPopNotice(nType);

                for (int i = 0; i < vCount; i++)
                {
                    if (isRed)
                    {
                        // The same boolean drives every object; there is no per-object condition.
                        vReflectObjs[i].Show();
                    }
                    else
                    {
                        vReflectObjs[i].Hide();
                    }
                }
            }
            // Parents are refreshed even when this type had no registered objects. A timer that
            // fires a leaf type therefore still updates aggregate dots such as DAILY_TASK.
            if (mRedPointsRelationships.ContainsKey(nType))
            {
                List<NoticeType> vNoticTypeList = mRedPointsRelationships[nType];
                for (int j = 0; j < vNoticTypeList.Count; j++)
                {
                    // Depth-first recursion: a parent that has its own parent continues upward
                    // before the next entry in this list is handled. A type reached by two paths
                    // is evaluated once per path.
                    RefreshNotice(vNoticTypeList[j]);
                }
            }
        }


        /// <summary>
        /// Refreshes every enum member in value order. Each call also refreshes that member's
        /// parent chain, so aggregate types such as DAILY_ACTIVITY are evaluated once for
        /// themselves and again for each of their children. This runs many more checks than there
        /// are members.
        /// </summary>
        public static void RefreshAllNotices()
        {
            Array type = Enum.GetValues(typeof(NoticeType));
            foreach (NoticeType item in type)
            {
                RefreshNotice(item);
            }
        }


        /// <summary>
        /// Maps a type to its boolean check. Types without a case, such as UNKNOW and FOREVER_CARD,
        /// fall through to false, so their registered objects are set hidden. A FOREVER_CARD
        /// refresh still matters because it propagates to DAILY_TASK once RegisterTimers adds that
        /// link, and CheckDailyTask calls CheckForeverCard directly.
        /// </summary>
        private static bool NeedToPopNotice(NoticeType nType)
        {
            bool isNeedToPop = false;
            switch (nType)
            {
                case NoticeType.POSY_COMPOSE:
                    {
                        isNeedToPop = CheckPosyCompose();
                    }
                    break;
                case NoticeType.POSY_RED:
                    {
                        isNeedToPop = CheckPosyRed();
                    }
                    break;
                case NoticeType.LGOIN_REWARD_GETS:
                    {
                        isNeedToPop = CheckLoginRewardGet();
                    }
                    break;
                case NoticeType.ALL_PEOPLE_COME:
                    {
                        isNeedToPop = CheckAllPeopleCome();
                    }
                    break;
                case NoticeType.TALK_REWORD:
                    {
                        isNeedToPop = CheckTalkReword();
                    }
                    break;
                case NoticeType.TALK_SELF_REWORD:
                    {
                        isNeedToPop = CheckTalkSelfReword();
                    }
                    break;
                case NoticeType.TALK_SELFGUILD_REWORD:
                    {
                        isNeedToPop = CheckTalkGuildReword();
                    }
                    break;
                case NoticeType.OPEN_SERVICE_REWARD:
                    {
                        isNeedToPop = CheckOpenServiceReward();
                    }
                    break;
                case NoticeType.OPEN_CHEST:
                    {
                        isNeedToPop = CheckChest();
                    }
                    break;
                case NoticeType.ALCHEMY:
                    {
                        isNeedToPop = CheckAlchemy();
                    }
                    break;
                // Aggregate case: CheckDailyActivity reruns every child's condition itself instead
                // of reading the children's last results, so the parent and child dots stay
                // consistent without any cached state.
                case NoticeType.DAILY_ACTIVITY:
                    {
                        isNeedToPop = CheckDailyActivity();
                    }
                    break;
                case NoticeType.TRIAL_BIG_LEV:
                    {
                        isNeedToPop = CheckTrialBigLev();
                    }
                    break;
                case NoticeType.ACTIVITY_BIG_LEV:
                    {
                        isNeedToPop = CheckActBigLev();
                    }
                    break;
                case NoticeType.MAIN_SCENE_BIG_LEV:
                    {
                        isNeedToPop = CheckMainScenelBigLev();
                    }
                    break;
                case NoticeType.MAIL:
                    {
                        isNeedToPop = CheckMail();
                    }
                    break;
                case NoticeType.DRUNKERY:
                    {
                        isNeedToPop = CheckDrunkery();
                    }
                    break;
                case NoticeType.MYSTERIOUS_STORE:
                    {
                        isNeedToPop = CheckMysteriousStore();
                    }
                    break;
                case NoticeType.DAILY_TASK:
                    {
                        isNeedToPop = CheckDailyTask();
                    }
                    break;
                case NoticeType.FRIENDS_SYSTEM:
                    {
                        isNeedToPop = CheckFriendsSystem();
                    }
                    break;
                case NoticeType.NORMAL_STORE:
                    {
                        isNeedToPop = CheckNormalStore();
                    }
                    break;
                case NoticeType.SIGN_IN:
                    {
                        isNeedToPop = CheckSignIn();
                    }
                    break;
                case NoticeType.PLAYER_LEVEL_REWARD:
                    {
                        isNeedToPop = CheckPlayerLevReward();
                    }
                    break;
                case NoticeType.ATHLETICS:
                    {
                        isNeedToPop = CheckAthletics();
                    }
                    break;
                case NoticeType.BIG_LEVEL_REWARD:
                    {
                        isNeedToPop = CheckBigLevelReward();
                    }
                    break;
                case NoticeType.TAILOR_REWARD:
                    {
                        isNeedToPop = CheckTailorReward();
                    }
                    break;
                case NoticeType.TALENT:
                    {
                        isNeedToPop = CheckTalent();
                    }
                    break;
                case NoticeType.TAILOR_ON_TAG:
                    {
                        isNeedToPop = CheckTailor();
                    }
                    break;
                case NoticeType.HERO_COMPOSE:
                    {
                        isNeedToPop = CheckHeroCompose();
                    }
                    break;
                case NoticeType.EQUIP_COMPOSE:
                    {
                        isNeedToPop = CheckEquipCompose();
                    }
                    break;
                case NoticeType.ARENA_ON_TAG:
                    {
                        isNeedToPop = CheckArena();
                    }
                    break;
                case NoticeType.SNATH_ON_TAG:
                    {
                        isNeedToPop = CheckSnatch();
                    }
                    break;
                case NoticeType.LHJT_ON_TAG:
                    {
                        isNeedToPop = CheckLHJT();
                    }
                    break;
                case NoticeType.DJJK_ON_TAG:
                    {
                        isNeedToPop = CheckDJJK();
                    }
                    break;
                case NoticeType.SPBK_ON_TAG:
                    {
                        isNeedToPop = CheckSPBK();
                    }
                    break;
                case NoticeType.MONTH_CARD_ON_TAG:
                    {
                        isNeedToPop = CheckMonthCard();
                    }
                    break;
                case NoticeType.WEEK_CARD_ON_TAG:
                    {
                        isNeedToPop = CheckWeekCard();
                    }
                    break;
                case NoticeType.GET_ENERGY_ON_TAG:
                    {
                        isNeedToPop = CheckGetEngy();
                    }
                    break;
                case NoticeType.GROW_PLAN:
                    {
                        isNeedToPop = CheckGrowPlan();
                    }
                    break;
                case NoticeType.ACTIVITY_RECHARGE_REWARD:
                    {
                        isNeedToPop = HasChargeRewardToGet();
                    }
                    break;
                case NoticeType.ACTIVITY_COST_REWARD:
                    {
                        isNeedToPop = HasCostRewardToGet();
                    }
                    break;
                case NoticeType.HERO_BAG:
                    {
                        isNeedToPop = CheckHeroBag();
                    }
                    break;
                case NoticeType.HERO_TAG_IN_HERO_BAG:
                    {
                        isNeedToPop = HasFightHerosCanUp();
                    }
                    break;
                case NoticeType.FIGHT_SOLDIER_FORM:
                    {
                        isNeedToPop = CheckFightSoldierForm();
                    }
                    break;
                // Another aggregate: CheckToolBarButtons ORs the checks of the toolbar's children
                // in the table, plus two compose checks.
                case NoticeType.TOOL_BAR_BUTTONS:
                    {
                        isNeedToPop = CheckToolBarButtons();
                    }
                    break;
                case NoticeType.BACK_PACK_STUFF_COMPOSE:
                    {
                        isNeedToPop = CheckBackPackStuffsCompose();
                    }
                    break;
                case NoticeType.FIGHT_MASTER_ON_TAG:
                    {
                        isNeedToPop = CheckFightMaster();
                    }
                    break;
                case NoticeType.GUILD:
                    {
                        isNeedToPop = CheckGruild();
                    }
                    break;
                case NoticeType.GUILD_MEMBER:
                    {
                        isNeedToPop = CheckGuildMember();
                    }
                    break;
                case NoticeType.GUILD_APPLY:
                    {
                        isNeedToPop = CheckGuildApply();
                    }
                    break;
                case NoticeType.GUILD_WORSHIP_REWARD:
                    {
                        isNeedToPop = CheckGuildWorshipReward();
                    }
                    break;
                case NoticeType.GUILD_SELF_ENTER_GUILD:
                    {
                        isNeedToPop = CheckGuildSelfNewIntoGuild();
                    }
                    break;
                case NoticeType.GUILD_SHOP:
                    {
                        isNeedToPop = CheckGuildShop();
                    }
                    break;
                case NoticeType.GUILD_LEVELS:
                    {
                        isNeedToPop = CheckGuildLevels();
                    }
                    break;
                case NoticeType.GUILD_BOOTY:
                    {
                        isNeedToPop = CheckGuildBooty();
                    }
                    break;
                case NoticeType.EQUIP_BAG:
                    {
                        isNeedToPop = CheckEquipBag();
                    }
                    break;
                case NoticeType.NORMAL_EQUIP_TAG:
                    {
                        isNeedToPop = CheckNormalEquipTag();
                    }
                    break;
                case NoticeType.ACC_TAG:
                    {
                        isNeedToPop = CheckAccTag();
                    }
                    break;
                case NoticeType.ACHIEVEMENT_TEAM_HEROS:
                    {
                        isNeedToPop = CheckTeamHeroAchievement();
                    }
                    break;
                case NoticeType.ACHIEVEMENT_BIG_LEVEL:
                    {
                        isNeedToPop = CheckBigLevelAchievement();
                    }
                    break;
                case NoticeType.ACHIEVEMENT_EQUIP_AND_ACC:
                    {
                        isNeedToPop = CheckEquipAndAccAchievement();
                    }
                    break;
                case NoticeType.ACHIEVEMENT_OTHER_FUNC:
                    {
                        isNeedToPop = CheckOtherFuncAchievement();
                    }
                    break;
                case NoticeType.ACHIEVEMENT_SYSTEM:
                    {
                        isNeedToPop = CheckAchievementSystem();
                    }
                    break;
                case NoticeType.COURAGE_TRIAL:
                    {
                        isNeedToPop = CheckCourageTrial();
                    }
                    break;
                case NoticeType.FIGHT_RECORD_ARENA:
                    {
                        isNeedToPop = CheckArenaFightRecord();
                    }
                    break;
                case NoticeType.FIGHT_RECORD_SNATCH:
                    {
                        isNeedToPop = CheckSnatchFightRecord();
                    }
                    break;
                case NoticeType.FIGHT_RECORD_FIGHT_MASTER:
                    {
                        isNeedToPop = CheckFightMasterFightRecord();
                    }
                    break;
                case NoticeType.ACTIVITY_CHARGE_EVERY_DAY:
                    {
                        isNeedToPop = CheckActChargeEveryDay();
                    }
                    break;
                case NoticeType.ACTIVITY_CHARGE_LAST_DAY:
                    {
                        isNeedToPop = CheckActChargeLastDay();
                    }
                    break;
                case NoticeType.ACTIVITY_GOLD_CHESH:
                    {
                        isNeedToPop = CheckActGoldChest();
                    }
                    break;
                case NoticeType.LIMIT_TIME_HEROS:
                    {
                        isNeedToPop = CheckLimitTimeHeros();
                    }
                    break;
                case NoticeType.BACK_PACK_CDK_CHEST:
                    {
                        isNeedToPop = CheckBackPackCdkChest();
                    }
                    break;
                case NoticeType.PROP_BAG:
                    {
                        isNeedToPop = CheckPropBag();
                    }
                    break;
                case NoticeType.LIMIT_TIME_TREASURE:
                    {
                        isNeedToPop = CheckLimitTimeTreasure();
                    }
                    break;

                case NoticeType.VIP_REWARD:
                    {
                        isNeedToPop = CheckPlayerVIPReward();
                    }
                    break;

                case NoticeType.DOUBLE_DIAMOND:
                    {
                        isNeedToPop = CheckDoubleDiamond();
                    }
                    break;

                // The base TIME_LIMIT_CONVERT slot uses the parameterless overload, which lights
                // if any exchange activity qualifies. Slots 1 to 5 each match only the activity
                // whose ActiveNotice names that slot.
                case NoticeType.TIME_LIMIT_CONVERT:
                    {
                        isNeedToPop = CheckTimeLimitConvert();
                    }
                    break;
                case NoticeType.TIME_LIMIT_CONVERT1:
                    {
                        isNeedToPop = CheckTimeLimitConvert(RedPointManager.NoticeType.TIME_LIMIT_CONVERT1);
                    }
                    break;
                case NoticeType.TIME_LIMIT_CONVERT2:
                    {
                        isNeedToPop = CheckTimeLimitConvert(RedPointManager.NoticeType.TIME_LIMIT_CONVERT2);
                    }
                    break;
                case NoticeType.TIME_LIMIT_CONVERT3:
                    {
                        isNeedToPop = CheckTimeLimitConvert(RedPointManager.NoticeType.TIME_LIMIT_CONVERT3);
                    }
                    break;
                case NoticeType.TIME_LIMIT_CONVERT4:
                    {
                        isNeedToPop = CheckTimeLimitConvert(RedPointManager.NoticeType.TIME_LIMIT_CONVERT4);
                    }
                    break;
                case NoticeType.TIME_LIMIT_CONVERT5:
                    {
                        isNeedToPop = CheckTimeLimitConvert(RedPointManager.NoticeType.TIME_LIMIT_CONVERT5);
                    }
                    break;
                case NoticeType.ARCHAEOLOGY:
                    {
                        isNeedToPop = CheckArchaeology();
                    }
                    break;
                case NoticeType.WEEK_SIGN_IN:
                    {
                        isNeedToPop = CheckWeekSignIn();
                    }
                    break;
                case NoticeType.BUDDY_FIGHT_RECORD:
                    {
                        isNeedToPop = CheckBuddyFightRecord();
                    }
                    break;
                case NoticeType.BUDDY_MESSAGE:
                    {
                        isNeedToPop = CheckBuddyMessage();
                    }
                    break;
                // Same split as the convert family: the base slot accepts any qualifying
                // LIMIT_TIME_BUY activity, and numbered slots filter on ActiveNotice.
                case NoticeType.TIME_LIMIT_BUY:
                    {
                        isNeedToPop = CheckTimeLimitBuy();
                    }
                    break;
                case NoticeType.TIME_LIMIT_BUY1:
                    {
                        isNeedToPop = CheckTimeLimitBuy(RedPointManager.NoticeType.TIME_LIMIT_BUY1);
                    }
                    break;
                case NoticeType.TIME_LIMIT_BUY2:
                    {
                        isNeedToPop = CheckTimeLimitBuy(RedPointManager.NoticeType.TIME_LIMIT_BUY2);
                    }
                    break;
                case NoticeType.TIME_LIMIT_BUY3:
                    {
                        isNeedToPop = CheckTimeLimitBuy(RedPointManager.NoticeType.TIME_LIMIT_BUY3);
                    }
                    break;
                case NoticeType.TIME_LIMIT_BUY4:
                    {
                        isNeedToPop = CheckTimeLimitBuy(RedPointManager.NoticeType.TIME_LIMIT_BUY4);
                    }
                    break;
                case NoticeType.TIME_LIMIT_BUY5:
                    {
                        isNeedToPop = CheckTimeLimitBuy(RedPointManager.NoticeType.TIME_LIMIT_BUY5);
                    }
                    break;
                case NoticeType.GNOME_TREASURE:
                    {
                        isNeedToPop = CheckGnomeTreasure();
                    }
                    break;
                case NoticeType.GNOME_TREASURE_INVITATIONS:
                    {
                        isNeedToPop = CheckGnomeTreasureInvitations();
                    }
                    break;
                case NoticeType.GNOME_TREASURE_DEFEND_HISTORY:
                    {
                        isNeedToPop = CheckGnomeTreasureDefendHistory();
                    }
                    break;
                case NoticeType.ACTIVITY_CHARGE_DAILY:
                    {
                        isNeedToPop = CheckActChargeDaily();
                    }
                    break;
                case NoticeType.RECRUIT_ONE_DISCOUNT:
                    {
                        isNeedToPop = CheckActRecuitOneDiscount();
                    }
                    break;
                case NoticeType.RECRUIT_TEN_DISCOUNT:
                    {
                        isNeedToPop = CheckActRecuitTenDiscount();
                    }
                    break;
                case NoticeType.RECRUIT_DISCOUNT:
                    {
                        isNeedToPop = CheckActRecuitDiscount();
                    }
                    break;
                // Seven double-reward types share one check. It derives a notice type from each
                // running activity's id and compares that with nType.
                case NoticeType.DOUBLE_ALTARS:
                case NoticeType.DOUBLE_GNOME_GOLD:
                case NoticeType.DOUBLE_BIG_DRAGON:
                case NoticeType.DOUBLE_COPY_PROBABITLITY:
                case NoticeType.DOUBLE_HERO_CHIP:
                case NoticeType.DOUBLE_HERO_CHIP_PROBABITLTY:
                case NoticeType.DOUBLE_COPY_MATERIAL:
                    { 
                        isNeedToPop = CheckDoubleBattleRed(nType);
                    }
                    break;
            }
            return isNeedToPop;
        }

        /// <summary>
        /// POSY_RED is the parent of POSY_COMPOSE in the table and lights on exactly the same
        /// condition.
        /// </summary>
        private static bool CheckPosyRed()
        {
            return CheckPosyCompose();
        }

        /// <summary>
        /// True when GetIsTrueCanAdd can gather 5 posy units of one level at or below iHand_level -
        /// 1. The helper stops collecting at Amount, so the count can equal needPopCount but never
        /// exceed it.
        /// </summary>
        private static bool CheckPosyCompose()
        {
            int needPopCount = 5;
            if (GetIsTrueCanAdd(needPopCount).Count >= needPopCount)
            {
                return true;
            }
            return false;
        }



        /// <summary>
        /// Collects Amount units of posy items from the posy bag that share one slot level, looking
        /// only at levels at or below iHand_level - 1. Slots are sorted by level ascending, then by
        /// stack size descending, and counted level by level; reaching a new level discards what
        /// was gathered for the old one. The result holds one entry per unit, so a stack of 3 adds
        /// the same item reference three times. It returns fewer than Amount entries when no level
        /// reaches Amount, and an empty list when the bag or its items are null.
        /// </summary>
        private static List<InscriptionItem> GetIsTrueCanAdd(int Amount)
        {
            List<InscriptionItem> posys = new List<InscriptionItem>();

            BagContainer bag = GameContext.GetInstance().GetPlayerData().GetBagManager().GetBag(GameConfig.QMBagType.PosyBag);
            if (bag != null && bag.GetSortedItems() != null)
            {
                List<BagSlot> bagArray = new List<BagSlot>();

                // AddRange copies the slot references into a new list, so sorting here leaves the
                // order of the list returned by GetSortedItems unchanged.
                bagArray.AddRange(bag.GetSortedItems());
                bagArray.Sort(CompareByLevelAndItem);

                GameConfig.QMPosyParamConfig posyParamConfig = QMConfigCenter.Instance.PosyParamConfigManager.Config;
                // Highest level considered. Example: iHand_level 4 gives 3, so slots of level 4
                // and above are skipped.
                int now_posyLev = posyParamConfig.iHand_level - 1;
                // Level of the run being counted. It starts at 1, so a first level-1 slot joins
                // the run directly, while a first slot of any other level enters through the reset
                // branch.
                int traversalLev = 1;
                int posyNeedAmount = Amount;
                //当前canUseAmount
                int temp_haveAmount = 0;
                bool is_mainDelete = false;

                for (int i = 0; i < bagArray.Count; i++)
                {
                    // The cast assumes every slot in the posy bag holds an InscriptionItem; any
                    // other item type throws InvalidCastException.
                    InscriptionItem posy_jiHe = (InscriptionItem)bagArray[i].Item();
                    // With iHand_level of 1 or less, traversalLev 1 already exceeds now_posyLev
                    // and nothing is ever collected. Otherwise traversalLev only takes SlotIds
                    // that passed the second test, so the first test keeps holding.
                    if (traversalLev <= now_posyLev && posy_jiHe.SlotId() <= now_posyLev)
                    {
                        // Same level as the current run: add this stack to the running total.
                        if (traversalLev == posy_jiHe.SlotId())
                        {
                            temp_haveAmount += bagArray[i].Count();
                            // Target reached: add only enough units to make Amount, then stop the
                            // whole scan. Trace with Amount 5 and now_posyLev 3, slots sorted as
                            // level 1 with 2, level 1 with 1, level 2 with 4, level 2 with 3.
                            // Level 1 gathers 3 and stays short. Level 2 resets and gathers 4. The
                            // next level-2 stack raises the total to 7, so 1 more unit is added
                            // and the list holds 5.
                            if (temp_haveAmount >= posyNeedAmount)
                            {
                                for (int m = 0; m < bagArray[i].Count(); m++)
                                {
                                    if (posys.Count < posyNeedAmount)
                                    {
                                        posys.Add(posy_jiHe);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                break;
                            }
                            else
                            {
                                // Still short: take the whole stack and keep scanning.
                                for (int m = 0; m < bagArray[i].Count(); m++)
                                {
                                    posys.Add(posy_jiHe);
                                }
                            }
                        }
                        else
                        {
                            // Counting is per level, so on a new level both the list and the
                            // running total start over.
                            posys.Clear();
                            temp_haveAmount = 0;
                            // Moves to this slot's level. The comparison on the next matching slot
                            // uses this counter, so later slots of the same level continue the run.
                            traversalLev = posy_jiHe.SlotId();
                            // From here the branch mirrors the same-level branch, applied to the
                            // first stack of the new level.
                            temp_haveAmount += bagArray[i].Count();
                            if (temp_haveAmount >= posyNeedAmount)
                            {
                                for (int m = 0; m < bagArray[i].Count(); m++)
                                {
                                    if (posys.Count < posyNeedAmount)
                                    {
                                        posys.Add(posy_jiHe);
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                break;
                            }
                            else
                            {
                                for (int m = 0; m < bagArray[i].Count(); m++)
                                {
                                    posys.Add(posy_jiHe);
                                }
                            }
                        }
                    }
                }

            }
            return posys;
        }

        /// <summary>
        /// Sort order for GetIsTrueCanAdd: ascending SlotId, then larger stacks first within a
        /// level, so each level's biggest stacks are counted first. Both items are cast to
        /// InscriptionItem, so every slot must hold that type or the cast throws.
        /// </summary>
        static private int CompareByLevelAndItem(BagSlot left, BagSlot right)
        {
            InscriptionItem left_posy = (InscriptionItem)left.Item();
            InscriptionItem right_posy = (InscriptionItem)right.Item();
            if (left_posy.SlotId() > right_posy.SlotId())
            {
                return 1;
            }
            else if (left_posy.SlotId() < right_posy.SlotId())
            {
                return -1;
            }
            else
            {
                // Reversed on purpose within a level: the larger Count returns -1 and sorts
                // earlier. Example: stacks of 4 and 3 at the same level give -1, so the stack of 4
                // comes first.
                if (left.Count() > right.Count())
                {
                    return -1;
                }
                else if (left.Count() < right.Count())
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }

        }


        /// <summary>
        /// For this and the other one-line activity checks, ActivityManager decides per activity
        /// type whether a red point is due; this class only forwards the answer.
        /// </summary>
        private static bool CheckLoginRewardGet()
        {
            return ActivityManager.GetInstance().HasRedPoint(GameConfig.SQMActivityType.LOGIN_GIFT);
        }

        private static bool CheckAllPeopleCome()
        {
            return ActivityManager.GetInstance().HasRedPoint(GameConfig.SQMActivityType.ALL_PEOPLE_COME);
        }

        /// <summary>
        /// Parent of the two chat reward types in the table; true when either the private or the
        /// guild message condition holds.
        /// </summary>
        private static bool CheckTalkReword()
        {
            return CheckTalkSelfReword() || CheckTalkGuildReword();
        }

        private static bool CheckTalkSelfReword()
        {
            return ChatHistory.CanSendPrivateMessage();
        }

        private static bool CheckTalkGuildReword()
        {
            return ChatHistory.CanSendGuildMessage();
        }


        /// <summary>
        /// True when any configured reward's day count has been reached by the player's login days
        /// and that day is not yet in StartRewardList. Example with configured days 1, 2, 3 and 7
        /// in that order, login days 3 and recorded days 1 and 2: day 3 qualifies, so the loop
        /// stops and returns true, and day 7 is never examined.
        /// </summary>
        private static bool CheckOpenServiceReward()
        {
            bool result = false;
            List<GameConfig.QMOpenServiceRewardConfig> rewards = QMConfigCenter.Instance.OpenServiceRewardConfigManager.GetAllOpenServiceRewards();

            for (int i = 0; i < rewards.Count; ++i)
            {
                if (!GameContext.GetInstance().GetPlayerData().GetRewardRecords().StartRewardList.Contains(rewards[i].iDayCount) && GameContext.GetInstance().GetPlayerData().GetLoginDays() >= rewards[i].iDayCount)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }


        /**
        @brief  检查成长计划红点
        */
        private static bool CheckGrowPlan()
        {
            // Two phases. While IsGrowActivity is false, the dot lights as soon as the raw VIP
            // level meets iINeedVipLevel. Once it is true, the dot lights when the effective VIP
            // level meets the requirement and some part's iINeedLevel has been reached by the
            // player level but is not yet in the grow plan list. Example: parts at levels 10, 20
            // and 30, player level 25, list {10}: part 20 qualifies.
            bool result = false;
            PlayerData userData = GameContext.GetInstance().GetPlayerData();
            GameConfig.QMGrowPlanConfig config = QMConfigCenter.Instance.GrowActivityConfigManager.GetGrowPlanConfig();

            if (!userData.IsGrowActivity())
            {
                if (userData.GetVipLevel() >= config.iINeedVipLevel)
                {
                    return true;
                }
                return result;
            }
            else if (userData.GetEffectiveVipLevel() >= config.iINeedVipLevel && userData.IsGrowActivity())
            {
                // Only the first iIPartNum entries of astAstPlanPartCfg are read, so that count
                // must not exceed the array length.
                for (int i = 0; i < config.iIPartNum; ++i)
                {
                    if (!userData.GetActivityGrowPlanList().Contains(config.astAstPlanPartCfg[i].iINeedLevel) && userData.GetLevel() >= config.astAstPlanPartCfg[i].iINeedLevel)
                    {
                        result = true;
                        break;
                    }
                }
                return result;
            }

            return result;
        }



        /// <summary>
        /// Three pairs of item ids are tested; the dot lights if both items of any one pair are
        /// held. All three tests run even after a match, which affects only the work done.
        /// </summary>
        private static bool CheckChest()
        {
            bool hasCanOpenChest = false;
            PlayerData userData = GameContext.GetInstance().GetPlayerData();

            if (userData.GetItemCount(93003) > 0 && userData.GetItemCount(93103) > 0)
            {
                hasCanOpenChest = true;
            }
            if (userData.GetItemCount(93002) > 0 && userData.GetItemCount(93102) > 0)
            {
                hasCanOpenChest = true;
            }
            if (userData.GetItemCount(93001) > 0 && userData.GetItemCount(93101) > 0)
            {
                hasCanOpenChest = true;
            }

            return hasCanOpenChest;
        }

        /// <summary>
        /// Lights while the alchemy module is unlocked and the used alchemy count is below the free
        /// count for the player's effective VIP level. A missing VIP config gives false.
        /// GoldTimeRefresh sets the count back to 0 at the configured reset time.
        /// </summary>
        private static bool CheckAlchemy()
        {
            bool ret = false;
            if (ModuleUnlockManager.GetInstance().IsModuleUnlocked(GameConfig.QMModuleType.ALCHEMY))
            {
                // 每日免费
                GameConfig.QMVipConfig vip_config = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(GameContext.GetInstance().GetPlayerData().GetEffectiveVipLevel());
                if (vip_config != null)
                {
                    if (GameContext.GetInstance().GetPlayerData().GetAlchemyCount() < vip_config.iFree_alchemy_count)
                    {
                        ret = true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Parent of every activity type mapped to DAILY_ACTIVITY in the table, recomputed from
        /// each child's check. The || chain short-circuits, so the first true check ends
        /// evaluation; the order only affects cost. The parameterless convert and buy checks cover
        /// all six slots of each family, and CheckActRecuitDiscount covers both recruit discount
        /// types.
        /// </summary>
        private static bool CheckDailyActivity()
        {
            return CheckPlayerVIPReward() || CheckOpenServiceReward() || CheckPlayerLevReward() || CheckGrowPlan() || HasChargeRewardToGet() || HasCostRewardToGet() || CheckActChargeEveryDay() || CheckActChargeLastDay() || CheckActGoldChest() || CheckDoubleDiamond() || CheckAllPeopleCome() || CheckTimeLimitConvert() || CheckLoginRewardGet() || CheckWeekSignIn() || CheckDoubleBattleRed(NoticeType.DOUBLE_ALTARS) || CheckDoubleBattleRed(NoticeType.DOUBLE_GNOME_GOLD) || CheckDoubleBattleRed(NoticeType.DOUBLE_BIG_DRAGON) || CheckDoubleBattleRed(NoticeType.DOUBLE_COPY_PROBABITLITY) || CheckDoubleBattleRed(NoticeType.DOUBLE_HERO_CHIP) || CheckDoubleBattleRed(NoticeType.DOUBLE_HERO_CHIP_PROBABITLTY) || CheckDoubleBattleRed(NoticeType.DOUBLE_COPY_MATERIAL) || CheckTimeLimitBuy() || CheckActChargeDaily() || CheckActRecuitDiscount();
        }

        /// <summary>
        /// Three daily claim windows from config, each paired with a claim value on the player
        /// data. The dot lights when the server second of the day lies inside a window, bounds
        /// included, and that window's value is still 0. A window whose value is non-zero fails its
        /// whole condition, so the else-if chain goes on to test the next window. Example: a window
        /// of 43200 to 50400, curTime 45000 and GetLunchEnergy() of 0 set true in the first branch.
        /// </summary>
        private static bool CheckGetEngy()
        {
            bool isNeedToPop = false;

            int curTime = GameUtility.GetServerSecondOfDay();
            int dailyCanGetActionPointStart = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(GameConfig.QMDailyGetEnergyType.DAILY_EVERYDAY_ENERGY).iStartTime;
            int dailyCanGetActionPointEnd = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(GameConfig.QMDailyGetEnergyType.DAILY_EVERYDAY_ENERGY).iEndTime;
            int dailyCanGetChallegenPointStart = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(GameConfig.QMDailyGetEnergyType.FREE_POINT_LIMIT).iStartTime;
            int dailyCanGetChallegenPointEnd = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(GameConfig.QMDailyGetEnergyType.FREE_POINT_LIMIT).iEndTime;
            int dailyCanGetGroupPlanStart = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(GameConfig.QMDailyGetEnergyType.GET_GROUP_POINTS).iStartTime;
            int dailyCanGetGroupPlanEnd = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(GameConfig.QMDailyGetEnergyType.GET_GROUP_POINTS).iEndTime;

            if (curTime >= dailyCanGetActionPointStart && curTime <= dailyCanGetActionPointEnd && GameContext.GetInstance().GetPlayerData().GetLunchEnergy() == 0)
            {
                isNeedToPop = true;
            }
            else if (curTime >= dailyCanGetChallegenPointStart && curTime <= dailyCanGetChallegenPointEnd && GameContext.GetInstance().GetPlayerData().GetDinnerEnergy() == 0)
            {
                isNeedToPop = true;
            }
            else if (curTime >= dailyCanGetGroupPlanStart && curTime <= dailyCanGetGroupPlanEnd && GameContext.GetInstance().GetPlayerData().GetNightEnergy() == 0)
            {
                isNeedToPop = true;
            }
            return isNeedToPop;
        }


        /// <summary>
        /// Gates on the module's open level and effective VIP from the unlock config, then lights
        /// if tailoring attempts remain or CheckTailorReward holds. TAILOR_REWARD is a child of
        /// TAILOR_ON_TAG in the table, so its condition is repeated here.
        /// </summary>
        private static bool CheckTailor()
        {
            GameConfig.QMModuleOpenConfig buildingConfig = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(GameConfig.QMModuleType.TAILOR);
            return (GameContext.GetInstance().GetPlayerData().GetLevel() >= buildingConfig.iIModuleOpenLevel && GameContext.GetInstance().GetPlayerData().GetEffectiveVipLevel() >= buildingConfig.iIModuleOpenVip) && ((TailorData.GetRemainingTailorCount() > 0) || CheckTailorReward());
        }

        /// <summary>
        /// The month, week and forever cards share this pattern: the dot lights while the card
        /// still has remaining days and its reward is not marked as taken.
        /// </summary>
        private static bool CheckMonthCard()
        {
            return (GameContext.GetInstance().GetPlayerData().GetCardRemainDays(RECHARGE_TYPE.RECHARGE_TYPE_MONTH_CARD) > 0) && !GameContext.GetInstance().GetPlayerData().IsCardRewardTaken(RECHARGE_TYPE.RECHARGE_TYPE_MONTH_CARD);
        }

        private static bool CheckWeekCard()
        {
            return (GameContext.GetInstance().GetPlayerData().GetCardRemainDays(RECHARGE_TYPE.RECHARGE_TYPE_WEEK_CARD) > 0) && !GameContext.GetInstance().GetPlayerData().IsCardRewardTaken(RECHARGE_TYPE.RECHARGE_TYPE_WEEK_CARD);
        }

        /// <summary>
        /// Lights when the trial module is unlocked, the player's level progress contains a big
        /// level whose id matches a trial small level's iIPinstanceID, and the first trial small
        /// level's cross group still has attempts. Only trialSmallLevels[0] is consulted for the
        /// count; the Count &gt; 0 test guards that index.
        /// </summary>
        private static bool CheckTrialBigLev()
        {
            bool hasNewBigLev = false;
            if (ModuleUnlockManager.GetInstance().IsModuleUnlocked(GameConfig.QMModuleType.TRIAL))
            {
                bool isBigLevIn = false;
                List<GameConfig.QMSmallLevelConfig> trialSmallLevels = QMConfigCenter.Instance.SmallLevelConfigManager.GetTrialSmallLevels();
                List<LevelProgress.BigLevelInfo> curBigLevList = GameContext.GetInstance().GetPlayerData().GetLevelProgress().GetAllBigLevelInfos();
                // The nested search stops at the first match. The flag is tested after the inner
                // loop so the break also leaves the outer loop.
                foreach (LevelProgress.BigLevelInfo bigLevInfo in curBigLevList)
                {
                    foreach (GameConfig.QMSmallLevelConfig trialSmall in trialSmallLevels)
                    {
                        if (bigLevInfo.BigLevelID == trialSmall.iIPinstanceID)
                        {
                            isBigLevIn = true;
                            break;
                        }
                    }
                    if (isBigLevIn)
                    {
                        break;
                    }
                }
                if (isBigLevIn && trialSmallLevels.Count > 0)
                {
                    int trialChallegeTime = GameContext.GetInstance().GetPlayerData().GetLevelProgress().GetRemainingDareCount(trialSmallLevels[0].iICrossGroupID);
                    if (trialChallegeTime > 0)
                    {
                        hasNewBigLev = true;
                    }
                }
            }
            return hasNewBigLev;
        }

        /// <summary>
        /// Parent of three activity big levels, each identified by a fixed big level id in its own
        /// check.
        /// </summary>
        private static bool CheckActBigLev()
        {
            return (CheckLHJT() || CheckDJJK()) || CheckSPBK();
        }

        /// <summary>
        /// Lights only when the fixed big level is unlocked, its schedule is open and attempts
        /// remain. CheckDJJK and CheckSPBK differ only in the id.
        /// </summary>
        private static bool CheckLHJT()
        {
            int bigLevId = 5010;
            return LevelUnlockHelper.IsBigLevelUnlocked(bigLevId) && LevelUnlockHelper.IsScheduleOpen(bigLevId) && (GetRestCountOfActBigLev(bigLevId) > 0);
        }

        private static bool CheckDJJK()
        {
            int bigLevId = 5011;
            return LevelUnlockHelper.IsBigLevelUnlocked(bigLevId) && LevelUnlockHelper.IsScheduleOpen(bigLevId) && (GetRestCountOfActBigLev(bigLevId) > 0);
        }

        private static bool CheckSPBK()
        {
            int bigLevId = 5012;
            return LevelUnlockHelper.IsBigLevelUnlocked(bigLevId) && LevelUnlockHelper.IsScheduleOpen(bigLevId) && (GetRestCountOfActBigLev(bigLevId) > 0);
        }

        /// <summary>
        /// Remaining attempts are tracked per cross group, so the first stage's iICrossGroupID is
        /// used for the whole big level. An id with no stage configs gives 0, which keeps the dot
        /// off.
        /// </summary>
        private static int GetRestCountOfActBigLev(int bigLevId)
        {
            int restFightNum = 0;
            List<GameConfig.QMSmallLevelConfig> lhjtStageConfigs = QMConfigCenter.Instance.SmallLevelConfigManager.GetListSmallLevelConfByBigLevel(bigLevId);
            if (lhjtStageConfigs.Count > 0)
            {
                restFightNum = GameContext.GetInstance().GetPlayerData().GetLevelProgress().GetRemainingDareCount(lhjtStageConfigs[0].iICrossGroupID);
            }
            return restFightNum;
        }

        private static bool CheckMainScenelBigLev()
        {
            return CheckBigLevelReward();
        }

        private static bool CheckMail()
        {
            return MailManager.HasClaimableMails();
        }

        /// <summary>
        /// The dot lights only when the drunkery module is unlocked and the player data reports a
        /// free recruit.
        /// </summary>
        private static bool CheckDrunkery()
        {
            bool ret = false;
            if (ModuleUnlockManager.GetInstance().IsModuleUnlocked(GameConfig.QMModuleType.DRUNKERY))
            {
                if (GameContext.GetInstance().GetPlayerData().HasFreeRecruit())
                {
                    ret = true;
                }
            }
            return ret;
        }

        private static bool CheckMysteriousStore()
        {
            bool ret = false;
            if (ModuleUnlockManager.GetInstance().IsModuleUnlocked(GameConfig.QMModuleType.MYSTERIOUS_STORE))
            {
                if (GameContext.GetInstance().GetPlayerData().GetMysteriousStoreRefreshCountInfo().TotalBuyCount > 0)
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// The card checks join only when the master-fight function is open. RegisterTimers links
        /// MONTH_CARD_ON_TAG and FOREVER_CARD to DAILY_TASK under the same condition.
        /// GET_ENERGY_ON_TAG is always its child, so CheckGetEngy appears in both branches.
        /// WEEK_CARD_ON_TAG has no entry in the table, so CheckWeekCard here is evaluated only when
        /// DAILY_TASK itself is refreshed.
        /// </summary>
        private static bool CheckDailyTask()
        {
            bool ret = false;
            if (ModuleUnlockManager.GetInstance().IsModuleUnlocked(GameConfig.QMModuleType.DAILY_TASK))
            {
                if (QMConfigCenter.Instance.GeneralConfigManager.IsFunctionOpen(FUNC_TYPE.FUNC_TYPE_MASTER_FIGHT))
                {
                    ret = DailyTaskManager.Instance().HasClaimableTask() || CheckGetEngy() || CheckWeekCard() || CheckMonthCard() || CheckForeverCard();
                }
                else
                {
                    ret = DailyTaskManager.Instance().HasClaimableTask() || CheckGetEngy();
                }
            }
            return ret;
        }

        /// <summary>
        /// Parent of both buddy types; the result equals the union of its two children.
        /// </summary>
        private static bool CheckFriendsSystem()
        {
            return CheckBuddyMessage() || CheckBuddyFightRecord();
        }

        /// <summary>
        /// Collects store configs with iGoodsTagType 4302 from the full store table, skipping any
        /// config already in the list. The dot lights at the first of them whose VIP requirement
        /// the effective VIP level meets and whose remaining purchase count is above 0.
        /// </summary>
        private static bool CheckNormalStore()
        {
            bool ret = false;
            Dictionary<int, GameConfig.QMStoreConfig> normalStoreGoodsList = QMConfigCenter.Instance.StoreConfigMgr.GetAllData();
            List<GameConfig.QMStoreConfig> normalStoreGoods = new List<GameConfig.QMStoreConfig>();
            foreach (int key in normalStoreGoodsList.Keys)
            {
                GameConfig.QMStoreConfig item = normalStoreGoodsList[key];
                if (item.iGoodsTagType == 4302 && !normalStoreGoods.Contains(item))
                {
                    normalStoreGoods.Add(item);
                }
            }
            int count = normalStoreGoods.Count;
            for (int i = 0; i < count; i++)
            {
                GameConfig.QMStoreConfig storeGoods = normalStoreGoods[i];
                // Goods above the player's VIP level are skipped rather than counted as available.
                if (GameContext.GetInstance().GetPlayerData().GetEffectiveVipLevel() >= storeGoods.iNeededVIPLevel)
                {
                    int restCount = GetRestBuyCountOfNormalStoreGoods(storeGoods);
                    if (restCount > 0)
                    {
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Remaining purchases are the limit minus the count already bought, clamped at 0. Neither
        /// limit flag set gives int.MaxValue. A daily limit alone uses the VIP table entry for
        /// iActualItemID when iIfVipLimitBuyCount is 1, otherwise iDailyLimitBuyCount. A total
        /// limit flag uses iTotalLimitBuyCount whatever the daily flag is. A null config returns 0.
        /// </summary>
        private static int GetRestBuyCountOfNormalStoreGoods(GameConfig.QMStoreConfig config)
        {
            int result = 0;
            if (config != null)
            {
                int totalofTotalAndDay = 0;
                if (config.iIfLimitDailyBuyCount == 0 && config.iIfLimitTotalBuyCount == 0)
                {
                    totalofTotalAndDay = int.MaxValue;
                }
                else if (config.iIfLimitTotalBuyCount == 0)
                {
                    if (config.iIfVipLimitBuyCount == 1)
                    {
                        GameConfig.QMVipConfig vipConfig = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(GameContext.GetInstance().GetPlayerData().GetEffectiveVipLevel());
                        GameConfig.QMVipLimitBuyCountItem[] limitBuyCountItems = vipConfig.astLimitBuyCountItemList;
                        // If the VIP table has no entry for the item, the limit stays 0 and the
                        // goods count as sold out.
                        for (int j = 0; j < limitBuyCountItems.Length; j++)
                        {
                            if (limitBuyCountItems[j].iLimitedItemID == config.iActualItemID)
                            {
                                totalofTotalAndDay = limitBuyCountItems[j].iLimitedItemBuyCount;
                                break;
                            }
                        }
                    }
                    else
                    {
                        totalofTotalAndDay = config.iDailyLimitBuyCount;
                    }
                }
                else
                {
                    // The total limit takes precedence: any non-zero iIfLimitTotalBuyCount lands
                    // here, whether or not a daily limit is also set.
                    totalofTotalAndDay = config.iTotalLimitBuyCount;
                }
                int buyed = 0;
                Dictionary<int, PurchaseRecord> normalStore = GameContext.GetInstance().GetPlayerData().GetStoreInfos();
                // The bought count must match the limit chosen above: the daily count when there
                // is no total limit, otherwise the total count. No record means nothing has been
                // bought.
                if (normalStore.ContainsKey(config.iGoodsID))
                {
                    if (config.iIfLimitTotalBuyCount == 0)
                    {
                        buyed = normalStore[config.iGoodsID].DailyBuyCount;
                    }
                    else
                    {
                        buyed = normalStore[config.iGoodsID].TotalBuyCount;
                    }
                }
                else
                {
                    buyed = 0;
                }
                // Example: a daily limit of 3 with 1 bought gives 2. A bought count above the
                // limit would give a negative value, which the next test clamps to 0.
                result = totalofTotalAndDay - buyed;
                if (result < 0)
                {
                    result = 0;
                }
            }

            return result;
        }

        /// <summary>
        /// Lights when the computed day is not signed in, or when a milestone reward allowed by the
        /// current tier is unclaimed. Tier 1 checks the seven-day reward, tier 2 adds the
        /// fifteen-day reward and tier 3 adds the full-days reward. Any other tier skips the
        /// milestone checks.
        /// </summary>
        private static bool CheckSignIn()
        {
            int curMaxDay = GameUtility.GetServerTime().Day;
            int day = curMaxDay;
            // When the last login falls in the server's current month, the day index becomes an
            // offset from the last login. Example: server day 20 and last login day 15 give day 6.
            // Otherwise the server's day of the month is used directly.
            if (GameContext.GetInstance().IsSameMonthAsServer())
            {
                day = curMaxDay - GameContext.GetInstance().LastLoginTime().Day + 1;
            }
            bool isRewarded = SignInData.IsDaySignedIn(day);
            bool isMissed = false;
            if (SignInData.GetRewardTier() == 1)
            {
                if (!SignInData.IsSevenDaysRewarded())
                {
                    isMissed = true;
                }
            }
            else if (SignInData.GetRewardTier() == 2)
            {
                if (!SignInData.IsSevenDaysRewarded() || !SignInData.IsFifteenDaysRewarded())
                {
                    isMissed = true;
                }
            }
            else if (SignInData.GetRewardTier() == 3)
            {
                if (!SignInData.IsSevenDaysRewarded() || !SignInData.IsFifteenDaysRewarded() || !SignInData.IsFullDaysRewarded())
                {
                    isMissed = true;
                }
            }
            return !isRewarded || isMissed;
        }

        /// <summary>
        /// Same pattern as CheckOpenServiceReward: any configured level the player has reached that
        /// is missing from LevelRewardList.
        /// </summary>
        private static bool CheckPlayerLevReward()
        {
            bool result = false;
            List<GameConfig.QMLevelRewardConfig> rewards = QMConfigCenter.Instance.LevelRewardConfigManager.GetAllLevelRewards();
            for (int i = 0; i < rewards.Count; i++)
            {
                if (!GameContext.GetInstance().GetPlayerData().GetRewardRecords().LevelRewardList.Contains(rewards[i].iLevel) && GameContext.GetInstance().GetPlayerData().GetLevel() >= rewards[i].iLevel)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Parent of arena, snatch and fight master; each child also counts its own fight-record
        /// flag.
        /// </summary>
        private static bool CheckAthletics()
        {
            return CheckArena() || CheckSnatch() || CheckFightMaster();
        }

        /// <summary>
        /// After the module check passes, either a remaining PvP challenge or the arena
        /// fight-record flag lights the dot.
        /// </summary>
        private static bool CheckArena()
        {
            PlayerData playerData = GameContext.GetInstance().GetPlayerData();
            return RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.ARENA, false) && ((playerData.RestPvpChallengeCount() > 0) || CheckArenaFightRecord());
        }

        /// <summary>
        /// A single remaining snatch is not enough: the count must cover iFightConsume from the
        /// snatch config. Example: a consume of 2 with 1 remaining gives false unless the record
        /// flag is set.
        /// </summary>
        private static bool CheckSnatch()
        {
            PlayerData playerData = GameContext.GetInstance().GetPlayerData();
            return RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.SNATCH, false) && ((playerData.RestSnatchCount() >= QMConfigCenter.Instance.SnatchCountConfigMgr.GetConfig().iFightConsume) || CheckSnatchFightRecord());
        }

        private static bool CheckBigLevelReward()
        {
            return RewardBarLayout.HasPendingBigLevelReward();
        }

        /// <summary>
        /// Lights for a claimable reward, or when the tailor can level up: its level is below the
        /// number of configured levels and its experience reaches the current level's
        /// iLevelUpExperience. Example: level 2 of 5 with 120 experience against a requirement of
        /// 100 gives true. At the last level the &amp;&amp; short-circuits, so GetConfig is not
        /// called.
        /// </summary>
        private static bool CheckTailorReward()
        {
            return TailorData.HasClaimableReward() || (GameContext.GetInstance().GetPlayerData().GetTailorLevel() < QMConfigCenter.Instance.TailorGraphConfigMgr.GetTailorLevelCount() && GameContext.GetInstance().GetPlayerData().GetTailorExperience() >= QMConfigCenter.Instance.TailorGraphConfigMgr.GetConfig(GameContext.GetInstance().GetPlayerData().GetTailorLevel()).iLevelUpExperience);
        }

        /// <summary>
        /// Same gate as CheckTailor, using the talent module's open level and VIP, followed by the
        /// team talent's CanUpgrade flag.
        /// </summary>
        private static bool CheckTalent()
        {
            GameConfig.QMModuleOpenConfig buildingConfig = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(GameConfig.QMModuleType.TALENT);
            return (GameContext.GetInstance().GetPlayerData().GetLevel() >= buildingConfig.iIModuleOpenLevel && GameContext.GetInstance().GetPlayerData().GetEffectiveVipLevel() >= buildingConfig.iIModuleOpenVip) && GameContext.GetInstance().GetPlayerData().GetTeamTalentInfo().CanUpgrade;
        }

        private static bool CheckHeroCompose()
        {
            return GameContext.GetInstance().GetPlayerData().GetBagManager().CanComposeHero();
        }

        private static bool CheckEquipCompose()
        {
            return GameContext.GetInstance().GetPlayerData().GetBagManager().CanComposeEquip();
        }

        private static bool HasChargeRewardToGet()
        {
            return ActivityManager.GetInstance().HasRedPoint(GameConfig.SQMActivityType.ACTIVITY_HOME_RECHARGE_GIFT);
        }

        private static bool HasCostRewardToGet()
        {
            return ActivityManager.GetInstance().HasRedPoint(GameConfig.SQMActivityType.ACTIVITY_HOME_CONSUME_GIFT);
        }

        /// <summary>
        /// HERO_BAG is the parent of HERO_COMPOSE and HERO_TAG_IN_HERO_BAG and combines exactly
        /// their two checks.
        /// </summary>
        private static bool CheckHeroBag()
        {
            return CheckHeroCompose() || HasFightHerosCanUp();
        }

        /// <summary>
        /// Walks the fight heroes and stops at the first one with a pending level-up, star, degree
        /// or orange red point, tested in that order. An empty list gives false.
        /// </summary>
        private static bool HasFightHerosCanUp()
        {
            bool flag = false;
            PlayerData playerData = GameContext.GetInstance().GetPlayerData();
            List<Hero> list = playerData.GetFightHeroes((FIGHT_LIST_TYPE)(-1));
            for (int i = 0; i < list.Count; i++)
            {
                int hero_id = list[i].Uid();
                flag = playerData.HasHeroLevelUpRedPoint(hero_id);
                if (flag)
                {
                    break;
                }
                flag = playerData.HasHeroStarRedPoint(hero_id);
                if (flag)
                {
                    break;
                }
                flag = playerData.HasHeroDegreeRedPoint(hero_id);
                if (flag)
                {
                    break;
                }
                flag = playerData.HasHeroOrangeRedPoint(hero_id);
                if (flag)
                {
                    break;
                }
            }

            return flag;
        }

        /// <summary>
        /// Same walk as HasFightHerosCanUp, but it tests only each fight hero's equipment red
        /// point.
        /// </summary>
        private static bool CheckFightSoldierForm()
        {
            bool flag = false;
            PlayerData playerData = GameContext.GetInstance().GetPlayerData();
            List<Hero> list = playerData.GetFightHeroes((FIGHT_LIST_TYPE)(-1));
            for (int i = 0; i < list.Count; i++)
            {
                flag = playerData.HasEquipRedPoint(list[i].Uid());
                if (flag)
                {
                    break;
                }
            }

            return flag;
        }
        /// <summary>
        /// Parent of the toolbar group. Besides its direct children in the table (tailor, posy,
        /// soldier form, hero bag, talent, prop bag, friends and equip bag), it ORs in
        /// CheckEquipCompose and CheckBackPackStuffsCompose. Both are also reached through the
        /// equip bag and prop bag checks.
        /// </summary>
        private static bool CheckToolBarButtons()
        {
            return CheckTailor() || CheckTalent() || CheckFriendsSystem() || CheckEquipCompose() || CheckBackPackStuffsCompose() || CheckHeroBag() || CheckEquipBag() || CheckPropBag() || CheckPosyRed() || CheckFightSoldierForm();
        }

        /// <summary>
        /// Scans the other-items backpack for synthesis material props and lights when any stack
        /// holds at least the prop's UseCount. Example: UseCount 10 and a stack of 12 give true.
        /// Items without a prop config are skipped.
        /// </summary>
        private static bool CheckBackPackStuffsCompose()
        {
            bool ret = false;
            BagContainer bag = GameContext.GetInstance().GetPlayerData().GetBagManager().GetBag(GameConfig.QMBagType.BackPackOthers);
            if (bag != null)
            {
                List<BagSlot> items = bag.Items();
                if (items != null)
                {
                    for (int i = 0; i < items.Count; i++)
                    {
                        PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(items[i].Item().ItemId());
                        if (propConfig != null)
                        {
                            if (propConfig.Type == PROP_TYPE.PROP_TYPE_SYN_STUFF)
                            {
                                int curCount = items[i].Count();
                                int useNumber = propConfig.UseCount;
                                if (curCount >= useNumber)
                                {
                                    ret = true;
                                    break;
                                }
                            }
                        }
                    }
                }

            }
            return ret;
        }

        /// <summary>
        /// Remaining challenges count only while IsOutsideSchedule is true. Once the module check
        /// passes, the record flag alone lights the dot at any time.
        /// </summary>
        private static bool CheckFightMaster()
        {
            return RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.FIGHT_MASTER, false) && ((FightMasterState.GetRestChallengeCount() > 0 && FightMasterState.IsOutsideSchedule()) || CheckFightMasterFightRecord());
        }

        /// <summary>
        /// Only self positions 1 and 10 can see this dot, and the position must also be allowed the
        /// HandleApply action. After that, pending member requests counted by the guild manager
        /// light it.
        /// </summary>
        private static bool CheckGuildApply()
        {
            if (GuildManager.GetInstance().GetSelfPosition() != 1 && GuildManager.GetInstance().GetSelfPosition() != 10)
            {
                return false;
            }
            if (!GuildManager.GetInstance().CanPerformGuildAction(GuildAction.HandleApply, GuildManager.GetInstance().GetSelfPosition(), 0))
            {
                return false;
            }
            return GuildManager.GetInstance().GetGuildRedPointCount(GameConfig.SQMRedPointType.GUILD_RED_POINT_GET_MEMBER_REQUEST) > 0;
        }

        private static bool CheckGuildWorshipReward()
        {
            return GuildManager.GetInstance().GetGuildRedPointCount(GameConfig.SQMRedPointType.GUILD_RED_POINT_GET_WORSHIP_REWARD) > 0;
        }

        private static bool CheckGuildSelfNewIntoGuild()
        {
            return GuildManager.GetInstance().GetGuildRedPointCount(GameConfig.SQMRedPointType.GUILD_RED_POINT_SELF_NEW_INTO_GUILD) > 0;
        }

        /// <summary>
        /// Parent of apply and worship reward. GUILD_MEMBER is itself a child of GUILD, giving a
        /// three-level chain.
        /// </summary>
        private static bool CheckGuildMember()
        {
            return CheckGuildApply() || CheckGuildWorshipReward();
        }

        private static bool CheckGuildShop()
        {
            return GuildManager.GetInstance().ShouldShowGuildRedDot();
        }

        /// <summary>
        /// GUILD_LEVELS is both a parent (of GUILD_BOOTY) and a child (of GUILD), so its check
        /// includes the booty condition.
        /// </summary>
        private static bool CheckGuildLevels()
        {
            return GuildManager.GetInstance().HasUnlockableGuildCross() || CheckGuildBooty();
        }

        private static bool CheckGuildBooty()
        {
            return GuildManager.GetInstance().ShouldShowBootyRedDot();
        }

        /// <summary>
        /// Top of the guild tree; combines the checks of its four children in the table.
        /// </summary>
        private static bool CheckGruild()
        {
            return CheckGuildMember() || CheckGuildSelfNewIntoGuild() || CheckGuildShop() || CheckGuildLevels();
        }

        private static bool CheckEquipBag()
        {
            return CheckEquipCompose() || CheckNormalEquipTag() || CheckAccTag();
        }

        /// <summary>
        /// Walks the equipment from GetWantedEquipments(true) and lights on the first
        /// NormalEquipment that has a level or refine tip. Entries of any other type are logged
        /// through UnityMiddleWare and skipped; they never count as a match.
        /// </summary>
        private static bool CheckNormalEquipTag()
        {
            bool flag = false;

            List<EquipmentBase> normalEquipment = GetWantedEquipments(true);
            for (int i = 0; i < normalEquipment.Count; i++)
            {
                if (normalEquipment[i] is NormalEquipment)
                {
                    NormalEquipment vItem = (NormalEquipment)normalEquipment[i];

                    flag = (HasNormalEquipLevelTip(vItem) || HasNormalEquipSkillTip(vItem));
                    if (flag)
                    {
                        break;
                    }
                }
                else
                {
                    UnityMiddleWare.LogError(EncodedStringCache.GetString1744());
                }
            }

            return flag;
        }

        /// <summary>
        /// Gathers saved equipment from every FIGHT_EQUIP_INDEX value. With isNormalEquip true,
        /// everything except the jewelry and militarise types is returned; with false, only those
        /// two types. Indexes with no FightEquipment or no saved dictionary are skipped.
        /// </summary>
        private static List<EquipmentBase> GetWantedEquipments(bool isNormalEquip)
        {
            List<EquipmentBase> retList = new List<EquipmentBase>();
            Array type = Enum.GetValues(typeof(FIGHT_EQUIP_INDEX));
            foreach (FIGHT_EQUIP_INDEX iType in type)
            {
                FightEquipment fightEquips = GameContext.GetInstance().GetPlayerData().GetFightEquipment(iType);
                if (fightEquips != null)
                {
                    Dictionary<GameProtocol.enHeroEquipType, EquipmentBase> equipsDic = fightEquips.SavedEquipments();
                    if (equipsDic != null)
                    {
                        foreach (GameProtocol.enHeroEquipType equipType in equipsDic.Keys)
                        {
                            if (isNormalEquip)
                            {
                                if (equipType != GameProtocol.enHeroEquipType.HERO_EQUIP_TYPE_JEWELRY && equipType != GameProtocol.enHeroEquipType.HERO_EQUIP_TYPE_MILITARISE)
                                {
                                    retList.Add(equipsDic[equipType]);
                                }
                            }
                            else
                            {
                                if (equipType == GameProtocol.enHeroEquipType.HERO_EQUIP_TYPE_JEWELRY || equipType == GameProtocol.enHeroEquipType.HERO_EQUIP_TYPE_MILITARISE)
                                {
                                    retList.Add(equipsDic[equipType]);
                                }
                            }

                        }
                    }
                }
            }
            return retList;
        }

        #region NormalEquip Check
        /// <summary>
        /// Needs the NPCFUSION module unlocked and a FightIndex other than -1, then lights once at
        /// least 5 levels are affordable. Example: 4 affordable levels keep it off and 5 light it.
        /// A null equipment returns false.
        /// </summary>
        public static bool HasNormalEquipLevelTip(NormalEquipment equipment)
        {
            bool needPopRedPoint = false;
            if (equipment != null && RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.NPCFUSION, false) && ((EquipmentBase)equipment).FightIndex != -1)
            {
                int affordableLevels = equipment.GetAffordableLevels();
                needPopRedPoint = (affordableLevels >= 5);
            }
            return needPopRedPoint;
        }

        /// <summary>
        /// Same gate as the level tip but with the LEVEL_INIT_STAR unlock check; lights when
        /// CanRefine is true.
        /// </summary>
        public static bool HasNormalEquipSkillTip(NormalEquipment equipment)
        {
            bool needPopRedPoint = false;
            if (equipment != null && RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.LEVEL_INIT_STAR, false) && ((EquipmentBase)equipment).FightIndex != -1)
            {
                needPopRedPoint = equipment.CanRefine();
            }
            return needPopRedPoint;
        }
        #endregion

        /// <summary>
        /// Mirror of CheckNormalEquipTag for the jewelry and militarise types. Any entry that is
        /// not a JewelryItem2 is logged and skipped.
        /// </summary>
        private static bool CheckAccTag()
        {
            bool flag = false;
            List<EquipmentBase> normalEquipment = GetWantedEquipments(false);
            for (int i = 0; i < normalEquipment.Count; i++)
            {
                if (normalEquipment[i] is JewelryItem2)
                {
                    JewelryItem2 vItem = (JewelryItem2)normalEquipment[i];
                    flag = (HasAccLevelTip(vItem) || HasAccSkillTip(vItem));
                    if (flag)
                    {
                        break;
                    }
                }
                else
                {
                    UnityMiddleWare.LogError(EncodedStringCache.GetString1744());
                }
            }
            return flag;
        }

        /// <summary>
        /// Gated on the SNATCH module's unlock check and a FightIndex other than -1; lights once
        /// GetUpgradeExpGain reaches 5.
        /// </summary>
        public static bool HasAccLevelTip(JewelryItem2 equipment)
        {
            bool needPopRedPoint = false;
            if (equipment != null && RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.SNATCH, false) && ((EquipmentBase)equipment).FightIndex != -1)
            {
                int expGain = equipment.GetUpgradeExpGain();
                needPopRedPoint = (expGain >= 5);
            }
            return needPopRedPoint;
        }

        public static bool HasAccSkillTip(JewelryItem2 equipment)
        {
            bool needPopRedPoint = false;
            if (equipment != null && RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.EQUIP_UP_STAR, false) && ((EquipmentBase)equipment).FightIndex != -1)
            {
                needPopRedPoint = equipment.CanRefine();
            }
            return needPopRedPoint;
        }

        /// <summary>
        /// Each achievement child asks AchievementManager about one module. ACHIEVEMENT_SYSTEM asks
        /// about all modules in a single call instead of combining its four children.
        /// </summary>
        private static bool CheckTeamHeroAchievement()
        {
            return AchievementManager.Instance.HasRewardAvailableInModule(ACHIEVEMENT_MODULE.ACHIEVEMENT_MODULE_TEAM_HERO);
        }

        private static bool CheckBigLevelAchievement()
        {
            return AchievementManager.Instance.HasRewardAvailableInModule(ACHIEVEMENT_MODULE.ACHIEVEMENT_MODULE_BIG_LEVEL);
        }

        private static bool CheckEquipAndAccAchievement()
        {
            return AchievementManager.Instance.HasRewardAvailableInModule(ACHIEVEMENT_MODULE.ACHIEVEMENT_MODULE_FIGHT_EQUIP);
        }

        private static bool CheckOtherFuncAchievement()
        {
            return AchievementManager.Instance.HasRewardAvailableInModule(ACHIEVEMENT_MODULE.ACHIEVEMENT_MODULE_OTHER_FUNC);
        }

        private static bool CheckAchievementSystem()
        {
            return AchievementManager.Instance.HasRewardAvailable();
        }

        /// <summary>
        /// Scans courage trial big levels in config order. Each unlocked, scheduled one is judged
        /// by its first stage's cross group, and the first with remaining attempts ends the loop.
        /// ret is overwritten for every eligible level, but a true value breaks out before it can
        /// be lost. Each eligible big level needs at least one stage config for index 0 to exist.
        /// </summary>
        private static bool CheckCourageTrial()
        {
            bool ret = false;
            List<GameConfig.QMBigLevelConfig> courageTrialBigLevConifgs = QMConfigCenter.Instance.BigLevelConfigManager.GetTargetBigLevelByType(GameConfig.QMBigLevelType.BIG_LEVEL_COURAGE_TRIAL);
            for (int i = 0; i < courageTrialBigLevConifgs.Count; i++)
            {
                int bigLevId = courageTrialBigLevConifgs[i].iIPinstanceID;

                if (LevelUnlockHelper.IsBigLevelUnlocked(bigLevId) && LevelUnlockHelper.IsScheduleOpen(bigLevId))
                {
                    List<GameConfig.QMSmallLevelConfig> trialStageConfigs = QMConfigCenter.Instance.SmallLevelConfigManager.GetListSmallLevelConfByBigLevel(bigLevId);
                    int leftCount = GameContext.GetInstance().GetPlayerData().GetLevelProgress().GetRemainingDareCount(trialStageConfigs[0].iICrossGroupID);
                    ret = leftCount > 0;
                }
                if (ret)
                {
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// The three fight-record checks each forward a flag from the matching state class.
        /// </summary>
        private static bool CheckArenaFightRecord()
        {
            return ArenaState.IsFightRecordRead();
        }

        private static bool CheckSnatchFightRecord()
        {
            return SnatchState.FightRecordFlag();
        }

        private static bool CheckFightMasterFightRecord()
        {
            return FightMasterState.IsFightRecordShown();
        }

        private static bool CheckActChargeEveryDay()
        {
            return ActivityManager.GetInstance().HasRedPoint(GameConfig.SQMActivityType.CHARGE_EVERYDAY);
        }

        private static bool CheckActChargeLastDay()
        {
            return ActivityManager.GetInstance().HasRedPoint(GameConfig.SQMActivityType.CHARGE_LAST_DAY);
        }

        private static bool CheckActGoldChest()
        {
            return ActivityManager.GetInstance().HasRedPoint(GameConfig.SQMActivityType.GOLDEN_CHEST);
        }

        private static bool CheckLimitTimeHeros()
        {
            return RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.LIMIT_TIME_HERO, false) && TimeLimitHerosState.IsActivityOpen() && TimeLimitHerosState.IsFreeRecruitReady();
        }

        /// <summary>
        /// Lights when the normal props bag holds any PropItem whose ItemType is SHITURENWU or
        /// OFFER_REWARD. The loop keeps scanning after a match, which does not change the result.
        /// </summary>
        private static bool CheckBackPackCdkChest()
        {
            bool ret = false;
            BagContainer bag = GameContext.GetInstance().GetPlayerData().GetBagManager().GetBag(GameConfig.QMBagType.BackPackNormalProps);
            if (bag != null)
            {
                List<BagSlot> items = bag.Items();
                if (items != null)
                {
                    for (int i = 0; i < items.Count; i++)
                    {
                        if (items[i].Item() is PropItem)
                        {
                            PropItem baseProp = items[i].Item() as PropItem;
                            if (baseProp != null)
                            {
                                if (baseProp.ItemType() == GameConfig.QMFuncType.SHITURENWU || baseProp.ItemType() == GameConfig.QMFuncType.OFFER_REWARD)
                                {
                                    ret = true;
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// PROP_BAG is the parent of both backpack types and combines exactly their checks.
        /// </summary>
        private static bool CheckPropBag()
        {
            return CheckBackPackCdkChest() || CheckBackPackStuffsCompose();
        }

        private static bool CheckLimitTimeTreasure()
        {
            return RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.LIMIT_TIME_TREASURE, false) && ActivityManager.GetInstance().HasRedPoint(GameConfig.SQMActivityType.LIMIT_TIME_BOX);
        }

        private static bool CheckForeverCard()
        {
            return (GameContext.GetInstance().GetPlayerData().GetCardRemainDays(RECHARGE_TYPE.RECHARGE_TYPE_ETERNAL_CARD) > 0) && !GameContext.GetInstance().GetPlayerData().IsCardRewardTaken(RECHARGE_TYPE.RECHARGE_TYPE_ETERNAL_CARD);
        }

        /// <summary>
        /// Same pattern as the level reward check, keyed on the raw VIP level and VipRewardList.
        /// </summary>
        private static bool CheckPlayerVIPReward()
        {
            bool result = false;
            List<GameConfig.QMVipRewardConfig> rewards = QMConfigCenter.Instance.VipRewardConfigManager.GetAllVipRewards();

            for (int i = 0; i < rewards.Count; i++)
            {
                if (!GameContext.GetInstance().GetPlayerData().GetRewardRecords().VipRewardList.Contains(rewards[i].iVipLevel) && GameContext.GetInstance().GetPlayerData().GetVipLevel() >= rewards[i].iVipLevel)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Lights while a DOUBLE_DIAMOND activity is active, the server timestamp lies between its
        /// start and end times (both included), and GetBatchId() on the record returns false. The
        /// cast throws if the active activity is not a RewardActivity.
        /// </summary>
        private static bool CheckDoubleDiamond()
        {
            bool isNeedToPop = false;
            RewardActivity record = (RewardActivity)ActivityManager.GetInstance().GetActiveActivity(GameConfig.SQMActivityType.DOUBLE_DIAMOND);
            if (record != null)
            {
                int curTime = GameUtility.GetServerTimestamp();
                if (curTime >= record.GetStartTime() && curTime <= record.GetEndTime() && !record.GetBatchId())
                {
                    isNeedToPop = true;
                }
            }

            return isNeedToPop;
        }

        /// <summary>
        /// Returns the GetActivityType() result of the first running exchange activity whose
        /// ActiveNotice equals type. Entries of other classes are skipped, and false is returned
        /// when no activity carries that notice type. Each numbered slot therefore takes its state
        /// from at most one activity.
        /// </summary>
        private static bool CheckTimeLimitConvert(RedPointManager.NoticeType type)
        {
            bool isNeedToPop = false;

            List<ActivityEntry> vActivity = ActivityManager.GetInstance().GetCurrentActivities(GameConfig.SQMActivityType.TIMELIMIT_CONVERT);
            for (int i = 0; i < vActivity.Count; i++)
            {
                if (vActivity[i] is ExchangeActivity)
                {
                    ExchangeActivity timeRecord = vActivity[i] as ExchangeActivity;
                    if (timeRecord.ActiveNotice == type)
                    {
                        return timeRecord.GetActivityType();
                    }
                }
            }
            return isNeedToPop;
        }

        /// <summary>
        /// Same scan without the slot filter: true as soon as any exchange activity reports true.
        /// It serves the base TIME_LIMIT_CONVERT slot and DAILY_ACTIVITY.
        /// </summary>
        private static bool CheckTimeLimitConvert()
        {
            bool isNeedToPop = false;
            List<ActivityEntry> vActivity = ActivityManager.GetInstance().GetCurrentActivities(GameConfig.SQMActivityType.TIMELIMIT_CONVERT);
            for (int i = 0; i < vActivity.Count; i++)
            {
                if (vActivity[i] is ExchangeActivity)
                {
                    ExchangeActivity timeRecord = vActivity[i] as ExchangeActivity;
                    if (timeRecord.GetActivityType())
                    {
                        return true;
                    }
                }
            }
            return isNeedToPop;
        }

        /// <summary>
        /// Lights when the most recent archaeology reset is later than the visit time stored in
        /// PlayerPrefs. PlayerPrefs.GetInt returns 0 for a missing key, so the dot shows until a
        /// visit time has been saved.
        /// </summary>
        private static bool CheckArchaeology()
        {
            bool ret = false;
            if (RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.ARCHAEOLOGY, false))
            {
                GameConfig.QMModuleResetTimeConfig resetTimeConfig = QMConfigCenter.Instance.ModuleResetTimeMagager.GetConfig(GameConfig.QMTrigFuncType.FUNC_ARCHAEOLOGY_RESET_TIME);
                GameConfig.QMScheduleConfig archaeologyReset = QMConfigCenter.Instance.ScheduleConfigMgr.GetConfig(resetTimeConfig.iIFunctionID);
                // Only the first trigger time of the schedule is used; it is parsed into seconds
                // of the day.
                string resetTime = CommonTools.GetStringFromByteArr(archaeologyReset.astTriggerTimeList[0].szTrigTime);
                int resetSencond = GameUtility.ParseTriggerTimeSeconds(resetTime);
                DateTime lastResetTime = new DateTime();
                DateTime now = GameUtility.GetServerTime();
                // Picks today's reset if it has passed, otherwise yesterday's. Example: with a
                // reset at 18000 seconds, server time 03:00 (10800) gives yesterday at the reset
                // time, and 06:00 gives today. When the current second equals the reset second
                // exactly, yesterday's reset is used.
                if (GameUtility.GetServerSecondOfDay() > resetSencond)
                {
                    lastResetTime = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0).AddSeconds(resetSencond);
                }
                else
                {
                    lastResetTime = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0).AddDays(-1).AddSeconds(resetSencond);
                }
                int lastResetTimeS = GameUtility.ToServerSeconds(lastResetTime);
                // The key is the role id text followed by the NPC_LOTTERY_SCREEN name, so each
                // role keeps its own visit time.
                int hadVisitTime = PlayerPrefs.GetInt(GameContext.GetInstance().GetPlayerData().GetRoleId().ToString() + SCREEN_TYPE.NPC_LOTTERY_SCREEN.ToString());
                if (lastResetTimeS > hadVisitTime)
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Lights while the current sign-in day is absent from WeekSignInRewardList.
        /// </summary>
        private static bool CheckWeekSignIn()
        {
            bool isNeedToPop = false;
            GameConfig.QMModuleResetTimeConfig resetTimeConfig = QMConfigCenter.Instance.ModuleResetTimeMagager.GetConfig(GameConfig.QMTrigFuncType.FUNC_WEEK_SIGNIN_RESET_TIME);
            GameConfig.QMScheduleConfig signInReset = QMConfigCenter.Instance.ScheduleConfigMgr.GetConfig(resetTimeConfig.iIFunctionID);
            string resetTime = CommonTools.GetStringFromByteArr(signInReset.astTriggerTimeList[0].szTrigTime);
            int resetSencond = GameUtility.ParseTriggerTimeSeconds(resetTime);
            // Shifting server time back by the reset offset makes the hours before the daily reset
            // count as the previous day. Example: a reset at 18000 seconds and Tuesday 03:00 shift
            // to Monday 22:00, so Monday's day number is looked up.
            int lastResetTimeS = GameUtility.GetIsoDayOfWeek(GameUtility.GetServerTime().AddSeconds(0 - resetSencond));
            if (!GameContext.GetInstance().GetPlayerData().GetRewardRecords().WeekSignInRewardList.Contains(lastResetTimeS))
            {
                isNeedToPop = true;
            }
            return isNeedToPop;
        }

        /// <summary>
        /// Returns false while the buddy fight-record module is locked, whatever HasNewRecord says.
        /// </summary>
        private static bool CheckBuddyFightRecord()
        {
            if (!RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.BUDDY_FIGHTRECORD, false))
            {
                return false;
            }
            return BuddyManager.Instance.HasNewRecord;
        }

        private static bool CheckBuddyMessage()
        {
            return BuddyMessageManager.Instance.HasActionable();
        }

        /// <summary>
        /// Same slot filter as CheckTimeLimitConvert, applied to LIMIT_TIME_BUY activities.
        /// </summary>
        private static bool CheckTimeLimitBuy(RedPointManager.NoticeType type)
        {
            bool isNeedToPop = false;

            List<ActivityEntry> vActivity = ActivityManager.GetInstance().GetCurrentActivities(GameConfig.SQMActivityType.LIMIT_TIME_BUY);
            for (int i = 0; i < vActivity.Count; i++)
            {
                if (vActivity[i] is ExchangeActivity)
                {
                    ExchangeActivity timeRecord = vActivity[i] as ExchangeActivity;
                    if (timeRecord.ActiveNotice == type)
                    {
                        return timeRecord.GetActivityType();
                    }
                }
            }
            return isNeedToPop;
        }

        /// <summary>
        /// Each DOUBLE_RES activity id is converted to a DoubleBattleType and then to a notice
        /// type. The first activity whose notice type equals the requested one and that is a
        /// DoubleBattleActivity returns its GetBatchId() result; no match gives false.
        /// </summary>
        private static bool CheckDoubleBattleRed(RedPointManager.NoticeType type)
        {
            bool isNeedToPop = false;

            List<ActivityEntry> vActivity = ActivityManager.GetInstance().GetCurrentActivities(GameConfig.SQMActivityType.DOUBLE_RES);
            for (int i = 0; i < vActivity.Count; i++)
            {
                DoubleBattleType vType = ConfigTypeConverter.ConvertActivityDoubleType(vActivity[i].GetActivityId());
                RedPointManager.NoticeType redPointType = GetDoubleBattleRedType(vType);
                // Unmapped battle types become UNKNOW, which never equals any of the seven double
                // types passed in.
                if (redPointType == type && vActivity[i] is DoubleBattleActivity)
                {
                    DoubleBattleActivity doubleRecord = vActivity[i] as DoubleBattleActivity;
                    return doubleRecord.GetBatchId();
                }
            }
            return isNeedToPop;
        }

        /// <summary>
        /// Battle types without a case here map to UNKNOW.
        /// </summary>
        private static RedPointManager.NoticeType GetDoubleBattleRedType(DoubleBattleType my_type)
        {
            RedPointManager.NoticeType redPointType = NoticeType.UNKNOW;
            switch (my_type)
            {
                case DoubleBattleType.TYPE_ALTAR: //洞穴 - 祭坛祈愿
                    {
                        redPointType = RedPointManager.NoticeType.DOUBLE_ALTARS;
                    }
                    break;
                case DoubleBattleType.TYPE_GOLD_GNOME://洞穴 - 点金小矮人
                    {
                        redPointType = RedPointManager.NoticeType.DOUBLE_GNOME_GOLD;
                    }
                    break;
                case DoubleBattleType.TYPE_BOSS_DRAGON://洞穴 - Boss
                    {
                        redPointType = RedPointManager.NoticeType.DOUBLE_BIG_DRAGON;
                    }
                    break;
                case DoubleBattleType.TYPE_PROP_DROP_RATE://关卡 - 道具掉落概率
                    {
                        redPointType = RedPointManager.NoticeType.DOUBLE_COPY_PROBABITLITY;
                    }
                    break;
                case DoubleBattleType.TYPE_HERO_SOUL://关卡 - 英雄碎片
                    {
                        redPointType = RedPointManager.NoticeType.DOUBLE_HERO_CHIP;
                    }
                    break;
                case DoubleBattleType.TYPE_HERO_SOUL_PROB://关卡 - 英雄碎片掉落概率
                    {
                        redPointType = RedPointManager.NoticeType.DOUBLE_HERO_CHIP_PROBABITLTY;
                    }
                    break;
                case DoubleBattleType.TYPE_MATERIAL_RATE://关卡 - 材料
                    {
                        redPointType = RedPointManager.NoticeType.DOUBLE_COPY_MATERIAL;
                    }
                    break;
            }
            return redPointType;
        }

        /// <summary>
        /// Any-slot counterpart of CheckTimeLimitBuy(type), used for the base TIME_LIMIT_BUY slot
        /// and DAILY_ACTIVITY.
        /// </summary>
        private static bool CheckTimeLimitBuy()
        {
            bool isNeedToPop = false;
            List<ActivityEntry> vActivity = ActivityManager.GetInstance().GetCurrentActivities(GameConfig.SQMActivityType.LIMIT_TIME_BUY);
            for (int i = 0; i < vActivity.Count; i++)
            {
                if (vActivity[i] is ExchangeActivity)
                {
                    ExchangeActivity timeRecord = vActivity[i] as ExchangeActivity;
                    if (timeRecord.GetActivityType())
                    {
                        return true;
                    }
                }
            }
            return isNeedToPop;
        }

        /// <summary>
        /// Lights when the module is open and either the player takes part in fewer mines than
        /// iMaxMineCount, or an invitation or defence-history condition holds. Example: a maximum
        /// of 3 with 2 participating mines gives true on the count alone.
        /// </summary>
        private static bool CheckGnomeTreasure()
        {
            bool isOpen = RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.GNOME_TREASURE, false);
            int maxRobMineCount = QMConfigCenter.Instance.GnomeTreasureSnatchConfigMgr.Config.iMaxMineCount;
            bool isRobCountEnough = MineTreasureManager.GetParticipatingMines().Count < maxRobMineCount;
            return isOpen && (isRobCountEnough || CheckGnomeTreasureInvitations() || CheckGnomeTreasureDefendHistory());
        }

        /// <summary>
        /// Compares the time of the first invitation in the list with a visit time saved in
        /// PlayerPrefs under the role id plus a cached key; a later invitation lights the dot. The
        /// first entry is treated as the newest. A null or empty list gives false.
        /// </summary>
        private static bool CheckGnomeTreasureInvitations()
        {
            bool ret = false;
            List<GameProtocol.InviteInfo> inviteInfos = MineTreasureManager.GetActiveInvitations();
            if (inviteInfos != null && inviteInfos.Count > 0)
            {
                // The seconds go through DateTime and back through ToServerSeconds, putting the
                // value on the same scale used for reset times in CheckArchaeology.
                int invitationNewestTime = GameUtility.ToServerSeconds(GameUtility.ToDateTimeFromSeconds(inviteInfos[0].iTime));
                int hadVisitTime = PlayerPrefs.GetInt(GameContext.GetInstance().GetPlayerData().GetRoleId() + EncodedStringCache.GetString1745());
                if (invitationNewestTime > hadVisitTime)
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Same visit-time comparison on the first defence-history entry, plus pending defence
        /// rewards. The rewards are considered only when the history list is non-empty.
        /// </summary>
        private static bool CheckGnomeTreasureDefendHistory()
        {
            bool ret = false;
            List<GameProtocol.MineDefHistoryInfo> defendHistoryInfo = MineTreasureManager.GetDefenseHistory();
            if (defendHistoryInfo != null && defendHistoryInfo.Count > 0)
            {
                int invitationNewestTime = GameUtility.ToServerSeconds(GameUtility.ToDateTimeFromSeconds(defendHistoryInfo[0].iAttackTime));
                int hadVisitTime = PlayerPrefs.GetInt(GameContext.GetInstance().GetPlayerData().GetRoleId() + EncodedStringCache.GetString1746());
                if (invitationNewestTime > hadVisitTime || MineTreasureManager.HasDefenseRewards())
                {
                    ret = true;
                }
            }
            return ret;
        }

        private static bool CheckActChargeDaily()
        {
            return ActivityManager.GetInstance().HasRedPoint(GameConfig.SQMActivityType.CHARGE_DAILY);
        }

        /// <summary>
        /// Looks up the normal and promotion one-recruit discount activities. Either one, when
        /// present, lights the dot if GetBatchId() minus GetActivityType() is above 0.
        /// </summary>
        private static bool CheckActRecuitOneDiscount()
        {
            RecruitDiscountActivity oneRecuitDiscount = (RecruitDiscountActivity)ActivityManager.GetInstance().GetActiveActivity(GameConfig.SQMActivityType.RECRUIT_ONE_DISCOUNT);
            RecruitDiscountActivity promotionrechuritOne = (RecruitDiscountActivity)ActivityManager.GetInstance().GetActiveActivity(GameConfig.SQMActivityType.PROMOTION_RECRUIT_ONE_DISCOUNT);
            if ((promotionrechuritOne != null && (promotionrechuritOne.GetBatchId() - promotionrechuritOne.GetActivityType()) > 0) || (oneRecuitDiscount != null && (oneRecuitDiscount.GetBatchId() - oneRecuitDiscount.GetActivityType()) > 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ten-recruit counterpart: checks the ten and one discount activities, lighting when
        /// GetEndTime() minus GetTitle() is above 0 for either one present.
        /// </summary>
        private static bool CheckActRecuitTenDiscount()
        {
            RecruitDiscountActivity oneRecuitDiscount = (RecruitDiscountActivity)ActivityManager.GetInstance().GetActiveActivity(GameConfig.SQMActivityType.RECRUIT_ONE_DISCOUNT);
            RecruitDiscountActivity tenRecuitDiscount = (RecruitDiscountActivity)ActivityManager.GetInstance().GetActiveActivity(GameConfig.SQMActivityType.RECRUIT_TEN_DISCOUNT);
            if ((tenRecuitDiscount != null && (tenRecuitDiscount.GetEndTime() - tenRecuitDiscount.GetTitle()) > 0) || (oneRecuitDiscount != null && (oneRecuitDiscount.GetEndTime() - oneRecuitDiscount.GetTitle()) > 0))
            {
                return true;
            }
            return false;
        }

        private static bool CheckActRecuitDiscount()
        {
            return CheckActRecuitOneDiscount() || CheckActRecuitTenDiscount();
        }


        /// <summary>
        /// Reads everything from QMConfigCenter, so config must be loaded first. It first links the
        /// month and forever card types to DAILY_TASK when the master-fight function is open. It
        /// then registers eleven daily timers: four for the energy window bounds, and one each for
        /// the month, week and forever card, open service reward, sign-in, master fight and alchemy
        /// resets.
        /// </summary>
        public static void RegisterTimers()
        {
            if (QMConfigCenter.Instance.GeneralConfigManager.IsFunctionOpen(FUNC_TYPE.FUNC_TYPE_MASTER_FIGHT))
            {
                // Uses indexer assignment, not Add, so a repeated call replaces the entry instead
                // of throwing.
                mRedPointsRelationships[RedPointManager.NoticeType.MONTH_CARD_ON_TAG] = new List<RedPointManager.NoticeType>() { RedPointManager.NoticeType.DAILY_TASK };

                mRedPointsRelationships[RedPointManager.NoticeType.FOREVER_CARD] = new List<RedPointManager.NoticeType>() { RedPointManager.NoticeType.DAILY_TASK };
            }

            int start = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(GameConfig.QMDailyGetEnergyType.DAILY_EVERYDAY_ENERGY).iStartTime;
            int end = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(GameConfig.QMDailyGetEnergyType.DAILY_EVERYDAY_ENERGY).iEndTime;
            int challegenStart = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(GameConfig.QMDailyGetEnergyType.FREE_POINT_LIMIT).iStartTime;
            int challegenEnd = QMConfigCenter.Instance.GetEnergyConfigMgr.GetGetEnergyConfig(GameConfig.QMDailyGetEnergyType.FREE_POINT_LIMIT).iEndTime;

            // Seconds of the day are split into hour, minute and second. Example: 45030 gives 12,
            // 30, 30 (45030 / 3600 = 12, remainder 1830; 1830 / 60 = 30; 1830 % 60 = 30). Every
            // energy boundary calls NotifyGetEnergy, so the dot is re-evaluated both when a window
            // opens and when it closes.
            TimingController.Instance.RegisterDateTimerController((start / 3600), (start % 3600 / 60), (start % 3600 % 60), EncodedStringCache.GetString1747(), new TimedEntry.TimeOver(NotifyGetEnergy));
            TimingController.Instance.RegisterDateTimerController((end / 3600), (end % 3600 / 60), (end % 3600 % 60), EncodedStringCache.GetString1748(), new TimedEntry.TimeOver(NotifyGetEnergy));
            TimingController.Instance.RegisterDateTimerController((challegenStart / 3600), (challegenStart % 3600 / 60), (challegenStart % 3600 % 60), EncodedStringCache.GetString1749(), new TimedEntry.TimeOver(NotifyGetEnergy));
            TimingController.Instance.RegisterDateTimerController((challegenEnd / 3600), (challegenEnd % 3600 / 60), (challegenEnd % 3600 % 60), EncodedStringCache.GetString1750(), new TimedEntry.TimeOver(NotifyGetEnergy));


            // Reset timers use only the hour and minute of the configured trigger time; the second
            // is fixed at 0.
            DateTime monCarddateTime = GetDateTime(GameConfig.QMTrigFuncType.FUNC_MONTH_CARD_RESET_TIME);
            TimingController.Instance.RegisterDateTimerController(monCarddateTime.Hour, monCarddateTime.Minute, 0, EncodedStringCache.GetString1751(), new TimedEntry.TimeOver(NotifyMonthCard));
            DateTime weekCarddateTime = GetDateTime(GameConfig.QMTrigFuncType.FUNC_WEEK_CARD_RESET_TIME);
            TimingController.Instance.RegisterDateTimerController(weekCarddateTime.Hour, weekCarddateTime.Minute, 0, EncodedStringCache.GetString1752(), new TimedEntry.TimeOver(NotifyWeekCard));
            DateTime foreverCarddateTime = GetDateTime(GameConfig.QMTrigFuncType.FUNC_ETERNAL_CARD_RESET_TIME);
            TimingController.Instance.RegisterDateTimerController(foreverCarddateTime.Hour, foreverCarddateTime.Minute, 0, EncodedStringCache.GetString1753(), new TimedEntry.TimeOver(NotifyForeverCard));
            DateTime openServiceRewarddateTime = GetDateTime(GameConfig.QMTrigFuncType.FUNC_OPEN_SERVICE_REWARD_RESET_TIME);
            TimingController.Instance.RegisterDateTimerController(openServiceRewarddateTime.Hour, openServiceRewarddateTime.Minute, 0, EncodedStringCache.GetString1754(), new TimedEntry.TimeOver(NotifyOpenServiceReward));
            DateTime signIndateTime = GetDateTime(GameConfig.QMTrigFuncType.FUNC_SIGN_IN_RESET_TIME);
            TimingController.Instance.RegisterDateTimerController(signIndateTime.Hour, signIndateTime.Minute, 0, EncodedStringCache.GetString1755(), new TimedEntry.TimeOver(NotifySignIn));
            DateTime masterFightDateTime = GetDateTime(GameConfig.QMTrigFuncType.FUNC_MASTER_FIGHT_RESET_TIME);
            // The master-fight reset refreshes DAILY_TASK, whose check includes the card and
            // energy conditions.
            TimingController.Instance.RegisterDateTimerController(masterFightDateTime.Hour, masterFightDateTime.Minute, 0, EncodedStringCache.GetString1756(), new TimedEntry.TimeOver(NotiyDailyMasterFight));

            // This reset does not refresh a notice. GoldTimeRefresh zeroes the local alchemy count
            // and updates the alchemy screen if it is open.
            DateTime trailDateTime = GetDateTime(GameConfig.QMTrigFuncType.FUNC_ALCHEMY_RESET_TIME);
            TimingController.Instance.RegisterDateTimerController(trailDateTime.Hour, trailDateTime.Minute, 0, EncodedStringCache.GetString1757(), new TimedEntry.TimeOver(GoldTimeRefresh));
        }

        /// <summary>
        /// 为新添加的窗口和按钮注册红点变更Notice处理事件函数
        /// </summary>
        /// <param name="nType">红点类型</param>
        /// <param name="aReflectObj">红点管理类</param>
        public static void RegisterRedPoint(NoticeType nType, QMRedPointPop aReflectObj)
        {
            // Adds the object to both pools and ignores a repeat registration of the same object
            // for the same type. The type is then refreshed at once, so a new object shows the
            // current state and the parents are re-evaluated. One object may be registered under
            // several types.
            if (mRedPointsPool_needCalculate.ContainsKey(nType))
            {
                if (!mRedPointsPool_needCalculate[nType].Contains(aReflectObj))
                {
                    mRedPointsPool_needCalculate[nType].Add(aReflectObj);
                }
            }
            else
            {
                List<QMRedPointPop> vReflectObjs = new List<QMRedPointPop>();
                vReflectObjs.Add(aReflectObj);
                mRedPointsPool_needCalculate.Add(nType, vReflectObjs);
            }

            if (mRedPointsPool_all.ContainsKey(nType))
            {
                if (!mRedPointsPool_all[nType].Contains(aReflectObj))
                {
                    mRedPointsPool_all[nType].Add(aReflectObj);
                }
            }
            else
            {
                List < QMRedPointPop> vReflectObjs = new List<QMRedPointPop>();
                vReflectObjs.Add(aReflectObj);
                mRedPointsPool_all.Add(nType, vReflectObjs);
            }
            RefreshNotice(nType);
        }



        /// <summary>
        /// Reads the first trigger time of the schedule linked to moduleType and parses it with
        /// Convert.ToDateTime, which throws FormatException on text it cannot parse. Callers use
        /// only Hour and Minute, so the date part does not affect them.
        /// </summary>
        private static DateTime GetDateTime(GameConfig.QMTrigFuncType moduleType)
        {
            DateTime dateTime = new DateTime();

            GameConfig.QMModuleResetTimeConfig dailyTaskResetTimeConfig = QMConfigCenter.Instance.ModuleResetTimeMagager.GetConfig(moduleType);
            GameConfig.QMScheduleConfig dailyReset = QMConfigCenter.Instance.ScheduleConfigMgr.GetConfig(dailyTaskResetTimeConfig.iIFunctionID);
            dateTime = System.Convert.ToDateTime(CommonTools.GetStringFromByteArr(dailyReset.astTriggerTimeList[0].szTrigTime));

            return dateTime;
        }

        /// <summary>
        /// Timer callbacks each refresh one type, which then walks up to its parents; for example
        /// GET_ENERGY_ON_TAG also refreshes DAILY_TASK.
        /// </summary>
        private static void NotifyGetEnergy()
        {
            RefreshNotice(NoticeType.GET_ENERGY_ON_TAG);
        }

        private static void NotifyMonthCard()
        {
            RefreshNotice(NoticeType.MONTH_CARD_ON_TAG);
        }

        private static void NotifyWeekCard()
        {
            RefreshNotice(NoticeType.WEEK_CARD_ON_TAG);
        }

        /// <summary>
        /// FOREVER_CARD has no case in NeedToPopNotice, so its own objects are set hidden. The
        /// effective result is the refresh of DAILY_TASK once RegisterTimers has added that link.
        /// </summary>
        private static void NotifyForeverCard()
        {
            RefreshNotice(NoticeType.FOREVER_CARD);
        }

        private static void NotifyOpenServiceReward()
        {
            RefreshNotice(NoticeType.OPEN_SERVICE_REWARD);
        }

        private static void NotifySignIn()
        {
            RefreshNotice(NoticeType.SIGN_IN);
        }

        private static void NotiyDailyMasterFight()
        {
            RefreshNotice(NoticeType.DAILY_TASK);
        }

        /// <summary>
        /// At the alchemy reset time, sets the alchemy count on the client to 0. If the alchemy
        /// screen is open, it refills that screen's free-use text so it matches the new count.
        /// </summary>
        private static void GoldTimeRefresh()
        {
            GameContext.GetInstance().GetPlayerData().SetAlchemyCount(0);
            // Both tests are needed: the page may be closed, and an open page may not return a
            // GameObject.
            if (RootUIManager.Instance.GetIsPageOpen(SCREEN_TYPE.ALCHEMY_SCREEN))
            {
                GameObject alchemyScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ALCHEMY_SCREEN);
                if (alchemyScreen != null)
                {
                    alchemyScreen.GetComponent<AlchemyScreen>().FillFreeMessage();
                }
            }
        }

        /// <summary>
        /// 调用销毁时，解除红点管理类的相关联的数据，消除迭代0元素时
        /// </summary>
        /// <param name="nType">红点类型</param>
        /// <param name="aReflectObj">红点管理类</param>
        /// <param name="isFunctionPoolOrNot">非必要是 [潜在调用时的数据池 或 所有相关数据池的数据] （true | false）</param>
        public static void UnregisterRedPoint(NoticeType nType, QMRedPointPop aReflectObj, bool isFunctionPoolOrNot)
        {
            // The flag picks exactly one pool: false removes from the refresh pool, true from the
            // all-objects pool, so removing from both takes two calls. Unknown types and objects
            // not present are ignored, and emptied lists stay in the dictionary.
            if (!isFunctionPoolOrNot)
            {
                if (mRedPointsPool_needCalculate.ContainsKey(nType))
                {
                    List<QMRedPointPop> vReflectObjs = mRedPointsPool_needCalculate[nType];
                    if (vReflectObjs.Contains(aReflectObj))
                    {
                        vReflectObjs.Remove(aReflectObj);
                    }
                }
            }
            else
            {
                if (mRedPointsPool_all.ContainsKey(nType))
                {
                    List<QMRedPointPop> vReflectObjs = mRedPointsPool_all[nType];
                    if (vReflectObjs.Contains(aReflectObj))
                    {
                        vReflectObjs.Remove(aReflectObj);
                    }
                }
            }
        }

        /// <summary>
        /// 获得移除缓冲池之前的所有红点对象的集合（防止再次注册冗余对象）
        /// </summary>
        /// <param name="nType">红点对象的类型</param>
        public static List<GameObject> GetRedPointObjects(NoticeType nType)
        {
            // Returns the gameObject of every object still in mRedPointsPool_all for the type,
            // including objects already removed from the refresh pool. An unknown type gives an
            // empty list. The list is built anew on each call, so changing it does not touch the
            // pool.
            List<GameObject> result = new List<GameObject>();
            if (mRedPointsPool_all.ContainsKey(nType))
            {
                for (int i = 0; i < mRedPointsPool_all[nType].Count; i++)
                {
                    result.Add(mRedPointsPool_all[nType][i].gameObject);
                }
            }
            return result;
        }
    }
}
