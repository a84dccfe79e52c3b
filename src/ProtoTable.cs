/*
 * Holds a single static class, ItemName, in the ProtoTable namespace. Its members are const
 * strings, so callers get the text copied in when they build, and a changed value reaches them
 * only after a rebuild. The members run in ordinal, case-sensitive order of their names.
 */
namespace ProtoTable
{
	/// <summary>
	/// Names of the child objects the item screens look up. The scene files that fix them are not in
	/// the repository, so each name is a stable key made from the member's own name.
	/// </summary>
	public static class ItemName
	{
		public const string STRING_ADD = "STRING_ADD";
		public const string STRING_ATTRIBUTE = "STRING_ATTRIBUTE";
		public const string STRING_BACKGROUND = "STRING_BACKGROUND";
		/// <summary>
		/// STRING_BUTTON is a prefix of both grid keys, so a StartsWith test on it matches three
		/// members.
		/// </summary>
		public const string STRING_BUTTON = "STRING_BUTTON";
		public const string STRING_BUTTON_GRID_1 = "STRING_BUTTON_GRID_1";
		public const string STRING_BUTTON_GRID_2 = "STRING_BUTTON_GRID_2";
		/// <summary>
		/// STRING_CAN_OPEN is a prefix of STRING_CAN_OPEN_PERCENT, and only an exact comparison
		/// separates them.
		/// </summary>
		public const string STRING_CAN_OPEN = "STRING_CAN_OPEN";
		public const string STRING_CAN_OPEN_PERCENT = "STRING_CAN_OPEN_PERCENT";
		public const string STRING_CHEMISTRY = "STRING_CHEMISTRY";
		public const string STRING_CIRCLE_FRAME = "STRING_CIRCLE_FRAME";
		public const string STRING_CLOSE = "STRING_CLOSE";
		public const string STRING_CONTENT_4 = "STRING_CONTENT_4";
		public const string STRING_CONTENT_EXTRA = "STRING_CONTENT_EXTRA";
		public const string STRING_DESURCE = "STRING_DESURCE";
		public const string STRING_FRAME = "STRING_FRAME";
		public const string STRING_GRID = "STRING_GRID";
		public const string STRING_GROWTH_PROPERTY = "STRING_GROWTH_PROPERTY";
		/// <summary>
		/// STRING_ICON is a prefix of STRING_ICON_BACKGROUND, while STRING_ITEM_ICON only ends in
		/// ICON.
		/// </summary>
		public const string STRING_ICON = "STRING_ICON";
		public const string STRING_ICON_BACKGROUND = "STRING_ICON_BACKGROUND";
		public const string STRING_ITEM_ICON = "STRING_ITEM_ICON";
		public const string STRING_LABEL = "STRING_LABEL";
		/// <summary>
		/// STRING_LEVEL begins three longer keys (DESCRIPTION, NEED and OPEN), so only an exact
		/// match picks it out.
		/// </summary>
		public const string STRING_LEVEL = "STRING_LEVEL";
		public const string STRING_LEVEL_DESCRIPTION = "STRING_LEVEL_DESCRIPTION";
		public const string STRING_LEVEL_NEED = "STRING_LEVEL_NEED";
		public const string STRING_LEVEL_OPEN = "STRING_LEVEL_OPEN";
		public const string STRING_LINE = "STRING_LINE";
		public const string STRING_LIST = "STRING_LIST";
		public const string STRING_MAIN_CONTENT_GRID = "STRING_MAIN_CONTENT_GRID";
		public const string STRING_MAIN_PROPERTY = "STRING_MAIN_PROPERTY";
		public const string STRING_NAME = "STRING_NAME";
		public const string STRING_ON = "STRING_ON";
		public const string STRING_PANLE = "STRING_PANLE";
		public const string STRING_POP_CHANGE = "STRING_POP_CHANGE";
		public const string STRING_POP_GRID = "STRING_POP_GRID";
		public const string STRING_POP_SAVE = "STRING_POP_SAVE";
		public const string STRING_POP_STRENGTH = "STRING_POP_STRENGTH";
		public const string STRING_POP_UNINSTALL = "STRING_POP_UNINSTALL";
		public const string STRING_POWER = "STRING_POWER";
		public const string STRING_PROPERTY_NAME = "STRING_PROPERTY_NAME";
		/// <summary>
		/// Differs from STRING_PROPERTY_NAME only by the trailing 1, which a prefix test ignores.
		/// </summary>
		public const string STRING_PROPERTY_NAME1 = "STRING_PROPERTY_NAME1";
		public const string STRING_PROPERTY_VALUE = "STRING_PROPERTY_VALUE";
		public const string STRING_REFINE_ATTRIBUTE = "STRING_REFINE_ATTRIBUTE";
		public const string STRING_SPECIAL_JEWELRY_DESURCE = "STRING_SPECIAL_JEWELRY_DESURCE";
		public const string STRING_SPRING = "STRING_SPRING";
		public const string STRING_SQUARE_FRAME = "STRING_SQUARE_FRAME";
		public const string STRING_STAR = "STRING_STAR";
		public const string STRING_STATE = "STRING_STATE";
		public const string STRING_STRENGTHEN_ADD = "STRING_STRENGTHEN_ADD";
		public const string STRING_STRENGTHEN_PROPERTY = "STRING_STRENGTHEN_PROPERTY";
		/// <summary>
		/// STRING_STAR and STRING_Stars differ in letter case and a final s. An ordinal,
		/// case-sensitive comparison keeps them apart, and the same ordering puts STRING_Stars
		/// after every STRING_ST member written in capitals.
		/// </summary>
		public const string STRING_Stars = "STRING_Stars";
		public const string STRING_TITLE = "STRING_TITLE";
	}
}
