/*
 * Shows one mine the player takes part in and switches between two views: the three mining slots
 * while digging, and a rewards panel once drops can be collected. Init looks up the mine, and Show
 * builds whichever view applies. Show runs again when a server notice names this mine, and once a
 * second from Update while the mining view is up and drops have become collectable. In the mining
 * view, a click on a stone opens the fight-team screen for that slot's cross. A click on an empty
 * slot's board opens the invite screen instead.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;
using System.Reflection;
using Activities;
using Battle2;
using Display;
using App.Smithy;
using GameRequests;
using SmoothMoves;

[Obfuscation(Exclude = true)]
public class GnomeTreasurePageMine : GnomeTreasurePageBasic
{
    private const string NAME_MINE_STONE_DEMO = "MiningStone";
    private const string NAME_INVITE_BOARD = "InviteBoard";
    private const string NAME_REWARD_ITEM = "ItemDemo";
    private const string ITEM_NAME_SPLIT = "%%";

    /// <summary>
    /// Set by Init; while it is null, Show and Update do nothing.
    /// </summary>
    private MineTreasure mCurMine = null;
    /// <summary>
    /// Cached once in InitSelf; Show finds the stone and invite-board objects for each slot under
    /// it.
    /// </summary>
    private Transform mParent_items = null;
    /// <summary>
    /// Holds the cross id in each of the three display slots, with -1 meaning the slot is empty and
    /// shows an invite board. Its length of three sets how many slots Show handles.
    /// </summary>
    private List<int> mPositionsInfo = null;
    /// <summary>
    /// Counts seconds between the polling checks in Update.
    /// </summary>
    private float mTimeCounter = 0f;

    public GnomeTreasurePageMine()
    {
        mPositionsInfo = new List<int>() { -1, -1, -1 };
    }

    void OnEnable()
    {
        // Each enable registers a fresh delegate. OnDisable can remove it with another new
        // delegate because delegates to the same method on the same instance compare equal.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_ChangeTreasureState_Notify, new ProtocolHandlerBase.ProtocolDelegate(OnRecDefendPlayerChangeMsg));
    }

    void OnRecDefendPlayerChangeMsg(int result, object res)
    {
        Zone_ChangeTreasureState_Notify poRes = (Zone_ChangeTreasureState_Notify)res;
        // Notices for other treasures are ignored.
        if (null != mCurMine && poRes.iTreasureIdx == mCurMine.iTreasureIdx)
        {
            Show();
        }
    }

    void OnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_ChangeTreasureState_Notify, new ProtocolHandlerBase.ProtocolDelegate(OnRecDefendPlayerChangeMsg));
    }

    protected override void InitSelf()
    {
        // Only the first call does the setup, so calling it from Init each time has no further
        // effect.
        if (false == this.mSelfInited)
        {
            base.InitSelf();

            this.mParent_items = this.mMiningInfo_trans.FindChild("items");
        }
    }

    public override void Init(QM_GNOME_TREASURE_PAGE_TYPE pageType, int mineID)
    {
        if (false == this.mSelfInited)
        {
            this.InitSelf();
        }
        
        // This must be set before Show runs at the end of Init, because Show reads it.
        mCurMine = MineTreasureManager.FindParticipatingMine(mineID);

        base.Init(pageType, mineID);

        Show();
    }

    void Show()
    {
        if (null == mCurMine)
        {
            return;
        }

        // The two panels are toggled as a pair, so exactly one of them is visible after this.
        bool isMineCollected = MineTreasureManager.HasCollectableDrops(mCurMine.iTreasureIdx);
        mMiningInfo_trans.gameObject.SetActive(!isMineCollected);
        mMineDoneInfo_trans.gameObject.SetActive(isMineCollected);

        if (isMineCollected)
        {
            if (null == mCurMine.stDropList)
            {
                return;
            }

            if (null == mCurMine.stDropList.stSingleDropInfo)
            {
                return;
            }

            Transform rewardsGroup = mMineDoneInfo_trans.FindChild("RewardsGroup");
            UIEventListener.Get(rewardsGroup.gameObject).onClick = OnRewardsGroupClick;
            GameObject item01 = rewardsGroup.FindChild("item_01").gameObject;
            GameObject item02 = rewardsGroup.FindChild("item_02").gameObject;
            List<SingleDropInfo> rewards = mCurMine.stDropList.stSingleDropInfo;

            // Only non-null entries are counted, but the cases below still read rewards[0] and
            // rewards[1] by position.
            int rewardsCount = 0;
            if (null != rewards)
            {
                for (int index = 0; index < rewards.Count; index++)
                {
                    if (null != rewards[index])
                    {
                        rewardsCount++;
                    }
                }
            }

            switch (rewardsCount)
            {
                case 1:
                    item01.gameObject.SetActive(true);
                    SetSprite(item01.transform.FindChild("ItemName").GetComponent<UISprite>(), rewards[0]);
                    item02.gameObject.SetActive(false);
                    break;
                case 2:
                    item01.gameObject.SetActive(true);
                    SetSprite(item01.transform.FindChild("ItemName").GetComponent<UISprite>(), rewards[0]);
                    item02.gameObject.SetActive(true);
                    SetSprite(item02.transform.FindChild("ItemName").GetComponent<UISprite>(), rewards[1]);
                    break;
                // For a count of zero or more than two, item_01 and item_02 keep whatever active
                // state they had before.
                default:
                    UnityMiddleWare.LogError("GnomeTreasurePageMine.Show(), rewardsCount is Error = " + rewardsCount);
                    break;
            }
        }
        else
        {
            // The middle slot always holds this mine's own cross id, and the outer slots are reset
            // to -1 before they are filled again.
            for (int position = 0; position < mPositionsInfo.Count; position++)
            {
                if (1 == position)
                {
                    mPositionsInfo[1] = mCurMine.iCrossid;
                }
                else
                {
                    mPositionsInfo[position] = -1;
                }
            }

            List<SingleMineCross> currentMineCrosses = mCurMine.stCrossList;
            if (null != currentMineCrosses)
            {
                // Each empty slot takes the first cross in the list that is in the Normal state
                // and not already placed. For example, with own id 7 and crosses {7 Normal, 9
                // Normal, 12 not Normal}, slot 0 skips 7 and takes 9. Slot 2 skips 7 and 9 and
                // rejects 12, so the result is [9, 7, -1].
                for (int position = 0; position < mPositionsInfo.Count; position++)
                {
                    if (-1 == mPositionsInfo[position])
                    {
                        for (int mineCrossIndex = 0; mineCrossIndex < currentMineCrosses.Count; ++mineCrossIndex)
                        {
                            if ((int)GnomeTreasureFactory.MineCrossState.MineCrossState_Normal == currentMineCrosses[mineCrossIndex].iState
                                && false == mPositionsInfo.Contains(currentMineCrosses[mineCrossIndex].iCrossid))
                            {
                                mPositionsInfo[position] = currentMineCrosses[mineCrossIndex].iCrossid;
                                break;
                            }
                        }
                    }
                }
            }

            for (int position = 0; position < mPositionsInfo.Count; position++)
            {
                GameObject stoneDemo = mParent_items.FindChild(NAME_MINE_STONE_DEMO + position).gameObject;
                stoneDemo.SetActive(-1 != mPositionsInfo[position]);
                stoneDemo.transform.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(17721);
                // Click handlers are attached only to objects that are actually showing. Assigning
                // onClick replaces any earlier handler, so repeated Show calls do not stack them.
                if (stoneDemo.activeInHierarchy)
                {
                    UIEventListener.Get(stoneDemo).onClick = OnMineOrBoardClick;

                    BoneAnimation stoneAni = stoneDemo.transform.FindChild("MiningStone02").GetComponent<BoneAnimation>();
                    if (null != stoneAni)
                    {
                        // Stop before Play restarts the stone animation from the beginning on
                        // every refresh.
                        stoneAni.Stop();
                        stoneAni.Play();
                    }
                }

                GameObject inviteBoard = mParent_items.FindChild(NAME_INVITE_BOARD + position).gameObject;
                inviteBoard.SetActive(-1 == mPositionsInfo[position]);
                inviteBoard.transform.FindChild("num").GetComponent<QMUILabelExtend>().SetText(17722);
                if (inviteBoard.activeInHierarchy)
                {
                    UIEventListener.Get(inviteBoard).onClick = OnMineOrBoardClick;
                }
            }
        }
    }

    void OnMineOrBoardClick(GameObject go)
    {
        // A stone object's name is prefix plus index, so it is split after the prefix and
        // split[1] is the slot index parsed below; other names are split on "%%".
        string[] split = go.name.StartsWith(NAME_MINE_STONE_DEMO, System.StringComparison.Ordinal)
            ? new string[] { NAME_MINE_STONE_DEMO, go.name.Substring(NAME_MINE_STONE_DEMO.Length) }
            : go.name.Split(new string[] { ITEM_NAME_SPLIT }, System.StringSplitOptions.None);
        // For a stone, split[1] is the slot index, and the cross id stored in that slot is passed
        // to the fight-team screen.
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

            fightTeamScreen.Init(QM_GNOME_TREASURE_MINE_TYPE.QM_GNOME_TREASURE_MINE_TYPE_MINE, mCurMine, mPositionsInfo[int.Parse(split[1])]);
        }
        else//邀请矿队
        {
            // Players with no guild and no buddies get a notice, and the invite screen does not
            // open.
            if (GuildManager.GetInstance().IsInGuild() == false && BuddyManager.Instance.BuddyCount() == 0)
            {
                NoticeManager.Instance.PopNotice(G_GameConstantDefine.NoticeHeadNoticationItem, 
                    17759, 
                    ColorTag.DefaultNoticeText, 
                    NoticeStyle.DefaultParam);
                return;
            }

            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_GNOME_TREASURE_SEND_TEAM, SCREEN_TYPE.SCREEN_GNOME_TREASURE_INVITE);
            GameObject screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_GNOME_TREASURE_INVITE);
            if (null == screen)
            {
                return;
            }

            GnomeTreasureInviteScreen inviteScreen = screen.GetComponent<GnomeTreasureInviteScreen>();
            if (null == inviteScreen)
            {
                return;
            }

            inviteScreen.InitGnomeTreasureInviteScreen(mCurMine);
        }
    }

    void OnRewardsGroupClick(GameObject go)
    {
        // Asks the server for this mine's rewards by treasure index.
        GetMineTreasureAwardRequest.Send(QM_GNOME_TREASURE_REWARD_TYPE.QM_GNOME_TREASURE_REWARD_TYPE_MINE, mCurMine.iTreasureIdx);
    }

    void SetSprite(UISprite sprite, SingleDropInfo rewardInfo)
    {
        // A null entry is logged and leaves the sprite showing what it showed before.
        if (null == rewardInfo)
        {
            UnityMiddleWare.LogError("GnomeTreasurePageMine SetSprite , rewardInfo is null");
            return;
        }

        ECONOMY_RESOURCE_TYPE rewardType = ConfigTypeConverter.ConvertResourceType(rewardInfo.iDropType);
        // MakePixelPerfect then resizes the widget to the native size of the new sprite.
        sprite.spriteName = MineTreasureManager.GetResourceName(rewardType, rewardInfo.iDropID);
        sprite.MakePixelPerfect();
    }

    void Update()
    {
        if (null == mCurMine)
        {
            return;
        }

        // Polls about once a second. The counter is zeroed before this frame's deltaTime is added,
        // so each check comes roughly one second after the previous one.
        if (mTimeCounter >= 1f)
        {
            mTimeCounter = 0f;
            // Only the mining view needs to poll. Once the done panel is showing, Show has already
            // built the rewards.
            if (false == mMineDoneInfo_trans.gameObject.activeInHierarchy)
            {
                if (MineTreasureManager.HasCollectableDrops(mCurMine.iTreasureIdx))
                {
                    Show();
                }
            }
        }
        mTimeCounter += Time.deltaTime;
    }
}
