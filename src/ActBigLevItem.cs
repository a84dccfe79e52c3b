/*
 * Drives one activity big-level entry button. Init loads the level's config by ID, toggles a
 * double-reward marker, then builds the tip, open-time text and icon, plus a cooldown tip for
 * guild activity levels. Most views depend on two checks from LevelUnlockHelper: whether the
 * player level unlocks the level, and whether its schedule is open. DoOnEnable reads m_config, so
 * Init needs to have run before the object is enabled a second time. Clicks are routed by level
 * type to the onClick delegate, the difficulty selection screen or a notice.
 */
using UnityEngine;
using System.Collections.Generic;
using GameConfig;
using Activities;
using Display;

[System.Reflection.ObfuscationAttribute (Exclude = true)]
public class ActBigLevItem : MonoBehaviour
{
    /// <summary>
    /// Click callback type; it receives the big-level ID.
    /// </summary>
    public delegate void VoidDelegate(int id);
    private int m_bigLevID;
    private GameConfig.QMBigLevelConfig m_config;

    /// <summary>
    /// Invoked from OnClick with the big-level ID, and only for daily difficulty levels; if it is
    /// left null, clicks on such levels do nothing.
    /// </summary>
    public VoidDelegate onClick;
    public GameObject m_tip;        // 提示
    public UITexture m_icon;        // 地图图标
    public GameObject m_openTimeTip;// 消失时间提示

    /// <summary>
    /// 上次OnEable
    /// </summary>
    private int m_enableCount = 0;

    public void Init(int bigLevID)
    {
        m_bigLevID = bigLevID;
        // BuildView and the later refreshes read fields from this config, so the ID needs a
        // matching entry.
        m_config = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(bigLevID);
        //根据类型作出当前按钮是否显示双倍标志
        ControlIsTrueDoubleIconShow();
        // Builds every remaining view from the m_bigLevID and m_config set above.
        BuildView();
    }

    //根据活动类型控制是否显示双倍标志
    void ControlIsTrueDoubleIconShow()
    {
        // Starts as FLT_NONE, so a null config or a type not listed below leaves the
        // 'FuncType/Image' marker in whatever state it already had.
        FIGHT_LIST_TYPE type = FIGHT_LIST_TYPE.FLT_NONE;
        if (null != m_config)
        {
            type = (FIGHT_LIST_TYPE)m_config.iUseFightListType;

            //卡牌双倍控制
            if (type == FIGHT_LIST_TYPE.FLT_CARD_ACTIVITY) //FLT_CARD_ACTIVITY
            {
                // Card levels show the marker only while the card double-battle activity is
                // active.
                if (ActivityManager.GetInstance().IsDoubleBattleActive(DoubleBattleType.DBT_TYPE_CARD))
                {
                    // 卡牌双倍活动标志
                    this.transform.FindChild("FuncType/Image").gameObject.SetActive(true);
                }
                else
                {
                    // 卡牌双倍活动标志
                    this.transform.FindChild("FuncType/Image").gameObject.SetActive(false);
                }
            }
            //装备双倍控制
            else if (type == FIGHT_LIST_TYPE.FLT_EQUIP_ACTIVITY)
            {
                // Equip levels follow the equip double-battle activity instead.
                if (ActivityManager.GetInstance().IsDoubleBattleActive(DoubleBattleType.DBT_TYPE_EQUIP))
                {
                    // 装备双倍活动标志
                    this.transform.FindChild("FuncType/Image").gameObject.SetActive(true);
                }
                else
                {
                    // 装备双倍活动标志
                    this.transform.FindChild("FuncType/Image").gameObject.SetActive(false);
                }
            }
            else if (type == FIGHT_LIST_TYPE.FLT_DOUMO_CAVE_ACTIVITY)
            {
                // This type never shows the marker, whatever activities are running.
                this.transform.FindChild("FuncType/Image").gameObject.SetActive(false);
            }
                //水晶，经验，金币活动
            else if (type == FIGHT_LIST_TYPE.FLT_GOLD_ACTIVITY ||
                     type == FIGHT_LIST_TYPE.FLT_CRYSTAL_ACTIVITY || type == FIGHT_LIST_TYPE.FLT_EXP_ACTIVITY ||
                     type == FIGHT_LIST_TYPE.FLT_BOSS2)
            {
                // Gold, crystal, exp and FLT_BOSS2 levels all share the crystal double-battle
                // flag.
                if (ActivityManager.GetInstance().IsDoubleBattleActive(DoubleBattleType.DBT_TYPE_CRYSTAL))
                {
                    // 经验/水晶双倍活动标志
                    this.transform.FindChild("FuncType/Image").gameObject.SetActive(true);
                }
                else
                {
                    // 经验/水晶双倍活动标志
                    this.transform.FindChild("FuncType/Image").gameObject.SetActive(false);
                }
            }

        }
    }

