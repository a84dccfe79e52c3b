/*
 * Lets the player pick which heroes go into the lineup for one battle mode. Init(type) sets the
 * lineup size and loads the saved slot indices, then Init() resets the race filter and fills the
 * hero grid, the top text and the power total. Tag buttons call OnTagClick, which rebuilds the
 * filtered list and then the grid. Clicking a grid item goes through OnAllTeamItemClick, which
 * applies the size limits before SetCurrentFightListSoidier toggles the item. Lineup items are
 * swapped by dragging: SetCureetDragTransfrom starts a drag and OnDragCheck finishes it.
 * FillCurrentFightList, OnFightClick and CompareTeamItem are empty in this class.
 */
using UnityEngine;
using System.Collections.Generic;
using Battle2;
using Display;
using Strings;
using Traps;
using App.Smithy;
using System.Reflection;

[Obfuscation(Exclude = true)]
public class SetFightListScreen : BaseUI
{
    /// <summary>
    /// Callback type with no arguments, used for the team-change-over and close-screen delegate
    /// fields below.
    /// </summary>
    public delegate void ChangeCurrentTeamOver();
    protected const string TEAM_ITEM_NAME = "fight_";
    protected Transform mTran;
    protected SetFightListScreen.ChangeCurrentTeamOver mOnChangeTeamOver;
    protected SetFightListScreen.ChangeCurrentTeamOver mOnCloseScreenDeleagte;
    /// <summary>
    /// One button per race, filled in Awake; OnTagClick passes the chosen race to each button.
    /// </summary>
    private List<SetFightTagBtn> mTagList = new List<SetFightTagBtn>();
    protected FIGHT_LIST_TYPE mCurrentFightListType = FIGHT_LIST_TYPE.UNKNOWN;
    /// <summary>
    /// Slot indices of the heroes in the lineup; IsSelect, the click rules and the power total all
    /// read this list.
    /// </summary>
    protected List<FIGHT_EQUIP_INDEX> mCurrentFightList = new List<FIGHT_EQUIP_INDEX>();
    /// <summary>
    /// Heroes shown in the grid, in display order. With no race filter it holds one entry per slot,
    /// null for an empty slot.
    /// </summary>
    protected List<Hero> mCurrentViewSoldierList = new List<Hero>();
    /// <summary>
    /// Maps a hero's slot index to its grid item. It is rebuilt on each FillAllFightList, so it
    /// covers only heroes visible under the current filter.
    /// </summary>
    protected Dictionary<FIGHT_EQUIP_INDEX, AllFightSoldierItem> mAllTeamItemList = new Dictionary<FIGHT_EQUIP_INDEX, AllFightSoldierItem>();
    /// <summary>
    /// The lineup items that OnDragCheck searches for a drop target.
    /// </summary>
    protected List<PveCurrentTeamItem> mCurrentFightItemList = new List<PveCurrentTeamItem>();
    /// <summary>
    /// Upper limit on the lineup size (4, 5 or 8), set by Init(type).
    /// </summary>
    protected int mFightCount;
    protected Transform mPanel;
    protected Transform mCenter;
    protected Vector3 mPanelPosition = Vector3.zero;
    protected Vector4 mPanelRange = Vector4.zero;
    /// <summary>
    /// Cleared by Init and on relogin.
    /// </summary>
    protected bool mIsChange;

    protected virtual void Awake()
    {
        mTran = transform;

        mTagList.Clear();
        // One tag button for each race from INVALID ("all") to EVIL. Children are named by prefix
        // plus the enum value.
        for (int i = (int)SOLDIER_RACE.INVALID; i <= (int)SOLDIER_RACE.EVIL; i++)
        {
            // Each tag child must exist; a missing one gives a null transform, and the next line
            // then throws.
            Transform tagBtn = mTran.FindChild(EncodedStringCache.GetTagPrefix() + i.ToString());
            SetFightTagBtn btn = UnityMiddleWare.AddOnlyComponent<SetFightTagBtn>(tagBtn.gameObject);
            SOLDIER_RACE soldierRace = (SOLDIER_RACE)i;
            btn.Init(soldierRace, this);
            mTagList.Add(btn);
        }

        mPanel = mTran.FindChild(EncodedStringCache.GetAllTeamPanelName());
        // The panel's starting offset and clip range are saved so FillAllFightList can undo any
        // scroll.
        mPanelPosition = mPanel.localPosition;
        mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;

        mCenter = mTran.FindChild(EncodedStringCache.GetCenterName());
    }

