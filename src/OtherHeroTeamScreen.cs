/*
 * Shows another player's formation and the social actions available for that player. Init reads
 * the player's cached details, shows their power, chooses between the add and delete friend
 * buttons and binds ten slot items. A slot click moves the focus marker and tells the parent
 * screen. A horizontal drag on the background steps to the next or previous draggable slot, at
 * most once per press. The chat, add and delete buttons open private chat, send a friend request
 * or open the delete confirmation.
 */
using UnityEngine;
using System.Collections.Generic;
using Traps;
using Battle2;
using GameConfig;
using Display;
using GameProtocol;
using Activities;
using App.Smithy;
using ProgressRequests;
using PlayerData = Traps.PlayerData;

[System.Reflection.Obfuscation(Exclude = true)]
public class OtherHeroTeamScreen : MonoBehaviour {

    public OtherHeroDetailScreen mParent = null;
    private Transform mTran;
    private Transform mTeamLock;
    //阵型展示内容
    private Transform mFocus;               
    //用来操作的对象
    private const string TEAM_ITEM_NAME = "fight_";
    /// <summary>
    /// A cache miss in Init leaves otherplayer and OtherFightPower with their earlier values, since
    /// neither is reset there.
    /// </summary>
    private const int INVALID_USER_SOLDIER_ID = -1;     // 无效的武将ID

    private List<OtherHeroTeamItem> mTeamFightList = new List<OtherHeroTeamItem>();
    private FIGHT_EQUIP_INDEX mFightIndex = FIGHT_EQUIP_INDEX.UNKNOWN;
    private PlayerData otherplayer;             // 接收到的玩家信息对象
    private int OtherFightPower;          //接收别人战斗力
    private Transform mChatBtns;          //聊天按钮
    private Transform mAddBtn;            //好友按钮
    private Transform mDeleteBtn;         //删除按钮
    private UIDragablePanelExtend mTeamPanel;         //用来拖动用的面板
    /// <summary>
    /// 拖动需要用的部分
    /// </summary>
    private float mDis = 0;
    private bool mIsChange = false;
 

    // 当GameObject对象被创建时引擎会调用此方法
    void Awake()
    {
        mTran = transform;

        mFocus = mTran.FindChild("Focus");
        
        mTeamPanel = mTran.FindChild("team_list").GetComponent<UIDragablePanelExtend>();
        mChatBtns = mTran.FindChild("chat_btn");
        mAddBtn = mTran.FindChild("friend_add_btn");
        mDeleteBtn = mTran.FindChild("remove_enemies_delete");
        
        // The drag and press listeners sit on a background two levels up, so swipes anywhere on
        // that background switch slots.
        UIEventListener.Get(mTran.parent.parent.FindChild("BG").gameObject).onDrag = OnScreenDrag;
        UIEventListener.Get(mTran.parent.parent.FindChild("BG").gameObject).onPress = OnScreenPress;
        UIEventListener.Get(mChatBtns.gameObject).onClick = ChatBtnClick;
        UIEventListener.Get(mAddBtn.gameObject).onClick = OnAddFriendsBtnClick;
        UIEventListener.Get(mDeleteBtn.gameObject).onClick = OnDeleteBtnClick;
    }

    public void Init(int OtherId)
    {
        mFightIndex = FIGHT_EQUIP_INDEX.FIRST;
        PlayerDetailInfo tempplayer = PlayerDetailInfoCache.Instance().Get(OtherId);
        if (tempplayer != null)
        {
            OtherFightPower = tempplayer.Power();
            otherplayer = tempplayer.Summary();
        }
        
        UISpriteNumberGroup tempnumber = mTran.FindChild("Fight/value").GetComponent<UISpriteNumberGroup>();
        tempnumber.Text = OtherFightPower.ToString();        //显示好友战斗力
        // Exactly one of the add and delete buttons is shown, depending on whether the player is
        // already a buddy.
        if (BuddyManager.Instance.IsBuddy(OtherId))
        {
            mAddBtn.gameObject.SetActive(false);
            mDeleteBtn.gameObject.SetActive(true);
        }
        else
        {
            mAddBtn.gameObject.SetActive(true);
            mDeleteBtn.gameObject.SetActive(false);
        }
        FillTeamList();                                     //填充阵位数
    }

    private void OnDisable()
    {
       
    }

    // 把武将填充到对应阵位中
    void FillTeamList()
    {
        mTeamFightList.Clear();        // 把阵形武将列表清空
        Transform listPanel = mTran.FindChild("team_list");
       
            // Binds slots fight_0 to fight_9, so list position equals the FIGHT_EQUIP_INDEX value;
            // the click and drag handlers index mTeamFightList by that cast.
            for (int itemIndex = 0; itemIndex <= 9; itemIndex++)
            {
 
                Transform fight_eqiup_parent = (listPanel.FindChild(TEAM_ITEM_NAME + itemIndex.ToString()));
                FIGHT_EQUIP_INDEX index = (FIGHT_EQUIP_INDEX)itemIndex;
                OtherHeroTeamItem backData = UnityMiddleWare.AddOnlyComponent<OtherHeroTeamItem>(fight_eqiup_parent.gameObject);
                backData.Init(index, this, otherplayer);
                mTeamFightList.Add(backData);
               
            }
    }

