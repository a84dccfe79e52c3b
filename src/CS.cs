/*
 * Protocol handlers that each register for one server message ID through HandlerRegistry and, when
 * that message arrives, update client state such as player data, red points and
 * MineTreasureManager, then usually forward a result code and payload to the optional
 * protocolDelegate. Response handlers branch on iResult: zero applies the server data, and any
 * other value is logged and shown as a notice keyed by that code. Notification handlers carry no
 * result, so they pass 0 to the delegate. The gnome treasure handlers share MineTreasureManager
 * state (participating mines, invitations, defense history and CurrentCrossGroup), which some
 * messages replace or clear and others read. The delegate is called after the state change, so
 * listeners see updated data.
 */
using System.Collections.Generic;
using UnityEngine;

using ProtoBuf;


using GameProtocol;


using GameProtocol.CS;

using Display;
using App.Smithy;
using Activities;
using Battle2;


// 协议处理类
//--------------------------------------------------------------------------------------------

#region 领取七日签到奖励协议相关处理

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class WeekSignInNotifyProtocolHandler : ProtocolHandlerBase
{
    /// <summary>
    /// Binds this instance to the week award state notification; whatever AddHandler returns is
    /// passed back unchanged to the caller of RegisterHandler.
    /// </summary>
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_WEEKAWARDSTATE_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        // Only the cached reward list is cleared; none of the notification's contents are copied
        // into player data. The red point refresh that follows therefore sees an empty
        // WEEK_SIGN_IN list.
        GameContext.Instance().GetPlayerData().GetRewardInfo().WeekSignInRewardList.Clear();

        RedPointManager.RefreshNotice(RedPointManager.NoticeType.WEEK_SIGN_IN);
        

        if (protocolDelegate != null)
        {
            // Notifications have no iResult, so 0 is passed as the result; the payload is the raw
            // notify body.
            protocolDelegate(0, msg.m_stMsgBody.m_stZone_WeekAwardState_Notify);
        }
    }
}

#endregion

//--------------------------------------------------------------------------------------------


#region 转职到橙卡协议相关处理
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HeroUpToOrangeProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_HERO_BREACH_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        // On success the hero from the response replaces the cached hero, then fight power is
        // recomputed. On failure a notice is shown. The delegate runs in both cases.
        GameProtocol.Zone_HeroBreach_Response resp = msg.m_stMsgBody.m_stZone_HeroBreach_Response;

        if (resp.iResult == 0)
        {
            if (resp.stHero != null)
            {
                // 神将信息通知
                GameContext.Instance().GetPlayerData().UpdateHero(resp.stHero);

                // The hero is fetched back by index after UpdateHero, so fight power is recomputed
                // on the object the player data now holds.
                Traps.Hero cardData = GameContext.Instance().GetPlayerData().GetHero(resp.stHero.iHeroIndex);
                if (cardData != null)
                {
                    cardData.UpdateFightPower();
                }
            }
            else
            {
                // Success with no hero only logs; no state changes, and the delegate still
                // receives result 0.
                UnityMiddleWare.LogError(LocalizedText2.GetTextById(10029255));
            }
        }
        else
        {            
            // The numeric result is appended to the localized text for the log. The notice is
            // keyed by the same code.
            UnityMiddleWare.LogError(LocalizedText2.GetTextById(4015122) + resp.iResult);
            // 转职失败提示
            NoticeManager.Instance.PopNotice(string.Empty, resp.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);

        }

        if (protocolDelegate != null)
        {
            // Called for success and failure alike, with the whole response as payload.
            protocolDelegate(resp.iResult, resp);
        }
    }
}
#endregion

