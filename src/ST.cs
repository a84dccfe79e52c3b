/// <summary>
/// Names and keys that ST's callers read. The original text is not in the repository: each member
/// holds a stable key made from its own name.
/// </summary>
public static class ST
{
	public const string ST_Msg_10 = "ST_Msg_10";
	public const string ST_Msg_9 = "ST_Msg_9";
	public const string ST_Name_0 = "ST_Name_0";
	public const string ST_Name_10 = "ST_Name_10";
	public const string ST_Name_14 = "ST_Name_14";
	public const string ST_Name_16 = "ST_Name_16";
	public const string ST_Name_18 = "ST_Name_18";
	public const string ST_Name_20 = "ST_Name_20";
	public const string ST_Name_22 = "ST_Name_22";
	public const string ST_Name_28 = "ST_Name_28";
	public const string ST_Name_30 = "ST_Name_30";
	public const string ST_Name_32 = "ST_Name_32";
	public const string ST_Name_34 = "ST_Name_34";
	public const string ST_Name_36 = "ST_Name_36";
	public const string ST_Name_38 = "ST_Name_38";
	public const string ST_Name_4 = "ST_Name_4";
	public const string ST_Name_40 = "ST_Name_40";
	public const string ST_Name_42 = "ST_Name_42";
	public const string ST_Name_44 = "ST_Name_44";
	public const string ST_Name_594 = "ST_Name_594";
	public const string ST_Name_6 = "ST_Name_6";
	public const string ST_Name_8 = "ST_Name_8";
	public const string ST_Number_13 = "ST_Number_13";
	public const string ST_Number_15 = "ST_Number_15";
	public const string _____ = "_____";
	public const string x = "x";
	public const string x_x = "x_x";
}
