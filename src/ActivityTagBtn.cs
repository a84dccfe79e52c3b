/*
 * A tab button in the activity screen's tab list. Init stores the type, the owning screen and the
 * activity data, then names the object, picks and scales its icon sprite, and binds and refreshes
 * its red dot, each through a switch on the type. A click goes back to
 * ActivityScreen.OnTagBtnClick, which decides whether the panel switch succeeds and, if it does,
 * calls OnTagBtnClick(GameObject) on every tab so only the clicked one shows its selection object.
 * For DOUBLE_BATTLE, the name, sprite and red dot all come from the activity id converted to a
 * DoubleBattleType, so that tab needs non-null data.
 */
using UnityEngine;
using GameConfig;
using Activities;
using IntroBehaviours;
using App.Smithy;
using Display;
using static Strings.EncodedStringCache;

[System.Reflection.Obfuscation(Exclude = true)]
public class ActivityTagBtn : MonoBehaviour
{
    /// <summary>
    /// Stays UNKOWN until Init runs; ActivityScreen matches jump targets against this value.
    /// </summary>
    public DailyActivityType ActivityType { get { return mActivityBtnType; } }
    /// <summary>
    /// Cached transform used for every child lookup; it is set in Awake, so Init and OnClick depend
    /// on Awake having run.
    /// </summary>
    Transform mTran;
    /// <summary>
    /// Every switch in this class reads this value, so it decides the tab's name, sprite and notice
    /// type.
    /// </summary>
    DailyActivityType mActivityBtnType = DailyActivityType.UNKOWN;
    /// <summary>
    /// Owning screen that receives clicks; it stays null until Init, so an OnClick before Init
    /// reaches a null reference.
    /// </summary>
    ActivityScreen mActivityScreen;
    /// <summary>
    /// Null for tabs the screen adds locally (grow plan, level, open-service, VIP, check-in);
    /// server-driven tabs carry their ActivityEntry here.
    /// </summary>
    ActivityEntry mActivityData;
    /// <summary>
    /// Selection highlight; its active state is both the visual and the only record of which tab is
    /// selected.
    /// </summary>
    GameObject mSelectObj;

    void Awake()
    {
        mTran = transform;
        // FindChild returns null for a missing child, so reading .gameObject here throws if the
        // prefab lacks this child.
        mSelectObj = mTran.FindChild(COST_SELECT_OBJ).gameObject;
    }

    /// <summary>
    /// Called again when buttons are rebound, so every field and visual is overwritten each time.
    /// </summary>
    public void Init(DailyActivityType dat, ActivityScreen activityScreen, ActivityEntry activityData)
    {
        mActivityBtnType = dat;
        mActivityScreen = activityScreen;
        mActivityData = activityData;
        // Runs after all three fields are assigned, because every lookup in the parameterless Init
        // reads mActivityBtnType or mActivityData.
        Init();
    }

    void Init()
    {
        // The name is cosmetic for lookup: ActivityScreen matches tabs by ActivityType, not by
        // object name, so shared or empty names do not break jumps.
        this.gameObject.name = GetGameObjectName();
        // 设置显示图片
        Transform icon_go_tran = mTran.FindChild(COST_ICON_NAME);
        UISprite us = icon_go_tran.GetComponent<UISprite>();
        // An unlisted type sets an empty sprite name here.
        us.spriteName = GetIconSpriteName();
        // Resizes the sprite to its native size before the 0.79 shrink, so for example a scale of
        // (100, 80, 1) ends up as (79, 63.2, 0.79); z is multiplied too.
        us.MakePixelPerfect();
        Vector3 scale = icon_go_tran.localScale;
        // Shrinks to 0.79 of the pixel-perfect size. MakePixelPerfect resets scale first, so
        // repeated Init calls do not compound.
        icon_go_tran.localScale = scale * 0.79f;
        //设置红点
        RedPointManager.NoticeType type = GetRedPointType();
        // Assigns the notice type before activating the dot, then refreshes it so the dot reflects
        // the current state at once.
        mTran.FindChild(RED_POINT).GetComponent<QMRedPointPop>().m_noticeType = type;
        // The dot object is activated for every tab, including those whose notice type stayed
        // UNKNOW.
        mTran.FindChild(RED_POINT).gameObject.SetActive(true);
        // Also called with UNKNOW for unlisted types, since no type is filtered out before the
        // refresh.
        RedPointManager.RefreshNotice(type);
    }