//--------------------------------------------------------------------------------------------
#region 小地精寻宝协议相关处理

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class GnomeTreasureMineNewProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_MINETREASURE_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        // On success the returned mine is stored in the manager. On failure a notice is shown.
        // Either way the gnome treasure red point is refreshed and the delegate is called.
        GameProtocol.Zone_MineTreasure_Response resp = msg.m_stMsgBody.m_stZone_MineTreasure_Response;
        if (resp.iResult == 0)
        {
            // A success without stTreasure leaves the manager unchanged and only logs.
            if (resp.stTreasure != null)
            {
                MineTreasureManager.AddOrUpdateMine(resp.stTreasure);
            }
            else
            {
                UnityMiddleWare.LogError(LocalizedText2.GetTextById(10015281));
            }
        }
        else
        {
            Debug.Log(LocalizedText2.GetTextById(4015122) + resp.iResult);

            // 挖矿失败提示
            NoticeManager.Instance.PopNotice(string.Empty, resp.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }

        // Refreshed whatever the result, so the red point always reflects the manager's current
        // mines.
        RedPointManager.RefreshNotice(RedPointManager.NoticeType.GNOME_TREASURE);

        if (protocolDelegate != null)
        {
            protocolDelegate(resp.iResult, resp);
        }
    }
}
#endregion

//--------------------------------------------------------------------------------------------
#region 小地精寻宝邀请协议相关处理

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class GnomeTreasureInviteProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_INVAITETREASURE_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_InviteTreasure_Response resp = msg.m_stMsgBody.m_stZone_InviteTreasure_Response;
        // No client state changes for an invite response; only a failure produces a log and a
        // notice.
        if (resp.iResult != 0)
        {
            Debug.Log(LocalizedText2.GetTextById(4015122) + resp.iResult);

            // 邀请好友失败提示
            NoticeManager.Instance.PopNotice(string.Empty, resp.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }

        if (protocolDelegate != null)
        {
            protocolDelegate(resp.iResult, resp);
        }
    }
}
#endregion

//--------------------------------------------------------------------------------------------
#region 小地精寻宝接受邀请协议相关处理
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class GnomeTreasureAcceptInvitationProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_ACKINVITE_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_AckInviteTreasure_Response resp = msg.m_stMsgBody.m_stZone_AckInviteTreasure_Response;
        if (resp.iResult == 0)
        {
            // An accepted invitation adds the joined mine to the manager, just as a mine response
            // does.
            MineTreasureManager.AddOrUpdateMine(resp.stTreasure);
        }
        else
        {
            Debug.Log(LocalizedText2.GetTextById(4015122) + resp.iResult);

            // 邀请协助战失败提示
            NoticeManager.Instance.PopNotice(string.Empty, resp.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }

        // Runs after success or failure, so the red point is recomputed even if nothing changed.
        RedPointManager.RefreshNotice(RedPointManager.NoticeType.GNOME_TREASURE);

        if (protocolDelegate != null)
        {
            protocolDelegate(resp.iResult, resp);
        }
    }
}
#endregion

//--------------------------------------------------------------------------------------------
#region 修改小地精寻宝队伍协议相关处理
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class GnomeTreasureChangeFightTeamProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_CHANGEMINEFORM_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_ChangeMineForm_Response resp = msg.m_stMsgBody.m_stZone_ChangeMineForm_Response;
        if (resp.iResult == 0)
        {
            // The pattern match finds the mine and checks for null in one step. Only mines the
            // player is taking part in can be edited; an unknown index is logged along with that
            // index.
            if (MineTreasureManager.FindParticipatingMine(resp.iTreasureIdx) is GameProtocol.MineTreasure mine)
            {
                // The defense formation is replaced as a whole rather than merged, so heroes
                // missing from resp.DefForm drop out of the team.
                mine.DefForm.Clear();
                mine.DefForm.AddRange(resp.DefForm);

                mine.iSpeed = resp.iSpeed;
                // The mine was already edited in place; passing it back to AddOrUpdateMine follows
                // the same store path used when a mine response arrives.
                MineTreasureManager.AddOrUpdateMine(mine);
            }
            else
            {
                UnityMiddleWare.LogError(LocalizedText2.GetTextById(10015283) + resp.iTreasureIdx);
            }
        }
        else
        {
            Debug.Log(LocalizedText2.GetTextById(4015122) + resp.iResult);

            // 队伍调整失败提示
            NoticeManager.Instance.PopNotice(string.Empty, resp.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }

        if (protocolDelegate != null)
        {
            protocolDelegate(resp.iResult, resp);
        }
    }
}
#endregion

