/*
 * Sets up a team-selection screen for a mine treasure fight, in either a defence mode or an attack
 * mode. Call InitDefendTeam or InitFightTeam first. Each one sets the title, the callback, the
 * mode and the blood flag, then runs Init, which fills a roster of ten heroes and nine formation
 * slots. Adding a hero puts it in a free slot of its stance group of three, and removing one
 * clears its slot. The fight button reads the slots in on-screen order, checks them and passes the
 * result to the callback as a list of integers.
 */
using System.Collections.Generic;
using UnityEngine;
using Traps;
using App.Smithy;
using Activities;
using Battle2;
using Display;
using Strings;

[System.Reflection.Obfuscation(Exclude = true)]
public class SetTreasureFightTeamScreen : SetFightListScreen
{
    //////////////////////////////////////////////////////////////////// class member.
    ////////////////////////////////////////// public

    // lable.
    public Texture mDefendTirle_texture;
    public Texture mAttackTirle_texture;

    // delegate.
    public delegate void SetTreasureFightListOver(List<int> fightList);

    ////////////////////////////////////////// private

    // data.
    private SetTreasureFightListOver mFightListOver = null;
    /// <summary>
    /// Only InitDefendTeam assigns this, so InitFightTeam keeps whatever mine ID was set before;
    /// the ID is passed to every roster and slot item.
    /// </summary>
    private int mCurMineID = 0;
    /// <summary>
    /// Read by Init and FillCurrentFightList to choose where slot contents come from, and by
    /// OnFightClick to decide on the health check and on closing.
    /// </summary>
    private FIGHT_LIST_TYPE mFightTeamType = FIGHT_LIST_TYPE.FIGHT_LIST_PVP_DEFENCE;
    /// <summary>
    /// False in defence mode and true in attack mode; it is forwarded to every roster and slot
    /// item.
    /// </summary>
    private bool mNeedShowBlood = false;

    //////////////////////////////////////////////////////////////////// class member function.
    ////////////////////////////////////////// public

    protected override void Awake()
    {
        // parent init.
        base.Awake();

        // close.
        GameObject closeButton = mTran.FindChild(EncodedStringCache.GetCloseButtonPath()).gameObject;
        // The close button always switches away from this screen through OnCloseClick, whatever
        // the mode.
        UIEventListener.Get(closeButton).onClick = OnCloseClick;
    }

    public void InitDefendTeam(int mineID, SetTreasureFightListOver parent)
    {
        UITexture title = base.transform.FindChild(EncodedStringCache.GetTitlePath()).GetComponent<UITexture>();
        title.mainTexture = mDefendTirle_texture;
        title.MakePixelPerfect();

        // init members.
        mCurMineID = mineID;
        // The callback receives the list built in OnFightClick, which holds one integer per entry
        // of the mine's stored list, with -1 marking an empty or duplicate entry.
        mFightListOver = parent;
        mNeedShowBlood = false;

        // parent.
        Init(mFightTeamType = FIGHT_LIST_TYPE.FIGHT_LIST_PVP_DEFENCE);

        base.transform.FindChild(EncodedStringCache.GetHintLabelPath()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(202180));
    }

    public void InitFightTeam(SetTreasureFightListOver callBack)
    {
        UITexture title = base.transform.FindChild(EncodedStringCache.GetTitlePath()).GetComponent<UITexture>();
        title.mainTexture = mAttackTirle_texture;
        title.MakePixelPerfect();

        // init members.
        mFightListOver = callBack;
        mNeedShowBlood = true;

        // parent.
        Init(mFightTeamType = FIGHT_LIST_TYPE.FIGHT_LIST_PVP);

        base.transform.FindChild(EncodedStringCache.GetHintLabelPath()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(13732));
    }

    ////////////////////////////////////////// protected