    /// <summary>
    /// Clicking the already-selected tab does nothing, which avoids rebuilding its panel.
    /// </summary>
    public void OnClick()
    {
        // The highlight doubles as the selected flag, so a tab whose highlight is on ignores
        // clicks and its panel is not rebuilt.
        if (!mSelectObj.activeSelf)
        {
            // The screen may refuse the switch (a locked module or expired data); then no tab's
            // highlight changes, including this one's.
            mActivityScreen.OnTagBtnClick(mActivityBtnType, mActivityData, this.gameObject);
        }
    }

    /// <summary>
    /// Broadcast to every tab: only the one whose object is passed keeps its highlight.
    /// </summary>
    public void OnTagBtnClick(GameObject go)
    {
        // Compared by object identity, so exactly one tab matches when the screen passes the
        // clicked tab's own object.
        if (go == this.gameObject)
        {
            mSelectObj.SetActive(true);
        }
        else
        {
            mSelectObj.SetActive(false);
        }
    }
    
    /// <summary>
    /// Types not listed, including UNKOWN, get an empty sprite name. DOUBLE_BATTLE reads
    /// mActivityData and needs it non-null.
    /// </summary>
    string GetIconSpriteName()
    {
        // Stays empty for any type without a case, including UNKOWN.
        string sName = string.Empty;
        switch (mActivityBtnType)
        {
            case DailyActivityType.GROW_ACTIVITY:
                sName = COST_ACTIVITY_GROW;
                break;
            case DailyActivityType.RECHARGE_REWARD:
                sName = COST_ACTIVITY_REWARD;
                break;
            case DailyActivityType.RECHARGE_SCORE:
                sName = COST_ACTIVITY_PRESENT;
                break;
            case DailyActivityType.ROLE_LEVEL_REWARD:
                sName = COST_ACTIVITY_LEVEL;
                break;
            case DailyActivityType.OPEN_SERVICE_REWARD:
                sName = COST_ACTIVITY_OPENSERVICE;
                break;
            case DailyActivityType.RECHARGE_EVERYDAY:
            // These two types share a sprite and an object name but get separate notice types in
            // GetRedPointType, so their red dots stay independent.
            case DailyActivityType.RECHARGE_DAILY:
                sName = COST_ACTIVITY_EVERY_DAY;
                break;
            // The three recruit types share one sprite, while GetRedPointType gives each its own
            // discount notice type.
            case DailyActivityType.NEW_RECRUIT:
            case DailyActivityType.RECRUIT_DISCOUNT_A:
            case DailyActivityType.RECRUIT_DISCOUNT_B:
                sName = COST_ACTIVITY_RECRUIT;
                break;
            case DailyActivityType.RECHARGE_LASTDAY:
                sName = COST_ACTIVITY_ZHIJIE;
                break;
            case DailyActivityType.RECHARGE_CRITICAL:
                sName = COST_ACTIVITY_CRITICAL;
                break;
            case DailyActivityType.VIP_REWARD:
                sName = COST_ACTIVITY_VIP;
                break;
            case DailyActivityType.ACTIVITY_DOUBLE:
                sName = COST_ACTIVITY_DOUBLE;
                break;
            case DailyActivityType.ACTIVITY_ALL_PEOPLE:
                sName = COST_ACTIVITY_ALL_PEOPLE;
                break;
            case DailyActivityType.ACTIVITY_TIME_CONVERT:
                sName = COST_ACTIVITY_CONVERT;
                break;
            case DailyActivityType.ACTIVITY_TIME_SALE:
                sName = COST_ACTIVITY_SALE;
                break;
            // The screen adds a CHECK_IN tab on every build, so this sprite is used each time.
            case DailyActivityType.CHECK_IN:
                sName = COST_ACTIVITY_CHECK_IN;
                break;
            case DailyActivityType.CONNECT_LOGIN_REWARD:
                sName = COST_ACTIVITY_LOGIN;
                break;
            case DailyActivityType.DOUBLE_BATTLE:
                // The activity id goes through ConfigTypeConverter to a DoubleBattleType;
                // GetRedPointType and GetGameObjectName use the same conversion, so one id maps
                // consistently to a sprite, a notice and a name.
                sName = SetDoubleBattleIcon(
                    ConfigTypeConverter.ConvertActivityDoubleType(mActivityData.GetActivityId()));
                break;
        }
        return sName;
    }