//--------------------------------------------------------------------------------------------
#region 领取小地精寻宝产出协议相关处理
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class GnomeTreasureGetDropProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_GETMINEAWARD_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        // stTreasure stays null unless the reward type is GTRT_MY_MINE and the call succeeds, so
        // listeners get a null second item in every other case.
        GameProtocol.MineTreasure stTreasure = null;

        GameProtocol.Zone_GetMineTreasureAward_Response resp = msg.m_stMsgBody.m_stZone_GetMineTreasureAward_Response;
        if (resp.iResult == 0)
        {
            // iType selects which part of the manager's state is settled by this reward.
            var rewardType = (QM_GNOME_TREASURE_REWARD_TYPE)resp.iType;
            switch (rewardType)
            {
                case (QM_GNOME_TREASURE_REWARD_TYPE.GTRT_MY_MINE):
                    // The mine is looked up before RemoveMine, so the tuple still carries its data
                    // after it has left the manager.
                    stTreasure = MineTreasureManager.FindParticipatingMine(resp.iTreasureIdx);
                    MineTreasureManager.RemoveMine(resp.iTreasureIdx);
                    break;
                case (QM_GNOME_TREASURE_REWARD_TYPE.GTRT_INVITE_MINE):
                    // Collecting the reward for a mine the player joined by invitation clears the
                    // stored defense rewards; no mine is removed.
                    MineTreasureManager.ClearDefenseRewards();
                    break;
                case (QM_GNOME_TREASURE_REWARD_TYPE.GTRT_DEFEND_FAIL):
                    // For GTRT_DEFEND_FAIL the current cross group is dropped, so any later
                    // handler that reads CurrentCrossGroup needs a new search or notify first.
                    MineTreasureManager.CurrentCrossGroup = null;
                    break;
                default:
                    // An unknown type only logs it. The red point refresh and the delegate still
                    // run.
                    UnityMiddleWare.LogError($"{LocalizedText2.GetTextById(10024344)}{rewardType}");
                    break;
            }

        }
        else
        {
            Debug.Log(LocalizedText2.GetTextById(4015122) + resp.iResult);

            // 领取奖励失败提示
            NoticeManager.Instance.PopNotice(string.Empty, resp.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }

        RedPointManager.RefreshNotice(RedPointManager.NoticeType.GNOME_TREASURE);

        // The tuple is built for both success and failure, so the delegate always receives the
        // response together with the possibly null mine.
        TupleClass<GameProtocol.Zone_GetMineTreasureAward_Response, GameProtocol.MineTreasure> msgbody = new TupleClass<GameProtocol.Zone_GetMineTreasureAward_Response, GameProtocol.MineTreasure>(resp, stTreasure);
        if (protocolDelegate != null)
        {
            protocolDelegate(resp.iResult, msgbody);
        }
    }
}
#endregion

//--------------------------------------------------------------------------------------------
#region 小地精寻宝邀请协助战通知协议相关处理
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class GnomeTreasureInvitationNotifyProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_INVITETREASURE_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_InvateTreasure_Notify resp = msg.m_stMsgBody.m_stZone_InvateTreasure_Notify;
        // A non-null invitation is stored first, and the red point timer is registered afterwards
        // so it can take the new invitation into account.
        if (resp.stInvaite != null)
        {
            MineTreasureManager.AddInvitation(resp.stInvaite);
            MineTreasureManager.RegisterInvitationRedPointTimer();
  
        }
        else
        {
            UnityMiddleWare.LogError(LocalizedText2.GetTextById(10015280));
        }

        // Passes 0 whether or not the invitation was present; listeners must check stInvaite
        // themselves.
        if(protocolDelegate != null)
        {
            protocolDelegate(0, resp);
        }
    }
}
#endregion