    /// <summary>
    /// Nothing runs on enable or disable in this class; the screen is set up through Init(type).
    /// </summary>
    protected override void LogicOnEnable()
    {

    }

    protected override void LogicOnDisable()
    {
    }

    protected override void ReloginRefresh()
    {
        // Only this flag is reset on relogin; the lineup and the grid keep their state.
        mIsChange = false;
    }

    protected virtual void Init(FIGHT_LIST_TYPE fightListType)
    {
        mCurrentFightListType = fightListType;
        // The size of the lineup depends on the mode: 5 for these modes, 8 for assembly and mine,
        // and 4 otherwise. OnAllTeamItemClick relies on 4 to choose its full-lineup message.
        if (mCurrentFightListType == FIGHT_LIST_TYPE.PVE_STORY_1||
            mCurrentFightListType == FIGHT_LIST_TYPE.PVE_SOUL_PEAK||
            mCurrentFightListType == FIGHT_LIST_TYPE.COUNTERPART_ATTACK_DEFEND||
            mCurrentFightListType == FIGHT_LIST_TYPE.MESSY_CITY_ATTACK_DEFEND||
            mCurrentFightListType == FIGHT_LIST_TYPE.HONGMENG_ATTACK_DEFEND||
            mCurrentFightListType == FIGHT_LIST_TYPE.STARSEA_ATTACK_DEFEND )
        {
            mFightCount = 5;
        }
        else if(mCurrentFightListType == FIGHT_LIST_TYPE.ASSEMBLY_ATTACK_DEFEND||
            mCurrentFightListType == FIGHT_LIST_TYPE.PVE_MINE_ATTACK_DEFEND)
        {
            mFightCount=8;
        }
        else
        {
            mFightCount = 4;
        }

        mCurrentFightList.Clear();
        // Slot numbers as ints. For example, [2,-1,7] with no hero in slot 7 leaves only slot 2 in
        // mCurrentFightList.
        var currentList = GameContext.GetInstance().GetUser().GetFightIndexList(mCurrentFightListType);
        for (int i = 0; i < currentList.Count; i++)
        {
            // Drops negative slot indices and slots whose hero is gone, so the lineup holds only
            // real heroes.
            if (currentList[i] >= (int)FIGHT_EQUIP_INDEX.FIRST &&
                    GameContext.GetInstance().GetUser().GetSoldier((FIGHT_EQUIP_INDEX)currentList[i]) != null)
            {
                mCurrentFightList.Add((FIGHT_EQUIP_INDEX)currentList[i]);
            }
        }

        // The centre is parked off-screen with its anchor disabled while it is rebuilt; Init
        // re-enables the anchor to snap it back.
        mCenter.GetComponent<UIAnchor>().enabled = false;
        mCenter.localPosition = new Vector3(10000f, 0f, 0f);

        Init();
    }

    /// <summary>
    /// When this is called without Init(type), mFightCount and mCurrentFightList keep the values
    /// set by the last Init(type).
    /// </summary>
    protected virtual void Init()
    {

        // Resets the filter to all races before filling the panes.
        OnTagClick(SOLDIER_RACE.INVALID);
        // The lineup must be loaded before FillFightPower, which sums the heroes in
        // mCurrentFightList.
        FillCurrentFightList();
        FillFightMessageList();
        FillFightPower();
        mCenter.GetComponent<UIAnchor>().enabled = true;
        mIsChange = false;
    }

