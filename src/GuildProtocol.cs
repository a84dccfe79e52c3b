/*
 * Holds the guild and shop protocol handlers. Each class registers itself with HandlerRegistry for
 * one message id and reacts when a message with that id arrives. Most of them read the matching
 * body from msg.m_stMsgBody and pass its fields to the GuildManager singleton; sport-shop replies
 * go to the player's qualifying data instead. Responses that carry iResult update state and call
 * Notify only when it is zero, and otherwise show the code through MessageBox.ShowMessage; the
 * impeach handler is the exception. Notify messages and list responses skip the result check.
 */
using UnityEngine;
using System.Reflection;
using System.Collections.Generic;
using GameProtocol;
using GameProtocol.CS;
using GameConfig;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using Strings;

[Obfuscation(Exclude = true)]
public class KickoutGuildProtocolHandler : ProtocolHandlerBase
{
    /// <summary>
    /// RegisterHandler in every class here returns whatever AddHandler returns for its message id
    /// and this instance; that id decides which body field OnRecvProtoMsg reads.
    /// </summary>
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILD_KICKOUT_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_KickoutGuild_Response res = msg.m_stMsgBody.m_stZone_KickoutGuild_Response;
        int iResult = res.iResult;

        if (iResult == 0)
        {
            // The kicked member is identified to GuildManager by both its role id and its uin.
            GuildManager.GetInstance().OnMemberKicked(res.iKickoutRoleId, res.iKickoutUin);
            Notify(iResult, null);
        }
        else
        {
            // On failure Notify is not called, so the message box is the only report of the error
            // code.
            MessageBox.ShowMessage(iResult, null);
        }
    }
}

[Obfuscation(Exclude = true)]
public class KickoutGuildProtocolNotify : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILDKICKOUT_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
		// The notify body is never read; receiving this message id alone triggers
		// OnGuildDisbanded.
		GuildManager.GetInstance().OnGuildDisbanded();
    }
}

[Obfuscation(Exclude = true)]
public class GuildImpeachProtocalHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_IMPEACHGUILDPRESIDENT_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        int iResult = msg.m_stMsgBody.m_stZone_ImpeachGuildPresident_Response.iResult;

        if (iResult == 0)
        {
			// On success the new position is stored before the guild data is re-requested and
			// before Notify runs. A localized notice is then popped.
			GuildManager.GetInstance().SetSelfPosition(msg.m_stMsgBody.m_stZone_ImpeachGuildPresident_Response.iPosition);
            GuildManager.GetInstance().SendGuildRequestT();
			Notify(iResult, null);

            NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(173543), NoticeStyle.DefaultParam);
        }
        else
        {
			// Unlike most handlers here, failure also re-requests guild data and calls Notify with
			// the nonzero code before showing the message box, so whatever handles Notify for this
			// message must look at the result.
			GuildManager.GetInstance().SendGuildRequestT();
			Notify(iResult, null);
            MessageBox.ShowMessage(iResult, null);
        }
    }
}

[Obfuscation(Exclude = true)]
public class GuildAuctionRecodeProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILDAUCTIONRECORD_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_GuildAuctionRecord_Response res = msg.m_stMsgBody.m_stZone_GuildAuctionRecord_Response;
        int iResult = res.iResult;

        if (iResult == 0)
        {
            // The booty list from the auction record is passed to OnAppliedListReceived, the same
            // GuildManager method the guild apply-list handler uses.
            GuildManager.GetInstance().OnAppliedListReceived(res.stBootyList);
            Notify(iResult, null);
        }
        else
        {
            MessageBox.ShowMessage(iResult, null);
        }
    }
}

[Obfuscation(Exclude = true)]
public class QuitGuildProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILD_QUIT_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_QuitGuild_Response res = msg.m_stMsgBody.m_stZone_QuitGuild_Response;
        int iResult = res.iResult;

        if (iResult == 0)
        {
			GuildManager.GetInstance().OnLeftGuild();
            Notify(iResult, null);
            // After leaving, society chat history is cleared and two per-role preference keys are
            // deleted. Each key is the role id as a string followed by a fixed suffix, so role id
            // 1234 gives "1234" plus the suffix.
            ChatHistory.ClearSocietyMessages();

            PlayerPrefs.DeleteKey(GameContext.GetInstance().GetPlayerData().GetRoleId().ToString() + EncodedStringCache.GetAcceptTalkMessageKey());
            PlayerPrefs.DeleteKey(GameContext.GetInstance().GetPlayerData().GetRoleId().ToString() + EncodedStringCache.GetAcceptTalkTeamMessageKey());
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.GUILD);
        }
        else
        {
            MessageBox.ShowMessage(iResult, null);
        }
    }
}