//--------------------------------------------------------------------------------------------
#region 小地精寻宝队伍信息通知协议相关处理
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class GnomeTreasureMyMinesInfoNotifyProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_MINETREASURE_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_TreasureData_Notify resp = msg.m_stMsgBody.m_stZone_TreasureData_Notify;

        // Each of the three mine lists replaces the manager's copy only when non-empty. A null or
        // empty list leaves that part of the manager's state as it was.
        if (resp.TreasureList != null && resp.TreasureList.Count != 0)
        {
            MineTreasureManager.SetParticipatingMines(resp.TreasureList);
        }

        if (resp.InviteList != null && resp.InviteList.Count != 0)
        {
            MineTreasureManager.SetInvitations(resp.InviteList);
        }

        if (resp.DefList != null && resp.DefList.Count != 0)
        {
            MineTreasureManager.SetDefenseHistory(resp.DefList);
        }

        // Entries are scanned from the end so that RemoveAt does not shift entries not yet
        // visited. Entries with iState 0 are always kept. Any other state is kept only when it has
        // drops. Example: states [0, 1, 1], where entry 1 has drops and entry 2 has an empty drop
        // list, leaves [0, 1].
        if (resp.stList != null && resp.stList.Count != 0)
        {
            for (int i = resp.stList.Count-1; i >= 0; i--)
            {
                if (resp.stList[i].iState == 0)
                {
                    continue;
                }

                // The filtering edits resp.stList itself, so the delegate later receives the
                // filtered list.
                if (resp.stList[i].stDropList == null || resp.stList[i].stDropList.stSingleDropInfo.Count == 0)
                {
                    resp.stList.RemoveAt(i);
                }
            }
            // If every entry is removed, CurrentCrossGroup is left as it was rather than cleared.
            if (resp.stList.Count != 0)
            {
                MineTreasureManager.CurrentCrossGroup = new CrossGroup(resp.stList, resp.iTreasureType, resp.iSearchEndTime);
            }    
        }
        
        // Registered even when all lists were empty, so an existing timer is set up again on every
        // data notification.
        MineTreasureManager.RegisterInvitationRedPointTimer();

        if (protocolDelegate != null)
        {
            protocolDelegate(0, resp);
        }
    }
}
#endregion

//--------------------------------------------------------------------------------------------
#region 小地精寻宝搜索玩家协议相关处理
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class GnomeTreasureSearchProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_SEARCHTREASURE_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_SearchTreasure_Response resp = msg.m_stMsgBody.m_stZone_SearchTreasure_Response;
        if (resp.iResult == 0)
        {
            // The group is cleared first, so a successful search that returns no crosses leaves no
            // group behind instead of the previous one.
            MineTreasureManager.CurrentCrossGroup =null;

            if (resp.stList != null && resp.stList.Count != 0)
            {
                // The new group takes the filtered cross list together with the treasure type and
                // the search end time from the response.
                MineTreasureManager.CurrentCrossGroup = new CrossGroup(resp.stList, resp.iTreasureType, resp.iSearchEndTime);
            }

            if (resp.stHeroList != null)
            {
                // Every hero listed in stHeroList gets its defense bonus rate set to 100f from the
                // cached player data.
                for (int i = 0; i < resp.stHeroList.Count; i++)
                {
                    Traps.Hero card = GameContext.Instance().GetPlayerData().GetHero(resp.stHeroList[i].iHeroIdx);
                    card.SetDefenseBonusRate(100f);
                }
            }
        }
        else
        {
            Debug.Log(LocalizedText2.GetTextById(4015122) + resp.iResult);

            // 搜索地精玩家失败提示
            NoticeManager.Instance.PopNotice(string.Empty, resp.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }

        if (protocolDelegate != null)
        {
            protocolDelegate(resp.iResult, resp);
        }

    }
}
#endregion

//--------------------------------------------------------------------------------------------
#region 检查补满小地精队伍协议相关处理
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class GnomeTreasureCheckFightTeamProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_CHECKTREASUREFORM_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_CheckTreasureForm_Response resp = msg.m_stMsgBody.m_stZone_CheckTreasureForm_Response;
        // Checking the team changes no client state; only a failure gives a log and a notice.
        if (resp.iResult != 0)
        {
            Debug.Log(LocalizedText2.GetTextById(4015122) + resp.iResult);

            // 补满队伍失败提示
            NoticeManager.Instance.PopNotice(string.Empty, resp.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }

        if (protocolDelegate != null)
        {
            protocolDelegate(resp.iResult, resp);
        }
    }
}
#endregion