    protected virtual void FillFightMessageList()
    {
        Transform topTran = mTran.FindChild(EncodedStringCache.GetTopName());

        Transform fightBtnTran = topTran.FindChild(EncodedStringCache.GetFightButtonName());
        // Story mode gets a green button with text 202180. Every other mode gets a red one with
        // 13732, with an outline colour to match.
        if (mCurrentFightListType == FIGHT_LIST_TYPE.PVE_STORY_1)
        {
            fightBtnTran.FindChild(EncodedStringCache.GetBackgroundName()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetGreenButtonSprite();
            fightBtnTran.FindChild(EncodedStringCache.GetLabelName()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202180));
            fightBtnTran.FindChild(EncodedStringCache.GetLabelName()).GetComponent<QMUILabelExtend>().effectColor = new Color32(23, 72, 43, 255);
        }
        else
        {
            fightBtnTran.FindChild(EncodedStringCache.GetBackgroundName()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetRedButtonSprite();
            fightBtnTran.FindChild(EncodedStringCache.GetLabelName()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13732));
            fightBtnTran.FindChild(EncodedStringCache.GetLabelName()).GetComponent<QMUILabelExtend>().effectColor = new Color32(114, 23, 17, 255);
        }
        // Assigning onClick replaces any earlier handler, so repeated Init calls never stack
        // clicks.
        UIEventListener.Get(fightBtnTran.gameObject).onClick = OnFightClick;

        Transform messageTran = topTran.FindChild(EncodedStringCache.GetMessageName());
        // These four text lines are the same in every mode.
        messageTran.FindChild(EncodedStringCache.GetMessageLine1Name()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13728, ColorTag.Tone12));
        messageTran.FindChild(EncodedStringCache.GetMessageLine2Name()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(150181, ColorTag.Tone12));
        messageTran.FindChild(EncodedStringCache.GetMessageLine3Name()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13730, ColorTag.Tone12));
        messageTran.FindChild(EncodedStringCache.GetMessageLine4Name()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(150183, ColorTag.Tone22));
    }


    protected virtual void FillCurrentFightList()
    {

    }

    /// <summary>
    /// Each tag updates its own state first; then the list and the grid are rebuilt for the race.
    /// </summary>
    public virtual void OnTagClick(SOLDIER_RACE soldierRace)
    {
        for (int i = 0; i < mTagList.Count; i++)
        {
            mTagList[i].OnTagClick(soldierRace);
        }
        mCurrentViewSoldierList.Clear();
        int j = 0;
        FIGHT_EQUIP_INDEX equipIndex;
        Hero fightSoldier;
        // Walks the slots 0 to TENTH. With no race filter, empty slots are added as null so
        // positions stay aligned; with a filter, only matching heroes are kept.
        for (equipIndex = (FIGHT_EQUIP_INDEX)j, fightSoldier = null; j <= (int)FIGHT_EQUIP_INDEX.TENTH; j++, equipIndex = (FIGHT_EQUIP_INDEX)j)
        {
            fightSoldier = GameContext.GetInstance().GetUser().GetSoldier(equipIndex);
            if (soldierRace == SOLDIER_RACE.INVALID)
            {
                mCurrentViewSoldierList.Add(fightSoldier);
            }
            else
            {
                if (fightSoldier != null && fightSoldier.Config().Race == soldierRace)
                {
                    mCurrentViewSoldierList.Add(fightSoldier);
                }
            }
        }

        FillAllFightList();
    }

    protected virtual void FillAllFightList()
    {
        //刷新界面之前要停止界面震动，否则界面在刷新完成震动复位后会再次震动
        SpringPanel sping = mPanel.GetComponent<SpringPanel>();
        if (sping != null)
        {
            // DestroyImmediate removes the spring at once rather than at the end of the frame,
            // before the saved position is restored.
            DestroyImmediate(sping);
        }
        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;

        mAllTeamItemList.Clear();
        // The same child as mPanel, looked up again by name.
        Transform allTeamList = mTran.FindChild(EncodedStringCache.GetAllTeamPanelName());
        for (int i = 0; i <= (int)FIGHT_EQUIP_INDEX.TENTH; i++)
        {
            Transform fightItemTran = allTeamList.FindChild(EncodedStringCache.GetFightItemPrefix() + i.ToString());
            FIGHT_EQUIP_INDEX equipIndex = (FIGHT_EQUIP_INDEX)i;
            AllFightSoldierItem item = UnityMiddleWare.AddOnlyComponent<AllFightSoldierItem>(fightItemTran.gameObject);
            Hero soldier = null;
            // Items past the filtered count are initialised with a null hero. Only heroes that are
            // in a slot get a dictionary entry, keyed by their slot index.
            if (i < mCurrentViewSoldierList.Count)
            {
                soldier = mCurrentViewSoldierList[i];
                FIGHT_EQUIP_INDEX fightIndex = FIGHT_EQUIP_INDEX.UNKNOWN;
                // The slot comes back through ref. The starting value UNKNOWN is what the check
                // below treats as "not in a slot".
                GameContext.GetInstance().GetUser().GetFightListinFightListIndex(soldier, ref fightIndex);
                if (fightIndex != FIGHT_EQUIP_INDEX.UNKNOWN)
                {
                    // Dictionary.Add throws on a repeated key, so each visible hero must report a
                    // different slot.
                    mAllTeamItemList.Add(fightIndex, item);
                }
            }

            // Every item is re-initialised, including those that get no hero (null).
            item.Init(soldier, this);
        }
    }

    /// <summary>
    /// Clicking a selected hero removes it, but the last one cannot be removed. Clicking an
    /// unselected hero adds it unless the lineup is already at mFightCount.
    /// </summary>
    public void OnAllTeamItemClick(Hero soldier)
    {
        // Clicks on items with no hero are ignored.
        if (soldier != null)
        {
            FIGHT_EQUIP_INDEX fightIndex = FIGHT_EQUIP_INDEX.UNKNOWN;
            GameContext.GetInstance().GetUser().GetFightListinFightListIndex(soldier, ref fightIndex);
            if (mCurrentFightList.Contains(fightIndex))
            {
                if (mCurrentFightList.Count <= 1)
                {
                    NoticeManager.Instance.PopNotice(string.Empty, 150184, ColorTag.Tone9, NoticeStyle.DefaultParam);
                }
                else
                {
                    SetCurrentFightListSoidier(fightIndex, false);
                }
            }
            else if (mCurrentFightList.Count >= mFightCount)
            {
                // For example, with mFightCount 8 and eight heroes chosen, clicking another shows
                // 150189; 150185 appears only in the 4-hero modes.
                if (mFightCount == 4)
                {
                    NoticeManager.Instance.PopNotice(string.Empty, 150185, ColorTag.Tone9, NoticeStyle.DefaultParam);
                }
                else
                {
                    NoticeManager.Instance.PopNotice(string.Empty, 150189, ColorTag.Tone9, NoticeStyle.DefaultParam);
                }
            }
            else
            {
                SetCurrentFightListSoidier(fightIndex, true);
            }
        }
    }

    /// <summary>
    /// Returns true at the first lineup hero of the race. Slots with no hero are skipped, and an
    /// empty lineup gives false.
    /// </summary>
    bool CurrentFightListHaveThisRaceSoldier(SOLDIER_RACE race)
    {
        for (int i = 0; i < mCurrentFightList.Count; i++)
        {
            Hero soldier = GameContext.GetInstance().GetUser().GetSoldier(mCurrentFightList[i]);
            if (soldier != null && soldier.Config().Race == race)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The base version only toggles the matching item and updates the total; isAdd is left to
    /// subclasses.
    /// </summary>
    protected virtual void SetCurrentFightListSoidier(FIGHT_EQUIP_INDEX fightIndex, bool isAdd)
    {
        // If the slot's item is filtered out of the grid, no item is toggled, but the total is
        // still refreshed.
        if (mAllTeamItemList.ContainsKey(fightIndex))
        {
            mAllTeamItemList[fightIndex].OnFightClick();
        }

        FillFightPower();
    }

    /// <summary>
    /// Returns true only for a hero that has a slot and whose slot is in the lineup; null gives
    /// false.
    /// </summary>
    public bool IsSelect(Hero soldier)
    {
        if (soldier == null)
        {
            return false;
        }

        FIGHT_EQUIP_INDEX fightIndex = FIGHT_EQUIP_INDEX.UNKNOWN;
        GameContext.GetInstance().GetUser().GetFightListinFightListIndex(soldier, ref fightIndex);
        if (fightIndex != FIGHT_EQUIP_INDEX.UNKNOWN)
        {
            return mCurrentFightList.Contains(fightIndex);
        }
        return false;
    }

    private Transform CurrentDragTransform;
    private Vector3 mCurrentDragStartPositon = Vector3.zero;
    private Vector3 CurrentDragTargetPosition = Vector3.zero;
    private Transform mCurrentDragTargetTransform;
    /// <summary>
    /// Starts a drag. The target begins as the dragged item itself at its start position, so a
    /// release with nothing nearby tweens it back to where it began.
    /// </summary>
    public void SetCureetDragTransfrom(Transform tran)
    {
        mIsPress = true;
        CurrentDragTransform = tran;
        mCurrentDragStartPositon = tran.localPosition;
        CurrentDragTargetPosition = mCurrentDragStartPositon;
        mCurrentDragTargetTransform = tran;
    }

    public bool IsMove;
    bool mIsPress = false;
    /// <summary>
    /// On release, snaps the dragged item onto the last other item found within 100 units and
    /// tweens that item back to the drag start, swapping the two. IsMove stays true until the
    /// dragged item's tween finishes.
    /// </summary>
    public void OnDragCheck()
    {
        if (mIsPress)
        {
            for (int i = 0; i < mCurrentFightItemList.Count; i++)
            {
                Transform trans = mCurrentFightItemList[i].transform;
                // Distance is measured from the dragged item's current position. For example,
                // dropping it 60 units from another item snaps it there; at 120 units it goes back
                // to its start.
                if (CurrentDragTransform != trans && mCurrentDragTargetTransform != trans)
                {
                    if (Vector3.Distance(trans.localPosition, CurrentDragTransform.localPosition) < 100f)
                    {
                        CurrentDragTargetPosition = trans.localPosition;
                        mCurrentDragTargetTransform = trans;
                    }
                }
            }

            IsMove = true;
            // Only a different target is sent back to the drag start; otherwise only the dragged
            // item moves.
            if (mCurrentDragTargetTransform != CurrentDragTransform)
            {
                TweenPosition.Begin(mCurrentDragTargetTransform.gameObject, 0.1f, mCurrentDragStartPositon);
            }
            TweenPosition tp = TweenPosition.Begin(CurrentDragTransform.gameObject, 0.1f, CurrentDragTargetPosition);
            // Assigning onFinished replaces any earlier handler, so IsMove clears once, when this
            // tween ends.
            tp.onFinished = OnTpFinished;
        }
        // Cleared on every call, so a second OnDragCheck without a new SetCureetDragTransfrom does
        // nothing.
        mIsPress = false;
    }

    void OnTpFinished(UITweener tween)
    {
        IsMove = false;
    }

    /// <summary>
    /// Sums the power of the selected heroes and shows the count as "label + n + separator + max",
    /// e.g. 3 of 5.
    /// </summary>
    private void FillFightPower()
    {
        int fightPower = 0;
        for (int i = 0; i < mCurrentFightList.Count; i++)
        {
            Hero fightSoldier = GameContext.GetInstance().GetUser().GetSoldier(mCurrentFightList[i]);
            if (fightSoldier != null)
            {
                // Slots whose hero is gone add nothing to the total.
                fightPower += fightSoldier.Power();
            }
        }

        // The total and the count label are looked up by name on every call.
        UISpriteNumberGroup number = mTran.FindChild(EncodedStringCache.GetTotalPowerName()).GetComponent<UISpriteNumberGroup>();
        number.Text = fightPower.ToString();

        QMUILabelExtend num = mTran.FindChild(EncodedStringCache.GetCountName()).GetComponent<QMUILabelExtend>();
        num.SetText(new LocalizedText2(LocalizedText2.GetTextById( 202184) + mCurrentFightList.Count.ToString() + EncodedStringCache.GetString46() + mFightCount.ToString()));
    }

    /// <summary>
    /// Returns 0, so all items compare equal in this class.
    /// </summary>
    protected virtual int CompareTeamItem(PveCurrentTeamItem left, PveCurrentTeamItem right)
    {
        return 0;
    }

    /// <summary>
    /// The fight button does nothing in this class.
    /// </summary>
    protected virtual void OnFightClick(GameObject go)
    {

    }
}
