/*
 * Static holder for four response callbacks of type VoidDelegate and a login-ready flag.
 * Initialize clears all four callbacks and resets the flag to false. Each setter overwrites its
 * one slot, so only the last callback registered for that slot is kept. The ready flag can be read
 * through get_LoginReady, but its setter is private to this class.
 */
namespace Display
{
	public class LoginBridge
	{
		public delegate void VoidDelegate(System.Collections.Generic.List<object> response);
		public static VoidDelegate MainResponse;
		public static VoidDelegate NamedResponse;
		public static VoidDelegate NamedResponseTwo;
		public static VoidDelegate BoundResponse;

		public static bool Enabled = true;

		private static bool mLoginReady = false;

		[System.Runtime.CompilerServices.SpecialName]
		public static bool get_LoginReady()
		{
			return mLoginReady;
		}

		[System.Runtime.CompilerServices.SpecialName]
		private static void set_LoginReady(bool value)
		{
			mLoginReady = value;
		}

		public static void Initialize()
		{
			MainResponse = null;
			NamedResponse = null;
			NamedResponseTwo = null;
			BoundResponse = null;

			set_LoginReady(false);
		}

		public static void HandleUserTag(string productCode)
		{
		}


		public static void SetMainResponse(VoidDelegate luaFunction)
		{
			MainResponse = luaFunction;
		}
		public static void SetNamedResponse(string eventName, VoidDelegate luaFunction)
		{
			NamedResponse = luaFunction;
		}

		public static void SetNamedResponseTwo(string eventName, VoidDelegate luaFunction)
		{
			NamedResponseTwo = luaFunction;
		}

		public static void SetBoundResponse(string eventName, VoidDelegate luaFunction)
		{
			BoundResponse = luaFunction;
		}

		public static void ClearResponses()
		{
		}
    }
}