[Obfuscation(Exclude = true)]
public class TransferGuildProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILD_TRANSFER_RESPONSE, this);
    }
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_TransferPresident_Response res = msg.m_stMsgBody.m_stZone_TransferPresident_Response;
        int iResult = res.iResult;

        if (iResult == 0)
        {
            // The new president is identified by role id and uin, as in the kickout handler.
            GuildManager.GetInstance().OnPresidentTransferred(res.iTransferToRoleId, res.iTransferToUin);
            Notify(iResult, null);
            // Only the GUILD_APPLY red point is refreshed after a transfer.
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.GUILD_APPLY);
        }
        else
        {
            MessageBox.ShowMessage(iResult, null);
        }
    }
}

[Obfuscation(Exclude = true)]
public class GuildWorshipProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILD_WORSHIP_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
		Zone_GuildWorship_Response res = msg.m_stMsgBody.m_stZone_GuildWorship_Response;
        int iResult = res.iResult;

        if (iResult == 0)
        {
            GuildManager.GetInstance().OnWorshipSucceeded();
            Notify(iResult, null);
        }
        else
        {
            // A worship failure is both logged with the code appended and shown through the
            // message box.
            UnityMiddleWare.LogError(EncodedStringCache.GetWorshipErrorText() + iResult);
            MessageBox.ShowMessage(iResult, null);
        }
    }
}

[Obfuscation(Exclude = true)]
public class GetWorshipProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILD_GETWORSHIP_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
		Zone_GatherWorshipCoin_Response res = msg.m_stMsgBody.m_stZone_GatherWorshipCoin_Response;
        int iResult = res.iResult;

        if (iResult == 0)
        {
            GuildManager.GetInstance().OnWorshipCoinReceived();
            Notify(iResult, null);
        }
        else
        {
            MessageBox.ShowMessage(iResult, null);
        }
    }
}

[Obfuscation(Exclude = true)]
public class CancelApplyGuildProtocolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILD_CANCELAPPLY_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_CancelGuildApply_Response res = msg.m_stMsgBody.m_stZone_CancelGuildApply_Response;
        int iResult = res.iResult;

        if (iResult == 0)
        {
            GuildManager.GetInstance().OnGuildApplyCancelled(res.iGuildId);
            // Notify gets the cancelled guild's id as its second argument, where most handlers
            // here pass null.
            Notify(iResult, res.iGuildId);
        }
        else
        {
            MessageBox.ShowMessage(iResult, null);
        }
    }
}

[Obfuscation(Exclude = true)]
public class NewGuildEventNotify : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILD_NEWGUILDEVT_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_NewGuildEvent_Notify res = msg.m_stMsgBody.m_stZone_NewGuildEvent_Notify;

        // Event notifies only update GuildManager; Notify is not called.
        GuildManager.GetInstance().OnGuildEventReceived(res.stNewGuildEvent);
    }
}

[Obfuscation(Exclude = true)]
public class GuildApplyListHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILD_GUILDAPPLYLIST_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_GuildApplyList_Response res = msg.m_stMsgBody.m_stZone_GuildApplyList_Response;

        // There is no iResult check here: the list goes straight to GuildManager, and Notify
        // always gets 0.
        GuildManager.GetInstance().OnAppliedListReceived(res.stGuildList);

        Notify(0, null);
    }
}

[Obfuscation(Exclude = true)]
public class GuildMembersHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILD_MEMBERLIST_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_GuildMemberList_Response res = msg.m_stMsgBody.m_stZone_GuildMemberList_Response;
        // Only the member list nested inside stAllGuildMember is passed on.
        GuildManager.GetInstance().OnBootiesReceived(res.stAllGuildMember.stGuildMembers);

        Notify(0, null);
    }
}

