namespace Activities
{
	/// <summary>
	/// Reason kinds that AnalyticsManager keeps for its reports; only the members the callers use.
	/// </summary>
	public enum MessageType2
	{
		A,
		a,
		B,
		Tutorial
	}
}
