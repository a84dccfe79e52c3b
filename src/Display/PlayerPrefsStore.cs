namespace Display
{
	public class PlayerPrefsStore
	{
		public const string YesText = "YES";
		public const string NoText = "NO";

		public const string RememberSoulKey = "RememberSoulGetContinueTen";

		public PlayerPrefsStore()
		{
		}

		#region Bool

		public static bool HasKey(string key)
		{
			return UnityEngine.PlayerPrefs.HasKey(FormatKey(key));
		}

		#endregion

		#region Int

		public static int GetInt(string key)
		{
			// A missing key reads as -1, so a stored -1 cannot be told apart from absence.
			return HasKey(key) ? UnityEngine.PlayerPrefs.GetInt(FormatKey(key)) : -1;
		}

		//直接调用原生的GetInt，特殊需求，慎用
		public static int GetRawInt(string key)
		{
			return UnityEngine.PlayerPrefs.GetInt(key);
		}

		#endregion

		#region String

		public static string GetString(string key)
		{
			// A missing key reads as an empty string.
			return HasKey(key) ? UnityEngine.PlayerPrefs.GetString(FormatKey(key)) : string.Empty;
		}

		//直接调用原生的GetString，特殊需求，慎用
		public static string GetRawString(string key)
		{
			return UnityEngine.PlayerPrefs.GetString(key);
		}


		#endregion

		#region Float

		public static float GetFloat(string key)
		{
			return HasKey(key) ? UnityEngine.PlayerPrefs.GetFloat(FormatKey(key)) : -1;
		}

		#endregion

		#region Set

		public static void SetInt(string key, int value)
		{
			UnityEngine.PlayerPrefs.SetInt(FormatKey(key), value);
		}

		public static void SetFloat(string key, float value)
		{
			UnityEngine.PlayerPrefs.SetFloat(FormatKey(key), value);
		}

		public static void SetString(string key, string value)
		{
			UnityEngine.PlayerPrefs.SetString(FormatKey(key), value);
		}

		// 根据key直接设置PlayerPrefs，特殊需求，慎用
		public static void SetRawInt(string key, int value)
		{
			UnityEngine.PlayerPrefs.SetInt(key, value);
		}

		public static void SetRawString(string key, string value)
		{
			UnityEngine.PlayerPrefs.SetString(key, value);
		}

		#endregion

		public static void Save()
		{
			UnityEngine.PlayerPrefs.Save();
		}

		#region DeleteKey

		/// <summary>
		/// Deletes only the prefixed key; a raw key of the same name is left alone.
		/// </summary>
		public static void DeleteKey(string key)
		{
			if (HasKey(key))
			{
				UnityEngine.PlayerPrefs.DeleteKey(FormatKey(key));
			}
		}

		/// <summary>
		/// Clears every key, both prefixed and raw, for all players.
		/// </summary>
		public static void DeleteAll()
		{
			UnityEngine.PlayerPrefs.DeleteAll();
		}

		#endregion

		/// <summary>
		/// When the context's GetSelfPlayerData() is non-null, every key gets that value's GetPlayerId() plus a fixed
		/// separator as a prefix, so keys are stored per player; with GetSelfPlayerData() null the bare key is
		/// used, so values written before and after that point land under different keys.
		/// </summary>
		private static string FormatKey(string key)
		{
			if (Battle2.GameContext.GetInstance().GetSelfPlayerData() != null)
			{
				return Battle2.GameContext.GetInstance().GetSelfPlayerData().GetPlayerId() + Strings.EncodedStringCache.xP() + key;
			}
            return key;
        }
    }
}