    // 当选中阵形点击时回调
    public void OnFightItemClick(FIGHT_EQUIP_INDEX fightIndex)
    {
        mFightIndex = fightIndex;
        if (mTeamFightList[(int)fightIndex] != null)
        {
            Vector3 temppos = mTeamFightList[(int)fightIndex].transform.localPosition;
            // The fixed z of -12 keeps the focus marker at the same depth whatever the slot's own
            // z is.
            mFocus.localPosition = new Vector3(temppos.x, temppos.y, -12);
            mParent.CurrentFightItem(fightIndex);
        }
    }

    //拖动切换武将
    void OnScreenPress(GameObject go, bool isPress)
    {
        if (isPress)
        {
            // Press and release both reset the counters, so each new gesture starts from zero and
            // can switch again.
            mDis = 0;
            mIsChange = false;
        }
        else
        {
            mDis = 0;
            mIsChange = false;
        }
    }

    void OnScreenDrag(GameObject go, Vector2 delta)
    {
        mDis += delta.x;
        // A left drag past 50 units moves forward. The loop skips slots that refuse dragging; if
        // none remains, index ends at 10 and nothing changes. Example: from slot 2 with slot 3 not
        // draggable and slot 4 draggable, index stops at 4.
        if (mDis < -50 && mIsChange == false)
        {
            int index = (int)mFightIndex;
            for (index++; index <= 9; index++)
            {
                if (index >= 0 && mTeamFightList[index].IsCanDragThis() == false)
                {
                    continue;
                }
                else
                {
                    break;
                }
            }
            if (index <= 9 && index >= 0)
            {
                mFightIndex = (FIGHT_EQUIP_INDEX)index;
                Vector3 temppos = mTeamFightList[index].transform.localPosition;
                mFocus.localPosition = new Vector3(temppos.x, temppos.y, -12);
                mParent.CurrenFightDragItem((FIGHT_EQUIP_INDEX)index);
                mTeamPanel.MoveToTargetIndex(mTeamFightList.Count, 4, index);
                mIsChange = true;
            }
        }
        else if (mDis > 50 && mIsChange == false)
        {
            int index = (int)mFightIndex;
            // Moving backward, the loop stops at -1 because the index >= 0 test fails there, and
            // the range check below then rejects it.
            for (index--; index <= 9; index--)
            {
                if (index >= 0 && mTeamFightList[index].IsCanDragThis() == false)
                {
                    continue;
                }
                else
                {
                    break;
                }
            }
            if (index <= 9 && index >= 0)
            {
                mFightIndex = (FIGHT_EQUIP_INDEX)index;
                Vector3 temppos = mTeamFightList[index].transform.localPosition;
                mFocus.localPosition = new Vector3(temppos.x, temppos.y, -12);
                mParent.CurrenFightDragItem((FIGHT_EQUIP_INDEX)index);
                mTeamPanel.MoveToTargetIndex(mTeamFightList.Count, 4, index);
                mIsChange = true;
            }
        }
    }


    private void ChatBtnClick(GameObject go)
    {

        // Chat with oneself is ignored.
        if (otherplayer.GetPlayerId() == GameContext.GetInstance().GetSelfPlayer().GetPlayerId())
        {
            return;
        }
        ChatMessage privateTargetInfo = new ChatMessage(
          new TalkInfo() { iSenderId = (int)otherplayer.GetPlayerId(),
              strSenderName = otherplayer.GetPlayerName() });
        // Which screen stays open depends on whether the main UI is open: MAIN_UI is kept if so,
        // otherwise MAINCITY. The chat screen then opens in the private channel addressed to this
        // player's id and name.
        if (RootUIManager.Instance.GetIsPageOpen(SCREEN_TYPE.MAIN_UI))
        {
            RootUIManager.Instance.CloseAllScreenButOne(SCREEN_TYPE.MAIN_UI);
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.CHAT);
            GameObject chatScreenObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.CHAT);
            chatScreenObj.GetComponent<ChatScreen>().EnterPrivateChannal(privateTargetInfo);
        }
        else
        {
            RootUIManager.Instance.CloseAllScreenButOne(SCREEN_TYPE.MAINCITY);
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.CHAT);
            GameObject chatScreenObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.CHAT);
            chatScreenObj.GetComponent<ChatScreen>().EnterPrivateChannal(privateTargetInfo);
        }

    }

    //加好友按钮
    private void OnAddFriendsBtnClick(GameObject go)
    {
        // An existing buddy gets a notice instead of a request.
        if (BuddyManager.Instance.IsBuddy((int)otherplayer.GetPlayerId()))
        {
            NoticeManager.Instance.PopNotice(LocalTextType.Notice, 134507, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }

        PlayerData myself = GameContext.GetInstance().GetSelfPlayer();
        if (myself.GetPlayerId() == (int)otherplayer.GetPlayerId())
        {
            // 不允许添加自己为好友
            NoticeManager.Instance.PopNotice(LocalTextType.Notice, 13648, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }

        if (BuddyManager.Instance.IsBuddy((int)otherplayer.GetPlayerId()))
        {
            // 是好友
            NoticeManager.Instance.PopNotice(LocalTextType.Notice, 13436, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }
        // The friend request is sent only after the buddy and self checks pass.
        ApplyAddFriendRequest.Send((int)otherplayer.GetPlayerId());
    }
    //删除按钮
    private void OnDeleteBtnClick(GameObject go)
    {
       
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.PROMPT_DELETE_FRIENDS);
        GameObject tempTipobj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.PROMPT_DELETE_FRIENDS);
        if (tempTipobj != null)
        {
            // Passes the player's id so the confirmation knows whom to delete.
            tempTipobj.GetComponent<PromptDeleteScreen>().Init((int)otherplayer.GetPlayerId());
        }
    }

}
