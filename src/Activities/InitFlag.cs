/*
 * Holds one static flag that reports whether initialization has been marked done; it starts as
 * false.
 */
namespace Activities
{
	public class InitFlag
	{
		public static bool IsInitialized()
		{
			return InitFlag.mHasInit;
		}

		private static void SetInitialized(bool value)
		{
			InitFlag.mHasInit = value;
		}

		private static bool mHasInit = false;
	}
}
