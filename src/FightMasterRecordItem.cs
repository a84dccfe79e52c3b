/*
 * Displays one PVP history entry as a list row and handles its check and revenge buttons. Init
 * stores the entry, and Show copies its fields into the label and icon widgets inherited from
 * BattleRecordItemBasic, which InitSelf (run by Awake) must have looked up first. The check button
 * opens another player's detail screen, loading that player's details when the cache lacks them.
 * The revenge button switches the fight list and sends a fight request for this entry, opens the
 * challenge purchase screen, or shows a notice.
 */
using Activities;
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;
using Strings;
using System.Reflection;
using Traps;
using UnityEngine;
using ZoneRequests;
using PVP_FIGHT_TYPE = GameProtocol.eFightType;
using LUOYANG_FIGHT_TYPE = GameProtocol.eFightType;

/// <summary>
/// 战斗记录item
/// </summary>
[Obfuscation(Exclude = true)]
public class FightMasterRecordItem : BattleRecordItemBasic
{
    #region Components

    private GameObject mCheckBtn;
    private GameObject mRevengeBtn;

    #endregion

    #region Fields
    private PvpHistoryInfo mRecordInfo;
    private bool mSelfInited = false;
    #endregion

    #region Unity CallBack

    void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Finds each child node by its QMConst name and caches the component; the flag makes later
    /// calls do nothing, so the click listeners are assigned only once.
    /// </summary>
    void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;

            // 拿到组件
            mLev_label = transform.FindChild(QMConst.NodeName_PlayerLev).GetComponent<QMUILabelExtend>();
            mNick_label = transform.FindChild(QMConst.NodeName_ItemNameNickLab).GetComponent<QMUILabelExtend>();
            mOccurTime_label = transform.FindChild(QMConst.NodeName_OccurTime).GetComponent<QMUILabelExtend>();
            mHeadIcon_texLoader = transform.FindChild(QMConst.NodeName_HeadIcon).GetComponent<QMUITextureLoader>();
            mHeadIconBg_handler = transform.FindChild(QMConst.NodeName_HeadIconBG).GetComponent<HeadIconBgHandler>();
            mResult_sprite = transform.FindChild(QMConst.NodeName_BattleResult).GetComponent<UISprite>();
            mCheckBtn = transform.FindChild(QMConst.NodeName_CheckBtn).gameObject;
            mRevengeBtn = transform.FindChild(QMConst.NodeName_RevengeBtn).gameObject;

            // 添加按钮监听
            UIEventListener.Get(mCheckBtn).onClick = CheckBtnClick;
            UIEventListener.Get(mRevengeBtn).onClick = RevengeBtnClick;
        }
    }

    /// <summary>
    /// 藏剑斋记录item
    /// </summary>
    /// <param name="info"></param>
    public void Init(PvpHistoryInfo info)
    {
        mRecordInfo = info;
        Show();
    }

    private void Show()
    {
        ShowPlayerLevel(string.Empty, mRecordInfo.iAgainstLv);
        ColorTag talentColor = TalentDisplay.GetTalentColorType(mRecordInfo.iTalentid);
        ShowNick(mRecordInfo.strAttackName, talentColor);
        ShowOccurTime(mRecordInfo.iAttackTime);
        ShowHeadIcon(mRecordInfo.iPicid);
        ShowHeadIconBg(mRecordInfo.iVipLv);
        ShowBattleResult(IfSuccess());
        // The revenge button is visible only when iIsRevenge is 0; any other value hides it.
        mRevengeBtn.SetActive(mRecordInfo.iIsRevenge == 0);
    }

    /// <summary>
    /// 是否挑战成功
    /// </summary>
    /// <returns></returns>
    private bool IfSuccess()
    {
        // Both aliases name GameProtocol.eFightType, so this is true for exactly the two defend
        // fight types and false for every other value.
        if (mRecordInfo.iFightType == (int)PVP_FIGHT_TYPE.PVP_FIGHT_TYPE_DEFEND || mRecordInfo.iFightType == (int)LUOYANG_FIGHT_TYPE.LUOYANG_FIGHT_TYPE_DEFEND)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 查看按钮点击事件
    /// </summary>
    /// <param name="go"></param>
    void CheckBtnClick(GameObject go)
    {
        // Clicking an entry whose role id is the local player's own does nothing; the player's
        // role id is cast to int to compare with iRoleid.
        if(mRecordInfo.iRoleid == (int)GameContext.Instance().GetMyPlayer().GetRoleId())
        {
            return;
        }

        // Without cached details for this role, they are loaded and MyPlayersDetailInfoLoadOver
        // opens the screen; with them, the same three steps run at once.
        if (!PlayerDetailInfoCache.Instance().Has(mRecordInfo.iRoleid))
        {
            PlayerDetailInfoCache.Instance().Load(mRecordInfo.iRoleid, MyPlayersDetailInfoLoadOver, RobotType.Player);
        }
        else
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.OTHERHERODETAIL);
            GameObject heroDetailScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.OTHERHERODETAIL);
            // FIGHTMASTERRECORD is passed as the screen the detail screen should open when it is
            // disabled.
            heroDetailScreen.GetComponent<OtherHeroDetailScreen>().SetNeedOpenScreenWhenDisable(SCREEN_TYPE.FIGHTMASTERRECORD);
            heroDetailScreen.GetComponent<OtherHeroDetailScreen>().Init(mRecordInfo.iRoleid);
        }
    }

    private void MyPlayersDetailInfoLoadOver(PlayerDetailInfo info)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.OTHERHERODETAIL);
        GameObject heroDetailScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.OTHERHERODETAIL);
        heroDetailScreen.GetComponent<OtherHeroDetailScreen>().SetNeedOpenScreenWhenDisable(SCREEN_TYPE.FIGHTMASTERRECORD);
        heroDetailScreen.GetComponent<OtherHeroDetailScreen>().Init(mRecordInfo.iRoleid);
    }

    /// <summary>
    /// 复仇按钮点击事件
    /// </summary>
    /// <param name="go"></param>
    private void RevengeBtnClick(GameObject go)
    {
        // When IsOutsideSchedule is true, a remaining challenge count above 0 starts the fight and
        // a count of 0 opens the purchase screen; otherwise notice 13821 is shown.
        if (FightMasterState.IsOutsideSchedule())
        {
            if(FightMasterState.GetRestChallengeCount() > 0)
            {
                // Records the record screen as the one to open when the main UI loads, and hands
                // SendFightMessage to the fight list change as its callback.
                RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.FIGHTMASTERRECORD;
                GameContext.Instance().ChangeFightListType(FIGHT_LIST_TYPE.FIGHT_MASTER, SendFightMessage, null);
            }
            else
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.FIGHTMASTERBUY);
                GameObject fightMasterBuyScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.FIGHTMASTERBUY);
                if (fightMasterBuyScreen != null)
                {
                    fightMasterBuyScreen.GetComponent<FuncBuyScreen>().Init(GameConfig.QMFuncType.FIGHT_MASTER_CHALLENGE, 0, false);
                }
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, 13821, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    private void SendFightMessage()
    {
        // Sends this entry's role id and attack time. The fields are read when the callback runs,
        // so an Init on this row before then changes what is sent.
        MasterFightSomeOneRequest.Send(mRecordInfo.iRoleid, mRecordInfo.iAttackTime);
    }
    #endregion
}
