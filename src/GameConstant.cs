/*
 * Holds the game's display, combat, animation and UI constants plus PlayerPrefs and record key
 * strings in one static class. The const values are compiled into every caller, while the static
 * readonly arrays, the resource-name list and DEVICE_ASPECT are filled once by the static
 * constructor on first use of the type. AutoScreenSize and SceneAdjust derive layout size and
 * scene scale from the 960x640 base and the 1.5 standard aspect. AutoScreenSize reads Screen on
 * every call, while SceneAdjust uses the DEVICE_ASPECT captured at type initialization, so the two
 * can disagree after a resolution change.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 游戏常量.
/// </summary>

public class GameConstant
{
    /***************************显示相关的常量值*************************/
    public const int BASE_SCREEN_WIDTH = 960;
    public const int BASE_SCREEN_HEIGHT = 640;
    public static readonly float DEVICE_ASPECT;
    public static readonly float[] ARR_FLY_HEIGHT;
    public static readonly float[] ARR_FLY_START_HEIGHT;

    /*游戏期望的屏幕比例，用于自动适配等*/
    public const float STANDARD_ASPECT = 1.5f;
    /// <summary>
    /// Keeps the whole 960x640 base visible and stretches only the axis where the device has more
    /// room. For example, 1136x640 has aspect 1.775, so the width becomes 960*1.775/1.5 = 1136 and
    /// the height stays 640; 1024x768 has aspect 1.333, so the height becomes 640*1.5/1.333 = 720
    /// and the width stays 960.
    /// </summary>
    public static Vector2 AutoScreenSize
    {
        get
        {
            float target_width = BASE_SCREEN_WIDTH;
            float target_height = BASE_SCREEN_HEIGHT;
            float device_width = Screen.width;
            float device_height = Screen.height;
            float standard_aspect = STANDARD_ASPECT;
            // Integer Screen sizes are copied into floats first, so this division keeps its
            // fraction.
            float device_aspect = device_width/device_height;

            if (standard_aspect > device_aspect)
            {
                target_height *= standard_aspect/device_aspect;
            }
            else
            {
                target_width *= device_aspect/standard_aspect;
            }

            return new Vector2(target_width, target_height);
        }
    }

    /*目前定义的相关场景名字*/
    public const string SPLASH_SCENE = "Splash";
    public const string FIGHT_SCENE = "fight";
    public const string LOADING_SCENE = "loading";
    public const string MAINUI_SCENE = "mainUI";
    public const string LOGIN_SCENE = "login";
    public const string BACK_MAINUI_SCENE = "back_mainui";
    public const string LOGIN_LOADING = "LoginLoading";
    //用于计算血的波动效果
    public const float OLD_BLOOD_STAY_TIME = 0.3f;
    public const float OLD_BLOOD_MOVE_TIME = 0.3f;

    public const float BAR_STAY_TIME = 3.0f;

    //飘字动画相关常量.
    public const float FLY_WORD_BIRTH_WIDTH = 30.0f;
    //伤害移动速度
    public const float NORMAL_DAMAGE_SPEED = 220.0f;
    public const float CRIT_DAMAGE_SPEED = 800.0f;
    public const float HEAL_SPEED = 175.0f;
    public const float MISS_SPEED = 190.0f;
    //static constant
    public const float FIRST_WORD_SIZE = 0.5f;
    public const float NORMAL_FIRST_WORD_SIZE_TO = 1.15f;
    public const float CRIT_FIRST_WORD_SIZE_TO = 1.5f;
    public const float LAST_WORD_SIZE_TO = 0.1f;

    public const float IMMUSE_FIRST_WORD_SIZE = 0.3f;
    public const float IMMUSE_FIRST_WORD_SIZE_TO = 1.0f;
    //额外的移动相关值.
    public const float SECOND_MOVE_HEIGHT = 10.0f;

    public const float HERO_SCALE_IN_FIGHT = 0.8f;

    public const float MONSTER_SCALE_IN_FIGHT = 0.75f;

    public const float HERO_SCALE = 0.44000003f;

    public const float ATTACK_CLIP_LENGTH = 0.6f;

    /// <summary>
    /// Constant expressions are folded by the compiler, so this is stored as the float nearest one
    /// third.
    /// </summary>
    public const float ATTACK_FACTOR = 1.0f/3.0f;
    public const float DEFENSE_FACTOR = 1.0f/3.0f;
    public const float DESTROY_FACTOR = 1.0f/12.0f;
    public const float HEAL_FACTOR = 0.5f;

    //屏幕震动相关参数
    public const float SHAKE_TIME = 0.7f;
    public const float SHAKE_AMOUNT = 0.03f;

    public const int INVALID_TOUCH_ID = -4;
    
    //技能相关的特效名字.
    public const string SKILL_SING_EFFECT = "skill_sing";

    //血条显示相关
    public const string LIFE_BAR_RESOURCE = "life_bar";

    public const string FLY_WORD = "fly_word";

    /// <summary>
    /// Values such as this are const, so callers in other assemblies keep the old number until they
    /// are recompiled.
    /// </summary>
    public const int FlY_WORD_MAX_COUNT = 30;

    //关卡相关
    public const int MAX_FIGHT_SOLDIERS = 4;

    //好友的最大士兵数量
    public const int MAX_FRIENDS_SOLDIERS = 6;

    public const int INVALID_USER_SOLDIER_ID = -1;

	//Item使用
	public const float EQUIP_ICON_SCALE = 0.7f;

    //layer相关.
    public const string ENEMY_LAYER = "ai";

    public const int STAR_COUNT = 3;

    //PlayerPrefs
    public const string ACCOUNT = "account";
    public const string PWD = "pwd";
    public const string FIGHT_ISAUTO = "isAuto";
    public const string UPDATE_SIZE = "version_update_size";
    public const string SERVER_IP = "Server_IP";
    public const string SERVER_PORT = "Server_Port";
    public const string HERO_DEFAULT_ICON = "hero_kong";//默认头像
    public const string HERO_CIRCLE_MACK = "hero_circle_mack";//圆形头像框
    public const string HERO_SQUARE_MACK = "hero_square_mack";//矩形头像框
    public const string HERO_SQUARE_BIG_MACK = "hero_square_big_mack";//大矩形头像框

    public const int JEWELRY_ATTRIBUTE_BASE = 1000;
    public const float HERO_STAR_ATTRIBUTE_BASE = 100.0f;

    public const bool IsOpenRecharge = true;  //是否屏蔽充值

    /*技能未激活值*/
    public const int SKILL_MAX_VALUE = 1000000;

    public const string ARENA_RECORD = "_ARENA_RECORD";  //保存竞技场及副本录像Key值
    public const string SNATCH_RECORD = "_SNATCH_RECORD";  //保存夺宝录像Key值
    public const string FIGHT_MASTER_RECORD = "_FIGHT_MASTER_RECORD";  //保存万神殿录像Key值
    public const string GNOME_TREASURE_INVITATION  = "_GNOME_TREASURE_INVITATION";  //地精宝库邀请次数Key
    public const string GNOME_TREASURE_DEF_HISTORY = "_GNOME_TREASURE_DEF_HISTORY";  //地精宝库防守记录Key

    public const float ORIGINAL_TIME_SCALE = 1f;
	
	//最小开始加载界面值
    public const float MIN_LOAD_VIEW_VALUE = 5f;

    /// <summary>
    /// The field is readonly, but the List itself can still be changed by any caller.
    /// </summary>
    public static readonly List<string> HaveTradAssertBulletRes;

    static GameConstant()
    {
        // Captured once when the type is first used, so a later resolution change is not reflected
        // here.
        DEVICE_ASPECT = (float)Screen.width / (float)Screen.height;
        // All three entries hold the same height, so the index chosen for a number does not change
        // its result.
        ARR_FLY_HEIGHT = new float[3];
        ARR_FLY_HEIGHT[0] = 65f;//不同数字的相对高度
        ARR_FLY_HEIGHT[1] = 65f;
        ARR_FLY_HEIGHT[2] = 65f;
        ARR_FLY_START_HEIGHT = new float[3];
        ARR_FLY_START_HEIGHT[0] = 90f;//不同数字的相对高度
        ARR_FLY_START_HEIGHT[1] = 90f;
        ARR_FLY_START_HEIGHT[2] = 90f;

        // Filled in a local list and assigned only at the end, so the field is never seen
        // half-built; it ends with 14 names.
        List<string> arrTempResName = new List<string>();

        arrTempResName.Add("scene_defend");//守护
        arrTempResName.Add("scene_djjk");//地精金矿
        arrTempResName.Add("scene_lhjt");//蓝宝晶体
        arrTempResName.Add("scene_life");//生命
        arrTempResName.Add("scene_magic");//魔法
        arrTempResName.Add("scene_spbk");//水晶玻璃
        arrTempResName.Add("scene_time");//时间
        arrTempResName.Add("altar_doubles");//圣坛双倍
        arrTempResName.Add("dragon_doubles");//龙晶双倍
        arrTempResName.Add("first_recharge");//首冲加成
        arrTempResName.Add("gold_doubles");//金币双倍
        arrTempResName.Add("grow_plan");//七日登陆豪华奖励
        arrTempResName.Add("hero_doubles");//英雄经验双倍
        arrTempResName.Add("materail_doubles");//食材概率双倍
        HaveTradAssertBulletRes = arrTempResName;
    }

    /*场景根据屏幕宽高比需要的缩放值，用于配合战斗特效的动态缩放*/
    public static float SceneAdjust
    {
        get
        {
            float scale = 1f;
            float standard_aspect = STANDARD_ASPECT;
            float device_aspect = GameConstant.DEVICE_ASPECT;
            // Only scales up on devices narrower than 1.5; for example, 1024x768 gives 1.5/1.333 =
            // 1.125, while any wider screen returns 1.
            if (device_aspect < standard_aspect)
            {
                scale = standard_aspect/device_aspect;
            }
            
            return scale;
        }
    }
}