[Obfuscation(Exclude = true)]
public class GuildApplyPlayerListHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILD_APPLYPLYLIST_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_Guild_ApplyPlyList_Response res = msg.m_stMsgBody.m_stZone_Guild_ApplyPlyList_Response;

        GuildManager.GetInstance().OnBootiesReceived(res.stPlyList);
        Notify(0, null);
    }
}

[Obfuscation(Exclude = true)]
public class GetWorshipInfoHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_WORSHIPINFO_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_WorshipInfo_Response res = msg.m_stMsgBody.m_stZone_WorshipInfo_Response;

		// Coin amount, badge amount, worship time and the record list are forwarded together in
		// one call.
		GuildManager.GetInstance().OnWorshipInfoReceived(res.iCoinAmt, res.iBadgeAmt, res.iWorshipTime, res.stRecordList);
        Notify(0, null);
    }
}

[Obfuscation(Exclude = true)]
public class DismissGuildHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILD_DISMISS_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_Guild_Dismiss_Response res = msg.m_stMsgBody.m_stZone_Guild_Dismiss_Response;
        int iResult = res.iResult;
        if (iResult == 0)
        {
            // Does the same per-role key cleanup as quitting, but society chat history is not
            // cleared here.
            GuildManager.GetInstance().OnDismissedFromGuild();
            Notify(0, null);
            PlayerPrefs.DeleteKey(GameContext.GetInstance().GetPlayerData().GetRoleId().ToString() + EncodedStringCache.GetAcceptTalkMessageKey());
            PlayerPrefs.DeleteKey(GameContext.GetInstance().GetPlayerData().GetRoleId().ToString() + EncodedStringCache.GetAcceptTalkTeamMessageKey());
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.GUILD);
        }
        else
        {
            MessageBox.ShowMessage(iResult, null);
        }
    }
}

[Obfuscation(Exclude = true)]
public class ChangeFlagHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILD_CHANGEFLAG_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_Guild_ChangeFlag_Response res = msg.m_stMsgBody.m_stZone_Guild_ChangeFlag_Response;
        int iResult = res.iResult;
        if (iResult == 0)
        {
            GuildManager.GetInstance().OnGuildFlagChanged(res.iFlag);
            Notify(0, null);
        }
        else
        {
            MessageBox.ShowMessage(iResult, null);
        }
    }
}

[Obfuscation(Exclude = true)]
public class DealAllApplyHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILD_DEALALLAPPLY_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_Guild_DealAllApply_Response res = msg.m_stMsgBody.m_stZone_Guild_DealAllApply_Response;
        int iResult = res.iResult;
        if (iResult == 0)
        {
            // The operation type from the response is passed through unchanged; GuildManager
            // decides what it means.
            GuildManager.GetInstance().OnAllAppliesDealt(res.iOperType);
            Notify(0, null);
        }
        else
        {
            MessageBox.ShowMessage(iResult, null);
        }
    }
}

[Obfuscation(Exclude = true)]
public class GuildRedPointNotifyHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_REDPOINT_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_RedPoint_Notify res = msg.m_stMsgBody.m_stZone_RedPoint_Notify;
        // Red-point notifies change GuildManager state only, without calling Notify or
        // RedPointManager.
        GuildManager.GetInstance().OnRedPointChanged(res.iRedPointType, res.iShowAmt);
    }
}

[Obfuscation(Exclude = true)]
public class GuildLevelsListResponeHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILDCROSS_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_GuildCross_Response res = msg.m_stMsgBody.m_stZone_GuildCross_Response;
        int iResult = res.iResult;
        if (iResult == 0)
        {
			GuildManager.GetInstance().OnBootiesReceived(res.stGuildCrossList);
            Notify(0, null);
            // The GUILD_LEVELS red point is refreshed after Notify, on success only.
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.GUILD_LEVELS);
        }
        else
        {
            MessageBox.ShowMessage(iResult, null);
        }

    }
}