    /// <summary>
    /// Several double types share a button sprite: hero variants share one, copy and material share
    /// another. Unlisted types yield empty.
    /// </summary>
    string SetDoubleBattleIcon(DoubleBattleType my_type)
    {
        string icon_name = string.Empty;
        switch (my_type)
        {
            case DoubleBattleType.DOUBLE_WEN:
                {
                    icon_name = DOUBLE_WEN_BUTTON;
                    break;
                }
            case DoubleBattleType.DOUBLE_DWARF:
                {
                    icon_name = DOUBLE_DWARF_BUTTON;
                    break;
                }
            case DoubleBattleType.DOUBLE_DRAGON:
                {
                    icon_name = DOUBLE_DRAGON_BUTTON;
                    break;
                }
            case DoubleBattleType.DOUBLE_COPY:
                {
                    icon_name = DOUBLE_COPY_SPRITE;
                    break;
                }
            case DoubleBattleType.DOUBLE_HERO:
                {
                    icon_name = DOUBLE_HERO_SPRITE;
                    break;
                }
            // Although it reuses the hero sprite, DOUBLE_HERO_P still gets its own object name and
            // notice type, so the two tabs differ in name and red dot.
            case DoubleBattleType.DOUBLE_HERO_P:
                {
                    icon_name = DOUBLE_HERO_SPRITE;
                    break;
                }
            // The material type reuses the copy sprite, yet gets its own name and notice type.
            case DoubleBattleType.DOUBLE_MATERAIL:
                {
                    icon_name = DOUBLE_COPY_SPRITE;
                    break;
                }
        }
        return icon_name;
    }

    /// <summary>
    /// Unlike the sprites, each double type here gets its own object name.
    /// </summary>
    string SetDoubleGameObjectName(DoubleBattleType my_type)
    {
        // Covers the same seven double types as the sprite table; any other type yields an empty
        // name.
        string icon_name = string.Empty;
        switch (my_type)
        {
            case DoubleBattleType.DOUBLE_WEN:
                {
                    icon_name = DOUBLE_WEN_ICON;
                    break;
                }
            case DoubleBattleType.DOUBLE_DWARF:
                {
                    icon_name = DOUBLE_DWARF_ICON;
                    break;
                }
            case DoubleBattleType.DOUBLE_DRAGON:
                {
                    icon_name = DOUBLE_DRAGON_ICON;
                    break;
                }
            case DoubleBattleType.DOUBLE_COPY:
                {
                    icon_name = DOUBLE_COPY_ICON;
                    break;
                }
            case DoubleBattleType.DOUBLE_HERO:
                {
                    icon_name = DOUBLE_HERO_ICON;
                    break;
                }
            case DoubleBattleType.DOUBLE_HERO_P:
                {
                    // The probability hero variant has a name distinct from DOUBLE_HERO, unlike
                    // its shared sprite.
                    icon_name = DOUBLE_HERO_PROBABILITY;
                    break;
                }
            case DoubleBattleType.DOUBLE_MATERAIL:
                {
                    icon_name = DOUBLE_MATERAIL_ICON;
                    break;
                }
        }
        return icon_name;
    }

