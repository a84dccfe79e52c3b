/*
 * Runs the team panel. On enable it registers for the team-adjust reply, shows the user's fight
 * power, snapshots the fight list of soldier ids, builds one ScreenTeamItem per slot from FIRST to
 * TENTH, and records the active bonds. Item clicks, server replies and horizontal swipes each move
 * a focus marker over a slot and report that slot to the HeroTeamScreen parent. FillFightPower
 * updates the shown number and starts a coroutine that announces newly active bonds and then the
 * fight power change. mFightSoldiers, mOldFightPower and mBondNameIdList hold the previous state
 * these announcements and focus changes are diffed against.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using Display;
using Battle2;
using Strings;
using Traps;
using App.Smithy;

[Obfuscation(Exclude = true)]
public class ScreenTeamMessage : MonoBehaviour
{
    protected const string TEAM_ITEM_NAME = "fight_";
    /// <summary>
    /// Soldier id that marks an empty slot in the fight list.
    /// </summary>
    const int INVALID_USER_SOLDIER_ID = -1;

    public HeroTeamScreen mParent;
    protected Transform mTran;
    /// <summary>
    /// Marker placed over the focused slot at that item's x and y, with z fixed at -12.
    /// </summary>
    private Transform mFocus;
    protected List<ScreenTeamItem> mTeamFightList = new List<ScreenTeamItem>();
    /// <summary>
    /// Last fight power shown. A value of 0 suppresses the fight power notice in BondFlyWord.
    /// </summary>
    int mOldFightPower;
    /// <summary>
    /// Snapshot of the fight list, one soldier id per slot, compared with the new list in
    /// ChangeTeamSuccess to find which slot changed.
    /// </summary>
    private List<int> mFightSoldiers = new List<int>();
    /// <summary>
    /// Currently focused slot; reset to FIRST on each enable and moved by clicks, replies and
    /// swipes.
    /// </summary>
    private FIGHT_EQUIP_INDEX mFightIndex = FIGHT_EQUIP_INDEX.UNKNOWN;
    private UIDragablePanelExtend mTeamPanel;
    /// <summary>
    /// Horizontal drag distance accumulated since the last press or release.
    /// </summary>
    private float mDis;

    void Awake()
    {
        mTran = transform;
        mFocus = mTran.FindChild(EncodedStringCache.GetFocusName());
        mTeamPanel = mTran.FindChild(EncodedStringCache.GetTeamListName())
            .GetComponent<UIDragablePanelExtend>();

        // The drag area is found two levels above this panel, so Awake depends on that hierarchy;
        // a missing child throws here.
        UIEventListener.Get(mTran.parent.parent.FindChild(EncodedStringCache.GetDragAreaName()).gameObject).onDrag = OnScreenDrag;
        UIEventListener.Get(mTran.parent.parent.FindChild(EncodedStringCache.GetDragAreaName()).gameObject).onPress = OnScreenPress;
    }

    void OnEnable()
    {
        // Registered on enable and removed on disable, so replies arriving while the panel is
        // hidden are not handled.
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.TEAM_ADJUST_S2C, ChangeTeamSuccess);

        // Focus restarts at FIRST, although the marker itself is not moved here.
        mFightIndex = FIGHT_EQUIP_INDEX.FIRST;
        mOldFightPower = 0;

        UISpriteNumberGroup number = mTran.FindChild(EncodedStringCache.GetFightPowerName()).GetComponent<UISpriteNumberGroup>();
        number.Text = GameContext.GetInstance().GetUser().FightPower().ToString();

        mOldFightPower = GameContext.GetInstance().GetUser().FightPower();

        mFightSoldiers.Clear();
        mFightSoldiers.AddRange(GameContext.GetInstance().GetUser().GetFightEquipList());
        // Rebuilds every slot item from the current user data.
        FillTeamList();

        // Baseline for BondFlyWord, so bonds already active when the panel opens are not
        // announced.
        mBondNameIdList = GetAllBondActiveNameList();
    }

    void OnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.TEAM_ADJUST_S2C, ChangeTeamSuccess);
    }

    /// <summary>
    /// On success (result 0), focuses the slot that went from empty to filled; otherwise it keeps
    /// the current focus. The snapshot is then retaken. A slot past the end of the snapshot counts
    /// as changed and as empty before.
    /// </summary>
    void ChangeTeamSuccess(int result, object obj)
    {
        // A non-zero result leaves both focus and snapshot untouched.
        if (result == 0)
        {
            bool isSlotFilled = false;
            bool isTeamChanged = false;
            FIGHT_EQUIP_INDEX fightIndex = FIGHT_EQUIP_INDEX.UNKNOWN;
            List<int> sendSoldiers = GameContext.GetInstance().GetUser().GetFightEquipList();
            // When several slots went from empty to filled, the last one wins: if slots 2 and 5
            // were both filled, focus goes to 5.
            for (int i = 0; i < sendSoldiers.Count; i++)
            {
                if (i >= mFightSoldiers.Count || sendSoldiers[i] != mFightSoldiers[i])
                {
                    isTeamChanged = true;

                }

                if (sendSoldiers[i] != INVALID_USER_SOLDIER_ID && (i >= mFightSoldiers.Count || mFightSoldiers[i] == INVALID_USER_SOLDIER_ID))
                {
                    fightIndex = (FIGHT_EQUIP_INDEX)i;
                    isSlotFilled = true;
                }
            }

            if (isTeamChanged)
            {
                if (isSlotFilled)
                {
                    OnFightItemClick(fightIndex);
                    if (fightIndex != FIGHT_EQUIP_INDEX.UNKNOWN)
                    {
                        // Only the focused item is refreshed; the other items keep their current
                        // display.
                        mTeamFightList[(int)fightIndex].Refresh();
                    }
                }
                else
                {
                    OnFightItemClick(mFightIndex);
                    if (mFightIndex != FIGHT_EQUIP_INDEX.UNKNOWN)
                    {
                        mTeamFightList[(int)mFightIndex].Refresh();
                    }
                }
            }

            // The snapshot is retaken after every successful reply, changed or not.
            mFightSoldiers.Clear();
            mFightSoldiers.AddRange(GameContext.GetInstance().GetUser().GetFightEquipList());
        }
    }

    /// <summary>
    /// Bond name ids active at the last check; replaced by the full new list after each diff.
    /// </summary>
    List<int> mBondNameIdList = new List<int>();
    /// <summary>
    /// Each id in the new list that is also in the old list is removed once from both copies, so
    /// duplicates count. Old [3,7] and new [7,9] leave [9] to announce.
    /// </summary>
    IEnumerator BondFlyWord(int fightPower)
    {
        //羁绊
        List<int> newBondList = GetAllBondActiveNameList();
        List<int> addBondList = new List<int>();
        List<int> bondListClone = new List<int>();
        bondListClone.AddRange(newBondList);
        for (int i = 0; i < bondListClone.Count; i++)
        {
            if (mBondNameIdList.Contains(bondListClone[i]))
            {
                mBondNameIdList.Remove(bondListClone[i]);
                bondListClone.Remove(bondListClone[i]);
                // Steps back because Remove shifted the next element into index i.
                i--;
            }
        }
        addBondList.AddRange(bondListClone);
        mBondNameIdList = newBondList;
        if (addBondList.Count != 0)
        {
            List<LocalizedText2> qmStrs = new List<LocalizedText2>();
            for (int i = 0; i < addBondList.Count; i++)
            {
                int textid = addBondList[i];
                //【XXX】
                LocalizedText2 str = new LocalizedText2(13420, ColorTag.Tone9);
                str += new LocalizedText2(EncodedStringCache.GetBondNameOpen(), ColorTag.Tone9);
                str += new LocalizedText2(textid, ColorTag.Tone23);
                str += new LocalizedText2(EncodedStringCache.GetBondNameClose(), ColorTag.Tone9);
                str += new LocalizedText2(202142, ColorTag.Tone9);
                qmStrs.Add(str);
            }
            NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(string.Empty, ColorTag.Tone1), qmStrs, new Vector3(-200, -50, 0), NoticeStyle.Stacked);
            // Waits half a second per line before the fight power notice, so 3 new bonds delay it
            // by 1.5 s.
            yield return new WaitForSeconds(0.5f * (qmStrs.Count));
        }

        //数值
        if (mOldFightPower != 0 && IsViewFightPowerFly() && fightPower != mOldFightPower)
        {
            // Reached only when an earlier power exists, the value changed, and
            // IsViewFightPowerFly allows the notice.
            List<List<PicTextItem>> picTextList = new List<List<PicTextItem>>();
            int fightPowerAdd = fightPower - mOldFightPower;
            if (fightPowerAdd != 0)
            {
                List<PicTextItem> fightPowerAddPicList = new List<PicTextItem>();
                // A gain shows the up icon with Partial tier, a loss the down icon with Overflow
                // tier, both with the absolute value; 1200 to 1150 shows down and 50.
                fightPowerAddPicList.Add(new PicTextItem(fightPowerAdd > 0 ? EncodedStringCache.GetFightPowerUpIcon() : EncodedStringCache.GetFightPowerDownIcon()));
                fightPowerAddPicList.Add(new PicTextItem(Mathf.Abs(fightPowerAdd).ToString(),
                    fightPowerAdd > 0 ? Tier.Partial : Tier.Overflow));
                picTextList.Add(fightPowerAddPicList);
            }
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetFightPowerNoticeName(), picTextList, new Vector3(-200, -50, 0));
        }

        // Updated even when no notice was shown, so the next diff starts from this value.
        mOldFightPower = fightPower;

        yield return 0;
    }

    /// <summary>
    /// Returns false while any listed page is open or the parent reports an equip action. In that
    /// case it also clears the parent's equip flag, so that flag suppresses a single notice.
    /// </summary>
    bool IsViewFightPowerFly()
    {
        if (RootUIManager.Instance.GetIsPageOpen(SCREEN_TYPE.REFORGE)
            || RootUIManager.Instance.GetIsPageOpen(SCREEN_TYPE.HERO_ADVANCE)
            || RootUIManager.Instance.GetIsPageOpen(SCREEN_TYPE.HERO_UPGRADE)
            || RootUIManager.Instance.GetIsPageOpen(SCREEN_TYPE.HERO_UPGRADE)
            || mParent.GetIsEquip())
        {
            mParent.SetIsEquip(false);
            return false;
        }

        return true;
    }

    /// <summary>
    /// The number updates at once; the notices follow in a coroutine, which Unity can start only
    /// while this object is active.
    /// </summary>
    public void FillFightPower(int fightPower)
    {
        UISpriteNumberGroup number = mTran.FindChild(EncodedStringCache.GetFightPowerName()).GetComponent<UISpriteNumberGroup>();
        number.Text = fightPower.ToString();
        StartCoroutine(BondFlyWord(fightPower));
    }

    /// <summary>
    /// Items are appended in slot order from FIRST to TENTH, and the click and drag code index this
    /// list by the slot's integer value. Each slot needs a child named by the item prefix plus its
    /// index.
    /// </summary>
    protected virtual void FillTeamList()
    {
        mTeamFightList.Clear();
        Transform teamTran = mTran.FindChild(EncodedStringCache.GetTeamListName());
        for (int i = (int)FIGHT_EQUIP_INDEX.FIRST; i <= (int)FIGHT_EQUIP_INDEX.TENTH; i++)
        {
            Transform fightItem = teamTran.FindChild(EncodedStringCache.GetFightItemPrefix() + i.ToString());
            FIGHT_EQUIP_INDEX fightIndex = (FIGHT_EQUIP_INDEX)i;
            ScreenTeamItem item = UnityMiddleWare.AddOnlyComponent<ScreenTeamItem>(fightItem.gameObject);

            item.Init(fightIndex, this);
            mTeamFightList.Add(item);
        }
    }

    /// <summary>
    /// Records the slot, places the focus marker on it and notifies the parent. The index must
    /// address an existing item in the list.
    /// </summary>
    public void OnFightItemClick(FIGHT_EQUIP_INDEX fightIndex)
    {
        mFightIndex = fightIndex;
        if (mTeamFightList[(int)fightIndex] != null)
        {
            Vector3 tempLocalPos = mTeamFightList[(int)fightIndex].transform.localPosition;
            mFocus.localPosition = new Vector3(tempLocalPos.x, tempLocalPos.y, -12f);

            mParent.CurrentFightItem(fightIndex);

        }
    }

    /// <summary>
    /// Press and release both clear the distance and the step latch, so each gesture starts from
    /// zero.
    /// </summary>
    void OnScreenPress(GameObject go, bool isPress)
    {
        if (isPress)
        {
            mDis = 0;
            mIsChange = false;
        }
        else
        {
            mDis = 0;
            mIsChange = false;
        }
    }

    /// <summary>
    /// Latch allowing at most one slot step per press; cleared in OnScreenPress.
    /// </summary>
    bool mIsChange;
    void OnScreenDrag(GameObject go, Vector2 delta)
    {
        // Dragging left past 50 steps forward and right past 50 steps back. Deltas of -20, -20 and
        // -15 give -55 and one step; further dragging in the same press does nothing.
        mDis += delta.x;
        if (mDis < -50f && !mIsChange)
        {
            // Scans forward past locked or empty slots; if none is left up to TENTH, focus stays
            // where it is.
            int nextIndex = (int)mFightIndex + 1;
            for (; nextIndex <= (int)FIGHT_EQUIP_INDEX.TENTH && nextIndex >= (int)FIGHT_EQUIP_INDEX.FIRST
                && !mTeamFightList[nextIndex].IsCanDragThis(); nextIndex++) { }

            if (nextIndex <= (int)FIGHT_EQUIP_INDEX.TENTH && nextIndex >= 0)
            {
                mFightIndex = (FIGHT_EQUIP_INDEX)nextIndex;
                Vector3 tempLocalPos = mTeamFightList[nextIndex].transform.localPosition;
                mFocus.localPosition = new Vector3(tempLocalPos.x, tempLocalPos.y, -12f);
                mParent.CurrenFightDragItem((FIGHT_EQUIP_INDEX)nextIndex);
                mTeamPanel.MoveToTargetIndex(10, 5.4f, nextIndex);

                mIsChange = true;
            }
        }
        else if (mDis > 50f && !mIsChange)
        {
            // Same as the forward case but scanning back toward FIRST.
            int frontIndex = (int)mFightIndex - 1;
            for (; frontIndex <= (int)FIGHT_EQUIP_INDEX.TENTH && frontIndex >= (int)FIGHT_EQUIP_INDEX.FIRST
                 && !mTeamFightList[frontIndex].IsCanDragThis(); frontIndex--) { }

            if (frontIndex <= (int)FIGHT_EQUIP_INDEX.TENTH && frontIndex >= 0)
            {
                mFightIndex = (FIGHT_EQUIP_INDEX)frontIndex;
                Vector3 tempLocalPos = mTeamFightList[frontIndex].transform.localPosition;
                mFocus.localPosition = new Vector3(tempLocalPos.x, tempLocalPos.y, -12f);
                mParent.CurrenFightDragItem((FIGHT_EQUIP_INDEX)frontIndex);

                mTeamPanel.MoveToTargetIndex(10, 5.4f, frontIndex);
                mIsChange = true;
            }
        }
    }

    /// <summary>
    /// Collects BondNameId for each skin or soul bond that BondCalculator reports active for a
    /// fighting hero; HERO_HERO and other types are never added. A bond matched for two heroes
    /// appears twice.
    /// </summary>
    private List<int> GetAllBondActiveNameList()
    {
        List<int> resList = new List<int>();
        List<Hero> allFightList = GameContext.GetInstance().GetUser().GetFightHeroes(FIGHT_LIST_TYPE.INVALID);
        List<int> serverFightSoldier = GameContext.GetInstance().GetUser().GetFightEquipList();
        List<int> serverFightPartnerIds = GameContext.GetInstance().GetUser().GetFriendSoldiers();
        QMBondConfigManager mgr = QMConfigCenter.Instance.BondConfigManager;
        for (int i = 0; i < allFightList.Count; i++)
        {
            Hero currentSoldier = allFightList[i];
            List<BondConfig> bondConfigList = mgr.GetBondConfigListByHeroId(currentSoldier.ConfigId());
            for (int iCfg = 0; iCfg < bondConfigList.Count; iCfg++)
            {
                BondConfig bondCfg = bondConfigList[iCfg];
                bool isHasBond = false;
                switch (bondCfg.Type)
                {
                    case BondConfig.BondType.HERO_HERO:
                        break;
                    case BondConfig.BondType.HERO_SKINS:
                        isHasBond = BondCalculator.IsEquipBondActive(bondCfg, currentSoldier);
                        break;
                    case BondConfig.BondType.HERO_SOULS:
                        isHasBond = BondCalculator.IsEquipBondActive(bondCfg, currentSoldier);
                        break;
                    default:
                        break;
                }
                if (isHasBond)
                {
                    resList.Add(bondCfg.BondNameId);
                }
            }
        }
        return resList;
    }
}