//--------------------------------------------------------------------------------------------
#region 发起对小地精挖矿军团的夺宝协议相关处理
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class GnomeTreasureSnatchProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_STARTROBTREASURE_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_StartRobTreasure_Response resp = msg.m_stMsgBody.m_stZone_StartRobTreasure_Response;
        if (resp.iResult == 0)
        {
            // Starting the fight uses the display name of CurrentCrossGroup, so a group must have
            // been set by an earlier search or notification.
            GameProtocol.RoleFightInfo fightInfo = resp.stFightInfo;
            GameContext.Instance().StartGnomeTreasure(MineTreasureManager.CurrentCrossGroup.DisplayName, fightInfo.iTalian, fightInfo.stHeroInfo, fightInfo.iPartnerID, fightInfo.HeroForm);
        }
        else
        {
            Debug.Log(LocalizedText2.GetTextById(4015122) + resp.iResult);

            // 发起夺宝失败提示
            NoticeManager.Instance.PopNotice(string.Empty, resp.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }

        if (protocolDelegate != null)
        {
            protocolDelegate(resp.iResult, resp);
        }
    }
}
#endregion
//--------------------------------------------------------------------------------------------
#region 小地精挖矿夺宝战斗结果协议相关处理
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class GnomeTreasureSnatchResultProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_FINROBTREASURE_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_FinRobTreasure_Response resp = msg.m_stMsgBody.m_stZone_FinRobTreasure_Response;
        if (resp.iResult == 0)
        {
            // Only a fight result of 1 marks the cross with state 1 and stores its drops; any
            // other value leaves the group untouched.
            if (resp.iFightResult == 1)
            {
                GameProtocol.RobCross robCross = MineTreasureManager.CurrentCrossGroup.GetCross(resp.iCrossid);
                if (robCross != null)
                {
                    // If the cross is no longer in the group, its state is left alone, but the HUD
                    // is still ended and the delegate is still called.
                    robCross.iState = 1;
                    robCross.stDropList = resp.stDropList;
                }
            }
           
            // The HUD is ended on every successful response, with the fight result and drops,
            // whether the fight was won or lost.
            FightHudPVPMode pvpHud = (FightHudPVPMode)FightHUD.Instance;
            if (pvpHud != null)
            {
                pvpHud.EndGnomeTreasure(resp.iFightResult, resp.stDropList);
            }
           
        }
        else
        {
            Debug.Log(LocalizedText2.GetTextById(4015122) + resp.iResult);

            // 结束战斗失败提示
            NoticeManager.Instance.PopNotice(string.Empty, resp.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }



        if (protocolDelegate != null)
        {
            protocolDelegate(resp.iResult, resp);
        }
    }
}
#endregion
//--------------------------------------------------------------------------------------------
#region 小地精挖矿夺宝犬牙脸信息通知协议相关处理
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class GnomeTreasureSnatchSuccessNotifyProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_ROBTREASURE_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_RobTreasure_Notify resp = msg.m_stMsgBody.m_stZone_RobTreasure_Notify;

        // An empty list clears the group. Otherwise a new group is built whose second and third
        // arguments come from the previous group's TreasureConfig.iTreasureID and OwnerMineId, so
        // a previous group must exist in that case.
        MineTreasureManager.CurrentCrossGroup = resp.stList.Count == 0 ? null : new CrossGroup(resp.stList, MineTreasureManager.CurrentCrossGroup.TreasureConfig.iTreasureID, MineTreasureManager.CurrentCrossGroup.OwnerMineId);

        if (protocolDelegate != null)
        {
            protocolDelegate(0, resp);
        }
    }
}
#endregion

