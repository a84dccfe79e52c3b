/*
 * Runs the PVE big-level map selector. Each time the screen is enabled, Init waits one frame and
 * clears other screens. It then collects the big levels the player has progress for into
 * mUnlockLevelList and loads scene textures around the target index; once they load, it builds one
 * PveLevelMapItem per entry and centres the table. mCurrentIndex is the shared cursor that drag
 * callbacks, page buttons, the title and the previews all read and write. The list can hold
 * entries whose unlock level is above the player's, and mUnlockLevelCount counts only the others,
 * so it bounds paging and right drag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using GameConfig;
using App.Smithy;
using Traps;
using Battle2;
using Display;
using AUDIO = Display.Palette;

[System.Reflection.Obfuscation(Exclude = true)]
public class PveLevelScreen : BaseUI
{
    /// <summary>
    /// 大关卡生成的预制体的统一名称。
    /// </summary>
    private const string BIG_LEVEL_PRE_NAME = "Map_";

    private Transform mTran;
    private Transform mPanel;
    private Transform mTable;
    /// <summary>
    /// Table children, one per entry of mUnlockLevelList; OnMapReposition sorts them by x so that
    /// position i holds the i-th map from the left.
    /// </summary>
    private List<GameObject> mMapTranList;
    /// <summary>
    ///  游戏最新的大关卡开始，经过数组升序排序,以前最新的大关卡调用该变量。
    /// </summary>
    private int mCurrentIndex;
    /// <summary>
    /// 大关卡名字。
    /// </summary>
    private QMUILabelExtend mLevelTitle;

    /// <summary>
    /// 左侧翻页按钮
    /// </summary>
    private GameObject mLeft;
    /// <summary>
    /// One arrow marker shared by all small-level items; Init hides it, and items fetch it through
    /// GetArrow to reparent it above themselves.
    /// </summary>
    private Transform mArrow;

    /// <summary>
    /// 是否玩家等级不足导致无法开启下一大关卡。
    /// </summary>
    private bool mHavePlayerLevelNoEnough;
    /// <summary>
    /// 玩家等级不足导致无法开启下一大关卡。
    /// </summary>
    private int mUnlockLevel;
    /// <summary>
    /// 配置中小于UnlockLevel的大关卡们，最后一个大关卡如果跳过玩家当前关卡 ，则忽略该值。
    /// </summary>
    private int mUnlockLevelCount;
    /// <summary>
    /// 全部开放的大关卡总数
    /// </summary>
    private int mAllBigLevelCount;
    /// <summary>
    /// 设计预览图面板不同范围，需要移动。
    /// </summary>
    private Vector3 mPanelPosition = Vector3.zero;
    /// <summary>
    /// 设计预览图面板不同范围，需要更改裁剪区域。
    /// </summary>
    private Vector4 mPanelRange = Vector4.zero;
    /// <summary>
    /// 当前用于显示的所有地图范围。
    /// </summary>
    private List<QMBigLevelConfig> mUnlockLevelList = new List<QMBigLevelConfig>();
    /// <summary>
    /// 显示的地图列表GameObject。
    /// </summary>
    private GameObject mMapListObj;

    /// <summary>
    /// Visible while scene textures load; FillBigLevelMapList hides it once the list is built.
    /// </summary>
    private GameObject mFrame;

    /// <summary>
    /// 当前界面实例化UI
    /// </summary>
    private List<PveLevelMapItem> mMapItemList = new List<PveLevelMapItem>();

    private GameObject mCenter,mUI;

    // Use this for initialization
    void Awake()
    {
        mTran = transform;
        mCenter = mTran.FindChild("Center").gameObject;
        mUI = mTran.FindChild("UI").gameObject;
        mMapListObj = mTran.FindChild("MapList").gameObject;
        mFrame = mTran.FindChild("Frame").gameObject;
        mFrame.SetActive(true);
        mPanel = mTran.FindChild("Panel");
        // The drag panel calls this delegate, and OnStopRightDrag either shows a notice or widens
        // the reachable range.
        mPanel.GetComponent<UIDragablePanelExtend>().mStopRightDrag = OnStopRightDrag;
        mTable = mPanel.FindChild("Table");
        // The start position and clip range are saved once, so FillBigLevelMapList can undo the
        // offsets that dragging leaves on the panel.
        mPanelPosition = mPanel.localPosition;
        mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;

        UIEventListener.Get(mTran.FindChild("CloseBtn").gameObject).onClick = OnCloseClick;

        var btnPveRanking = mTran.FindChild("RankBtn").gameObject;
        UIEventListener.Get(btnPveRanking).onClick = OnPveRankingClick;
        // The ranking button is visible only when the PVE rank function is open in config.
        btnPveRanking.SetActive(QMConfigCenter.Instance.GeneralConfigManager.IsFunctionOpen(FUNC_TYPE.PVE_RANK));

        UIEventListener.Get(mTran.FindChild("RewardBtn").gameObject).onClick = OnBigLevelRewardClick;

        mLevelTitle = mTran.FindChild("Title").GetComponent<QMUILabelExtend>();
        mLeft = mTran.FindChild("Left").gameObject;
        UIEventListener.Get(mLeft).onClick = OnLeftPageClick;
        var go = mTran.FindChild("Right").gameObject;
        UIEventListener.Get(go).onClick = OnRightPageClick;
        mArrow = mTran.FindChild("ArrowPivot");
        // OnCloseClick switches back to the menu track when it returns to the main UI.
        BgmPlayer.Instance.Play((int)AUDIO.LEVEL);
    }

    protected override void LogicOnEnable()
    {
        // The main scene's behaviours are destroyed while this screen is up; OnCloseClick shows
        // the main scene again if it isn't ready.
        MainSceneManager.GetInstance().DestroyMainSceneBehaviours();
        mFrame.SetActive(true);
        // Setup runs in a coroutine so that Init can wait for the end of the frame first.
        StartCoroutine(Init());
      
    }

    /// <summary>
    /// Collects the scene icon of every listed big level, plus the boss monster icons of their
    /// normal small levels, and hands the names to KeepOnlyResources followed by a forced
    /// GC.Collect. These are the same textures that LoadMap and PveLevelSmallLevelItem request.
    /// </summary>
    protected override void LogicOnDisable()
    {
        //不释放图片 　 作占位
        List<string> needClearImg = new List<string>();
        for (int i = 0; i < mUnlockLevelList.Count; i++)
        {
            QMBigLevelConfig bc = mUnlockLevelList[i];
            if (bc != null)
            {
                string bg = CommonTools.GetStringFromByteArr(bc.szStrSceneIcon);
                needClearImg.Add(bg);
                List<QMSmallLevelConfig> listNormalLevel = QMConfigCenter.Instance.SmallLevelConfigManager.GetListNormalSmallLevelByNormalBigLevel(bc.iIPinstanceID);
                if (listNormalLevel != null)
                {
                    for (int j = 0; j < listNormalLevel.Count; j++)
                    {
                        QMSmallLevelConfig sc = listNormalLevel[j];
                        // Only boss levels add a name, and a missing monster config adds nothing.
                        if (sc.iIsBossLevel != 0)
                        {
                            MonsterConfig mc = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(sc.iMonsterId, sc.iICrossID);
                            if (mc != null)
                            {
                                needClearImg.Add(mc.Icon);
                            }
                        }
                    }
                }
            }
        }
        ResourceManager.Instance().KeepOnlyResources(needClearImg);
        GC.Collect();
   
  
    }

    /// <summary>
    /// GetUnLockBigLevelConfig must run before LoadMap, because GetTargetIndex and the texture loop
    /// both read mUnlockLevelList and mUnlockLevelCount.
    /// </summary>
    private IEnumerator Init()
    {
        yield return new WaitForEndOfFrame();
        RootUIManager.Instance.DestroyAllScreenButMainUI();
        mCenter.SetActive(true);
        mCenter.transform.FindChild("punch").GetComponent<UISprite>().color = Color.white;
        // The map list and arrow stay hidden until FillBigLevelMapList and ViewArrow turn them on.
        mMapListObj.SetActive(false);
        mArrow.gameObject.SetActive(false);
        GetUnLockBigLevelConfig();
         
        LoadMap();
          
    }

    /// <summary>
    /// Picks the target index, then loads the scene textures that the centred map and its
    /// neighbours need. FillBigLevelMapList runs from the load callback, or at once when nothing
    /// needs loading.
    /// </summary>
    private void LoadMap()
    {
        GetTargetIndex();
        List<ResourceEntry> needLoadImgList = new List<ResourceEntry>();
        // Loads only the centred map and its two neighbours. For example, with mCurrentIndex 3 the
        // loop covers 2, 3 and 4. The start is clamped at 0, so with mCurrentIndex 0 the loop
        // covers 0 and 1.
        for (int i = Math.Max(0, mCurrentIndex - 1); i >= 0 && i < mUnlockLevelList.Count && i <= (mCurrentIndex + 1); i++)
        {
            QMBigLevelConfig bc = mUnlockLevelList[i];
            string bg = CommonTools.GetStringFromByteArr(bc.szStrSceneIcon);
            ResourceEntry obj = new ResourceEntry(ResourceType.TextureSprite, bg);
            needLoadImgList.Add(obj);
        }
        if (needLoadImgList.Count > 0)
        {
            // The same entry list goes to KeepOnlyResources before the load starts.
            ResourceManager.Instance().KeepOnlyResources(needLoadImgList);
            ResourceManager.Instance().LoadResources(needLoadImgList, LoadFinished);
        }
        else
        {
            // Reached when mUnlockLevelList is empty, so no textures were requested.
            FillBigLevelMapList();
        }
    }
    /// <summary>
    /// 从玩家历史记录或通关的第一关，最新的已解锁关卡
    /// </summary>
    private void GetTargetIndex()
    {

        // With no recorded big level (id 0) or a newly opened one, the target is the last entry
        // the player's level allows, e.g. index 3 when mUnlockLevelCount is 4.
        int index = 0;
        if (GameContext.Instance().BigLevelId() == 0 || GameContext.Instance().IsNewBigLevelOpened())
        {
            index = mUnlockLevelCount - 1;
        }
        else
        {
            QMBigLevelConfig blc = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(GameContext.Instance().BigLevelId());
            // Otherwise the view returns to the recorded big level. IndexOf gives -1 when that
            // config isn't listed, and the check below then falls back to the last allowed entry.
            index = mUnlockLevelList.IndexOf(blc);
        }
        if (index < 0)
        {
            // When mUnlockLevelCount is 0 this still yields -1.
            index = mUnlockLevelCount - 1;
        }
        mCurrentIndex = index;
    }

    /// <summary>
    /// load_list is not read; any completed load leads to the same rebuild.
    /// </summary>
    private void LoadFinished(List<string> load_list)
    {
        FillBigLevelMapList();
    }

    /// <summary>
    /// Rebuilds the list from all normal big-level configs. Null configs are skipped, and every
    /// non-null config counts toward mAllBigLevelCount.
    /// </summary>
    private void GetUnLockBigLevelConfig()
    {   
        mHavePlayerLevelNoEnough = false;
        List<QMBigLevelConfig> levels = QMConfigCenter.Instance.BigLevelConfigManager.GetAllNormalBigLevels();

        mAllBigLevelCount = 0;
        mUnlockLevelList.Clear();
        mUnlockLevelCount = 0;
        for (int i = 0; i < levels.Count; i++)
        {
            QMBigLevelConfig config = levels[i];
            if (config != null)
            {
                mAllBigLevelCount++;
                // Configs with no progress info for the player are left out of the list entirely.
                LevelProgress.BigLevelInfo bli = GameContext.Instance().GetPlayerData().GetLevelProgress().GetBigLevelInfo((uint)config.iIPinstanceID);
                if (bli != null)
                {
                    // A player level at or above the unlock level means the config is listed and
                    // counted in mUnlockLevelCount.
                    if (GameContext.Instance().GetPlayerData().GetLevel() >= config.iIUnlockLevel)
                    {
                        mUnlockLevelList.Add(config);
                        mUnlockLevelCount++;
                    }
                    else
                    {
                        // If the level is too low, the config is listed but not counted, and
                        // mUnlockLevel keeps the last such requirement in config order. Example:
                        // with five progress entries where the fifth needs level 30 and the player
                        // is 25, the list holds 5 entries and the count is 4.
                        mUnlockLevel = config.iIUnlockLevel;
                        mHavePlayerLevelNoEnough = true;
                        mUnlockLevelList.Add(config);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Builds the map table for mUnlockLevelList and resets the panel, since this runs again on
    /// every enable.
    /// </summary>
    private void FillBigLevelMapList()
    {
        mMapListObj.SetActive(true);
        mFrame.SetActive(false);

        var springPanel = mPanel.GetComponent<SpringPanel>();
        if (springPanel != null)
        {
            // Removing the spring component stops any centring motion left from an earlier visit
            // before the panel is reset.
            DestroyImmediate(springPanel);
        }

        // Dragging moves the panel and shifts its clip range; restoring both puts the table back
        // at its start position.
        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;
        
        // Reuses or creates children of mTable to match the entry count.
        mMapTranList = GameUtility.GetOrCreateChildObjects(mTable , mUnlockLevelList.Count);
        var table = mTable.GetComponent<UITable>();
        table.onReposition = OnMapReposition;
        // OnMapReposition carries on with the setup after the table lays out its children.
        table.Reposition();

        mTable.GetComponent<QMUICenterOnChildCenter>().onCenterDragFinished = OnCenterDragFinished;

    }

    /// <summary>
    /// Pairs each laid-out child with its config. Children are sorted by x, renamed Map_0, Map_1
    /// and so on, and each gets a PveLevelMapItem for the entry at the same index. Then the table
    /// jumps to mCurrentIndex; at index 0 it only refreshes the title and limits.
    /// </summary>
    private void OnMapReposition()
    {
        mMapTranList.Sort(CompareGameobjectPos);
        mMapItemList.Clear();
        for (int i = 0; i < mMapTranList.Count; i++)
        {
            GameObject go = mMapTranList[i];
            go.name = "Map_" + i;
            PveLevelMapItem pli = UnityMiddleWare.AddOnlyComponent<PveLevelMapItem>(go);
            pli.Init(mUnlockLevelList[i], this);
            mMapItemList.Add(pli);
        }
        if (mCurrentIndex != 0)
        {
            MoveTargetIndex(mCurrentIndex);
        }
        else
        {
            EndLogic();
            FillLevelTitleAndLoadMap();
        }
    }
    /// <summary>
    /// Sorts ascending by local x, and equal x returns 0; List.Sort is unstable, so ties keep no
    /// fixed order.
    /// </summary>
    int CompareGameobjectPos(GameObject left , GameObject right)
    {
        if(left.transform.localPosition.x < right.transform.localPosition.x)
        {
            return -1;
        }else if(left.transform.localPosition.x > right.transform.localPosition.x)
        {
            return 1;
        }
        return 0;
    }
    /// <summary>
    /// Jumps the table to index, then refreshes drag limits, previews and title from mCurrentIndex
    /// rather than from index.
    /// </summary>
    public void MoveTargetIndex(int index)
    {
        mTable.GetComponent<QMUICenterOnChildCenter>().JumpToTargetIndex(index);
        FillLevelTitleAndLoadMap();
        EndLogic();
    }

    /// <summary>
    /// Centres a given config; a config that isn't listed falls back to the last entry the player's
    /// level allows.
    /// </summary>
    public void MoveToTargetBigLevel(QMBigLevelConfig blc)
    {
        int index = mUnlockLevelList.IndexOf(blc);
        if (index < 0)
        {
            index = mUnlockLevelCount - 1;
        }
        mCurrentIndex = index;
        MoveTargetIndex(index);
    }

    public Transform GetArrow()
    {
        return mArrow;
    }

    /// <summary>
    /// 拖拽完成后修改标题 ，修改左右箭头显示与否，显示当前预览地图
    /// </summary>
    private void OnCenterDragFinished(int index)
    {
        // The index the table settled on after a drag becomes the new cursor.
        AudioPlayer.Instance.PlayAudio((int)AUDIO.CLICK_AUDIO_ID_Moving);
        mCurrentIndex = index;
        FillLevelTitleAndLoadMap();  
    }

    private void OnLeftPageClick(GameObject go)
    {
        // Steps back one map. At 0 the cursor is clamped and nothing moves, and only the title is
        // refreshed here.
        mCurrentIndex--;
        if (mCurrentIndex < 0)
        {
            mCurrentIndex = 0;
            return;
        }
        mTable.GetComponent<QMUICenterOnChildCenter>().MoveToTargetIndex(mCurrentIndex);
        FillLevelTitle();
    }

    private void OnRightPageClick(GameObject go)
    {
        // Steps forward while the next index stays below mUnlockLevelCount. Past that, the cursor
        // stays on the last allowed entry and a notice or range change follows.
        mCurrentIndex++;
        if (mCurrentIndex >= mUnlockLevelCount)
        {
            mCurrentIndex = mUnlockLevelCount - 1;
            // If the player is still below the stored requirement, notice 15607 shows the level
            // needed.
            if (GameContext.Instance().GetPlayerData().GetLevel() < mUnlockLevel)
            {
                LocalizedText2 obj = new LocalizedText2(15607, ColorTag.Tone9, mUnlockLevel.ToString());
                NoticeManager.Instance.PopNotice("PveLevelScreen", obj, NoticeStyle.DefaultParam);
            }
            else if(mUnlockLevelCount != mUnlockLevelList.Count)
            {
                // Here the player now meets the extra entries' requirement, so the count grows to
                // the full list and the view jumps to its end. Example: list 5, count 4,
                // mUnlockLevel 30 and the player now at 32 gives a count of 5 and a jump to index
                // 4.
                mUnlockLevelCount = mUnlockLevelList.Count;
                MoveTargetIndex(mUnlockLevelCount - 1);
            }else if(mAllBigLevelCount == mUnlockLevelList.Count)
            {
                // Every non-null config is already listed, so notice 202238 is shown; in any other
                // case, notice 15007.
                NoticeManager.Instance.PopNotice("PveLevelScreen",LocalizedText2.GetTextById(202238), ColorTag.Tone9, NoticeStyle.DefaultParam);
            }
            else
            {
                NoticeManager.Instance.PopNotice("PveLevelScreen", 15007, ColorTag.Tone9, NoticeStyle.DefaultParam);
            }
            return;
        }
        mTable.GetComponent<QMUICenterOnChildCenter>().MoveToTargetIndex(mCurrentIndex);
        FillLevelTitle();
    }

    /// <summary>
    /// Makes the same choice as the right page button when a right drag stops, but without the
    /// separate notice for all levels being listed.
    /// </summary>
    private void OnStopRightDrag()
    {
        if (GameContext.Instance().GetPlayerData().GetLevel() < mUnlockLevel)
        {
            LocalizedText2 obj = new LocalizedText2(15607, ColorTag.Tone9, mUnlockLevel.ToString());
            NoticeManager.Instance.PopNotice("PveLevelScreen", obj, NoticeStyle.DefaultParam);
        }else if(mUnlockLevelCount != mUnlockLevelList.Count)
        {
            mUnlockLevelCount = mUnlockLevelList.Count;
            MoveTargetIndex(mUnlockLevelCount - 1);
        }
        else
        {
            NoticeManager.Instance.PopNotice("PveLevelScreen", 15007, ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
    }

    /// <summary>
    /// Delays the left button change to the end of the frame.
    /// </summary>
    private IEnumerator SetLeftTurnStutas(bool bo)
    {
        yield return new WaitForEndOfFrame();
        mLeft.SetActive(bo);
    }

    /// <summary>
    /// Updates the left button and drag limits for mCurrentIndex, then shows the neighbouring maps
    /// and sets the title.
    /// </summary>
    private void FillLevelTitleAndLoadMap()
    {
        if (mCurrentIndex == 0)
        {
            // StopAllCoroutines cancels any pending SetLeftTurnStutas, so only the latest
            // left-button state applies; it also stops any other coroutine on this component.
            StopAllCoroutines();
            StartCoroutine(SetLeftTurnStutas(false));
            mPanel.GetComponent<UIDragablePanelExtend>().IsStopDragLeft = true;
        }
        else
        {
            StopAllCoroutines();
            StartCoroutine(SetLeftTurnStutas(true));
        }
        
        // Left drag is re-enabled only inside the allowed range; for an index at or past
        // mUnlockLevelCount, the flag keeps its previous value.
        if( mCurrentIndex != 0 && mCurrentIndex < mUnlockLevelCount)
        {
            mPanel.GetComponent<UIDragablePanelExtend>().IsStopDragLeft = false;
        }
        
        // Right drag is blocked on the last allowed entry, e.g. index 3 when the count is 4, and
        // the next step is left to OnStopRightDrag.
        if(mCurrentIndex == mUnlockLevelCount - 1)
        {
            mPanel.GetComponent<UIDragablePanelExtend>().IsStopDragRight = true;
           
        }
        else
        {
            mPanel.GetComponent<UIDragablePanelExtend>().IsStopDragRight = false; 
        }
        LoadPreviewMap();
        FillLevelTitle();
    }

    /// <summary>
    /// The title is format text 202043, filled with a numeral built from mCurrentIndex + 1 and the
    /// big level's name; index 2 gives the numeral for 3.
    /// </summary>
    private void FillLevelTitle()
    {
        string title = string.Empty;
        if (mCurrentIndex >= 0 && mCurrentIndex < mUnlockLevelList.Count )
        {
            QMBigLevelConfig bc = mUnlockLevelList[mCurrentIndex];
            if (bc != null)
            {
                title = LocalizedText2.GetTextById(bc.iINameID);
            }
        }
        else
        {   
            // Out of range, the name becomes text 202239 followed by the raw index.
            title = LocalizedText2.GetTextById( 202239  )+mCurrentIndex;
        }
        string gn = QMNGUITools.GetChineseNumByIndex(mCurrentIndex + 1);
        string text =  LocalizedText2.GetTextByIdColoredFormat( 202043, ColorTag.Tone20, gn , title );
        mLevelTitle.SetText(text);
    }

    /// <summary>
    /// Calls Show on the centred item and its neighbours, the same window that LoadMap loads
    /// textures for; at index 0 only items 0 and 1 are shown.
    /// </summary>
    private void LoadPreviewMap()
    {
        for (int i = mCurrentIndex - 1; i < mMapItemList.Count && i <= mCurrentIndex + 1; i++)
        {
            if (i < 0)
            {
                continue;
            }
            mMapItemList[i].Show();
        }
    }

    private void OnPveRankingClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen( SCREEN_TYPE.UNKOWN_SCREEN, SCREEN_TYPE.PVE_RANKING_SCREEN);
    }

    private void OnBigLevelRewardClick(GameObject go)
    {
       
        // The reward screen's object is fetched after the switch and then told to fill its detail
        // view.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UNKOWN_SCREEN, SCREEN_TYPE.BIG_LEVEL_REWARD_SCREEN);
        var bigLevelReward = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.BIG_LEVEL_REWARD_SCREEN);
        bigLevelReward.GetComponent<BigLevelRewardScreen>().InitBigLevelRewardDetail1();
    }

    private void OnCloseClick(GameObject go)
    {

        // If the main scene is ready, the screen returns to the main UI with menu music; otherwise
        // it calls ShowMainScene.
        if (MainSceneManager.GetInstance().IsMainSceneReady())
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MAIN_UI_SCREEN, SCREEN_TYPE.UNKOWN_SCREEN);
            BgmPlayer.Instance.Play((int)AUDIO.MENU);
        }
        else
        {
            MainSceneManager.GetInstance().ShowMainScene();
        }
    }
}