[Obfuscation(Exclude = true)]
public class GuildLevelsNotifyHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILDCROSS_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_GuildCross_Notify res = msg.m_stMsgBody.m_stZone_GuildCross_Notify;

        // The single entry in the notify is wrapped in a one-element list so the list-taking
        // GuildManager method can be reused.
        List<OneGuildCross> GuildCrossList = new List<OneGuildCross>();
        GuildCrossList.Add(res.stGuildCross);

		GuildManager.GetInstance().OnBootiesReceived(GuildCrossList);
		RedPointManager.RefreshNotice(RedPointManager.NoticeType.GUILD_LEVELS);

		// An entry counts as killed when its damage has reached its blood and a killer name is
		// present. For example, iBlood 5000 with iHurt 5000 passes, while iHurt 4999 does not. An
		// empty strKiller also fails the test even when the damage is enough. The kill callback
		// runs after the list update and red-point refresh and before Notify.
		if (res.stGuildCross != null && res.stGuildCross.iBlood <= res.stGuildCross.iHurt && !string.IsNullOrEmpty(res.stGuildCross.strKiller))
		{
			GuildManager.GetInstance().OnGuildCrossKilled(res.stGuildCross);
		}

        Notify(0, null);
    }
}

[Obfuscation(Exclude = true)]
public class GuildOpenLevelResponeHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_OPENGUILDCROSS_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_OpenGuildCross_Response res = msg.m_stMsgBody.m_stZone_OpenGuildCross_Response;
        int iResult = res.iResult;
        if (iResult == 0)
        {
			GuildManager.GetInstance().OnGuildNoticeShown(res.iCrossId);
            Notify(0, null);
        }
        else
        {
            MessageBox.ShowMessage(iResult, null);
        }
    }
}

[Obfuscation(Exclude = true)]
public class GuildResUpdateNotifyHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILDRES_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_GuildRes_Notify res = msg.m_stMsgBody.m_stZone_GuildRes_Notify;
        // The resource type and amount are passed on as sent; Notify runs with 0 on every notify.
        GuildManager.GetInstance().OnGuildActiveValueChanged(res.iResType, res.iResNum);
        Notify(0, null);
    }
}

[Obfuscation(Exclude = true)]
public class GuildCrossHurtRankResponeHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILDCROSSHURTRANK_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_GuildCrossHurtRank_Response res = msg.m_stMsgBody.m_stZone_GuildCrossHurtRank_Response;
		// The cross id is passed along with the rank list so GuildManager can tell which level the
		// ranks belong to.
		GuildManager.GetInstance().OnLevelHurtRankReceived(res.iCrossId, res.stRankList);
        Notify(0, null);
    }
}

[Obfuscation(Exclude = true)]
public class GuildBootyListResponeHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILDBOOTYLIST_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
		Zone_GuildBootyList_Response res = msg.m_stMsgBody.m_stZone_GuildBootyList_Response;
		GuildManager.GetInstance().OnBootiesReceived(res.stBootyList);
        Notify(0, null);

		// The GUILD_BOOTY red point is refreshed after GuildManager has the new list and Notify
		// has run.
		RedPointManager.RefreshNotice(RedPointManager.NoticeType.GUILD_BOOTY);
    }
}

[Obfuscation(Exclude = true)]
public class GuildBootyUpdateNotify : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILDBOOTY_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_GuildBooty_Notify res = msg.m_stMsgBody.m_stZone_GuildBooty_Notify;
        GuildManager.GetInstance().OnBootyAuctionUpdated(res.stUpdateList);
        Notify(0, null);
    }
}

[Obfuscation(Exclude = true)]
public class GuildAuctionResponeHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILDAUCTION_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_GuildAuction_Response res = msg.m_stMsgBody.m_stZone_GuildAuction_Response;
        if (res.iResult == 0)
        {
            // The booty id and iAddOfferPrice from the reply go straight to AddBootyOfferPrice.
            GuildManager.GetInstance().AddBootyOfferPrice(res.iBootyId, res.iAddOfferPrice);
            Notify(0, null);
        }
        else
        {
            MessageBox.ShowMessage(res.iResult, null);
        }
    }
}

