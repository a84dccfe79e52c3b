namespace Activities
{
	/// <summary>
	/// Kinds of message that AnalyticsManager reports (ReportMessage, ShowMessageWithTag, ShowTypedMessage); only the members the callers use.
	/// </summary>
	public enum MessageType2
	{
		A,
		a,
		B,
		Tutorial
	}
}
