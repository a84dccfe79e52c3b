/*
 * A chapter row in the star-reward list. Init receives the box, the chapter config, the full box
 * list and a two-column index table, reads the player's progress for the chapter, and InitDetail
 * draws it: the title and chapter name, the star progress, small icons for the following boxes of
 * the chapter, the state object for the box, and up to three reward previews. Clicking a small box
 * icon opens RewardBoxScreen for that entry. The claim button sends a star reward request and
 * copies the row's indices into static fields on BigLevelRewardScreen. The chapter button moves to
 * the chapter if it is unlocked.
 */
using System.Reflection;
using System.Collections.Generic;
using UnityEngine;
using System;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using Game.Requests;
using Strings;


/// <summary>
/// 宝箱
/// </summary>
[ObfuscationAttribute(Exclude = true)]
public class RewardItem : MonoBehaviour
{
    private RewardBoxEntry m_box;

    /// <summary>
    /// Rows are picked by listIndex. Column 0 is the base index into m_boxList used by
    /// OnRewardClick, and column 1 sets the box count that bounds the icon loop and the
    /// breakthrough check.
    /// </summary>
    private int[,] boxListIndex;
    
    private Transform m_transform;

    private int m_big_level_id;



    private List<RewardBoxEntry> m_boxList = new List<RewardBoxEntry>();
    private GameConfig.QMBigLevelConfig mBigLevelConf;
    private LevelProgress.BigLevelInfo temp_big_level_info;

    private int m_index;
    private int listIndex;
    /// <summary>
    /// Index in m_boxList of the row's own box; the small icons show the entries after it.
    /// </summary>
    private int boxIndex;

    /// <summary>
    /// Position of this box within its chapter. It selects the icon layout and is also sent with
    /// the star reward request.
    /// </summary>
    private int moveIndex;

    private GameObject hasPassBigLevel;


    private string levelName;
    public void Init(RewardBoxEntry box, GameConfig.QMBigLevelConfig tempconf, List<RewardBoxEntry> boxlist, int[,] tempIndex, int templistIndex, int tempBoxIndex, int tempMoveIndex)
    {
        m_box = box;
        mBigLevelConf = tempconf;
        m_boxList = boxlist;
        boxListIndex = tempIndex;
        listIndex = templistIndex;
        boxIndex = tempBoxIndex;
        moveIndex = tempMoveIndex;
        levelName = new LocalizedText2(mBigLevelConf.iINameID).GetText();
        m_big_level_id = mBigLevelConf.iIPinstanceID;

        // Can be null when the player has no progress for this chapter; InitDetail then counts
        // zero stars.
        temp_big_level_info = GameContext.Instance().GetPlayer().GetLevelProgress().GetBigLevelInfo((uint)mBigLevelConf.iIPinstanceID);
        
        // All fields must be set before this call, since InitDetail reads every one of them.
        InitDetail();
    }



    void Awake()
    {
        // Init relies on this cached transform, so the row must have been awake before Init is
        // called.
        m_transform = transform;       
    }



