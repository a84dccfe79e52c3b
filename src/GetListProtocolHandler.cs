/*
 * Guild reply handlers each bind to one reply id and read iResult. On success they pass the
 * relevant part of the body to the GuildManager singleton, and on failure they show the server
 * code in a message box. They differ in when listeners hear about it. The list, fetch, create and
 * both edit handlers call Notify on both branches, and fetch does so before GuildManager is
 * updated. Search, apply, deal and position changes notify only on success, so a caller waiting on
 * those gets no callback after a failure.
 */
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using Strings;
using App.Smithy;
using Activities;

/// <summary>
/// GuildList
/// </summary>
[Obfuscation(Exclude = true)]
public class GetGuildListProtocolHandler : ProtocolHandlerBase
{
    public GetGuildListProtocolHandler()
    { }

    public override int RegisterHandler()
    {
        // Each RegisterHandler returns what HandlerRegistry.AddHandler gives back for this
        // instance and its reply id.
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILD_LIST_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_GuildList_Response body = msg.m_stMsgBody.m_stZone_GuildList_Response;

        int result = body.iResult;
        if (result == (int)XErrorCode.SUCCESS)
        {
            // The guild list goes to GuildManager as received; this handler does no null check on
            // stGuildList.
            GuildManager.GetInstance().OnBootiesReceived(body.stGuildList);
        }
        else
        {
            MessageBox.ShowMessage(result,null);
        }
        // Reached on both branches, so listeners get a failure code as well, after the message box
        // has been shown.
        Notify(result, null);
    }

}


/// <summary>
/// FetchGuildInfo
/// </summary>
[Obfuscation(Exclude = true)]
public class GetGuildInfoProtocolHandler : ProtocolHandlerBase
{
    public GetGuildInfoProtocolHandler()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_FETCHGUILD_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_FetchGuildInfo_Response body = msg.m_stMsgBody.m_stZone_FetchGuildInfo_Response;

        int result = body.iResult;

        // Listeners are notified before GuildManager stores the info, so they receive the body but
        // not the updated manager state.
        Notify(result,body);

        // On failure the listeners have already been told the error code before the message box
        // appears.
        if (result == (int)XErrorCode.SUCCESS)
        {
            // GuildManager gets the whole response object here rather than one field of it.
            GuildManager.GetInstance().OnSelfGuildInfoReceived(body);
        }
        else
        {
            MessageBox.ShowMessage(result,null);
        }
    }
}


/// <summary>
/// SearchGuild
/// </summary>
[Obfuscation(Exclude = true)]
public class SearchGuildProtocolHandler : ProtocolHandlerBase
{
    public SearchGuildProtocolHandler()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILD_SEARCH_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_SearchGuild_Response body = msg.m_stMsgBody.m_stZone_SearchGuild_Response;

        int result = body.iResult;
        if (result == (int)XErrorCode.SUCCESS)
        {
            // The same stGuildInfo object is stored by GuildManager and then passed to listeners
            // as the payload.
            GuildManager.GetInstance().OnBootyAuctionUpdated(body.stGuildInfo);
            Notify(result, body.stGuildInfo);
        }
        else
        {
            // A failed search shows two messages: a notice with localized text 17324 and then a
            // message box with the server code.
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetString563(), new LocalizedText2(17324), NoticeStyle.DefaultParam);
            MessageBox.ShowMessage(result,null);
        }
    }

}

/// <summary>
/// CreateGuild
/// </summary>
[Obfuscation(Exclude = true)]
public class CreateGuildProtocolHandler : ProtocolHandlerBase
{
    public CreateGuildProtocolHandler()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILD_CREATE_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_CreateGuild_Response body = msg.m_stMsgBody.m_stZone_CreateGuild_Response;

        int result = body.iResult;
        if (result == (int)XErrorCode.SUCCESS)
        {
            // Only the new guild id is read from the reply; GuildManager is given nothing else
            // about the created guild.
            GuildManager.GetInstance().OnJoinedGuild(body.iGuildId);
        }
        else
        {
            MessageBox.ShowMessage(result,null);
        }
        Notify(result, null);
    }
}

