/*
 * Shows the search page: up to three rob crosses from the current cross group placed in three
 * display slots. Init lays the crosses out by count, and Show picks between an in-progress view
 * with a board per slot and a done view with each cross's drop items. The view is done once every
 * cross in the group is in the RobOver state. Clicking a reward group requests the search rewards,
 * and a stone name containing "%%" opens the fight-team screen in rob mode for that slot's cross.
 */
using System.Collections.Generic;
using System.Reflection;
using GameProtocol;
using UnityEngine;
using Activities;
using GameRequests;

[Obfuscation(Exclude = true)]
public class GnomeTreasurePageSearch : GnomeTreasurePageBasic
{
    private const string NAME_MINE_STONE_DEMO = "MiningStone";
    private const string NAME_DEAD_BOARD = "DeadBoard";
    private const string NAME_REWARD_ITEM = "ItemDemo";
    private const string NAME_REWARD_GROUP = "Group";
    private const string ITEM_NAME_SPLIT = "%%";

    /// <summary>
    /// Always three entries, one per display slot; null means that slot is empty.
    /// </summary>
    private List<RobCross> mAllCrosses = null;

    public GnomeTreasurePageSearch()
    {
        mAllCrosses = new List<RobCross>() { null, null, null };
    }

    public override void Init(QM_GNOME_TREASURE_PAGE_TYPE pageType, int mineID)
    {
        base.Init(pageType, mineID);

        // With no current group, Init returns here and mAllCrosses keeps the layout from the
        // previous Init.
        if (MineTreasureManager.CurrentCrossGroup == null)
        { return; }

        for(int i = 0 ; i < mAllCrosses.Count ; ++i)
        {
            mAllCrosses[i] = null;
        }

        List<RobCross> robCross = MineTreasureManager.CurrentCrossGroup.GetRobCrossList();

        // The crosses are centred: one cross goes to slot 1, two go to slots 0 and 2, and three
        // fill all slots in order. Any other count is logged and leaves every slot null.
        switch(robCross.Count)
        {
            case 1:
                mAllCrosses[1] = robCross[0];
                break;
            case 2:
                mAllCrosses[0] = robCross[0];
                mAllCrosses[2] = robCross[1];
                break;
            case 3:
                mAllCrosses[0] = robCross[0];
                mAllCrosses[1] = robCross[1];
                mAllCrosses[2] = robCross[2];
                break;
            default:
                UnityMiddleWare.LogError("GnomeTreasurePageSearch Init , robCrossNumber is Error = " + robCross.Count);
                break;
        }

        Show();
    }