//--------------------------------------------------------------------------------------------
#region 小地精自己的矿被抢夺通知协议相关处理
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class GnomeTreasureMineBeRobNotifyProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_BEROBTREASURE_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_BeRobTreasure_Notify resp = msg.m_stMsgBody.m_stZone_BeRobTreasure_Notify;
        // iType 1 appends a defense record. Any other type replaces the drop list of the matching
        // participating mine, or logs the index if there is none.
        if (resp.iType == 1)
        {
            MineTreasureManager.AddDefenseHistory(resp.stDef);
        }
        else
        {
            if (MineTreasureManager.FindParticipatingMine(resp.iTreasureIdx) is GameProtocol.MineTreasure mine)
            {
                // The drop list is replaced on the stored mine object directly; AddOrUpdateMine is
                // not called here.
                mine.stDropList = resp.stDropList;
            }
            else
            {
                UnityMiddleWare.LogError(LocalizedText2.GetTextById(10015282) + resp.iTreasureIdx);
            }
        }

        if (protocolDelegate != null)
        {
            protocolDelegate(0, resp);
        }
    }
}
#endregion
//--------------------------------------------------------------------------------------------
#region 小地精自己的矿被变更防守协议相关处理
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class GnomeTreasureDefendInfoChangeNotifyProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_CHANGETREASURESTATE_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_ChangeTreasureState_Notify resp = msg.m_stMsgBody.m_stZone_ChangeTreasureState_Notify;

        if (MineTreasureManager.FindParticipatingMine(resp.iTreasureIdx) is GameProtocol.MineTreasure mine)
        {
            // Only the first cross with a matching id has its state updated. If no cross matches,
            // the mine stays unchanged and nothing is logged.
            List<GameProtocol.SingleMineCross> crossTempList = mine.stCrossList;
            for (int i = 0; i < crossTempList.Count; i++)
            {
                if (crossTempList[i].iCrossid == resp.stCross.iCrossid)
                {
                    crossTempList[i].iState = resp.stCross.iState;
                    break;
                }
            }
        }
        else
        {
            UnityMiddleWare.LogError(LocalizedText2.GetTextById(10015282) + resp.iTreasureIdx);
        }

        if (protocolDelegate != null)
        {
            protocolDelegate(0, resp);
        }
    }
}
#endregion
//--------------------------------------------------------------------------------------------
#region 检查正在挖的矿的信息协议相关处理
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class GnomeTreasureCheckMineInfoProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_CHECKTREASUREINFO_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_CheckTreasure_Response resp = msg.m_stMsgBody.m_stZone_CheckTreasure_Response;
        // Checking mine info changes no client state; only a failure gives a log and a notice.
        if (resp.iResult != 0)
        {
            Debug.Log(LocalizedText2.GetTextById(4015122) + resp.iResult);

            // 检查地精挖矿信息失败提示
            NoticeManager.Instance.PopNotice(string.Empty, resp.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }

        if (protocolDelegate != null)
        {
            protocolDelegate(resp.iResult, resp);
        }
    }
}
#endregion



/// <summary>
/// Applies a server-confirmed posy equip or unequip to a fight formation's slot and forwards the
/// result to the delegate.
/// </summary>
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class PosyWearProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_WEARPOSY_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_WearPosy_Response resp = msg.m_stMsgBody.m_stZone_WearPosy_Response;

        if (resp.iResult == 0)
        {
            // iFormIdx is cast to the formation enum to look up the formation. A missing formation
            // is skipped silently, and the delegate still receives result 0.
            var formData = GameContext.Instance().GetPlayerData().GetFightEquipment((FIGHT_EQUIP_INDEX)resp.iFormIdx);
            if (formData != null)
            {
                // Wear type 0 puts the source slot into the destination slot; any other type
                // writes -1 there. Example: iWearType 0, iSourceSlot 3, iDestSlot 1 gives slot 1
                // the value 3, while iWearType 1 sets slot 1 to -1.
                var posyData = (resp.iWearType == 0) ? resp.iSourceSlot : -1;
                formData.SetPosy((QM_POSY_INDEX_IN_HERO_TEAM)resp.iDestSlot, posyData);
            }

        }
        else
        {
            Debug.Log(LocalizedText2.GetTextById(4015122) + resp.iResult);

            // 请求装备符印失败提示
            NoticeManager.Instance.PopNotice(string.Empty, resp.iResult, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
        }

        if (protocolDelegate != null)
        {
            protocolDelegate(resp.iResult, resp);
        }
    }
}
//--------------------------------------------------------------------------------------------
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ScrollCountNotify : ProtocolHandlerBase
{
    /// <summary>
    /// Stores the two scroll hero counters from the notification; unlike the other handlers, it
    /// never calls protocolDelegate.
    /// </summary>
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_CLEARUSESCROLLRECORD_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_ClearUseScrollRecord_Notify resp = msg.m_stMsgBody.m_stZone_ClearUseScrollRecord_Notify;
        GameContext.Instance().GetPlayerData().SetScrollHeroCount(resp.iCurrScrollHeroCount);
        GameContext.Instance().GetPlayerData().SetTenScrollHeroCount(resp.iCurrTenScrollHeroCount);
        return;
    }
}
