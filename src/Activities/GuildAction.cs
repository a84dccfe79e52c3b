namespace Activities
{
	/// <summary>
	/// A guild action: GuildManager.CanPerformGuildAction checks a position's right to it, and
	/// SetCurrentEvent/GetCurrentEvent carry the pending one between the guild screens. The screens
	/// name the same actions by other names; each such name is the action its check or event is.
	/// </summary>
	public enum GuildAction
	{
		GUILD_UPDATE_SCREEN,
		GUILD_NOTICE,
		GUILD_KICKOUT,
		GUILD_OPEN_LEVEL,
		GUILD_TOGGLE_AUTOAPPLY,
		GUILD_APPOINT,
		GUILD_TRANSFER,
		GUILD_DEPOSE,
		QUIT_GUILD,
		DISSOLVE,
		FLAG = GUILD_UPDATE_SCREEN,
		DESP = GUILD_UPDATE_SCREEN,
		NOTICE_CHOOSE_DETAIL = GUILD_UPDATE_SCREEN,
		NOTICE = GUILD_NOTICE,
		NOTICE_CHOOSE_SET_NOTICE = GUILD_NOTICE,
		KICK_OUT = GUILD_KICKOUT,
		ResetRule = GUILD_OPEN_LEVEL,
		B = GUILD_TOGGLE_AUTOAPPLY,
		HandleApply = GUILD_TOGGLE_AUTOAPPLY,
		MANAGE_MEMBER = GUILD_APPOINT,
		NOTICE_TRANFER_POSITION = GUILD_APPOINT,
		TRANSFER_PRESIDENT = GUILD_TRANSFER,
		NOTICE_CHOOSE_LEAVE_GUILD = QUIT_GUILD,
		NOTICE_CHOOSE_DISBAND = DISSOLVE,
	}
}
