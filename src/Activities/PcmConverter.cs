/*
 * Converts between float samples in -1..1 and shorts: FloatToShort clamps each value to ±1 and
 * multiplies by 3267, and ShortToFloat divides by the same factor. A value of 0.5 becomes 1633,
 * after truncation, and comes back as about 0.49985.
 */
using UnityEngine;

namespace Activities
{
	public class PcmConverter
	{
		public static short[] FloatToShort(float[] input)
		{
			short[] array = new short[input.Length];
			for (int i = 0; i < input.Length; i++)
			{
				float num = input[i] * 1f;
				if (Mathf.Abs(num) > 1f)
				{
					if (num > 0f)
					{
						num = 1f;
					}
					else
					{
						num = -1f;
					}
				}
				float scaled = num * 3267f;
				array[i] = (short)scaled;
			}
			return array;
		}

		public static float[] ShortToFloat(short[] input)
		{
			float[] array = new float[input.Length];
			for (int i = 0; i < array.Length; i++)
			{
				int num = input[i];
				array[i] = (float)num / 3267f * 1f;
			}
			return array;
		}
	}
}
