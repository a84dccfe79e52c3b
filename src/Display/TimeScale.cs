namespace Display
{
	public class TimeScale
	{
		public TimeScale()
		{
		}

		/// <summary>
		/// 引擎Speed=100%
		/// </summary>
		public static void ResetScale()
		{
			set_Scale(1f);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public static float get_Scale()
		{
			return UnityEngine.Time.timeScale;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public static void set_Scale(float value)
		{
			UnityEngine.Time.timeScale = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public static float RealtimeSinceStartup()
		{
			return UnityEngine.Time.realtimeSinceStartup;
		}

		/// <summary>
		/// returns the time in seconds from the start of the game. It will depend on the current time scale
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public static float Time()
		{
			return UnityEngine.Time.time;
		}
	}
}