    private void InitDetail()
    {
        RewardCategory type = m_box.Category;
        //标题的宝箱数字
        m_transform.FindChild(EncodedStringCache.Item1LabelPath()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdColoredFormat(202216, ColorTag.Tone1, new object[] { LocalizedText2.ApplyColor(m_box.Level.ToString(), ColorTag.Tone9) }));
       //章节名称
        m_transform.FindChild(EncodedStringCache.LevelNamePath()).GetComponent<QMUILabelExtend>().SetText(levelName);
        // The total is the number of small levels in the chapter. For example, 6 stars out of 12
        // gives a slider value of 0.5 and the text 6, separator, 12. With zero small levels the
        // float division gives NaN or infinity rather than throwing.
        int startNum = temp_big_level_info == null ? 0 : temp_big_level_info.StarCount;
        float totalStarNum =
            QMConfigCenter.Instance.SmallLevelConfigManager.GetListSmallLevelConfByBigLevel((int)mBigLevelConf.iIPinstanceID).Count;

        m_transform.FindChild(EncodedStringCache.SliderPath()).GetComponent<UISlider>().sliderValue = (float)startNum/ totalStarNum;
        m_transform.FindChild(EncodedStringCache.ProgressValueLabelPath()).GetComponent<QMUILabelExtend>().SetText(startNum + EncodedStringCache.GetString46() + totalStarNum);
        // Both icon grids start hidden, and only the branches below turn one back on.
        m_transform.FindChild(EncodedStringCache.GridHori1Path()).gameObject.SetActive(false);
        m_transform.FindChild(EncodedStringCache.GridHori2Path()).gameObject.SetActive(false);

        // Runs from 1 up to column 1 minus moveIndex minus 1. With column 1 at 3 and moveIndex 0,
        // boxes boxIndex + 1 and + 2 get icons, but only when their State is Right or Center. With
        // moveIndex 1 there is a single pass showing grid 2 for boxIndex + 1. Any other moveIndex
        // shows no icons.
        for (int i = 1; i < boxListIndex[listIndex, 1] - moveIndex; i++)
        {
            if (moveIndex == 0)
            {
                if (m_boxList[boxIndex + i].State == Alignment.Right || m_boxList[boxIndex + i].State == Alignment.Center)
                {
                    m_transform.FindChild(EncodedStringCache.BoxPrefix() + i).gameObject.SetActive(true);
                    m_transform.FindChild(EncodedStringCache.BoxPrefix() + i + EncodedStringCache.NumSuffix()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(m_boxList[boxIndex + i].Level.ToString() + LocalizedText2.GetTextById(202215)));
                    UIEventListener.Get(m_transform.FindChild(EncodedStringCache.BoxPrefix() + i + EncodedStringCache.ScrollTransformPrefix() + i).gameObject).onClick = OnRewardClick;
                }
            }
            else if (moveIndex == 1)
            {
                m_transform.FindChild(EncodedStringCache.GridHori2Path()).gameObject.SetActive(true);
                m_transform.FindChild(EncodedStringCache.Num1Path()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(m_boxList[boxIndex + 1].Level.ToString() + LocalizedText2.GetTextById(202215)));
                UIEventListener.Get(m_transform.FindChild(EncodedStringCache.ScrollTransform2Path()).gameObject).onClick = OnRewardClick;
            }
        }
        // The breakthrough marker appears only for the last box position in the chapter, and only
        // when the row's own box has State Left.
        if (moveIndex == boxListIndex[listIndex, 1] - 1 && m_boxList[boxIndex].State == Alignment.Left)
        {
            m_transform.FindChild(EncodedStringCache.BreakThroughPath()).gameObject.SetActive(true);
        }

        // The table is repositioned after all the icon visibility changes, so hidden entries leave
        // no gaps.
        m_transform.FindChild(EncodedStringCache.GridPath()).GetComponent<UITable>().Reposition();
        //宝箱设置
        m_transform.FindChild(EncodedStringCache.BoxHasGottenPath()).gameObject.SetActive(false);
        m_transform.FindChild(EncodedStringCache.PullPath()).gameObject.SetActive(false);
        m_transform.FindChild(EncodedStringCache.CanPullPath()).gameObject.SetActive(false);
        switch (m_box.State)
        {
            case Alignment.Left: //已领取
                m_transform.FindChild(EncodedStringCache.BoxHasGottenPath()).gameObject.SetActive(true);
                break;
            case Alignment.Center: //可领取
                m_transform.FindChild(EncodedStringCache.PullPath()).gameObject.SetActive(true);
                UIEventListener.Get(m_transform.FindChild(EncodedStringCache.PullPath()).gameObject).onClick = OnPullClick;
                break;
            case Alignment.Right: //不可领取
                // When the box cannot be claimed yet, a big-level box shows the chapter button and
                // any other category shows the can-pull object instead.
                if (m_box.Category == RewardCategory.BigLevel)   //大关
                {
                    m_transform.FindChild(EncodedStringCache.ToBigLevelPath()).gameObject.SetActive(true);
                }
                else    //成长礼包
                {
                    m_transform.FindChild(EncodedStringCache.CanPullPath()).gameObject.SetActive(true);
                }
                if (type == RewardCategory.BigLevel)
                {
                    UIEventListener.Get(m_transform.FindChild(EncodedStringCache.ToBigLevelPath()).gameObject).onClick = OnBigLevelClick;
                }
                break;
        }

        //NGUI -- 宝箱list显示
        for (int i = 1; i <= 3; i++)  //3件物品
        {
            if (i <= m_box.Items.Count)
            {
                GameObject item = m_transform.FindChild(EncodedStringCache.IconPrefix() + i.ToString()).gameObject;
                item.SetActive(true);
                item.transform.FindChild(EncodedStringCache.CountTextPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(m_box.Items[i - 1].iItemCount.ToString(), ColorTag.Tone1));
                item.transform.FindChild(EncodedStringCache.IconTransformPath()).GetComponent<BackFitLabel>().repositionNow = true;
                if (type == RewardCategory.BigLevel)
                {
                    ECONOMY_RESOURCE_TYPE m_itemType = ConfigTypeConverter.ConvertResourceType(m_box.Items[i - 1].iType);
                    string colorName = QMNGUITools.GetColoredName(m_itemType, m_box.Items[i - 1].iItemId);
                    item.transform.FindChild(EncodedStringCache.NamePath()).GetComponent<QMUILabelExtend>().SetText(colorName);
                    item.transform.FindChild(EncodedStringCache.NamePath()).GetComponent<QMUILabelExtend>().effectColor = getEffectColor(i);

                }

                ECONOMY_RESOURCE_TYPE type_1 = ConfigTypeConverter.ConvertResourceType(m_box.Items[i - 1].iType);
                item.transform.FindChild(EncodedStringCache.QualityAndIconPath()).GetComponent<QuaAndIconAttach>().Init(type_1, m_box.Items[i - 1].iItemId, QuaAndIconAttach.CheckType.PREVIEW);
            }
            else
            {
                m_transform.FindChild(EncodedStringCache.IconPrefix() + i.ToString()).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// index is 1-based. The effect colour comes from the quality in the equipment or prop config,
    /// and every other type gets the fixed colour.
    /// </summary>
    private Color32 getEffectColor(int index)
    {
        if (m_box.Items[index - 1].iType == (int)GameConfig.enResourceType.Equip)
        {
            EquipConfig config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_box.Items[index - 1].iItemId);
            return QMNGUITools.GetEquipQualityEffectColor(config.Quality);
        }
        else if (m_box.Items[index - 1].iType == (int)GameConfig.enResourceType.Item)
        {
            PropConfig pConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_box.Items[index - 1].iItemId);
            return QMNGUITools.GetEquipQualityEffectColor(pConfig.Quality);
        }
        return new Color32(57, 41, 27, 255);
    }




    /// <summary>
    /// 点击进入章节
    /// </summary>
    /// <param name="go"></param>
    private void OnBigLevelClick(GameObject go)
    {
        // Progress is read again at click time. With no chapter info, notice 15007 is shown. If
        // the unlock level is above the player's level, notice 15607 shows that level. Otherwise
        // the chapter becomes the current one and the level-detail screen opens and scrolls to it.
        LevelProgress.BigLevelInfo findBigLevelInfo = GameContext.Instance().GetPlayer().GetLevelProgress().GetBigLevelInfo((uint)mBigLevelConf.iIPinstanceID);

        if (findBigLevelInfo == null)
        {
            //未解锁
            NoticeManager.Instance.PopNotice(EncodedStringCache.PveRewardWindowName(), 15007, ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
        else if (mBigLevelConf.iIUnlockLevel > GameContext.Instance().GetPlayer().GetLevel())
        {
            LocalizedText2 s = new LocalizedText2(15607, ColorTag.Tone9, new string[] { mBigLevelConf.iIUnlockLevel.ToString() });
            NoticeManager.Instance.PopNotice(EncodedStringCache.PveRewardWindowName(), s, NoticeStyle.DefaultParam);
        }
        else if (mBigLevelConf.iIUnlockLevel <= GameContext.Instance().GetPlayer().GetLevel())
        {
            // The current chapter is set before switching, so the level-detail screen opens with
            // the right chapter already set.
            GameContext.Instance().BigLevelId(mBigLevelConf.iIPinstanceID); //当前打开的章节
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.PVE_REWARD, SCREEN_TYPE.FEATURE_LEVEL_DETAIL);
            GameObject curGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.FEATURE_LEVEL_DETAIL);
            if (curGo != null)
            {
                curGo.GetComponent<PveLevelScreen>().MoveToTargetBigLevel(mBigLevelConf);
            }
        }
    }

    private void OnPullClick(GameObject go)      //领取奖励
    {

        // Clicks on boxes of any other category do nothing.
        if (m_box.Category == RewardCategory.BigLevel)
        {
            AnalyticsManager.Instance().SetDiamondSource(ClaimKind.ClanBannerBigLevel, string.Empty);
            AnalyticsManager.Instance().SetGoldSource(ChatEventKey.ClanBannerBigLevel, string.Empty);
            // Sends the chapter ID and the box position, then stores listIndex, boxIndex and
            // moveIndex in static fields of BigLevelRewardScreen.
            StarRewardRequest.SendStarReward(m_big_level_id, moveIndex);

            BigLevelRewardScreen.listIndex = listIndex;
            BigLevelRewardScreen.boxIndex = boxIndex;
            BigLevelRewardScreen.boxmoveIndex = moveIndex;
        }
    }

    private void OnRewardClick(GameObject go)    //打开宝箱
    {
        // The index is parsed from the clicked object's name, after skipping a prefix of fixed
        // length; a suffix that is not numeric throws a FormatException.
        string str_index = go.name;
        int index = int.Parse(str_index.Substring(EncodedStringCache.ScrollNamePrefix().Length));

        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.REWARD_BOX);
        GameObject curGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.REWARD_BOX);
        // The entry is the row's column 0 base plus the parsed index; for example, base 10 and
        // name suffix 2 open m_boxList[12].
        curGo.GetComponent<RewardBoxScreen>().Init(m_boxList[boxListIndex[listIndex, 0] + index]);
    }


}