[Obfuscation(Exclude = true)]
public class GuildStoreBuyResponeHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILD_SHOPBUY_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_Guild_ShopBuy_Response res = msg.m_stMsgBody.m_stZone_Guild_ShopBuy_Response;
        if (res.iResult == 0)
        {
			int ibuyid = res.iGoodId;
			// The shop type picks where the purchase is recorded: the Social shop goes to
			// GuildManager and the Sport shop goes to the player's qualifying data. Any other type
			// records nothing.
			if (res.iShopType == (int)QMRandShopType.QMRSTGT_Social)
			{
				GuildManager.GetInstance().MarkGoodsBought(ibuyid);
			}
			else if (res.iShopType == (int)QMRandShopType.QMRSTGT_Sport)
			{
				GameContext.GetInstance().GetPlayerData().GetQualifyingData().MarkGoodsReceived(ibuyid);
				
			}
            // Notify runs with the bought good id for every successful reply, including shop types
            // that recorded nothing.
            Notify(0, ibuyid);
        }
        else
        {
			MessageBox.ShowMessage(res.iResult, null);
        }
    }
}

[Obfuscation(Exclude = true)]
public class GuildStoreListResponeHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_Zone_GUILD_SHOPLOAD_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_Guild_ShopLoad_Response res = msg.m_stMsgBody.m_stZone_Guild_ShopLoad_Response;
        if (res.iResult == 0)
        {
			// If the shop info or its goods list is null, no goods are loaded, but Notify still
			// runs with 0.
			if (res.stShopInfo != null && res.stShopInfo.stGoods != null)
			{
				if (res.iShopType == (int)QMRandShopType.QMRSTGT_Social)
				{//公会商店
					// Only goods found in the guild shop config are kept. Each tuple holds the
					// good's index in the server's list, its id, and true when iHas is 0. The
					// index counts skipped goods, so for goods A, B and C with B not in config,
					// the tuples are (0, A) and (2, C).
					List<TupleStruct<int, int, bool>> tempGuild = new List<TupleStruct<int, int, bool>>();
					for (int i = 0; i < res.stShopInfo.stGoods.Count; i++)
					{
						GuildGoodInfo goodInfo = res.stShopInfo.stGoods[i];
						if(QMConfigCenter.Instance.ShopsGuildConfigManager.IsHaveThisGoodById(goodInfo.iGoodId))
						{
							TupleStruct<int, int, bool> tuple = new TupleStruct<int, int, bool>(i, goodInfo.iGoodId, (goodInfo.iHas == 0) ? true : false);
							tempGuild.Add(tuple);
						}
					}
					// The refresh notice is scheduled from the Social shop's base config
					// iFreshScheduleId before the goods are handed over with the refresh count.
					GuildManager.GetInstance().ScheduleGuildShopNotice(QMConfigCenter.Instance.ShopsBaseConfigManager.getConfigByType(QMRandShopType.QMRSTGT_Social).iFreshScheduleId);
					GuildManager.GetInstance().OnStoreGoodsReceived(tempGuild, res.stShopInfo.iRefreshCount);
				}
				else if (res.iShopType == (int)QMRandShopType.QMRSTGT_Sport)
				{//竞技商店
					// Built the same way as the guild list, but filtered against the qualifying
					// shop config; no refresh notice is scheduled for this shop.
					List<TupleStruct<int, int, bool>> tempPVP = new List<TupleStruct<int, int, bool>>();
					for (int i = 0; i < res.stShopInfo.stGoods.Count; i++)
					{
						GuildGoodInfo goodInfo = res.stShopInfo.stGoods[i];
						if (QMConfigCenter.Instance.ShopsQualifyingConfigManager.IsHaveThisGoodById(goodInfo.iGoodId))
						{
							TupleStruct<int, int, bool> tuple = new TupleStruct<int, int, bool>(i, goodInfo.iGoodId, (goodInfo.iHas == 0) ? true : false);
							tempPVP.Add(tuple);
						}
					}
					GameContext.GetInstance().GetPlayerData().GetQualifyingData().LoadGoods(tempPVP, res.stShopInfo.iRefreshCount);
					
				}
			}
            Notify(0, null);
        }
        else
        {
			// The failure path shows only the message box; Notify is not called.
			MessageBox.ShowMessage(res.iResult, null);
        }
    }
}