    /// <summary>
    /// Unlisted types stay UNKNOW. Convert and sale tabs take their notice from the exchange data,
    /// and keep UNKNOW when it is missing or of another type.
    /// </summary>
    RedPointManager.NoticeType GetRedPointType()
    {
        // Types with no case leave this as UNKNOW, which Init still assigns to the dot and
        // refreshes.
        RedPointManager.NoticeType type = RedPointManager.NoticeType.UNKNOW;
        switch (mActivityBtnType)
        {
            case DailyActivityType.CONNECT_LOGIN_REWARD:
                type = RedPointManager.NoticeType.LGOIN_REWARD_GETS;
                break;
            case DailyActivityType.GROW_ACTIVITY:
                type = RedPointManager.NoticeType.GROW_PLAN;
                break;
            case DailyActivityType.RECHARGE_REWARD:
                type = RedPointManager.NoticeType.ACTIVITY_RECHARGE_REWARD;
                break;
            case DailyActivityType.RECHARGE_SCORE:
                type = RedPointManager.NoticeType.ACTIVITY_COST_REWARD;
                break;
            case DailyActivityType.OPEN_SERVICE_REWARD:
                type = RedPointManager.NoticeType.OPEN_SERVICE_REWARD;
                break;
            case DailyActivityType.ROLE_LEVEL_REWARD:
                type = RedPointManager.NoticeType.PLAYER_LEVEL_REWARD;
                break;
            case DailyActivityType.RECHARGE_EVERYDAY:
                type = RedPointManager.NoticeType.ACTIVITY_CHARGE_EVERY_DAY;
                break;
            case DailyActivityType.RECHARGE_DAILY:
                type = RedPointManager.NoticeType.ACTIVITY_CHARGE_DAILY;
                break;
            case DailyActivityType.RECHARGE_LASTDAY:
                type = RedPointManager.NoticeType.ACTIVITY_CHARGE_LAST_DAY;
                break;
            case DailyActivityType.RECHARGE_CRITICAL:
                type = RedPointManager.NoticeType.ACTIVITY_GOLD_CHESH;
                break;
            case DailyActivityType.VIP_REWARD:
                type = RedPointManager.NoticeType.VIP_REWARD;
                break;
            case DailyActivityType.ACTIVITY_DOUBLE:
                type = RedPointManager.NoticeType.DOUBLE_DIAMOND;
                break;
            case DailyActivityType.ACTIVITY_ALL_PEOPLE:
                type = RedPointManager.NoticeType.ALL_PEOPLE_COME;
                break;
            case DailyActivityType.ACTIVITY_TIME_CONVERT:
            case DailyActivityType.ACTIVITY_TIME_SALE:
                // Convert and sale tabs built from server entries carry data here; locally added
                // tabs never use these two types.
                if (mActivityData != null)
                {
                    ExchangeActivity exchange_data = mActivityData as ExchangeActivity;
                    if (exchange_data != null)
                    {
                        // The notice comes from the activity entry rather than from the tab type,
                        // so two convert or sale tabs can carry different notices.
                        type = exchange_data.ActiveNotice;
                    }
                }
                break;
            case DailyActivityType.CHECK_IN:
                // Check-in uses the week sign-in notice, while the screen opens its panel as the
                // month-gold reward category.
                type = RedPointManager.NoticeType.WEEK_SIGN_IN;
                break;
            case DailyActivityType.NEW_RECRUIT:
                type = RedPointManager.NoticeType.RECRUIT_ONE_DISCOUNT;
                break;
            case DailyActivityType.RECRUIT_DISCOUNT_A:
                type = RedPointManager.NoticeType.RECRUIT_TEN_DISCOUNT;
                break;
            case DailyActivityType.RECRUIT_DISCOUNT_B:
                type = RedPointManager.NoticeType.RECRUIT_DISCOUNT;
                break;
            case DailyActivityType.DOUBLE_BATTLE:
                // Like the sprite and name lookups, this converts the activity id first, reading
                // mActivityData without a null check.
                type = GetDoubleBattleRedType(
                    ConfigTypeConverter.ConvertActivityDoubleType(mActivityData.GetActivityId()));
                break;
        }
        return type;
    }