    protected override void Init(FIGHT_LIST_TYPE fightListType)
    {
        // Defence mode rebuilds the current list from the mine's stored indices; attack mode
        // leaves that to the base class. Any other type is only logged.
        if (fightListType == FIGHT_LIST_TYPE.FIGHT_LIST_PVP_DEFENCE)
        {
            // set fight count.
            mFightCount = 5;
            
            // Fill fight team.
            mCurrentFightList.Clear();
            List<int> fightIndex = MineTreasureManager.GetFightIndexList(mCurMineID);
            for (int i = 0; i < fightIndex.Count; ++i)
            {
                // Negative stored indices and indices with no matching hero are skipped. For
                // example, the stored list [3, -1, 8] gives [3, 8] when both heroes exist.
                if (fightIndex[i] >= 0 &&
                    GameContext.GetInstance().GetAllSoldierInfoColl().GetSoldierInfo((FIGHT_EQUIP_INDEX)fightIndex[i]) != null)
                {
                    mCurrentFightList.Add((FIGHT_EQUIP_INDEX)fightIndex[i]);
                }
            }

            // set panel.
			mCenter.GetComponent<UIAnchor>().enabled = false;
            // The anchor is turned off first so that it does not override this manual local
            // position.
            mCenter.localPosition = new Vector3(10000.0f, 0.0f, 0.0f);

            Init();
            
            // re set pos and size.
            EndLogic();
        }
        else if (fightListType == FIGHT_LIST_TYPE.FIGHT_LIST_PVP)
        {
            // parent.
            base.Init(fightListType);

            // re set pos and size.
            EndLogic();
        }
        else
        {
            UnityMiddleWare.LogError(EncodedStringCache.GetFightListTypeErrorText() + fightListType);
        }
    }
    protected override void FillAllFightList()
    {
        // A leftover SpringPanel is destroyed before the panel's position and clip range are
        // reset, so the panel starts from the stored values.
        SpringPanel SP = mPanel.GetComponent<SpringPanel>();


        if (SP != null)
        {
            GameObject.DestroyImmediate(SP);
        }

        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;

        // clear.
        mAllTeamItemList.Clear();

        // fill.
        Transform soldierPanel = mTran.FindChild(EncodedStringCache.GetSoldierPanelPath());
        // Ten roster items, numbered 0 to 9, are always set up. Items past the end of the view
        // list get a null hero.
        for (int i = 0; i <= 9; ++i)
        {
            // get transform.
            Transform soldierItem = soldierPanel.FindChild(EncodedStringCache.GetItemNamePrefix() + i.ToString());
            FIGHT_EQUIP_INDEX index = (FIGHT_EQUIP_INDEX)i;
            TreasureAllFightSoldierItem item = UnityMiddleWare.AddOnlyComponent<TreasureAllFightSoldierItem>(soldierItem.gameObject);

            Hero soldierInfo = null;
            if (i < mCurrentViewSoldierList.Count)
            {
                soldierInfo = mCurrentViewSoldierList[i];
                FIGHT_EQUIP_INDEX fightIndex = FIGHT_EQUIP_INDEX.UNKNOWN;
                GameContext.GetInstance().GetAllSoldierInfoColl().IsInLineUp(soldierInfo, ref fightIndex);
                // Only heroes that are already in the lineup are registered under their fight
                // index, so that they can be looked up later.
                if (fightIndex != FIGHT_EQUIP_INDEX.UNKNOWN)
                {
                    mAllTeamItemList.Add(fightIndex, item as AllFightSoldierItem);
                }
            }
            item.Init(soldierInfo, this, index, mCurMineID, mNeedShowBlood);
        }
    }
    protected override void FillCurrentFightList()
    {
        mCurrentFightItemList.Clear();

        Transform currentSoldierPanel = mTran.FindChild(EncodedStringCache.GetCurrentSoldierPanelPath());
        // Nine formation slots, numbered 0 to 8. In defence mode a slot's index comes from the
        // mine's stored team; in attack mode both index and hero come from the current lineup of
        // mCurrentFightListType.
        for (int i = 0; i <= 8; ++i)
        {
            // get transform.
            Transform currentSoldierItem = currentSoldierPanel.FindChild(EncodedStringCache.GetItemNamePrefix() + i.ToString());
            TreasureCurrentFightSoldierItem item = UnityMiddleWare.AddOnlyComponent<TreasureCurrentFightSoldierItem>(currentSoldierItem.gameObject);
            FormationSlot index = (FormationSlot)i;

            FIGHT_EQUIP_INDEX fightIndex = FIGHT_EQUIP_INDEX.UNKNOWN;

            if (mFightTeamType == FIGHT_LIST_TYPE.FIGHT_LIST_PVP_DEFENCE)
            {
                fightIndex = MineTreasureManager.GetFightEquipIndex(mCurMineID, index);
            }
            else if (mFightTeamType == FIGHT_LIST_TYPE.FIGHT_LIST_PVP)
            {
                fightIndex = GameContext.GetInstance().GetAllSoldierInfoColl().GetFightEquipIndex(mCurrentFightListType, index);
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.GetFightListTypeErrorText() + mFightTeamType);
            }
           
            Hero soldierInfo = null;
            if (mFightTeamType == FIGHT_LIST_TYPE.FIGHT_LIST_PVP_DEFENCE)
            {
                soldierInfo = GameContext.GetInstance().GetAllSoldierInfoColl().GetSoldierInfo(fightIndex);
            }
            else
            {
                soldierInfo = GameContext.GetInstance().GetAllSoldierInfoColl().GetFightHero(mCurrentFightListType, index);
            }

            item.Init(fightIndex, soldierInfo, this, mNeedShowBlood, mCurMineID);
            mCurrentFightItemList.Add(item as PveCurrentTeamItem);
        }
    }

    protected override void SetCurrentFightListSoidier(FIGHT_EQUIP_INDEX fightIndex, bool isAdd)
    {
        if (isAdd)
        {
            // Sorting puts the slots in on-screen order, so that each stance group is a run of
            // three consecutive entries.
            mCurrentFightItemList.Sort(CompareTeamItem);
            // find.
            Hero soldierinfo = GameContext.GetInstance().GetAllSoldierInfoColl().GetSoldierInfo(fightIndex);
            // set group.
            int startIndex = 0;
            if (soldierinfo != null)
            {
                // The stance picks a block of three slots. For example, PvpStance 2 gives a start
                // index of 3, so slots 3, 4 and 5 are checked. A hero that cannot be found uses
                // slots 0 to 2.
                startIndex = (soldierinfo.Config().PvpStance - 1) * 3;
            }

            bool isOver = false;
            for (int i = startIndex; i < (startIndex + 3); ++i)
            {
                if (i < mCurrentFightItemList.Count)
                {
                    // The first slot in the block that has no index or no hero takes the new hero.
                    // The hero is added to the current list only when a slot is found.
                    if (mCurrentFightItemList[i].FightIndex == FIGHT_EQUIP_INDEX.UNKNOWN || mCurrentFightItemList[i].GetSoldier() == null)
                    {
                        mCurrentFightList.Add(fightIndex);
                        mCurrentFightItemList[i].Init(fightIndex, soldierinfo, this);
                        isOver = true;
                        break;
                    }
                }
            }
            if (!isOver)
            {
                // Every slot in the stance block is taken, so a notice is shown and the hero is
                // not added.
                NoticeManager.Instance.PopNotice("", LocalizedText2.GetTextById(202179),
                    ColorTag.Tone9, NoticeStyle.DefaultParam);
            }
        }
        else
        {
            mCurrentFightList.Remove(fightIndex);

            for (int i = 0; i < mCurrentFightItemList.Count; ++i)
            {
                // Only the first slot that holds this index is cleared.
                if (mCurrentFightItemList[i].FightIndex == fightIndex)
                {
                    mCurrentFightItemList[i].Init(
                        FIGHT_EQUIP_INDEX.UNKNOWN,
                        null,
                        this);
                    break;
                }
            }
        }
        // The base class runs after this for both adding and removing.
        base.SetCurrentFightListSoidier(fightIndex, isAdd);
    }
    protected override void OnFightClick(GameObject go)
    {
        mCurrentFightItemList.Sort(CompareTeamItem);
        // The mine's stored list sets how many entries the result has. A sorted slot at the same
        // position replaces each stored value, and stored values past the ninth slot are kept.
        List<int> pveFightIndex = MineTreasureManager.GetFightIndexList(mCurMineID);
        List<int> fightInfo = new List<int>();
        for (int i = 0; i < pveFightIndex.Count; ++i)
        {
            int index = pveFightIndex[i];
            if (i < mCurrentFightItemList.Count)
            {
                FIGHT_EQUIP_INDEX temp = mCurrentFightItemList[i].FightIndex;
                if ((int)temp != index)
                {
                    index = (int)temp;
                }
            }
            // A hero that appears again becomes -1. For example, slots that give [4, 4, 7] produce
            // [4, -1, 7].
            if (index != -1 && fightInfo.Contains(index))
            {
                fightInfo.Add(-1);
            }
            else
            {
                fightInfo.Add(index);
            }
        }

        // check has fightIndex.
        bool hasAnyOne = false;
        if (fightInfo != null)
        {
            for (int i = 0; i < fightInfo.Count; ++i)
            {
                if (fightInfo[i] != -1)
                {
                    hasAnyOne = true;
                    break;
                }
            }
        }
        // If every entry is -1, a notice is shown and no callback is made.
        if (!hasAnyOne)
        {
            // no fightIndex.
            NoticeManager.Instance.PopNotice("", 17774, ColorTag.Tone1, NoticeStyle.DefaultParam);
            return;
        }
        // In attack mode every chosen hero must have a DefenseBonusRate above zero, or the
        // callback is blocked.
        if (mFightTeamType == FIGHT_LIST_TYPE.FIGHT_LIST_PVP)
        {
            bool isAlive = true;
            if (fightInfo != null)
            {
                for (int i = 0; i < fightInfo.Count; ++i)
                {
                    if (fightInfo[i] != -1)
                    {
                        Hero sInfo = GameContext.GetInstance().GetAllSoldierInfoColl().GetSoldierInfo((FIGHT_EQUIP_INDEX)fightInfo[i]);
                        if (sInfo.DefenseBonusRate() <= 0.0f)
                        {
                            isAlive = false;
                            break;
                        }
                    }
                }
            }

            if (!isAlive)
            {
                // no fightIndex.
                NoticeManager.Instance.PopNotice("", 17775, ColorTag.Tone1, NoticeStyle.DefaultParam);
                return;
            }
        }

        if (mFightListOver != null)
        {
            mFightListOver(fightInfo);
        }
        // Defence mode closes the screen after the callback; attack mode leaves it open.
        if (mFightTeamType != FIGHT_LIST_TYPE.FIGHT_LIST_PVP)
        {
            OnCloseClick(null);
        }
    }

    private void OnCloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SET_TREASURE_FIGHT, SCREEN_TYPE.INVALID);
    }

    /// <summary>
    /// Orders slots by x descending, then by y descending, using positions truncated to whole
    /// numbers. For example, slots at (200, 0), (0, 100) and (0, -100) sort in that order: the
    /// rightmost column comes first, and each column runs from top to bottom.
    /// </summary>
    protected override int CompareTeamItem(PveCurrentTeamItem left, PveCurrentTeamItem right)
    {
        if ((int)left.transform.localPosition.x > (int)right.transform.localPosition.x)
        {
            return -1;
        }
        else if ((int)left.transform.localPosition.x < (int)right.transform.localPosition.x)
        {
            return 1;
        }
        else if ((int)left.transform.localPosition.y < (int)right.transform.localPosition.y)
        {
            return 1;
        }
        else if ((int)left.transform.localPosition.y > (int)right.transform.localPosition.y)
        {
            return -1;
        }
        return 0;
    }
    //////////////////////////////////////////////////////////////////// class member function.
}