    private void Show()
    {
        if (MineTreasureManager.CurrentCrossGroup == null)
        { return; }

        int robCrossStateCount = 0;
        for(int i = 0 ; i < mAllCrosses.Count ; ++i)
        {
            if(mAllCrosses[i] != null)
            {
                if(mAllCrosses[i].iState == (int)GnomeTreasureFactory.RobCrossState.RobCrossState_RobOver)
                {
                    robCrossStateCount++;
                }
            }
        }

        // The RobOver count is compared with the group's full list. For example, 2 of 2 crosses in
        // RobOver means done. An empty list also gives 0 == 0 and so counts as done, with every
        // reward group hidden. A list of four leaves every slot null, so 0 != 4 and every board is
        // hidden.
        bool isSnatchDone = (robCrossStateCount == MineTreasureManager.CurrentCrossGroup.GetRobCrossList().Count);
        mSearchInfo_trans.gameObject.SetActive(!isSnatchDone);
        mSnatchDoneInfo_trans.gameObject.SetActive(isSnatchDone);

        if (isSnatchDone)
        {
            Transform doneInfo = mSnatchDoneInfo_trans;
            for (int index = 0; index < mAllCrosses.Count; ++index)
            {
                GameObject rewardGroup = doneInfo.FindChild(NAME_REWARD_GROUP + index.ToString()).gameObject;
                // Assigning onClick replaces any earlier handler, so calling Show again does not
                // stack them.
                UIEventListener.Get(rewardGroup).onClick = OnRewardGroupClick;
                rewardGroup.SetActive(null != mAllCrosses[index]);
                if (rewardGroup.activeInHierarchy)
                {
                    // The item count is taken from the group's child count, but items are found by
                    // name, so a child with another name is skipped.
                    for (int itemIndex = rewardGroup.transform.childCount, j = 0; j < itemIndex; ++j)
                    {
                        Transform item = rewardGroup.transform.FindChild(NAME_REWARD_ITEM + j);
                        if (null == item)
                        {
                            continue;
                        }

                        GameObject itemGameObject = item.gameObject;
                        // Item j is shown only when the cross has a j-th drop, so extra item
                        // objects are hidden.
                        itemGameObject.SetActive(j < mAllCrosses[index].stDropList.stSingleDropInfo.Count);
                        if (itemGameObject.activeInHierarchy)
                        {
                            SingleDropInfo dropInfo = mAllCrosses[index].stDropList.stSingleDropInfo[j];
                            ECONOMY_RESOURCE_TYPE itemType = ConfigTypeConverter.ConvertResourceType(dropInfo.iDropType);
                            string itemResource = MineTreasureManager.GetResourceName(itemType, dropInfo.iDropID);
                            UISprite itemSprite = itemGameObject.transform.FindChild("ItemName").GetComponent<UISprite>();
                            itemSprite.spriteName = itemResource;
                            itemSprite.MakePixelPerfect();
                        }
                    }
                }

            }
        }
        else
        {
            Transform info = this.mSearchInfo_trans.FindChild("items");
            for (int index = 0; index < mAllCrosses.Count; ++index)
            {
                GameObject deadBoar = info.FindChild(NAME_DEAD_BOARD + index.ToString()).gameObject;
                GameObject DigBoard = info.FindChild("DigBoard" + index.ToString()).gameObject;

                if (null == mAllCrosses[index])
                {
                    deadBoar.SetActive(false);
                    DigBoard.SetActive(false);
                }
                else
                {
                    // The dead board shows while a cross is not yet RobOver, and the dig board
                    // shows once it is. At most one of the two is active per slot.
                    deadBoar.SetActive(mAllCrosses[index].iState != (int)GnomeTreasureFactory.RobCrossState.RobCrossState_RobOver);
                    DigBoard.SetActive(mAllCrosses[index].iState == (int)GnomeTreasureFactory.RobCrossState.RobCrossState_RobOver);
                    DigBoard.transform.FindChild("num").GetComponent<QMUILabelExtend>().SetText(17781);
                }

                if (deadBoar.activeInHierarchy)
                {
                    UIEventListener.Get(deadBoar).onClick = OnMineOrBoardClick;
                }

                if (DigBoard.activeInHierarchy)
                {
                    UIEventListener.Get(DigBoard).onClick = OnMineOrBoardClick;
                }
            }
        }
    }

    void OnMineOrBoardClick(GameObject go)
    {
        // Only a name whose first "%%" part equals the stone prefix opens the fight-team screen,
        // and split[1] is then parsed as the slot index into mAllCrosses.
        string[] split = go.name.Split(new string[] { ITEM_NAME_SPLIT }, System.StringSplitOptions.None);
        if (split[0] == NAME_MINE_STONE_DEMO)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_GNOME_TREASURE_SEND_TEAM, SCREEN_TYPE.SCREEN_GNOME_TREASURE_FIGHT_TEAM);
            GameObject screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_GNOME_TREASURE_FIGHT_TEAM);
            if (null == screen)
            {
                return;
            }

            GnomeTreasureFightTeamScreen fightTeamScreen = screen.GetComponent<GnomeTreasureFightTeamScreen>();
            if (null == fightTeamScreen)
            {
                return;
            }

            fightTeamScreen.Init(QM_GNOME_TREASURE_MINE_TYPE.QM_GNOME_TREASURE_MINE_TYPE_ROB, null, mAllCrosses[int.Parse(split[1])].iCrossid);
        }
    }

    void OnRewardGroupClick(GameObject go)
    {
        // Search rewards are requested with index 0, not with a specific cross.
        GetMineTreasureAwardRequest.Send(QM_GNOME_TREASURE_REWARD_TYPE.QM_GNOME_TREASURE_REWARD_TYPE_SEARCH, 0);
    }
}