    /// <summary>
    /// Maps each double type to its own notice type, all seven distinct, unlike the sprite table;
    /// an unlisted type returns UNKNOW.
    /// </summary>
    RedPointManager.NoticeType GetDoubleBattleRedType(DoubleBattleType my_type)
    {
        RedPointManager.NoticeType type = RedPointManager.NoticeType.UNKNOW;
        switch (my_type)
        {
            case DoubleBattleType.DOUBLE_WEN:
                {
                    type = RedPointManager.NoticeType.DOUBLE_ALTARS;
                    break;
                }
            case DoubleBattleType.DOUBLE_DWARF:
                {
                    type = RedPointManager.NoticeType.DOUBLE_GNOME_GOLD;
                    break;
                }
            case DoubleBattleType.DOUBLE_DRAGON:
                {
                    type = RedPointManager.NoticeType.DOUBLE_BIG_DRAGON;
                    break;
                }
            case DoubleBattleType.DOUBLE_COPY:
                {
                    type = RedPointManager.NoticeType.DOUBLE_COPY_PROBABITLITY;
                    break;
                }
            case DoubleBattleType.DOUBLE_HERO:
                {
                    type = RedPointManager.NoticeType.DOUBLE_HERO_CHIP;
                    break;
                }
            case DoubleBattleType.DOUBLE_HERO_P:
                {
                    type = RedPointManager.NoticeType.DOUBLE_HERO_CHIP_PROBABITLTY;
                    break;
                }
            case DoubleBattleType.DOUBLE_MATERAIL:
                {
                    type = RedPointManager.NoticeType.DOUBLE_COPY_MATERIAL;
                    break;
                }
        }
        return type;
    }

    /// <summary>
    /// Unlisted types get an empty name, and the three recruit types share a single name.
    /// </summary>
    string GetGameObjectName()
    {
        // Stays empty for any type without a case, including UNKOWN.
        string sName = string.Empty;
        switch (mActivityBtnType)
        {
            case DailyActivityType.GROW_ACTIVITY:
                sName = GROW_PLAN;
                break;
            case DailyActivityType.RECHARGE_REWARD:
                // RECHARGE_REWARD and CONNECT_LOGIN_REWARD get different name constants, even
                // though both sub-panels use the same check-in resource in ActivityScreen.
                sName = CONNECT_LOGIN;
                break;
            case DailyActivityType.RECHARGE_SCORE:
                sName = ACCUMALATE_COST;
                break;
            case DailyActivityType.OPEN_SERVICE_REWARD:
                sName = OPEN_SERVICE_TIME;
                break;
            case DailyActivityType.ROLE_LEVEL_REWARD:
                sName = PLAYER_LEVEL;
                break;
            case DailyActivityType.RECHARGE_EVERYDAY:
            case DailyActivityType.RECHARGE_DAILY:
                sName = EVERY_DAY_COST;
                break;
            case DailyActivityType.RECHARGE_LASTDAY:
                sName = LAST_DAY_COST;
                break;
            case DailyActivityType.RECHARGE_CRITICAL:
                sName = GOLD_DISCOUNT;
                break;
            case DailyActivityType.VIP_REWARD:
                sName = VIP_LEVEL;
                break;
            case DailyActivityType.ACTIVITY_DOUBLE:
                sName = ACTIVITY_DIAMOND;
                break;
            case DailyActivityType.ACTIVITY_ALL_PEOPLE:
                sName = ACTIVITY_ALL_PEOPLE;
                break;
            case DailyActivityType.ACTIVITY_TIME_CONVERT:
                sName = ACTIVITY_TIME_CONVERT;
                break;
            case DailyActivityType.ACTIVITY_TIME_SALE:
                sName = ACTIVITY_TIME_SALE;
                break;
            case DailyActivityType.CONNECT_LOGIN_REWARD:
                sName = ACTIVITY_LOGIN_NAME;
                break;
            case DailyActivityType.CHECK_IN:
                sName = ACTIVITY_MONTH_GIFT_NAME;
                break;
            case DailyActivityType.NEW_RECRUIT:
            case DailyActivityType.RECRUIT_DISCOUNT_A:
            case DailyActivityType.RECRUIT_DISCOUNT_B:
                // Uses the same constant that the sprite switch uses for these recruit types.
                sName = COST_ACTIVITY_RECRUIT;
                break;
            case DailyActivityType.DOUBLE_BATTLE:
                // Same id conversion as the sprite and notice lookups, so the name matches the
                // double type shown by the icon.
                sName = SetDoubleGameObjectName(
                    ConfigTypeConverter.ConvertActivityDoubleType(mActivityData.GetActivityId()));
                break;
        }
        return sName;
    }
}