    void BuildView()
    {
        // Appends the unlock level to the object's name; for example, a button named "Item" with
        // unlock level 30 becomes "Item30".
        this.gameObject.name += m_config.iIUnlockLevel.ToString();

        // The tip, open-time text and icon are set for every level type; only the cooldown block
        // below depends on the type.
        SetTip();
        SetOpenTimeTip();
        SetIcon();
        

        //主动活动战坑机建造CD
        GameConfig.QMBigLevelType bigLevType = (GameConfig.QMBigLevelType)m_config.iIType;
        if (bigLevType == QMBigLevelType.GUILD_ACTIVE_ACTIVITY)
        {
            // Only the first small level of this big level is used; its cross group ID is the key
            // for the sweep cooldown.
            List<GameConfig.QMSmallLevelConfig> lstSmlLev =
                QMConfigCenter.Instance.SmallLevelConfigManager.GetListSmallLevelConfByBigLevel(
                    m_config.iIPinstanceID);
            int fortCD = Battle2.GameContext.GetInstance().GetSelfPlayerData().GetLevelProgress().GetSweepCooldown(lstSmlLev[0].iICrossGroupID);

            // The cooldown marker appears only when the level is unlocked, its schedule is open
            // and the remaining cooldown is positive; a cooldown of 0 hides it.
            bool isShowCDTip =LevelUnlockHelper.IsBigLevelUnlocked(m_bigLevID) && LevelUnlockHelper.IsScheduleOpen(m_bigLevID) && fortCD > 0;
            this.transform.FindChild("Tip/CD").gameObject.SetActive(isShowCDTip);

            QMUILabelExtend tip = this.transform.FindChild("Tip/_big/CDTipText").GetComponent<QMUILabelExtend>();
            // The label's parent is activated for every guild level, whatever the cooldown state.
            tip.transform.parent.gameObject.SetActive(true);

            int iTextId = 0;
            // Maps four big-level IDs to cooldown tip text IDs; for example, 6012 gives 17502, and
            // any other ID leaves 0.
            switch (m_bigLevID)
            {
                case 6010:
                    iTextId = 17500;
                    break;
                case 6011:
                    iTextId = 17501;
                    break;
                case 6012:
                    iTextId = 17502;
                    break;
                case 6013:
                    iTextId = 17503;
                    break;
                default:                 
                    break;
            }
            tip.SetText(iTextId);
        }
    }

    /// <summary>
    /// Shows m_tip with an unlock requirement text only while LevelUnlockHelper reports the level
    /// as locked; an unlocked level hides it.
    /// </summary>
    void SetTip()
    {        
        // 未开启状态
        if (!LevelUnlockHelper.IsBigLevelUnlocked(m_bigLevID))
        {
            m_tip.SetActive(true);
            QMUILabelExtend openTip = m_tip.transform.FindChild("OpenTipText").GetComponent<QMUILabelExtend>();

            // 开服天数不够
            int serverDay = m_config.iIUnlockLevel;
			// Formats text 13271 with the config's iIUnlockLevel as its only argument, coloured
			// Tone34.
			openTip.SetText(LocalizedText2.GetTextByIdColoredFormat(13271, ColorTag.Tone34, new object[] { serverDay }));
        }
        else
        {
            // 开启状态
            m_tip.SetActive(false);
        }
    }

    /// <summary>
    /// Mirrors SetTip: the open-time panel is visible only when the level is unlocked.
    /// </summary>
    void SetOpenTimeTip()
    {
        if (LevelUnlockHelper.IsBigLevelUnlocked(m_bigLevID))
        {
            // 开启状态
            m_openTimeTip.SetActive(true);
            // A second config, from the activity big-level table, supplies the end-time text ID
            // used below.
            GameConfig.QMActivityBigLevelConfig config = QMConfigCenter.Instance.ActivityBigLevelMgr.GetConfig(m_bigLevID);
            // Daily difficulty levels show text 15499 and guild levels use GetOpenDaysStr; any
            // other type keeps the label's existing text.
            if (m_config.iIType == (int)QMBigLevelType.DAILY_DIFFICULTY_ACTIVITY)
            {
                m_openTimeTip.transform.FindChild("OpenTimeText").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15499));
            }
            else if(m_config.iIType == (int)QMBigLevelType.GUILD_ACTIVE_ACTIVITY)
            {
                m_openTimeTip.transform.FindChild("OpenTimeText").GetComponent<QMUILabelExtend>().SetText(GetOpenDaysStr());
            }