/// <summary>
/// EditDeclaration
/// </summary>
[Obfuscation(Exclude = true)]
public class EditGuildInfomationProtocolHandler : ProtocolHandlerBase
{
    public EditGuildInfomationProtocolHandler()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILD_EDITDEC_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_EditDeclaration_Response body = msg.m_stMsgBody.m_stZone_EditDeclaration_Response;

        int result = body.iResult;
        if (result == (int)XErrorCode.SUCCESS)
        {
            // Neither edit handler reads the body beyond iResult; GuildManager is only told that
            // the declaration changed.
            GuildManager.GetInstance().OnNoticeChangedByManager();
        }
        else
        {
            MessageBox.ShowMessage(result,null);
        }
        Notify(result, null);
    }
}

/// <summary>
/// EditNotice
/// </summary>
[Obfuscation(Exclude = true)]
public class EditGuildNoticeProtocolHandler : ProtocolHandlerBase
{
    public EditGuildNoticeProtocolHandler()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILD_EDITNOTICE_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_EditNotice_Response body = msg.m_stMsgBody.m_stZone_EditNotice_Response;

        int result = body.iResult;
        if (result == (int)XErrorCode.SUCCESS)
        {
            // Calls OnNoticeChanged, not the OnNoticeChangedByManager used by the declaration
            // handler.
            GuildManager.GetInstance().OnNoticeChanged();
        }
        else
        {
            MessageBox.ShowMessage(result,null);
        }
        Notify(result, null);
    }
}
/// <summary>
/// ApplyGuild
/// </summary>
[Obfuscation(Exclude = true)]
public class ApplyGuildProtocolHandler : ProtocolHandlerBase
{
    public ApplyGuildProtocolHandler()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILD_APPLY_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_ApplyGuild_Response body = msg.m_stMsgBody.m_stZone_ApplyGuild_Response;
        int result = body.iResult;
        if (result == (int)XErrorCode.SUCCESS)
        {
            GuildManager.GetInstance().OnGuildApplyAccepted(body.iGuildId);
            // Listeners receive the guild id as the payload.
            Notify(result,body.iGuildId);
        }
        else if (body.iForbidTime > 0)
        {
            // iForbidTime is read as an absolute server timestamp, and this branch is only reached
            // on failure. With iForbidTime 1000 and a server time of 400, the value 600 goes to
            // FormatDuration. A forbid time of zero or less falls through to the plain code
            // message below.
            string time = GameUtility.FormatDuration(body.iForbidTime - GameUtility.GetServerTimestamp());
            // Text 17410 is used as a format string whose one parameter is the formatted duration.
            time = TextFormatter.FormatParams(LocalizedText2.GetTextById(17410), new object[] { time});
            MessageBox.ShowMessage(time, null);
        }
        else
        {
            MessageBox.ShowMessage(result, null);
        }
    }

}
/// <summary>
/// DealGuildApply
/// </summary>
[Obfuscation(Exclude = true)]
public class DealGuildApplyProtocolHandler : ProtocolHandlerBase
{
    public DealGuildApplyProtocolHandler()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILD_APPROVAL_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_DealGuildApply_Response body = msg.m_stMsgBody.m_stZone_DealGuildApply_Response;

        int result = body.iResult;
        if (result == (int)XErrorCode.SUCCESS)
        {
            // OnApplyDealt gets no arguments, so which application was dealt with is not taken
            // from this reply.
            GuildManager.GetInstance().OnApplyDealt();
            Notify(result, null);
        }
        else
        {
            MessageBox.ShowMessage(result,null);
        }
    }

}


/// <summary>
/// EditPosition
/// </summary>
[Obfuscation(Exclude = true)]
public class EditPositionProtocolHandler : ProtocolHandlerBase
{
    public EditPositionProtocolHandler()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GUILD_EDITPOS_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_EditPosition_Response body = msg.m_stMsgBody.m_stZone_EditPosition_Response;
        int result = body.iResult;
        if (result == (int)XErrorCode.SUCCESS)
        {
            // Arguments go in the order role id, uin, old position, current position, which must
            // line up with OnMemberPositionChanged's parameters.
            GuildManager.GetInstance().OnMemberPositionChanged(body.iRoleId, body.iUin, body.iOldPosition, body.iCurPosition);
			Notify(result, null);
        }
        else
        {
            // A failed position change leaves GuildManager untouched and shows only the code.
            MessageBox.ShowMessage(result,null);
        }
    }
}
