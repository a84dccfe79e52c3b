/*
 * Replaces placeholder markers in a string. Six ordinary markers, built once in the static
 * constructor, are matched by position to the params array. Three special markers are filled with
 * the current player's level, VIP level and nickname. Ordinary markers are handled first, so a
 * parameter value that itself contains a special marker gets replaced too.
 */
namespace Display
{
	public class TextFormatter
	{
        private static System.Collections.Generic.List<string> mSignList;

		private static System.Collections.Generic.List<string> mSpecialSignList;

		public TextFormatter()
		{
		}

		static TextFormatter()
		{
			mSignList = new System.Collections.Generic.List<string>()
			{
				Strings.EncodedStringCache.aeS(),
				Strings.EncodedStringCache.aes(),
				Strings.EncodedStringCache.aeT(),
				Strings.EncodedStringCache.aet(),
				Strings.EncodedStringCache.aeU(),
				Strings.EncodedStringCache.aeu(),
			};

			mSpecialSignList = new System.Collections.Generic.List<string>()
			{
                Strings.EncodedStringCache.aeV(),
                Strings.EncodedStringCache.aev(),
                Strings.EncodedStringCache.aeW(),
			};
		}

		public static string FormatParams(string text, params object[] replace_params)
		{
			// text must not be null, because Contains is called on it.
			string result = text;
			for (int i = 0; i < mSignList.Count; i++)
			{
				string sign = mSignList[i];
				if (result.Contains(sign))
				{
					// Marker i takes replace_params[i]. A missing or null argument leaves the
					// marker in the text; for example, with one argument only the first marker is
					// filled. Replace changes every occurrence of the marker.
					if (i < replace_params.Length && replace_params[i] != null)
					{
						result = result.Replace(sign, replace_params[i].ToString());
					}
				}
			}

			for (int i = 0; i < mSpecialSignList.Count; i++)
			{
				string sign = mSpecialSignList[i];
				if (result.Contains(sign))
				{
                    // The three special markers are filled from the current context's GetSelfPlayerData() values,
                    // so this throws if GetSelfPlayerData() is null while one of them is present.
                    if (i == 0)
                    {
                        result = result.Replace(sign, Battle2.GameContext.GetInstance().GetSelfPlayerData().GetLevel().ToString());
                    }
                    else if (i == 1)
                    {
                        result = result.Replace(sign, Battle2.GameContext.GetInstance().GetSelfPlayerData().GetVipLevel().ToString());
                    }
                    else if (i == 2)
                    {
                        result = result.Replace(sign, Battle2.GameContext.GetInstance().GetSelfPlayerData().GetNick().ToString());
                    }
                }
			}
            
			return result;
		}
	}
}