            //显示消失时间
            m_openTimeTip.transform.FindChild("EndTimeText").GetComponent<QMUILabelExtend>().
                SetText(QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(config.iTipID));
        }
        else
        {
            m_openTimeTip.SetActive(false);
        }
    }

    /// <summary>
    /// Builds the guild open-days label. A schedule of type EVERYDAY_7_01 gives text 15499;
    /// otherwise the text depends on the big-level ID.
    /// </summary>
    string GetOpenDaysStr()
    {
        QMBigLevelType bigLevType = (QMBigLevelType)m_config.iIType;
        // Reads the schedule through LevelUnlockHelper, which chains the activity big-level config
        // to its schedule config.
        GameConfig.QMScheduleConfig config = LevelUnlockHelper.GetScheduleConfig(m_bigLevID);
        QMCalendarType calType = (QMCalendarType)config.iOpenType;
        //公会开启时间文本，每天0701
        if (calType == QMCalendarType.EVERYDAY_7_01)
        {
            return LocalizedText2.GetTextById(15499);
        }

        string txtKey = null;
        // The text IDs are not in ID order: 6011 maps to 1361993 and 6012 maps to 1361992.
        // Unlisted IDs fall back to 15499.
        switch (m_bigLevID)
        {
            case 6010:
                txtKey = LocalizedText2.GetTextById(1361991);
                break;
            case 6011:
                txtKey = LocalizedText2.GetTextById(1361993);
                break;
            case 6012:
                txtKey = LocalizedText2.GetTextById(1361992);
                break;
            case 6013:
                txtKey = LocalizedText2.GetTextById(1361994);
                break;
            default:
                txtKey = LocalizedText2.GetTextById(15499);
                break;
        }

        return txtKey;
    }

    /// <summary>
    /// Used on the first build; later enables redo only the shader, not the texture load.
    /// </summary>
    void SetIcon()
    {
        SetTextureShader();
        SetTexture();
    }

    void SetTextureShader()
    {
        // H_UI_TEXTURE is used only when the level is both unlocked and in schedule; a locked or
        // out-of-schedule level gets NGUI_TEXTURE.
        if (LevelUnlockHelper.IsBigLevelUnlocked(m_bigLevID) && LevelUnlockHelper.IsScheduleOpen(m_bigLevID))
        {
            m_icon.shader = Shader.Find(Battle.ShaderName.H_UI_TEXTURE);
        }
        else
        {
            m_icon.shader = Shader.Find(Battle.ShaderName.NGUI_TEXTURE);
        }
    }

    void SetTexture()
    {
        // The config stores the scene icon name as bytes, which are converted to a string before
        // loading.
        string icon = CommonTools.GetStringFromByteArr(m_config.szStrSceneIcon);
        QMUITextureLoader loader = m_icon.GetComponent<QMUITextureLoader>();

        // Loading is handed to the QMUITextureLoader on the icon object as a TextureSprite
        // resource.
        loader.StartLoad(Traps.ResourceType.TextureSprite, icon);
    }

    void OnEnable()
    {
        //NGUI组件从Awake到Start中间有OnEnable，所以跳过第一次
        m_enableCount++;
        // The first enable is skipped, and enables counted 2 and up refresh. For example, showing
        // the button again after hiding it re-runs DoOnEnable.
        if (m_enableCount > 1)
        {
            DoOnEnable();
        }
    }

    /// <summary>
    /// Re-evaluates the tip, open-time text and shader, which depend on unlock and schedule state;
    /// the double marker, name, icon texture and cooldown tip are not redone.
    /// </summary>
    void DoOnEnable()
    {
        SetTip();
        SetOpenTimeTip();
        SetTextureShader();
    }

    void OnClick()
    {
        // Only the daily difficulty and guild activity types react to clicks; other types do
        // nothing.
        GameConfig.QMBigLevelType bigLevType = (GameConfig.QMBigLevelType)m_config.iIType;
        
        // 难度等级选择
        if (bigLevType == QMBigLevelType.DAILY_DIFFICULTY_ACTIVITY)
        {
            if (onClick != null)
            {
                onClick(m_bigLevID);
            }
        }
        // 打开公会战扩展界面
        else if (bigLevType == QMBigLevelType.GUILD_ACTIVE_ACTIVITY)
        {
            // 已开启
            if (LevelUnlockHelper.IsBigLevelUnlocked(m_bigLevID))
            {
                // 已开启
                if (LevelUnlockHelper.IsScheduleOpen(m_bigLevID))
                {
                    // The screen is switched before its page is looked up, and the
                    // DifficultySelection on that page is then given this big-level ID.
                    RootUIManager.Instance.SwitchTargetScreen(RootUIManager.NULL_SCREEN_ID, SCREEN_TYPE.SCREEN_TERRITOTY_DIFFICULTY_CHOOSE);
                    DifficultySelection controller = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_TERRITOTY_DIFFICULTY_CHOOSE).GetComponent<DifficultySelection>();
                    controller.Init(m_bigLevID);
                }
                else
                {
                    // An unlocked level outside its schedule gets a notice with text 13619 and an
                    // empty title.
                    string str = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13619);
                    NoticeManager.Instance.PopNotice(string.Empty, str, ColorTag.DefaultNoticeText, App.Smithy.NoticeStyle.DefaultParam);
                }

            }
            // 未开启
            else
            {
                // A locked level shows the first lock tip found among its small levels, or a
                // default text.
                LevelUnlockHelper.ShowUnlockTip(m_bigLevID);
            }
        }
    }

}
