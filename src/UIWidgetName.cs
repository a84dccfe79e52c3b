/// <summary>
/// Names and keys that UIWidgetName's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class UIWidgetName
{
	/// <summary>
	/// Unlike the dotted keys elsewhere, each value here is the bare member name with no class
	/// path, so the nested group doesn't appear in the string.
	/// </summary>
	public static class ButtonName
	{
		public const string BTN_NAME_LABEL = "BTN_NAME_LABEL";
	}
	public static class CommonMidScreen
	{
		/// <summary>
		/// CommonMidScreen.BTN_CLOSE and CommonTopFrame.BTN_CLOSE both hold "BTN_CLOSE", so code
		/// that receives only the string can't tell which group it came from.
		/// </summary>
		public const string BTN_CLOSE = "BTN_CLOSE";
		public const string CONTENT_SCROLL_VIEW = "CONTENT_SCROLL_VIEW";
	}
	public static class CommonTopFrame
	{
		public const string BTN_CLOSE = "BTN_CLOSE";
	}
	/// <summary>
	/// The 24 keys of this group are plain names; LEVEL_DETAIL_FRAME1 to LEVEL_DETAIL_FRAME3 are
	/// three separate constants, not an indexed range.
	/// </summary>
	public static class LevelDetailScreen
	{
		public const string BOSS_BUFF = "BOSS_BUFF";
		public const string COINTS_NUM_LABEL = "COINTS_NUM_LABEL";
		public const string CONSUME_NUM_LABEL = "CONSUME_NUM_LABEL";
		public const string FIRST_REWARD_COLOR = "FIRST_REWARD_COLOR";
		public const string LEVEL_BOSS_LABEL = "LEVEL_BOSS_LABEL";
		public const string LEVEL_CONSUME_LABEL = "LEVEL_CONSUME_LABEL";
		public const string LEVEL_DETAIL_BTNS = "LEVEL_DETAIL_BTNS";
		public const string LEVEL_DETAIL_BTN_FIGHT = "LEVEL_DETAIL_BTN_FIGHT";
		public const string LEVEL_DETAIL_BTN_SWEEP = "LEVEL_DETAIL_BTN_SWEEP";
		public const string LEVEL_DETAIL_FRAME1 = "LEVEL_DETAIL_FRAME1";
		public const string LEVEL_DETAIL_FRAME2 = "LEVEL_DETAIL_FRAME2";
		public const string LEVEL_DETAIL_FRAME3 = "LEVEL_DETAIL_FRAME3";
		public const string LEVEL_DETAIL_PANEL = "LEVEL_DETAIL_PANEL";
		public const string LEVEL_DETAIL_PANEL_1 = "LEVEL_DETAIL_PANEL_1";
		public const string LEVEL_DETAIL_TABLE_CLIP = "LEVEL_DETAIL_TABLE_CLIP";
		public const string LEVEL_DETAIL_TOGGLE_LIST = "LEVEL_DETAIL_TOGGLE_LIST";
		/// <summary>
		/// LEVEL_NAME and LEVEL_NAME_LABEL are distinct strings, as are LEVEL_STAR_BACK and
		/// LEVEL_STAR_ICON.
		/// </summary>
		public const string LEVEL_NAME = "LEVEL_NAME";
		public const string LEVEL_NAME_LABEL = "LEVEL_NAME_LABEL";
		public const string LEVEL_PASSED = "LEVEL_PASSED";
		public const string LEVEL_STAR_BACK = "LEVEL_STAR_BACK";
		public const string LEVEL_STAR_ICON = "LEVEL_STAR_ICON";
		public const string LEVEL_TIMES_LABEL = "LEVEL_TIMES_LABEL";
		public const string PLAYER_EXP_LABEL = "PLAYER_EXP_LABEL";
		public const string REST_TIMES_LABEL = "REST_TIMES_LABEL";
	}
	public static class QuaAndIconAttach
	{
		/// <summary>
		/// ITEM holds "ITEM", the same string as UI_ITEM_NAME.ITEM, so the two compare equal.
		/// </summary>
		public const string ITEM = "ITEM";
		public const string ITEM_NAME = "ITEM_NAME";
		public const string ROOT_OBJ = "ROOT_OBJ";
	}
	public static class Toggle
	{
		/// <summary>
		/// Within UIWidgetName a bare reference to Toggle names this nested class.
		/// </summary>
		public const string TOGGLE = "TOGGLE";
	}
}
