/*
 * Shows opponent heads and reward boxes along a scrollable map, scrolls the map to the current
 * stage and binds a click action to each item. On enable it takes the player list from
 * HeroJourneyManager and starts two resource loads, one for head textures and one for box
 * animations; only after both callbacks have run does MapAllCross lay everything out. Head and box
 * objects share one pool under mPool, are cloned from mDemo when the pool is empty, and are named
 * by index under mTable so later layouts find and reuse them. RefreshScreen lets outside code redo
 * the layout, and the bottom banner switches its restart button between refresh and fast-fight by
 * remaining refresh count and VIP level.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using SmoothMoves;
using GameConfig;
using App.Smithy;
using Display;
using Battle2;
using Traps;
using Strings;

    [System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HerosJourneyMainScreen : BaseUI
{
    /// <summary>
    /// Holds an index, a list index and a box flag, where -1 marks an index as unset.
    /// </summary>
    private class itemConf
    {
        public int mIndex = -1;
        public int mListIndex = -1;
        public bool mIsBox = false;

        public itemConf()
		{
            
        }

        public itemConf(int index, int listIndex, bool isBox)
        {
            this.mIndex = index;
            this.mListIndex = listIndex;
            this.mIsBox = isBox;
        }
    }

    private Transform mTran;
    private Transform mBottomPart;
    private Transform mTable;
    private Transform mPool;
    private Transform mDemo;
    private Transform mLimitScreen;
    private Transform mResetPanel;
    private HerosJourneyRefreshPop mResetPanelScript;

    /// <summary>
    /// Highest 1-based slot shown on the map, set by CalculateMaxIndex; it starts at -1, so
    /// CheckIsCanSee hides every slot until that method has run.
    /// </summary>
    private int mMaxIndex = -1;

    private float mMapLength = 2000.0f;

    /// <summary>
    /// Counts finished resource loads since the last enable; each of the two load callbacks adds
    /// one, and the layout runs when the count reaches 2.
    /// </summary>
    private int mResLoadStatus = 0;
    private QMUITextureLoader mMapLoader;

    /// <summary>
    /// Player list taken from the manager on enable, used to choose which head textures to preload.
    /// </summary>
    private List<GameProtocol.FightInfo> mPlayers = new List<GameProtocol.FightInfo>();

    private List<int> mBoxs = new List<int>();

    private Dictionary<int, itemConf> mMapList = new Dictionary<int, itemConf>();

    /// <summary>
    /// Minimum VIP level at which the bottom button offers fast-fight instead of restart once
    /// refreshes run out.
    /// </summary>
    private const int RAID_VIPLEVEL = 10;

    /// <summary>
    /// Registers with the manager, caches the named children and binds the fixed buttons; the
    /// restart button is bound later by ResetBottomBanner because its handler depends on journey
    /// state.
    /// </summary>
    void Awake()
    {
        HeroJourneyManager.GetInstance().RegisterScreen(this);

        mTran = transform;

        mTran.FindChild(HerosJourney.MAP_NAME).gameObject.SetActive(true);

        mBottomPart = mTran.FindChild(HerosJourney.BOTTOM_PART_NAME);
        mTable = mTran.FindChild(HerosJourney.TABLE_NAME);
        mPool = mTran.FindChild(HerosJourney.POOL_NAME);
        mDemo = mTran.FindChild(HerosJourney.DEMO_NAME);
        mLimitScreen = mTran.FindChild(HerosJourney.LIMIT_SCREEN_NAME);

        mResetPanel = mTran.FindChild(HerosJourney.RESET_PANEL_NAME);
        mResetPanelScript = mResetPanel.GetComponent<HerosJourneyRefreshPop>();

        mMapLoader = mTran.FindChild(HerosJourney.MAP_LOADER_NAME).GetComponent<QMUITextureLoader>();

        UIEventListener.Get(mBottomPart.FindChild(HerosJourney.LIMIT_BTN_NAME).gameObject).onClick = OnLimitClick;
        UIEventListener.Get(mBottomPart.FindChild(HerosJourney.GET_BTN_NAME).gameObject).onClick = OnGetRewardClick;

        UIEventListener.Get(mTran.FindChild(HerosJourney.CLOSE_BTN_NAME).gameObject).onClick = OnCloseClick;
    }

    /// <summary>
    /// Runs on each enable: resets the load counter so the next pair of load callbacks triggers
    /// layout again, snapshots data from the manager and starts both loads, which may complete in
    /// either order.
    /// </summary>
    protected override void LogicOnEnable()
    {
        mResLoadStatus = 0;
        mPlayers = HeroJourneyManager.GetInstance().GetPlayers();

        mBoxs = HeroJourneyManager.GetInstance().GetBoxIds();

        LoadAllHead();
        LoadBoxAndEffect();
    }

    /// <summary>
    /// Scrolls the map so stage i is in view. The target is fXPos minus the clip width, pushed 100
    /// further and capped at the map width minus the clip width; a target of zero or below leaves
    /// the panel at its reset position. Example: fXPos 1500, clip width 960 and map scale 2400 give
    /// 540, then 640, which is under the cap of 1440, so the panel jumps to 640.
    /// </summary>
    private void CalculateMapMove(int i)
    {
        // Configs are looked up by 0-based index while stages are 1-based; while a reward is
        // pending, the stage after this config's iCrossIndex is used instead.
        QMHeroJourneyConfig config = QMConfigCenter.Instance.HeroJourneyConfigManager.GetPlayerConfigByIndex(i-1);

        if (config != null && HeroJourneyManager.GetInstance().HasReward())
        {
            config = QMConfigCenter.Instance.HeroJourneyConfigManager.GetHeroJourneyByID(config.iCrossIndex + 1);
        }

        if (config != null)
        {
            float value = config.fXPos;

            UIDragablePanelExtend panel = mTran.FindChild(HerosJourney.MAP_NAME).GetComponent<UIDragablePanelExtend>();
            panel.ResetPosition();

            //偏移
            value -= Mathf.Abs(panel.panel.clipRange.z); 
            
            Transform mapTran = mTran.FindChild(HerosJourney.MAP_LOADER_NAME);

            if (mapTran != null)
            {
                // When the map's x scale is 1000 or less, 1976 is used as the map width.
                float maxDrag = (mapTran.localScale.x > 1000.0f ? mapTran.localScale.x : 1976.0f) - panel.panel.clipRange.z;

                if (value > 0)
                {
                    //偏移一点，防止卡住
                    value += 100;
                    value = (value > maxDrag? maxDrag: value);
                    if (panel != null && value > 0)
                    {
                        panel.JumpTo(new Vector3(value, 0, 0));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shows GetCurCross()-1 in one tone, followed by the string from
    /// EncodedStringCache.GetString46 and the total in another tone; for example, current stage 4
    /// of 15 shows 3 and then 15.
    /// </summary>
    void InitLevelStep()
    {
        mTran.FindChild(HerosJourney.STEP_LABEL_NAME).GetComponent<QMUILabelExtend>()
            .SetText(new LocalizedText2((HeroJourneyManager.GetInstance().GetCurCross() - 1).ToString(), ColorTag.Tone9) +
            new LocalizedText2(EncodedStringCache.GetString46() + 
            HeroJourneyManager.GetInstance().GetTotalCross(), ColorTag.Tone1));
    }

    /// <summary>
    /// Requests one detail texture per player icon in a single batch; AllHeadLoadOver runs when the
    /// batch finishes.
    /// </summary>
    void LoadAllHead()
    {
        List<ResourceEntry> list = new List<ResourceEntry>();

        //玩家头像
        for(int i=0; i< mPlayers.Count; i++)
        {
            string icon = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(mPlayers[i].iPicid);
            ResourceEntry head = new ResourceEntry(ResourceType.TextureDetail, icon);
            list.Add(head);
        }

        ResourceManager.Instance().LoadResources(list, AllHeadLoadOver);
    }

    /// <summary>
    /// Preloads the four box animations that FillBox later instantiates, including the green one
    /// used for the key.
    /// </summary>
    void LoadBoxAndEffect()
    {
        List<ResourceEntry> list = new List<ResourceEntry>()
        {
            new ResourceEntry(ResourceType.SmAnimationLite, HerosJourney.GRAY_BOX_EFFECT),
			new ResourceEntry(ResourceType.SmAnimationLite, HerosJourney.GOLD_BOX_EFFECT),
            new ResourceEntry(ResourceType.SmAnimationLite, HerosJourney.PURPLE_BOX_EFFECT),
			new ResourceEntry(ResourceType.SmAnimationLite, HerosJourney.GREEN_BOX_EFFECT),
        };

        ResourceManager.Instance().LoadResources(list, AllBoxLoadOver);
    }

    void LoadJourneyMap()
    {
        if (mMapLoader != null)
        {
            mMapLoader.StartLoad(ResourceType.TextureMain, HerosJourney.MAP_TEXTURE_NAME);
        }
    }

    /// <summary>
    /// Either callback may finish first; the shared counter makes the layout run once, after the
    /// second.
    /// </summary>
    void AllHeadLoadOver(List<string> names)
    {
        mResLoadStatus++;

        if (mResLoadStatus == 2)
        {
            EndLogic();

            MapAllCross();
        }
    }

    /// <summary>
    /// Same counting as AllHeadLoadOver; further increments before the next enable go past 2 and
    /// trigger nothing.
    /// </summary>
    void AllBoxLoadOver(List<string> names)
    {
        mResLoadStatus++;

        if (mResLoadStatus == 2)
        {
            EndLogic();

            MapAllCross();
        }
    }

    /// <summary>
    /// Lays out the whole map and is also rerun by RefreshScreen. CalculateMaxIndex must run before
    /// the fill loops, because FillPlayerHead and FillBox hide any slot above mMaxIndex. Heads use
    /// the manager's current player list, matched to player configs by position; boxes use the box
    /// config list, numbered by position. The banner is reset last.
    /// </summary>
    void MapAllCross()
    {
        //初始化地图的位置
        CalculateMapMove(HeroJourneyManager.GetInstance().GetCurCross());

        //当前关卡的UI
        InitLevelStep();

        CalculateMaxIndex();

        //宝箱以及玩家的位置
        for(int i=0; i<HeroJourneyManager.GetInstance().GetPlayers().Count;i++)
        {
            QMHeroJourneyConfig playerConfig = QMConfigCenter.Instance.HeroJourneyConfigManager.GetPlayerConfigByIndex(i);
            if (playerConfig != null)
            {
                FillPlayerHead(playerConfig, HeroJourneyManager.GetInstance().GetPlayers()[i], i);
            }
        }

        List<QMHeroJourneyConfig> configList = QMConfigCenter.Instance.HeroJourneyConfigManager.GetAllBoxConfig();

        if (configList != null)
        {
            for (int i = 0; i < configList.Count; i++)
            {
                QMHeroJourneyConfig config = configList[i];

                if (config != null)
                {
                    FillBox(config, i);
                }
            }
        }
        
        ResetBottomBanner();
    }

    /// <summary>
    /// Places the head for a player index. It reuses the child already named for this index under
    /// mTable, otherwise takes one from the pool; a slot past mMaxIndex is hidden. Visible heads
    /// move to mTable, sit 72 above the config point, get the icon with a default fallback and the
    /// VIP background, and receive a click handler chosen by stage.
    /// </summary>
    void FillPlayerHead(QMHeroJourneyConfig config, GameProtocol.FightInfo player, int index)
    {
        Transform player01 = mTable.FindChild(HerosJourney.PLAYER_HEAD_NAME + index);

        if (player01 == null)
        {
            player01 = GetChildFromPool();
        }

        if (player01 != null)
        {
            // Slots are 1-based here, so player index 0 is slot 1.
            if(!CheckIsCanSee(index+ 1))
            {
                // A fresh clone has no parent and is parked in the pool; pooled children keep
                // mPool as parent and are only hidden.
                if (player01.parent == null)
                {
                    player01.parent = mPool;
                }
                player01.gameObject.SetActive(false);
                return;
            }
            else
            {
                player01.gameObject.SetActive(true);
                player01.FindChild(HerosJourney.ARROW_NAME).gameObject.SetActive(false);
                player01.FindChild(HerosJourney.HEAD_TEXTURE_NAME).gameObject.SetActive(false);
                player01.FindChild(HerosJourney.HEAD_RECTANGLE_NAME).gameObject.SetActive(true);
                
            }

            // The name carries the index, which the click handlers parse back out and which the
            // next layout uses to find this object again.
            player01.name = HerosJourney.PLAYER_HEAD_NAME + index;

            player01.parent = mTable;

            if (config != null)
            {
                player01.localPosition = new Vector3(config.fXPos, config.fYPos + 72f);
            }
            else
            {
                player01.localPosition = Vector3.zero;
            }
            player01.localScale = Vector3.one;

            string icon = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(player.iPicid);
            player01.FindChild(HerosJourney.PLAYER_SPRITE_NAME).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureDetail, icon,ResourceType.TextureDetail, HerosJourney.DEFAULT_ICON_NAME);
            player01.FindChild(HerosJourney.HEAD_ICON_BG_NAME).GetComponent<HeadIconBgHandler>().Show(player.iVipLv);

            player01.FindChild(HerosJourney.ARROW_NAME).gameObject.SetActive(false);

            // Only when no reward is pending: with a positive real stage and the current stage
            // within the total, the head matching the real stage gets the arrow and the fight
            // handler, earlier heads get the fought handler, and later heads get the cannot-fight
            // notice; otherwise every head gets the fought handler. While a reward is pending,
            // onClick keeps whatever an earlier fill set.
            if(!HeroJourneyManager.GetInstance().HasReward())
            {
                if (HeroJourneyManager.GetInstance().GetRealCurCross() > 0 
                    && HeroJourneyManager.GetInstance().GetCurCross() <= HeroJourneyManager.GetInstance().GetTotalCross())
                {
                    if (HeroJourneyManager.GetInstance().GetRealCurCross() == config.iCrossIndex)
                    {
                        player01.FindChild(HerosJourney.ARROW_NAME).gameObject.SetActive(true);
                        UIEventListener.Get(player01.gameObject).onClick = OnPlayerCanFightClick;
                    }
                    else if (HeroJourneyManager.GetInstance().GetRealCurCross() > config.iCrossIndex)
                    {
                        UIEventListener.Get(player01.gameObject).onClick = OnPlayerFaughtClick;
                    }
                    else
                    {
                        UIEventListener.Get(player01.gameObject).onClick = OnPlayerCannotFightClick;
                    }
                }
                else
                {
                    UIEventListener.Get(player01.gameObject).onClick = OnPlayerFaughtClick;
                }
            }
        }

    }
    /// <summary>
    /// Places the reward box for a box index, with the same reuse, pooling and visibility rules as
    /// FillPlayerHead but a name built from TEMPLATE_BOX_NAME, so box and head objects are found
    /// separately. It swaps in a fresh animation chosen by iCrossType and plays a light matching
    /// GetBoxStatus; only a box of status 2 gets the arrow, a hidden key effect and OnBoxClick.
    /// </summary>
    void FillBox(QMHeroJourneyConfig config, int index)
    {
        Transform box = mTable.FindChild(HerosJourney.TEMPLATE_BOX_NAME + index);
        

        if (box == null)
        {
            box = GetChildFromPool();
        }

        if (box != null)
        {
            if (!CheckIsCanSee(index + 1))
            {
                if (box.parent == null)
                {
                    box.parent = mPool;
                }
                box.gameObject.SetActive(false);
                return;
            }
            else
            {
                box.gameObject.SetActive(true);
                box.FindChild(HerosJourney.HEAD_TEXTURE_NAME).gameObject.SetActive(true);
                box.FindChild(HerosJourney.HEAD_RECTANGLE_NAME).gameObject.SetActive(false);
            }

            box.name = HerosJourney.TEMPLATE_BOX_NAME + index;

            box.parent = mTable;

            box.localScale = Vector3.one;

            if (config != null)
            {
                box.localPosition = new Vector3(config.fXPos, config.fYPos + 30f, 0);
            }
            else
            {
                box.localPosition = Vector3.zero;
            }

            // Type 3 uses the gold animation, type 4 purple, and every other type gray.
            string box_effect = HerosJourney.GRAY_BOX_EFFECT;

            if (config.iCrossType == 3)
            {
                box_effect = HerosJourney.GOLD_BOX_EFFECT;
            }
            else if (config.iCrossType == 4)
            {
                box_effect = HerosJourney.PURPLE_BOX_EFFECT;
            }

            GameObject effect = ResourceManager.Instance().InstantiateResource(box_effect);

            if (effect != null)
            {
                Transform effectPos = box.FindChild(HerosJourney.CLOSE_EFFECT_POS_NAME);

                // Removes the effect left by an earlier fill so repeated layouts do not stack
                // animations; only the first child is removed.
                if (effectPos.childCount > 0)
                {
                    GameObject.DestroyImmediate(effectPos.GetChild(0).gameObject);
                }

                effect.transform.parent = effectPos;
                effect.transform.localPosition = Vector3.zero;
                effect.transform.localScale = Vector3.one;

                effect.gameObject.SetActive(true);

                int boxStatus = GetBoxStatus(config);

                BoneAnimation ani = effect.GetComponentInChildren<BoneAnimation>();

                box.FindChild(HerosJourney.ARROW_NAME).gameObject.SetActive(false);

                if (ani != null)
                {
                    if(boxStatus == 1)
                    {
                        ani.Play(HerosJourney.BOX_ANI_YELLOW_LIGHT);
                    }
                    else if(boxStatus == 2)
                    {
                        box.FindChild(HerosJourney.ARROW_NAME).gameObject.SetActive(true);
                        ani.Play(HerosJourney.BOX_ANI_GOLD_LIGHT);

                        // The key is created hidden at z -3 under KEY_POS_NAME, after any earlier
                        // key there is removed.
                        GameObject key = ResourceManager.Instance().InstantiateResource(HerosJourney.GREEN_BOX_EFFECT);
                        if(key != null)
                        {
                            key.name = HerosJourney.STR_KEY;
                            Transform keyPos = box.FindChild(HerosJourney.KEY_POS_NAME);

                            if (keyPos.childCount > 0)
                            {
                                GameObject.DestroyImmediate(keyPos.GetChild(0).gameObject);
                            }

                            key.transform.parent = keyPos;
                            key.transform.localPosition = new Vector3(0,0,-3);
                            key.transform.localScale = Vector3.one;
                            key.SetActive(false);                             
                        }
                    }
                    else if(boxStatus == 4)
                    {
                        ani.Play(HerosJourney.BOX_ANI_GRAY_LIGHT);
                    }
                }

                // Clearing onClick matters because this object may be reused from a slot that was
                // clickable before.
                if(boxStatus == 2)
                {
                    UIEventListener.Get(box.gameObject).onClick = OnBoxClick;
                }
                else
                {
                    UIEventListener.Get(box.gameObject).onClick = null;
                }
            }           
        }
    }

    /// <summary>
    /// Classifies a box against the real current stage: 4 plays the gray light, 2 the gold light
    /// and makes it clickable, 1 the yellow light. With a reward pending, a box whose iCrossIndex
    /// exceeds the current stage's by exactly 1 gives 2, by more gives 1, and equal indices log an
    /// error and give 1. Without a pending reward, no box gets 2. Example: pending reward and
    /// current iCrossIndex 5 make box 6 give 2, box 8 give 1 and box 3 give 4.
    /// </summary>
    int GetBoxStatus(QMHeroJourneyConfig config)
    {
        int nowCross = HeroJourneyManager.GetInstance().GetRealCurCross();
        bool isNowCross = HeroJourneyManager.GetInstance().HasReward();

        QMHeroJourneyConfig nowCrossConfig = QMConfigCenter.Instance.HeroJourneyConfigManager.GetHeroJourneyByID(nowCross);

        if (config != null && nowCrossConfig != null)
        {
            if(isNowCross)
            {
                if(nowCrossConfig.iCrossIndex > config.iCrossIndex)
                {
                    return 4;
                }
                else if(nowCrossConfig.iCrossIndex < config.iCrossIndex)
                {
                    if(config.iCrossIndex - nowCrossConfig.iCrossIndex <= 1)
                    {
                        return 2;
                    }
                    else
                    {
                        return 1;
                    }
                }
                else
                {
                    Debug.LogError(HerosJourney.SERVER_SUPLIED_ERROR_DATA);
                    return 1;
                }              
            }
            else
            {
                if (config.iCrossIndex < nowCrossConfig.iCrossIndex)
                {
                    return 4;
                }
                else
                {
                    return 1;
                }
            }         
        }
        else if(isNowCross)
        {
            //正在挑战的關卡大于所有的关隘
            return 1;
        }
        else
        {
            // With a config missing, a pending reward gives 1 and otherwise the box plays the gray
            // light.
            return 4;
        }
    }

    /// <summary>
    /// Returns the first pooled child without detaching it, so the caller must reparent it to
    /// mTable before the next call or the same object comes back. Returns null when mPool is
    /// missing or cloning fails.
    /// </summary>
    Transform GetChildFromPool()
    {
        if(mPool != null)
        {
            if(mPool.childCount > 0)
            {
                return mPool.GetChild(0);
            }
            else
            {
                // The clone starts without a parent; FillPlayerHead and FillBox attach it to
                // mTable, or to the pool when it is hidden.
                GameObject obj = UnityMiddleWare.InstantiateGameObject(mDemo.gameObject);

                if(obj != null)
                {
                    return obj.transform;
                }

                return null;
            }
        }
        return null;
    }

    /// <summary>
    /// Copies the children into a list first, because reparenting while walking mTable's children
    /// would shift the indices and skip children.
    /// </summary>
    void ReleaseAllChild()
    {
        List<Transform> list = new List<Transform>();

        for(int i=0; i<mTable.childCount; i++)
        {
            list.Add(mTable.GetChild(i));
        }

        for(int i= 0;i<list.Count; i++)
        {
            list[i].parent = mPool;
            list[i].gameObject.SetActive(false);
        }
    }

    void OnLimitClick(GameObject go)
    {
        if (mLimitScreen != null)
        {
            mLimitScreen.gameObject.SetActive(true);
            
        }
    }

    /// <summary>
    /// Bound by ResetBottomBanner. With refreshes left it opens the confirm panel, whose confirm
    /// action calls DoRefresh; with none it pops a notice instead.
    /// </summary>
    void OnRestartClick(GameObject go)
    {
        if(HeroJourneyManager.GetInstance().GetLeftRefreshTimes() > 0)
        {
            if(mResetPanel != null && mResetPanelScript != null)
            {
                mResetPanel.gameObject.SetActive(true);
                mResetPanelScript.InitPop(
                    new LocalizedText2(17618),
                    DoRefresh
                    );
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice(
                string.Empty,
                new LocalizedText2(17619),
                NoticeStyle.DefaultParam
                );
        }
    }

    void DoRefresh()
    {
        HeroJourneyManager.GetInstance().RequestJourneyRefresh();
    }

    /// <summary>
    /// Confirm action of the fast-fight panel; it sends the reward request rather than a refresh.
    /// </summary>
    void DoRaid()
    {
        HeroJourneyManager.GetInstance().RequestReward();
    }

    /// <summary>
    /// Builds the confirm text from localized pieces joined by the string from
    /// EncodedStringCache.GetString35, with GetLastMaxCross()-1 put into the two middle texts; for
    /// example, a last max stage of 12 inserts 11.
    /// </summary>
    void OnFastFightClick(GameObject go)
    {
        if (mResetPanel != null && mResetPanelScript != null)
        {
            mResetPanel.gameObject.SetActive(true);

            string t = TextFormatter.FormatParams(new LocalizedText2(17615).GetText(), new object[] { (HeroJourneyManager.GetInstance().GetLastMaxCross() - 1).ToString() });

            string t2 = TextFormatter.FormatParams(new LocalizedText2(17616).GetText(), new object[] { (HeroJourneyManager.GetInstance().GetLastMaxCross() - 1).ToString() });

            mResetPanelScript.InitPop(
                new LocalizedText2(17614) + new LocalizedText2(EncodedStringCache.GetString35()) + new LocalizedText2(t) + new LocalizedText2(EncodedStringCache.GetString35()) + new LocalizedText2(t2) + new LocalizedText2(EncodedStringCache.GetString35()) + new LocalizedText2(17617),
                DoRaid
                );
        }
    }

    /// <summary>
    /// Shows the remaining refreshes, in Tone32 when none are left. The restart button becomes
    /// fast-fight only when refreshes are used up, the current stage is below the last best stage
    /// and the VIP level is at least RAID_VIPLEVEL; in every other case it stays restart, whose
    /// handler pops a notice when no refreshes remain.
    /// </summary>
    void ResetBottomBanner()
    {
        ColorTag color = ColorTag.Tone22;
        if (HeroJourneyManager.GetInstance().GetLeftRefreshTimes() <= 0)
        {
            color = ColorTag.Tone32;
        }
        mTran.FindChild(HerosJourney.TOP_PART_NAME).GetComponent<QMUILabelExtend>()
            .SetText(
            new LocalizedText2(HeroJourneyManager.GetInstance().GetLeftRefreshTimes().ToString(), color)
            );

        if (HeroJourneyManager.GetInstance().GetLeftRefreshTimes() <= 0)
        {
            if(HeroJourneyManager.GetInstance().GetCurCross() < HeroJourneyManager.GetInstance().GetLastMaxCross()
                && Battle2.GameContext.GetInstance().GetPlayerData().GetVipLevel() >= RAID_VIPLEVEL)
            {
                mBottomPart.FindChild(HerosJourney.RESTART_LABEL)
                    .GetComponent<QMUILabelExtend>().SetText(
                    LocalizedText2.GetTextById(13783)
                    );

                UIEventListener.Get(mBottomPart.FindChild(HerosJourney.RESTART_BTN_NAME).gameObject).onClick = OnFastFightClick;
            }
            else
            {
                mBottomPart.FindChild(HerosJourney.RESTART_LABEL)
                    .GetComponent<QMUILabelExtend>().SetText(
                    LocalizedText2.GetTextById(202136)
                    );
                UIEventListener.Get(mBottomPart.FindChild(HerosJourney.RESTART_BTN_NAME).gameObject).onClick = OnRestartClick;
            }           
        }
        else
        {
            mBottomPart.FindChild(HerosJourney.RESTART_LABEL)
                .GetComponent<QMUILabelExtend>().SetText(
                LocalizedText2.GetTextById(202136)
                );

            UIEventListener.Get(mBottomPart.FindChild(HerosJourney.RESTART_BTN_NAME).gameObject).onClick = OnRestartClick;
        }
    }

    /// <summary>
    /// The index is parsed only as a check on the name; the selection is the current stage, not the
    /// clicked slot.
    /// </summary>
    void OnPlayerCanFightClick(GameObject go)
    {
        string playerStr = go.name;
        playerStr = playerStr.Substring(HerosJourney.PLAYER_HEAD_NAME.Length);

        int index = -1;
        if (int.TryParse(playerStr, out index))
        {
            HeroJourneyManager.GetInstance().SetCurSelect(HeroJourneyManager.GetInstance().GetCurCross());

            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NULL, SCREEN_TYPE.HEROJOURNEY_RANKPOP);
        }
    }

    /// <summary>
    /// Selects the stage of the clicked head and opens the rank popup: the name suffix is the
    /// 0-based index, so suffix 4 selects stage 5.
    /// </summary>
    void OnPlayerFaughtClick(GameObject go)
    {
        string playerStr = go.name;
        playerStr = playerStr.Substring(HerosJourney.PLAYER_HEAD_NAME.Length);

        int index = -1;
        if (int.TryParse(playerStr, out index))
        {
            HeroJourneyManager.GetInstance().SetCurSelect(index + 1);

            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NULL, SCREEN_TYPE.HEROJOURNEY_RANKPOP);
        }
    }

    void OnPlayerCannotFightClick(GameObject go)
    {
        NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(17609), NoticeStyle.DefaultParam);
    }

    void OnGetRewardClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NULL, SCREEN_TYPE.HEROJOURNEY_AWARDLISTPOP);
    }

    void OnCloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.HEROSJOURNEY, SCREEN_TYPE.MAIN_CITY);
    }

    /// <summary>
    /// Plays the open animation on the box effect and shows the flash, then sends the leave
    /// request; when the open animation exists, the request waits one second so it can play,
    /// otherwise it is sent at once.
    /// </summary>
    void OnBoxClick(GameObject go)
    {
        //播放宝箱开启动画.
        Transform boxTrans = go.transform.FindChild(HerosJourney.CLOSE_EFFECT_POS_NAME);
        Transform boxLight = go.transform.FindChild(HerosJourney.FLASH_NAME);
        BoneAnimation anim = boxTrans.GetComponentInChildren<BoneAnimation>();
        bool getAni = false;
        
        if (anim != null)
        {
            anim.Play(HerosJourney.BOX_OPEN_ANI);

            getAni = true;
        }

        if (boxLight != null)
        {
            boxLight.gameObject.SetActive(true);
            BoneAnimation lightAnim = boxLight.GetComponentInChildren<BoneAnimation>();
            if (lightAnim != null)
            {
                lightAnim.Play();
            }
        }

        if (!getAni)
        {
            HeroJourneyManager.GetInstance().RequestLeaveJourney();
        }
        else
        {
            StartCoroutine(waitSendGetReward());
        }
    }

    /// <summary>
    /// Runs as a coroutine on this component, so deactivating the screen within the second stops it
    /// before the request is sent.
    /// </summary>
    IEnumerator waitSendGetReward()
    {
        yield return new WaitForSeconds(1.0f);
        HeroJourneyManager.GetInstance().RequestLeaveJourney();
    }

    /// <summary>
    /// Closes the confirm panel and reruns the layout, which finds the existing named objects under
    /// mTable and updates them instead of making new ones.
    /// </summary>
    public void RefreshScreen()
    {
        if (mResetPanel != null)
        {
            mResetPanel.gameObject.SetActive(false);
        }

        MapAllCross();
    }

    protected override void LogicOnDisable()
    {

    }

    /// <summary>
    /// Rounds the current stage up to a multiple of 3, with 3 as the least, so slots are revealed
    /// in groups of three. Example: stage 7 gives 6 and then 9, so slots 1 to 9 are visible; stages
    /// 0 to 3 all give 3.
    /// </summary>
    void CalculateMaxIndex()
    {
        int f = 3;
        int i = 1;
        int c = HeroJourneyManager.GetInstance().GetCurCross();
        while (c > f)
        {
            i++;
            f = 3 * i;
        }
        mMaxIndex = f;
    }

    /// <summary>
    /// True when the 1-based slot is at or below mMaxIndex.
    /// </summary>
    bool CheckIsCanSee(int targetIndex)
    {
        if(targetIndex>mMaxIndex)
        {
            return false;
        }

        return true;
    }
}
