/*
 * Runs the lineup panel: up to four fight slots, six friend slots and a scrolling table with one
 * bond row for every owned hero. Awake caches the transforms and the scroll panel's starting
 * position and clip range. Each OnEnable refills all three areas and registers the two protocol
 * callbacks, which OnDisable removes, so server replies are handled only while the panel is
 * visible. mFightSoldiers holds a copy of the last drawn fight lineup so an equip reply redraws
 * only when that lineup changed. A rightward drag hands control back to the team message by
 * clicking its last filled fight slot, then hides this panel.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using Battle2;
using Display;
using Traps;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class ScreenFriendsMessage : MonoBehaviour
{
    /// <summary>
    /// The last of these slots also needs a module unlock, checked in FillTeamList.
    /// </summary>
    private const int MAX_FIGHT_SOLDIERS = 4;
    /// <summary>
    /// FillFriendsList indexes the friend list for every slot, so it expects at least six entries.
    /// A shorter list throws ArgumentOutOfRangeException.
    /// </summary>
    private const int MAX_FRIENDS_SOLDIERS = 6;
    /// <summary>
    /// Child names are the prefix plus the slot index, e.g. fight_0 to fight_3 and friends_0 to
    /// friends_5.
    /// </summary>
    private const string TEAM_ITEM_NAME = @"fight_";
    private const string FRIENDS_ITEM_NAME = @"friends_";
    /// <summary>
    /// Marks an empty fight slot, both when passed to ScreenFightItem and when scanned in
    /// OnScreenDrag.
    /// </summary>
    private const int INVALID_USER_SOLDIER_ID = -1;

    //ref
    public ScreenTeamMessage mTeamMessage;
    
    //transform
    private Transform mTran;
    private Transform mTeamLock;
    private Transform mPanel;
    private Transform mTable;

    //data
    private List<int> mFightSoldiers = new List<int>();
    private List<int> mFriendsList = new List<int>();
    /// <summary>
    /// Captured in Awake so FillBondList can put the scroll view back at its starting place on
    /// every enable.
    /// </summary>
    private Vector3 mPanelPosition = Vector3.zero;
    private Vector4 mPanelRange = Vector4.zero;
    /// <summary>
    /// Recomputed on every friend refill. It is true when at least one hero is in neither lineup.
    /// </summary>
    public bool IsHaveExtraHero = false;

	#region Unity fuction--------------------------------------------

    private void Awake()
    {
        mTran = transform;

        mTeamLock = mTran.FindChild(DataStrings.TeamScreen.TeamLockSign);

        mTran.FindChild(DataStrings.TeamScreen.FriendsTitleSign1).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13734, ColorTag.Tone9));
        mTran.FindChild(DataStrings.TeamScreen.FriendsTitleSign2).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13735, ColorTag.Tone22));

        GameConfig.QMModuleOpenConfig lifeContract = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(GameConfig.QMModuleType.EQUIP_FIGHT_GIFT);
        QMUILabelExtend teamLockLabels = mTeamLock.FindChild(DataStrings.TeamScreen.TeamLockLabels).GetComponent<QMUILabelExtend>();
        // The lock label shows the module's open level followed by text 13271.
        teamLockLabels.SetText(new LocalizedText2(lifeContract.iIModuleOpenLevel.ToString(), ColorTag.Tone33) + new LocalizedText2(13271, ColorTag.Tone33));

        mPanel = mTran.FindChild(DataStrings.TeamScreen.ScrollView);
        mTable = mPanel.FindChild(DataStrings.TeamScreen.Table);
        mPanelPosition = mPanel.localPosition;
        mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;
        
        // Drags on the touch mask are routed to OnScreenDrag.
        UIEventListener.Get(mTran.FindChild(DataStrings.TeamScreen.PageTouchMask).gameObject).onDrag = OnScreenDrag;
    }

    private void OnEnable()
    {
        // FillBondList, unlike CreateBond, also resets the scroll position, so that reset happens
        // only when the panel is shown.
        FillTeamList();
        FillFriendsList();
        FillBondList();

        // These are paired with the removals in OnDisable, so the same handlers are never
        // registered twice across show and hide.
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.C2S_CHANGE_FRIEND, OnChangeFriendMessage);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.C2S_EQUIP_FIGHT, OnPutOnEquipFightMessage);
    }

    private void OnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.C2S_CHANGE_FRIEND, OnChangeFriendMessage);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.C2S_EQUIP_FIGHT, OnPutOnEquipFightMessage);
    }

    #endregion

	#region Logic func-----------------------------------------------

    /// <summary>
    /// Only result 0 is acted on. The panel redraws only when the server's fight lineup differs
    /// from the cached copy. For example, cached [3,7,-1] against new [3,9,-1] differs at index 1
    /// and triggers a refill.
    /// </summary>
    private void OnPutOnEquipFightMessage(int result, object obj)
    {
        if (result == 0)
        {
            bool isReset = false;
            List<int> playerFightSoldiers = GameContext.GetInstance().GetHeroManager().GetPlayerFightSoldiers();
            // Walks the new list's length; a slot past the end of the cached list counts as
            // changed.
            for (int i = 0; i < playerFightSoldiers.Count; ++i)
            {
                if (i >= mFightSoldiers.Count || playerFightSoldiers[i] != mFightSoldiers[i])
                {
                    isReset = true;
                    break;
                }
            }

            if (isReset)
            {
                FillTeamList();
                FillFriendsList();
                // CreateBond rather than FillBondList keeps the player's current scroll position.
                CreateBond();
            }
        }
    }

    private void OnChangeFriendMessage(int result, object obj)
    {
        // A friend change always redraws, without comparing lists.
        if (result == 0)
        {
            FillTeamList();
            FillFriendsList();
            CreateBond();
        }
    }

    #endregion

	#region FillFunc-------------------------------------------------

    private void FillTeamList()
    {
        Transform childContain = mTran.FindChild(DataStrings.TeamScreen.TeamStrings);

        // The cache is overwritten here, on each team fill, which keeps it equal to the last
        // lineup drawn.
        mFightSoldiers.Clear();
        List<int> player_soldiers = GameContext.GetInstance().GetHeroManager().GetPlayerFightSoldiers();
        mFightSoldiers.AddRange(player_soldiers);

        // Decides whether the FORTH slot may be shown. The lock sign is shown exactly when it may
        // not.
        bool isForthOpened = RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.EQUIP_FIGHT_GIFT, false);
        if (isForthOpened)
        {
            mTeamLock.gameObject.SetActive(false);
        }
        else
        {
            mTeamLock.gameObject.SetActive(true);
        }
        for (int i = 0; i < MAX_FIGHT_SOLDIERS; ++i)
        {
            Transform tran = childContain.FindChild(TEAM_ITEM_NAME + i.ToString());
            FIGHT_EQUIP_INDEX index = (FIGHT_EQUIP_INDEX)i;
            // When the loop reaches the FORTH slot while it is locked, that cell is hidden and the
            // loop stops, so no slot after it is filled.
            if (index == FIGHT_EQUIP_INDEX.FORTH && !isForthOpened)
            {
                tran.gameObject.SetActive(false);
                break;
            }

            tran.gameObject.SetActive(true);

            ScreenFightItem item = UnityMiddleWare.AddOnlyComponent<ScreenFightItem>(tran.gameObject);
            // Slots past the end of the server list get -1 and draw as empty.
            if (i < mFightSoldiers.Count)
            {
                item.Init(index, mFightSoldiers[i]);
            }
            else
            {
                item.Init(index, INVALID_USER_SOLDIER_ID);
            }            
        }
    }

    private void FillFriendsList()
    {
        IsHaveExtraHero = GetIsHaveExtraHero();

        Transform childContain = mTran.FindChild(DataStrings.TeamScreen.FriendsPanel);

        List<int> playerFriends = GameContext.GetInstance().GetHeroManager().GetFriendSoldiers();
        mFriendsList.Clear();
        mFriendsList.AddRange(playerFriends);

        for (int i = 0; i < MAX_FRIENDS_SOLDIERS; ++i)
        {
            Transform tran = childContain.FindChild(FRIENDS_ITEM_NAME + i.ToString());

            ScreenFriendsItem item = UnityMiddleWare.AddOnlyComponent<ScreenFriendsItem>(tran.gameObject);
            // Each cell receives its index, the friend id at that index and this panel as parent.
            item.Init(i, mFriendsList[i], this);
        }
    }

    private bool GetIsHaveExtraHero()
    {
        // Linear scan that returns on the first hero found in neither lineup. An empty hero list
        // gives false.
        List<Hero> heroList = GameContext.GetInstance().GetHeroManager().GetAllHeroes();
        for (int i = 0, count = heroList.Count; i < count; ++i)
        {
            Hero hero = heroList[i];

            if (!GameContext.GetInstance().GetHeroManager().IsInLineUp(hero) && !GameContext.GetInstance().GetHeroManager().IsInFriendsLineUp(hero))
            {
                return true;
            }
        }

        return false;
    }

    #endregion

    #region BondAndAttributeFunc-------------------------------------

    private void FillBondList()
    {
        // Removes any NGUI spring still moving the panel before the position is restored.
        // Otherwise the spring would keep pulling the panel away from the restored place.
        // DestroyImmediate removes it at once rather than at the end of the frame.
        SpringPanel spring = mPanel.GetComponent<SpringPanel>();
        if (spring != null)
        {
            DestroyImmediate(spring);
        }

        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;

        CreateBond();
    }

    private void CreateBond()
    {
        List<Hero> heroList = GameContext.GetInstance().GetHeroManager().GetAllHeroes();

        // Child objects line up by index with heroList: panel i describes hero i.
        List<GameObject> panelList = GameUtility.GetOrCreateChildObjects(mTable, heroList.Count);

        for (int i = 0; i < panelList.Count; ++i)
        {
            Hero hero = heroList[i];
            GameObject panel = panelList[i];

            int iQuality = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(hero.ConfigId()).iHero_quality;
            HERO_QUALITY_TYPE heroQuality = ConfigTypeConverter.ConvertHeroQuality(iQuality);
            ColorTag color = QMNGUITools.GetFontColorByHeroQuality(heroQuality);

            LocalizedText2 nameCell = new LocalizedText2(hero.Config().SoldierNameID, color);
            panel.transform.FindChild(DataStrings.TeamScreen.FriendsNameLabel).GetComponent<QMUILabelExtend>().SetText(nameCell);
            panel.transform.FindChild(DataStrings.TeamScreen.FriendsNameLabel).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetHeroQualityEffectColor(heroQuality);

            Transform attributeTable = panel.transform.FindChild(DataStrings.TeamScreen.BondTables);
            List<BondConfig> bondInfoList = QMConfigCenter.Instance.BondConfigManager.GetBondConfigListByHeroId(hero.ConfigId());
            // One label for each bond config of this hero, refilled in the same order.
            List<GameObject> labelList = GameUtility.GetOrCreateChildObjects(attributeTable, bondInfoList.Count);
            for (int j = 0; j < bondInfoList.Count; ++j)
            {
                LocalizedText2 font = new LocalizedText2();
                BondConfig bond = bondInfoList[j];
                // ATTRI_ADD_ON adds no text, so its label is set to an empty text. The other two
                // types both use the equip bond text builder.
                switch (bond.Type)
                {
                    case BondConfig.BondType.ATTRI_ADD_ON:
                        break;
                    case BondConfig.BondType.FIGHT_STRING:
                        font += BondCalculator.BuildEquipBondText(bond, hero);
                        break;
                    case BondConfig.BondType.SKILL_ADD_ON:
                        font += BondCalculator.BuildEquipBondText(bond, hero);
                        break;
                }
                labelList[j].GetComponent<QMUILabelExtend>().SetText(font);
            }
            // The inner table is repositioned after its labels get their text, and the outer table
            // only after every panel, so row heights match the final text.
            attributeTable.GetComponent<UITable>().Reposition();
        }

        mTable.GetComponent<UITable>().Reposition();
    }

    #endregion

	#region EventFunc------------------------------------------------

    /// <summary>
    /// Only a rightward drag larger than 10 is handled. The scan runs from the end for the last
    /// filled slot, e.g. [5,8,-1,-1] clicks index 1.
    /// </summary>
    private void OnScreenDrag(GameObject go, Vector2 delta)
    {
        if (delta.x > 10)
        {
            List<int> list = GameContext.GetInstance().GetHeroManager().GetPlayerFightSoldiers();
            for (int i = list.Count - 1; i >= 0; --i)
            {
                if (list[i] != INVALID_USER_SOLDIER_ID)
                {
                    mTeamMessage.OnFightItemClick((FIGHT_EQUIP_INDEX)i);
                    break;
                }
            }

            // Hiding this object runs OnDisable, which removes both protocol callbacks.
            gameObject.SetActive(false);
        }
    }

    #endregion
}
