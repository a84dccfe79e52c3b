namespace IntroBehaviours
{
	/// <summary>
	/// Marks objects the server knows by a run-time unique id (a buff's cell id).
	/// </summary>
	public interface IServerRUID
	{
	}
}
