/*
 * Shows the results of a hero recruit, a hero merge or a treasure dig, on one of two panels found
 * in Awake: a single-result panel and a ten-slot list panel. Each public init method stores the
 * heroes or drops and the continue callbacks, sets mType, then calls the private Init, which picks
 * the panel from mType. The single panel is built by InitOneDetail; the list panel is built by the
 * InitTenDetail coroutine, which reveals its pieces over about two seconds. When a reveal path
 * finishes it calls EndLogic(true). A continue button first switches to the recruit main screen
 * and then runs the stored callback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameConfig;
using GameProtocol;
using ProtoTable;
using Traps;
using Activities;
using Battle2;
using Display;

//===============================================================================
//抽到武将界面
//===============================================================================

#region ArchaeologyResultScreen
[System.Reflection.Obfuscation(Exclude = true)]
public class ArchaeologyResultScreen : BaseUI
{

    /// <summary>
    /// The callback gets the button GameObject that was clicked, and it runs only after the screen
    /// has been switched away.
    /// </summary>
    public delegate void ContinueRecruitEvent(GameObject go);

    /// <summary>
    /// TENHIGH and ARCHAEOLOGY_TEN use the list panel. The other four values use the single panel,
    /// and they also choose which buttons and tip text it shows.
    /// </summary>
    public enum JoinScreentype
    {
        COMPOSE,                //武魂合成获得的武将
        NORMAL,                 //普通战魂招募
        HIGH,                   //英魂招募
        TENHIGH,                //新版十英魂招募
        ARCHAEOLOGY_ONECE,      //单次挖宝
        ARCHAEOLOGY_TEN         //十次挖宝
    }

    private const string ITEM_NAME = "item";
    /// <summary>
    /// This is the number of slots, named item0 to item9 under the list container, and the number
    /// of entries the row loop reads by index.
    /// </summary>
    private const int HERO_LIST_COUNT = 10;
    private Transform mTran = null;
    /// <summary>
    /// This is the hero shown on the single panel. An init method sets it, or InitOneDetail builds
    /// it from a hero drop. LogicOnDisable and OnDestroy use its model name to manage the loaded
    /// resource.
    /// </summary>
    private Hero mSoldier = null;
    /// <summary>
    /// This list is only read by the TENHIGH rows of the list panel, at indexes 0 to 9.
    /// </summary>
    private List<Hero> mSoldierList = null;
    private GameObject mHeroJoin = null;
    private GameObject mHeroListJoin = null;
    /// <summary>
    /// The two halos are turned together by FixedUpdate, and only when both were found in Awake.
    /// </summary>
    private GameObject mHalo = null;
    private GameObject mListHalo = null;
    /// <summary>
    /// This is the halo rotation in degrees, kept between 0 and 360 by FixedUpdate.
    /// </summary>
    private float angle = 0;
    private JoinScreentype mType;
    /// <summary>
    /// OnMedalContinue is only set and used for NORMAL. OnDiaContinue backs the single-draw
    /// buttons, and OnTenDiaContinue backs the ten-draw button on the list panel.
    /// </summary>
    private ContinueRecruitEvent OnMedalContinue = null;
    private ContinueRecruitEvent OnDiaContinue = null;
    private ContinueRecruitEvent OnTenDiaContinue = null;
    /// <summary>
    /// The screen keeps its own list of drops, which InitArchaeologyResult clears and refills.
    /// Later changes to the caller's list do not change what is shown.
    /// </summary>
    private List<SingleDropInfo> mArchItems = new List<SingleDropInfo>();
    /// <summary>
    /// Only InitArchaeologyResult sets this. Other init paths keep the previous value, which still
    /// picks the title texture and the count check in InitTenDetail.
    /// </summary>
    private QM_ARCHAEOLOGY_TYPE ArchType;
    /// <summary>
    /// These textures are public so they can be assigned from outside. InitTenDetail uses the items
    /// texture when ArchType is PART; InitOneDetail uses it when the single result is not a hero.
    /// </summary>
    public Texture2D mTitleIcon_heros = null;
    public Texture2D mTitleIcon_items = null;


    /// <summary>
    /// Caches both panels and their halos by child name. Every later method depends on these
    /// lookups having found their objects.
    /// </summary>
    void Awake()
    {
        mTran = transform;
        mHeroJoin = mTran.FindChild("锦囊单抽获得英雄").gameObject;
        mHeroListJoin = mTran.FindChild("锦囊单抽获得英雄列表").gameObject;
        mHalo = mHeroJoin.transform.FindChild("锦囊忠魂圈").gameObject;
        mListHalo = mHeroListJoin.transform.FindChild("锦囊忠魂圈").gameObject;
    }

    /// <summary>
    /// Runs on every enable. Each reveal path later calls EndLogic(true) once its last step is
    /// done.
    /// </summary>
    protected override void LogicOnEnable()
    {
        EndLogic(false);
    }

    protected override void LogicOnDisable()
    {
        // Models are only created for a hero, so a null mSoldier means there are no model children
        // to destroy and no model to unload.
        if (mSoldier != null)
        {
            Transform sp = mTran.FindChild("Soldier Parent");
            UnityMiddleWare.DestroyAllChild(sp);
            ResourceManager.Instance().UnloadResource(mSoldier.Config().ModelName);
        }

        // Runs whether or not a hero was shown.
        UISoldierFactory.ClearSoldierDelegate();
    }

    /// <summary>
    /// On destroy, the current hero's model is released from the resource cache.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (mSoldier != null)
        {
            List<string> list = new List<string>();
            list.Add(mSoldier.Config().ModelName);
            ResourceManager.Instance().KeepOnlyResources(list);
        }
    }

    /// <summary>
    /// Spins both halos about the Z axis, 10 degrees per second of game time.
    /// </summary>
    void FixedUpdate()
    {
        if (mHalo != null && mListHalo != null)
        {
            angle += Time.deltaTime*10;
            // For example, 359 plus 10 times the step goes past 360 and is reset to 0, not wrapped
            // to the remainder.
            if(angle > 360)
            {
                angle = 0;
            }
            mHalo.transform.eulerAngles = new Vector3(0, 0, angle);
            mListHalo.transform.eulerAngles = new Vector3(0, 0, angle);
        }
    }

    /// <summary>
    /// A merged hero always uses the single panel, with no continue buttons and a "free" line built
    /// in InitOneDetail.
    /// </summary>
    public void InitComposeSoldier(Hero soldier)
    {
        mSoldier = soldier;
        mType = JoinScreentype.COMPOSE;
        Init();
    }

    /// <summary>
    /// isHigh chooses HIGH with OnDiaContinue, or NORMAL with OnMedalContinue. Only the matching
    /// field is overwritten.
    /// </summary>
    public void Init(Hero soldier, bool isHigh, ContinueRecruitEvent cre)
    {
        mSoldier = soldier;
        if(isHigh)
        {
            mType = JoinScreentype.HIGH;
            OnDiaContinue = cre;
        }
        else
        {
            mType = JoinScreentype.NORMAL;
            OnMedalContinue = cre;
        }
        
        Init();
    }

    /// <summary>
    /// The ten-hero recruit fills mSoldierList, which the row loop reads for this type.
    /// </summary>
    public void Init(List<Hero> list, ContinueRecruitEvent cre,ContinueRecruitEvent tenCre)
    {
        mSoldierList = list;
        OnDiaContinue = cre;
        OnTenDiaContinue = tenCre;
        // TENHIGH sends Init to the list panel.
        mType = JoinScreentype.TENHIGH;
        Init();
    }

    /// <summary>
    /// Stores the dig type, copies the drops and picks the single or list layout from how many
    /// drops came back.
    /// </summary>
    public void InitArchaeologyResult(QM_ARCHAEOLOGY_TYPE archType, List<SingleDropInfo> allDropsInfo, 
                                        ContinueRecruitEvent operateOnceMethod, ContinueRecruitEvent operateTenMethod)
    {
        ArchType = archType;
        // One drop gives ARCHAEOLOGY_ONECE. Any other count, including 0 or 3, gives
        // ARCHAEOLOGY_TEN, and the list loop then still reads indexes 0 to 9.
        mType = (allDropsInfo.Count == 1) ? JoinScreentype.ARCHAEOLOGY_ONECE : JoinScreentype.ARCHAEOLOGY_TEN;
        mArchItems.Clear();
        mArchItems.AddRange(allDropsInfo);
        // For a dig, the "once" and "ten" callbacks go in the same fields the diamond recruit
        // uses, so the same button handlers serve both.
        OnDiaContinue = operateOnceMethod;
        OnTenDiaContinue = operateTenMethod;
        Init();
    }

    /// <summary>
    /// The panel not in use is deactivated, so only one layout is visible at a time.
    /// </summary>
    private void Init()
    {
        if (mType == JoinScreentype.TENHIGH || mType == JoinScreentype.ARCHAEOLOGY_TEN)
        {
            mHeroListJoin.SetActive(true);
            mHeroJoin.SetActive(false);
            // The list panel is revealed step by step, so it runs as a coroutine. The single panel
            // sets itself up directly and starts its own coroutine only for a hero.
            StartCoroutine(InitTenDetail());
        }
        else
        {
            mHeroListJoin.SetActive(false);
            mHeroJoin.SetActive(true);
            InitOneDetail();
        }
    }

    /// <summary>
    /// First hides every slot, the tip and the buttons. Then it shows the title with a scale tween,
    /// reveals ten rows one every 0.1 s, fills in the tip, and after 0.2 s fills in the buttons and
    /// calls EndLogic(true).
    /// </summary>
    IEnumerator InitTenDetail()
    {
        UITexture title_texture = mHeroListJoin.transform.FindChild("锦囊抽取标题").GetComponent<UITexture>();
        // The title is picked by ArchType rather than mType, so a PART dig gets the items texture
        // and all other cases get the heroes texture.
        if(ArchType == QM_ARCHAEOLOGY_TYPE.PART)
        {
            title_texture.mainTexture = mTitleIcon_items;
        }
        else
        {
            title_texture.mainTexture = mTitleIcon_heros;
        }

        title_texture.MakePixelPerfect();
        Transform heroList = mHeroListJoin.transform.FindChild("英雄列表");
        // Slots are reused between uses of the screen, so all ten are hidden before any of them is
        // filled.
        for (int i = 0; i < HERO_LIST_COUNT; i++)
        {
            Transform item = heroList.FindChild(ITEM_NAME + i.ToString());
            item.gameObject.SetActive(false);
        }
        heroList.gameObject.SetActive(false);

        Transform message = mHeroListJoin.transform.FindChild("获得英尺提示");
        message.gameObject.SetActive(false);

        Transform btns = mHeroListJoin.transform.FindChild("按钮");
        btns.gameObject.SetActive(false);

        // Waits one frame so the hidden state is applied before the title tween starts.
        yield return 0;
        mHeroListJoin.transform.FindChild("锦囊单抽获得英雄 标题").gameObject.SetActive(true);
        TweenScale ts = mHeroListJoin.transform.FindChild("锦囊单抽获得英雄 标题").GetComponent<TweenScale>();
        ts.Reset();
        ts.Play(true);
        yield return new WaitForSeconds(0.5f);

        heroList.gameObject.SetActive(true);
        // Which list is checked also depends on ArchType. A wrong count only writes an error log.
        if (ArchType == QM_ARCHAEOLOGY_TYPE.PART || ArchType == QM_ARCHAEOLOGY_TYPE.MAIN)
        {
            if (mArchItems == null || mArchItems.Count != HERO_LIST_COUNT)
            {
                UnityMiddleWare.LogError("挖宝信息不是十个");
            }
        }
        else
        {
            if (mSoldierList == null || mSoldierList.Count < HERO_LIST_COUNT || mSoldierList.Count > HERO_LIST_COUNT)
            {
                UnityMiddleWare.LogError("武将数量不是十个");
            }
        }
        for (int i = 0; i < HERO_LIST_COUNT; i++)
        {
            Transform item = heroList.FindChild(ITEM_NAME + i.ToString());
            // Rows are read by the same index i, from mSoldierList on the TENHIGH path and from
            // mArchItems otherwise, so the list read must hold at least HERO_LIST_COUNT (10)
            // entries; the count checks above only log and do not stop the loop.
            item.gameObject.SetActive(true);

            // On the TENHIGH path the row is always a hero from mSoldierList. Otherwise the drop
            // type is converted to a resource type to choose how the slot is drawn.
            bool isRecruit = mType == JoinScreentype.TENHIGH;
            // On the recruit path the default value is never read, because every later use of
            // dropInfo sits behind a non-recruit check.
            SingleDropInfo dropInfo = isRecruit ? default(SingleDropInfo) : mArchItems[i];
            ECONOMY_RESOURCE_TYPE rType = isRecruit ? ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HERO : ConfigTypeConverter.ConvertResourceType(dropInfo.iDropType);
            
            GameObject hero = item.FindChild("英雄").gameObject;
            // Hero slots show the name, stars and "new" flag. Every other resource type shows the
            // item illustration, glow and amount instead.
            hero.SetActive(rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HERO);
            GameObject hero_name = item.FindChild("英雄姓名").gameObject;
            hero_name.SetActive(rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HERO);
            GameObject hero_starts = item.FindChild("英雄星数").gameObject;
            hero_starts.SetActive(rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HERO);
            GameObject new_flag = item.FindChild("New news Label").gameObject;
            new_flag.SetActive(rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HERO);
            GameObject illustration = item.FindChild("插图").gameObject;
            illustration.SetActive(rType != ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HERO);
            GameObject streammer = item.FindChild("道具闪烁").gameObject;
            streammer.SetActive(rType != ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HERO);
            GameObject num = item.FindChild("Num Label").gameObject;
            num.SetActive(rType != ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HERO);


            // The rare marker starts hidden for each reused slot and is only turned on by the
            // quality checks below.
            GameObject rare = item.FindChild("稀有标识").gameObject;
            rare.SetActive(false);

            if (rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HERO)
            {
                // AddOnlyComponent is used because the same slot object can be filled again on a
                // later visit.
                HeroListJoinItem hljItem = UnityMiddleWare.AddOnlyComponent<HeroListJoinItem>(item.gameObject);
                // A dig that drops a hero has no owned hero object, so one is built from the drop
                // ID and the current role just to display it.
                Hero soldier = isRecruit ? mSoldierList[i] : new Hero(-1, dropInfo.iDropID, GameContext.GetInstance().GetCurrentRole());
                hljItem.Init(soldier);
                HERO_QUALITY_TYPE qua = soldier.Config().Quality;
                // Only purple and orange hero quality turn on the rare marker.
                if (qua == HERO_QUALITY_TYPE.HEROQUALITY_PURPLE || qua == HERO_QUALITY_TYPE.HEROQUALITY_ORANGE)
                {
                    rare.SetActive(true);
                }
            }
            else
            {
                illustration.GetComponent<QuaAndIconAttach>().Init(rType, dropInfo.iDropID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
                // The glow is shown only for equipment that belongs to a suit; see
                // CheckIfShowStreamLight.
                streammer.SetActive(CheckIfShowStreamLight(mArchItems[i]));
                // An amount of 1 hides the number label, so only stacks of 2 or more show a count.
                if(mArchItems[i].iDropAmt > 1)
                {
                    num.transform.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(mArchItems[i].iDropAmt.ToString());
                }
                else
                {
                    num.SetActive(false);
                }
                // Equipment is marked rare only at purple quality. Props, including props that
                // hold equipment, never get the marker here.
                if(rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_EQUIP)
                {
                    EquipConfig eConf = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(mArchItems[i].iDropID);
                    if(eConf.Quality == ITEM_QUALITY.ITEM_QUALITY_PURPLE)
                    {
                        rare.SetActive(true);
                    }
                }
            }

            // Each slot scales up from zero over 0.1 s, and the loop waits the same 0.1 s, so ten
            // slots take about one second.
            item.localScale = Vector3.zero;
            TweenScale.Begin(item.gameObject, 0.1f, Vector3.one);
            yield return new WaitForSeconds(0.1f);
        }

        message.gameObject.SetActive(true);

        // The orange recruit config is read on both paths. Its consume type sets the "1" button
        // icon even for a dig, while the amount comes from the dig data.
        QMRecruitHeroConfig diamondRecruit = QMConfigCenter.Instance.RecruitHeroConfigManager.GetRecruitHeroConfigByType(QMExtractHeroType.QMEXTRACTHERO_ORANGE);
        QMUILabelExtend tip_label = mHeroListJoin.transform.FindChild("获得英尺提示 Label").GetComponent<QMUILabelExtend>();
        if(mType == JoinScreentype.ARCHAEOLOGY_TEN)
        {
            ArchaeologyData archData = ArchaeologyManager.GetArchData(ArchType);
            // On a dig, the tip tells how many spins are left. A count of exactly 1 uses its own
            // fixed text, and any other count is formatted into the text.
            int restBingoCount = archData.GetRemainingSpins();
            string tip = string.Empty;
            if (ArchType == QM_ARCHAEOLOGY_TYPE.MAIN)
            {
                if (restBingoCount == 1)
                {
                    tip = LocalizedText2.GetTextById(138014);
                }
                else
                {
                    tip = LocalizedText2.GetTextByIdColoredFormat(138011, ColorTag.Tone1, new object[] { restBingoCount.ToString() });
                }
            }
            else
            {
                if(restBingoCount == 1)
                {
                    tip = LocalizedText2.GetTextById(138015);
                }
                else
                {
                    tip = LocalizedText2.GetTextByIdColoredFormat(138012, ColorTag.Tone1, new object[] { restBingoCount.ToString() });
                }
            }

            tip_label.SetText(tip);
        }
        else
        {
            // For a ten-hero recruit, the tip is built by joining the lead text, the number of
            // recruits still needed and two closing texts.
            string tip = LocalizedText2.GetTextByIdColored(13234, ColorTag.Tone1);
            int diamondRecruitCount = GameContext.GetInstance().GetCurrentRole().GetQuestHeroCount();
            // For example, with a trigger of 10 and 23 recruits so far, 23 % 10 = 3 and 10 - 3 =
            // 7. With 20 recruits the result is 10, never 0.
            int needCount = diamondRecruit.iTrigger_Reward_Times - diamondRecruitCount % diamondRecruit.iTrigger_Reward_Times;
            tip += needCount.ToString();
            tip += LocalizedText2.GetTextById(202024);
            tip += LocalizedText2.GetTextById(13269);
            tip_label.SetText(tip);
        }
        // Pauses after the tip before the buttons appear.
        yield return new WaitForSeconds(0.2f);

        btns.gameObject.SetActive(true);

        Transform closeBtn = mHeroListJoin.transform.FindChild("关闭按钮");
        Transform normalContinueBtn = mHeroListJoin.transform.FindChild("普通招募按钮");
        Transform hignContinueBtn = mHeroListJoin.transform.FindChild("高级招募按钮");
        closeBtn.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(13230, ColorTag.Tone1);
        UIEventListener.Get(closeBtn.gameObject).onClick = OnCloseBtnClick;

        // Sets the button caption to the "1" draw text, built by joining two localized texts
        // around the literal count.
        normalContinueBtn.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(15114) + "1" + LocalizedText2.GetTextById(13208));
        int costAmount = 0;
        // A dig takes the cost of one spin from its own data; a recruit takes it from the orange
        // config.
        if (mType == JoinScreentype.ARCHAEOLOGY_TEN || mType == JoinScreentype.ARCHAEOLOGY_ONECE)
        {
            ArchaeologyData archData = ArchaeologyManager.GetArchData(ArchType);
            costAmount = archData.GetOperateCost(1);
        }
        else
        {
            costAmount = diamondRecruit.iConsume_Count;
        }

        normalContinueBtn.FindChild("cost_num").GetComponent<QMUILabelExtend>().SetText(LocalizedText2.ApplyColor(costAmount.ToString(), ColorTag.Tone1));
        SetConsumeIcon(normalContinueBtn.transform.FindChild("cost_coin").GetComponent<UISprite>(), (enResourceType)diamondRecruit.iConsume_type);

        hignContinueBtn.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(15114) + "10" + LocalizedText2.GetTextById(13208));
        // The ten-draw config is read on both paths, and its consume type sets the ten-draw icon
        // even for a dig.
        QMRecruitHeroConfig tenDiamondRecruit = QMConfigCenter.Instance.RecruitHeroConfigManager.GetRecruitHeroConfigByType(QMExtractHeroType.QMEXTRACTHERO_TEN_ORANGE);
        if (mType == JoinScreentype.ARCHAEOLOGY_TEN || mType == JoinScreentype.ARCHAEOLOGY_ONECE)
        {
            ArchaeologyData archData = ArchaeologyManager.GetArchData(ArchType);
            costAmount = archData.GetOperateCost(10);
        }
        else
        {
            costAmount = tenDiamondRecruit.iConsume_Count;
        }

        hignContinueBtn.FindChild("cost_num").GetComponent<QMUILabelExtend>().SetText(LocalizedText2.ApplyColor(costAmount.ToString(), ColorTag.Tone1));
        SetConsumeIcon(hignContinueBtn.transform.FindChild("cost_coin").GetComponent<UISprite>(), (enResourceType)tenDiamondRecruit.iConsume_type);


        // The "1" button runs OnDiaContinue and the "10" button runs OnTenDiaContinue, both after
        // the screen has been switched away.
        UIEventListener.Get(normalContinueBtn.gameObject).onClick = OnDiaContinueBtnClick;
        UIEventListener.Get(hignContinueBtn.gameObject).onClick = OnTemDiaContinueBtnClick;

        // The list reveal has finished, so the screen signals that its logic is done.
        EndLogic(true);
    }


    /// <summary>
    /// Returns true only for equipment, given directly or through a prop of equipment type, whose
    /// config is a NormalEquipConfig with a non-zero SuitId. Every other resource type returns
    /// false.
    /// </summary>
    private bool CheckIfShowStreamLight(SingleDropInfo dropInfo)
    {
        bool isShowStreamLight = false;

        EquipConfig config = null;
        ECONOMY_RESOURCE_TYPE rType = ConfigTypeConverter.ConvertResourceType(dropInfo.iDropType);
        if (rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_PROP)
        {
            PropConfig conf = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(dropInfo.iDropID);
            if (conf.Type == PROP_TYPE.PROP_TYPE_EQUIP)
            {
                // For a prop that holds equipment, UseParam is the ID used to look up the
                // equipment config.
                config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(conf.UseParam);
            }
        }
        else if (rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_EQUIP)
        {
            config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(dropInfo.iDropID);
        }

        // The type test also rules out a null config, so the earlier null check adds nothing to
        // the result.
        if (config != null && config is NormalEquipConfig)
        {
            if (((NormalEquipConfig)config).SuitId != 0)
            {
                isShowStreamLight = true;
            }
        }

        return isShowStreamLight;
    }

    /// <summary>
    /// Fills the single panel. Items are shown at once and the screen finishes right away; heroes
    /// load a model, play a voice and are revealed by PlayOneAnimation.
    /// </summary>
    private void InitOneDetail()
    {
        // Only a single dig reads the first drop; COMPOSE, NORMAL and HIGH set only mSoldier,
        // which is shown as a hero.
        ECONOMY_RESOURCE_TYPE rType = ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HERO;
        if (mType == JoinScreentype.ARCHAEOLOGY_ONECE)
        {
            // A single dig has exactly one drop, at index 0.
            SingleDropInfo dropInfo = mArchItems[0];
            rType = ConfigTypeConverter.ConvertResourceType(dropInfo.iDropType);
            if (rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HERO)
            {
                // A hero drop replaces mSoldier, so the model, name and stars below describe the
                // dug hero.
                mSoldier = new Hero(-1, dropInfo.iDropID, GameContext.GetInstance().GetCurrentRole());
            }
        }

        // On this panel the title follows the result type rather than ArchType.
        UITexture title_texture = mHeroJoin.transform.FindChild("锦囊抽取标题").GetComponent<UITexture>();
        if (rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HERO)
        {
            title_texture.mainTexture = mTitleIcon_heros;
        }
        else
        {
            title_texture.mainTexture = mTitleIcon_items;
        }

        title_texture.MakePixelPerfect();

        GameObject close = mHeroJoin.transform.FindChild("关闭按钮").gameObject;
        close.SetActive(true);
        // These are the default button positions; the COMPOSE case moves them closer together.
        close.transform.localPosition = new Vector3(240.0f, 0.0f, 0.0f);
        close.transform.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(13230, ColorTag.Tone1);
        UIEventListener.Get(close).onClick = OnCloseBtnClick;


        GameObject detail = mHeroJoin.transform.FindChild("详情按钮").gameObject;
        detail.SetActive(true);
        // The detail button caption depends on whether it will open an item or a hero.
        if (rType != ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HERO)
        {
            detail.transform.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdColored(202025, ColorTag.Tone1));
        }
        else
        {
            detail.transform.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdColored(13231, ColorTag.Tone1));
        }
        detail.transform.localPosition = new Vector3(-240.0f, 0.0f, 0.0f);
        UIEventListener.Get(detail).onClick = OnDetailBtnClick;

        GameObject normalContinue = mHeroJoin.transform.FindChild("普通招募按钮").gameObject;
        GameObject hignContinue = mHeroJoin.transform.FindChild("高级招募按钮").gameObject;

        GameObject btns = mHeroJoin.transform.FindChild("获得英尺提示").gameObject;
        GameObject costBtn = btns.transform.FindChild("费用按钮").gameObject;
        GameObject moreBtn = btns.transform.FindChild("更多详情按钮").gameObject;
        GameObject free = btns.transform.FindChild("免费按钮").gameObject;

        // The unlock config is only looked up when there is a hero. It then supplies quality and
        // voice, and stays null for item results with no hero set.
        QMHeroUnlockConfig conf = null;
        if (mSoldier != null)
        {
            conf = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId());
        }

        // TENHIGH and ARCHAEOLOGY_TEN never reach here, and there is no default case, so any other
        // value leaves the button states unchanged.
        switch (mType)
        {
            case JoinScreentype.COMPOSE:
                // Only two buttons are shown for a merged hero, so they are placed 150 units from
                // the centre instead of 240.
                close.transform.localPosition = new Vector3(150.0f, 0.0f, 0.0f);
                detail.transform.localPosition = new Vector3(-150.0f, 0.0f, 0.0f);

                normalContinue.SetActive(false);
                hignContinue.SetActive(false);
                free.SetActive(true);

                costBtn.SetActive(false);
                moreBtn.SetActive(false);

                // The "free" line joins three localized pieces: a lead text, the hero name
                // coloured by unlock quality, and a closing text.
                int quaType = conf.iHero_quality;
                ColorTag mainColor = QMNGUITools.GetFontColorByHeroQuality(ConfigTypeConverter.ConvertHeroQuality(quaType));
                LocalizedText2 mainWords = new LocalizedText2(15352, ColorTag.Tone1);
                mainWords += new LocalizedText2(mSoldier.Config().SoldierNameID, mainColor);
                mainWords += new LocalizedText2(15353, ColorTag.Tone1);
                free.transform.FindChild(ITEM_NAME).GetComponent<QMUILabelExtend>().SetText(mainWords);

                break;
            case JoinScreentype.NORMAL:
                normalContinue.SetActive(true);
                hignContinue.SetActive(false);

                normalContinue.transform.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(13232, ColorTag.Tone1);
                // NORMAL reads the medal recruit config. Its consume type sets both icons, and its
                // consume ID is used to look up how much the role owns.
                QMRecruitHeroConfig diamondRecruit = QMConfigCenter.Instance.RecruitHeroConfigManager.GetRecruitHeroConfigByType(QMExtractHeroType.QMEXTRACTHERO_MEDAL);
                normalContinue.transform.FindChild("cost_num").GetComponent<QMUILabelExtend>().SetText(LocalizedText2.ApplyColor(diamondRecruit.iConsume_Count.ToString(), ColorTag.Tone1));
                SetConsumeIcon(normalContinue.transform.FindChild("cost_coin").GetComponent<UISprite>(), (enResourceType)diamondRecruit.iConsume_type);

                costBtn.SetActive(true);
                moreBtn.SetActive(false);
                free.SetActive(false);

                costBtn.transform.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(13233, ColorTag.Tone1);
                SetConsumeIcon(costBtn.transform.FindChild("Coin sprite").GetComponent<UISprite>(), (enResourceType)diamondRecruit.iConsume_type);
                // The cost panel shows the amount the role owns, not the cost of one draw.
                int ownCount = GameContext.GetInstance().GetCurrentRole().GetResourceNum(diamondRecruit.iConsume_id);
                costBtn.transform.FindChild("cost_num").GetComponent<QMUILabelExtend>().SetText(LocalizedText2.ApplyColor(ownCount.ToString(), ColorTag.Tone23));

                UIEventListener.Get(normalContinue).onClick = OnMedalContinueBtnClick;
                break;
            // A single dig shares the high recruit layout: one continue button and the "more
            // details" line. Only the cost source and the tip text differ.
            case JoinScreentype.ARCHAEOLOGY_ONECE:
            case JoinScreentype.HIGH:
                normalContinue.SetActive(false);
                hignContinue.SetActive(true);

                costBtn.SetActive(false);
                moreBtn.SetActive(true);
                free.SetActive(false);

                hignContinue.transform.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(13232, ColorTag.Tone1);
                QMRecruitHeroConfig orangeRecruit = QMConfigCenter.Instance.RecruitHeroConfigManager.GetRecruitHeroConfigByType(QMExtractHeroType.QMEXTRACTHERO_ORANGE);
                int costAmont = 0;
                if (mType == JoinScreentype.ARCHAEOLOGY_ONECE)
                {
                    // A dig sets a fixed sprite name here instead of mapping a consume type.
                    hignContinue.transform.FindChild("cost_coin").GetComponent<UISprite>().spriteName = "Bottom information_Item";
                    ArchaeologyData archData = ArchaeologyManager.GetArchData(ArchType);
                    costAmont = archData.GetOperateCost(1);
                }
                else
                {
                    SetConsumeIcon(hignContinue.transform.FindChild("cost_coin").GetComponent<UISprite>(), (enResourceType)orangeRecruit.iConsume_type);
                    costAmont = orangeRecruit.iConsume_Count;
                }
                hignContinue.transform.FindChild("cost_num").GetComponent<QMUILabelExtend>().SetText(LocalizedText2.ApplyColor(costAmont.ToString(), ColorTag.Tone1));


                // Gives the same remaining-spins rule as the list panel, with its own text for
                // exactly 1 left.
                if(mType == JoinScreentype.ARCHAEOLOGY_ONECE)
                {
                    QMUILabelExtend content = moreBtn.transform.FindChild(ITEM_NAME).GetComponent<QMUILabelExtend>();
                    ArchaeologyData archData = ArchaeologyManager.GetArchData(ArchType);
                    int restBingoCount = archData.GetRemainingSpins();
                    string tip = string.Empty;
                    if (ArchType == QM_ARCHAEOLOGY_TYPE.MAIN)
                    {
                        if (restBingoCount == 1)
                        {
                            tip = LocalizedText2.GetTextById(138014);
                        }
                        else
                        {
                            // The count is formatted into the text through a LocalizedText2
                            // instance, while the list panel uses the static format helper.
                            tip = new LocalizedText2(138011, ColorTag.Tone1, new object[] { restBingoCount.ToString() }).GetText();
                        }
                    }
                    else
                    {
                        if (restBingoCount == 1)
                        {
                            tip = LocalizedText2.GetTextById(138015);
                        }
                        else
                        {
                            tip = new LocalizedText2(138012, ColorTag.Tone1, new object[] { restBingoCount.ToString() }).GetText();
                        }
                    }

                    content.SetText(tip);
                }
                else
                {
                    QMUILabelExtend content = moreBtn.transform.FindChild(ITEM_NAME).GetComponent<QMUILabelExtend>();
                    int diamondRecruitCount = GameContext.GetInstance().GetCurrentRole().GetQuestHeroCount();
                    // Gives the same countdown as the list panel. For example, trigger 10 and 19
                    // recruits give 10 - 9 = 1, which picks the one-left text.
                    int needCount = orangeRecruit.iTrigger_Reward_Times - diamondRecruitCount % orangeRecruit.iTrigger_Reward_Times;
                    string tip = string.Empty;
                    if (needCount == 1)
                    {
                        tip += LocalizedText2.GetTextByIdColored(202026, ColorTag.Tone1);
                        tip += LocalizedText2.GetTextById(13269);
                    }
                    else
                    {
                        tip += LocalizedText2.GetTextByIdColored(13234, ColorTag.Tone1);
                        tip += LocalizedText2.ApplyColor(needCount.ToString(), ColorTag.Tone9);
                        tip += LocalizedText2.GetTextByIdColored(202024, ColorTag.Tone1);
                        tip += LocalizedText2.GetTextById(13269);
                    }
                    content.SetText(tip);
                }

                // Both HIGH and a single dig continue through OnDiaContinue.
                UIEventListener.Get(hignContinue).onClick = OnDiaContinueBtnClick;
                break;
        }

        Transform hero = mHeroJoin.transform.FindChild("英雄姓名");
        Transform illustration = mHeroJoin.transform.FindChild("插图");
        // For an item result, the single panel shows the icon, amount, glow and coloured name from
        // the one drop.
        if (rType != ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HERO)
        {
            hero.gameObject.SetActive(false);
            illustration.gameObject.SetActive(true);

            Transform num = illustration.FindChild("Num Label");
            // As on the list panel, the amount is shown only when it is 2 or more.
            if(mArchItems[0].iDropAmt > 1)
            {
                num.gameObject.SetActive(true);
                num.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(mArchItems[0].iDropAmt.ToString());
            }
            else
            {
                num.gameObject.SetActive(false);
            }
            illustration.FindChild("插图").GetComponent<QuaAndIconAttach>().Init(rType, mArchItems[0].iDropID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);

            illustration.FindChild("道具闪烁").gameObject.SetActive(CheckIfShowStreamLight(mArchItems[0]));

            illustration.FindChild("Item Name").GetComponent<QMUILabelExtend>().SetText(QMNGUITools.GetColoredName(rType, mArchItems[0].iDropID));

            if (rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_EQUIP || rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_PROP)
            {
                // Equipment and props get the purple button with an outlined label; any other
                // non-hero type gets the gold button with no outline.
                detail.transform.FindChild("Bottom information_Item").GetComponent<UISprite>().spriteName = "Light Purple Btn";
                detail.transform.FindChild("Label").GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.Outline;
            }
            else
            {
                detail.transform.FindChild("Bottom information_Item").GetComponent<UISprite>().spriteName = "Gold button";
                detail.transform.FindChild("Label").GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.None;
            }

            // Items have no reveal animation, so the screen finishes at once.
            EndLogic(true);
        }
        else
        {
            // Loads the hero model, or shows it again if it already exists.
            LoadHero();
            // The voice only plays when there is an unlock config.
            if (conf != null)
            {
                int voiceID = conf.iVoice_id;
                AudioPlayer.Instance.PlayHeroVoice(voiceID);
            }

            hero.gameObject.SetActive(true);
            illustration.gameObject.SetActive(false);

            QMUILabelExtend heroName = hero.FindChild("Item Name").GetComponent<QMUILabelExtend>();
            // The quality comes from the unlock config when there is one, else from the hero
            // config.
            QMNGUITools.SetHeroNameByQuality(heroName, conf != null ? ConfigTypeConverter.ConvertHeroQuality(conf.iHero_quality) : mSoldier.Config().Quality, mSoldier.Config().SoldierNameID);

            // Stars 1 to 6 are shown when their index is at most the hero's star count, and hidden
            // otherwise.
            Transform stars = hero.FindChild("Start_8/Stars");
            for (int i = 1; i <= 6; i++)
            {
                GameObject star = stars.FindChild("英雄星数" + i).gameObject;
                if (i <= mSoldier.Star())
                {
                    star.gameObject.SetActive(true);
                }
                else
                {
                    star.gameObject.SetActive(false);
                }
            }
            // Slides the star row so a partial row lines up. For example, 3 stars give 15 × (6 - 3
            // - 1) = 30, 5 stars give 0, and 6 stars give -15.
            stars.localPosition = new Vector3(15.0f * (6 - mSoldier.Star() - 1), -102.0f, 0.0f);

            // The title and five detail parts are hidden now and shown one by one by
            // PlayOneAnimation, in the order they are added to the list.
            GameObject title = mHeroJoin.transform.FindChild("锦囊单抽获得英雄 标题").gameObject;
            title.SetActive(false);
            List<GameObject> objList = new List<GameObject>();

            GameObject detailScroll = mHeroJoin.transform.FindChild("详细信息滚动条").gameObject;
            detailScroll.SetActive(false);
            objList.Add(detailScroll);

            GameObject detailTitle = mHeroJoin.transform.FindChild("详细信息标题").gameObject;
            detailTitle.SetActive(false);
            objList.Add(detailTitle);

            GameObject plot = mHeroJoin.transform.FindChild("士界镜头").gameObject;
            plot.SetActive(false);
            objList.Add(plot);

            btns.SetActive(false);
            objList.Add(btns);

            GameObject attrInfo = mHeroJoin.transform.FindChild("按钮").gameObject;
            attrInfo.SetActive(false);
            objList.Add(attrInfo);
            StartCoroutine(PlayOneAnimation(title, objList));
        }
    }

    /// <summary>
    /// Waits a frame, tweens the title in, waits 0.5 s, then reveals each object 0.2 s apart, and
    /// calls EndLogic(true) after the last one.
    /// </summary>
    IEnumerator PlayOneAnimation(GameObject title, List<GameObject> objList)
    {
        yield return 0;
        title.SetActive(true);
        TweenScale ts = title.GetComponent<TweenScale>();
        ts.Reset();
        ts.Play(true);
        yield return new WaitForSeconds(0.5f);

        for (int i = 0; i < objList.Count; i++)
        {
            objList[i].SetActive(true);

            //Add battle animation
            if (objList[i] == mHeroJoin.transform.FindChild("详细信息滚动条").gameObject)
            {
                // When a child with the model name is found directly under this screen, its bone
                // animation is restarted as it is revealed.
                Transform model = mTran.FindChild("model:" + mSoldier.ConfigId().ToString());
                if (model != null)
                {
                    SmoothMoves.BoneAnimation bones = model.FindChild("SmoothMoveRoot").GetComponent<SmoothMoves.BoneAnimation>();
                    if (bones != null)
                    {
                        bones.playAutomatically = false;
                        bones.wrapMode = WrapMode.Loop;
                        // Queues the "3_a1" clip on a loop at speed 25, the same clip and speed as
                        // LoadHero and OnLoadFinish.
                        bones.PlayQueued("3_a1").speed = 25f;
                    }
                }
            }

            yield return new WaitForSeconds(0.2f);
        }

        EndLogic(true);
    }

    /// <summary>
    /// Maps three resource types to sprite names. Any other type leaves the sprite as it was.
    /// </summary>
    private void SetConsumeIcon(UISprite sprite, enResourceType resourceType)
    {
        switch (resourceType)
        {
            case enResourceType.enResourceType_Coin:
                sprite.spriteName = "coin";
                break;
            case enResourceType.QuestHeroMedal:
                sprite.spriteName = "Bottom information_Item";
                break;
            case enResourceType.QuestHeroDiamond:
                sprite.spriteName = "Cheese";
                break;
        }
    }

    /// <summary>
    /// Hides every model under the soldier parent. It then shows the model for the current hero if
    /// one is found by name, or asks the soldier factory to create it, with OnLoadFinish running
    /// once it is ready.
    /// </summary>
    private void LoadHero()
    {
        Transform sp = mTran.FindChild("Soldier Parent");
        for (int i = 0; i < sp.childCount; i++)
        {
            sp.GetChild(i).gameObject.SetActive(false);
        }
        Transform model = mTran.FindChild("model:" + mSoldier.ConfigId().ToString());
        if (model == null)
        {
            string modelPath = mSoldier.Config().ModelName;
            // Creation reports back through OnLoadFinish with the loaded object.
            UISoldierFactory.CreateSoldier( modelPath, OnLoadFinish);
        }
        else
        {

            for (int i = 0; i < sp.childCount; i++)
            {
                sp.GetChild(i).gameObject.SetActive(false);
            }
            // A model that is reused gets the same scale and looping clip as a new one.
            model.gameObject.SetActive(true);
            model.FindChild("SmoothMoveRoot").localScale = new Vector3(0.9f, 0.9f, 0.9f);
            model.FindChild("SmoothMoveRoot").GetComponent<SmoothMoves.BoneAnimation>().playAutomatically = false;
            model.FindChild("SmoothMoveRoot").GetComponent<SmoothMoves.BoneAnimation>().wrapMode = WrapMode.Loop;
            model.FindChild("SmoothMoveRoot").GetComponent<SmoothMoves.BoneAnimation>().PlayQueued("3_a1").speed = 25f;
        }
    }

    /// <summary>
    /// Places a newly loaded model under the soldier parent and names it so LoadHero can find it
    /// later. It faces the model toward the camera, lifts it so its bottom marker sits at the
    /// parent's origin, and starts the looping clip.
    /// </summary>
    private void OnLoadFinish(string model_name, GameObject model)
    {
        // Skips the work when the model failed to load or this screen has already been destroyed.
        if (null != model && null != mTran)
        {
            Transform sp = mTran.FindChild("Soldier Parent");
            model.name = "model:" + mSoldier.ConfigId().ToString();
            model.transform.parent = sp;
            model.transform.localPosition = Vector3.zero;
            model.transform.localScale = Vector3.one;
            model.transform.localEulerAngles = new Vector3(0, 180, 0);
            model.transform.FindChild("SmoothMoveRoot").localScale = new Vector3(0.9f, 0.9f, 0.9f);
            // The model is activated and its position reset to zero before the bottom marker is
            // measured, so the measurement is the marker's offset from the origin.
            model.SetActive(true);
            // For example, a marker measured at local y -80 moves the model to y 80, putting its
            // bottom at 0. Turning about Y does not change this height.
            model.transform.localPosition = new Vector3(0.0f, -(CalculateHeroPos(model.transform)), 0.0f);
            model.transform.FindChild("SmoothMoveRoot").GetComponent<SmoothMoves.BoneAnimation>().playAutomatically = false;
            model.transform.FindChild("SmoothMoveRoot").GetComponent<SmoothMoves.BoneAnimation>().wrapMode = WrapMode.Loop;

            model.transform.FindChild("SmoothMoveRoot").GetComponent<SmoothMoves.BoneAnimation>().PlayQueued("3_a1").speed = 25f;
        }
    }

    /// <summary>
    /// Returns the height of the model's bottom marker in the parent's local space.
    /// </summary>
    private float CalculateHeroPos(Transform trans)
    {
        Transform bottom = trans.FindChild("底部坐标");
        Vector3 localPos = UnityMiddleWare.WorldToLocalPoint(trans.parent, bottom.position);

        return localPos.y;
    }

    /// <summary>
    /// Every close and continue path leaves through this switch to the recruit main screen.
    /// </summary>
    void OnCloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_RECRUIT_MAIN);
    }

    /// <summary>
    /// The first drop decides whether the click opens the item's own click action or the hero
    /// detail page.
    /// </summary>
    void OnDetailBtnClick(GameObject go)
    {
        ECONOMY_RESOURCE_TYPE rType = ConfigTypeConverter.ConvertResourceType(mArchItems[0].iDropType);
        if (rType != ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HERO)
        {
            mHeroJoin.transform.FindChild("详情按钮/道具插图/道具插图").GetComponent<QuaAndIconAttach>().ClickThisItem();
            
        }
        else
        {
            // Switches to the main board with the hero detail page, then fills that page with
            // mSoldier if it was found.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_MIANBOARD, SCREEN_TYPE.HERO_DETAIL);
            GameObject heroDetailPage = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HERO_DETAIL);
            if(heroDetailPage != null)
            {
                heroDetailPage.GetComponent<HeroDetailUI>().Init(mSoldier,false);
            }
        }
    }

    /// <summary>
    /// Does nothing when no callback was stored. Otherwise it closes first, then runs the callback.
    /// </summary>
    void OnMedalContinueBtnClick(GameObject go)
    {
        if (OnMedalContinue != null)
        {
            OnCloseBtnClick(null);
            OnMedalContinue(go);
        }
    }

    /// <summary>
    /// Serves the "1" button on the list panel and the high or dig button on the single panel.
    /// </summary>
    void OnDiaContinueBtnClick(GameObject go)
    {
        if(OnDiaContinue != null)
        {
            OnCloseBtnClick(null);
            OnDiaContinue(go);
        }
    }

    /// <summary>
    /// Serves only the ten-draw button on the list panel.
    /// </summary>
    void OnTemDiaContinueBtnClick(GameObject go)
    {
        if(OnTenDiaContinue != null)
        {
            OnCloseBtnClick(null);
            OnTenDiaContinue(go);
        }
    }
}
#endregion
