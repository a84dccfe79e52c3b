/*
 * Compresses 16-bit PCM samples into 4-bit ADPCM codes, packed two per byte with the first sample
 * in the low nibble, and expands them back. Each code holds a sign bit (8) and three magnitude
 * bits (4, 2, 1). The codes are scaled by a step size, and that step size adapts through the two
 * static tables. Encode and Decode keep the predictor, step index and step size in instance fields
 * and call Reset first. Because the state is shared, one instance must not run two calls at once.
 */
namespace Activities
{
	public class AdpcmCodec
	{
		/// <summary>
		/// Indexed by the full 4-bit code, so both halves match and the sign bit does not change
		/// the adjustment. Magnitudes 0 to 3 lower the step index by 1, and 4 to 7 raise it by 2,
		/// 4, 6 or 8.
		/// </summary>
		private static int[] mIndexTable = new int[16]
		{
			-1, -1, -1, -1, 2, 4, 6, 8, -1, -1,
			-1, -1, 2, 4, 6, 8
		};

		/// <summary>
		/// 89 entries, so the step index is clamped to 0..88 after every code.
		/// </summary>
		private static int[] mStepsizeTable = new int[89]
		{
			7, 8, 9, 10, 11, 12, 13, 14, 16, 17, 19,
			21, 23, 25, 28, 31, 34, 37, 41, 45, 50,
			55, 60, 66, 73, 80, 88, 97, 107, 118, 130,
			143, 157, 173, 190, 209, 230, 253, 279, 307, 337,
			371, 408, 449, 494, 544, 598, 658, 724, 796, 876,
			963, 1060, 1166, 1282, 1411, 1522, 1707, 1876, 2066, 2272,
			2499, 2749, 3024, 3327, 3660, 4026, 4428, 4871, 5358, 5894,
			6484, 7132, 7845, 8630, 9493, 10442, 11487, 12635, 13899, 15289,
			16818, 18500, 20350, 22385, 24623, 27086, 29794, 32767
		};

		/// <summary>
		/// Encoder-side running prediction, clamped to the short range.
		/// </summary>
		private int mPredictedSample = 0;

		private int mStepsize = 7;

		private int mIndex = 0;

		/// <summary>
		/// The encoder uses this field to build the current code, while the decoder uses it as its
		/// running predicted sample.
		/// </summary>
		private int mNewSample = 0;

		private void Reset()
		{
			mPredictedSample = 0;
			mStepsize = 7;
			mIndex = 0;
			mNewSample = 0;
		}

		/// <summary>
		/// Output length is ceil(n/2): 5 samples give 3 bytes, and the last byte's high nibble
		/// stays 0.
		/// </summary>
		public byte[] Encode(short[] pcm)
		{
			Reset();
			int num = pcm.Length / 2;
			if (pcm.Length % 2 != 0)
			{
				num++;
			}
			byte[] array = new byte[num];
			for (int i = 0; i < array.Length; i++)
			{
				if (i * 2 >= pcm.Length)
				{
					break;
				}
				byte low = PcmEncode(pcm[i * 2]);
				byte high = 0;
				if (i * 2 + 1 < pcm.Length)
				{
					high = PcmEncode(pcm[i * 2 + 1]);
				}
				array[i] = (byte)((high << 4) | low);
			}
			return array;
		}

		/// <summary>
		/// Worked example with step 7 and difference 10: 10 &gt;= 7 sets bit 4 and leaves 3; 3
		/// &gt;= 3 sets bit 2 and leaves 0; 0 &lt; 1 sets nothing, so the code is 6. The delta is
		/// then rebuilt as 0 + 7 + 3 = 10, the index grows by 6, and the next step becomes 13.
		/// </summary>
		private byte PcmEncode(short originalSample)
		{
			int num = originalSample - mPredictedSample;
			if (num >= 0)
			{
				mNewSample = 0;
			}
			else
			{
				mNewSample = 8;
				num = -num;
			}
			byte b = 4;
			int step = mStepsize;
			for (int i = 0; i < 3; i++)
			{
				if (num >= step)
				{
					mNewSample |= b;
					num -= step;
				}
				step >>= 1;
				b >>= 1;
			}
			// Rebuilds the delta from the code exactly as PcmDecode does, so the encoder's
			// prediction follows the decoder's and errors do not build up.
			num = mStepsize >> 3;
			if ((mNewSample & 4) != 0)
			{
				num += mStepsize;
			}
			if ((mNewSample & 2) != 0)
			{
				num += mStepsize >> 1;
			}
			if ((mNewSample & 1) != 0)
			{
				num += mStepsize >> 2;
			}
			if ((mNewSample & 8) != 0)
			{
				num = -num;
			}
			mPredictedSample += num;
			if (mPredictedSample > 32767)
			{
				mPredictedSample = 32767;
			}
			if (mPredictedSample < -32768)
			{
				mPredictedSample = -32768;
			}
			mIndex += mIndexTable[mNewSample];
			if (mIndex < 0)
			{
				mIndex = 0;
			}
			else if (mIndex > 88)
			{
				mIndex = 88;
			}
			mStepsize = mStepsizeTable[mIndex];
			return (byte)mNewSample;
		}

		/// <summary>
		/// Output is always twice the byte count, so an odd-length input returns with one extra
		/// trailing sample decoded from a zero nibble.
		/// </summary>
		public short[] Decode(byte[] pcm)
		{
			Reset();
			short[] array = new short[pcm.Length * 2];
			for (int i = 0; i < pcm.Length; i++)
			{
				byte b = pcm[i];
				byte lowNibble = (byte)(b & 0xF);
				byte highNibble = (byte)(b >> 4);
				array[i * 2] = PcmDecode(lowNibble);
				array[i * 2 + 1] = PcmDecode(highNibble);
			}
			return array;
		}

		private short PcmDecode(byte originalSample)
		{
			int num = 0;
			if ((originalSample & 4) == 4)
			{
				num += mStepsize;
			}
			if ((originalSample & 2) == 2)
			{
				num += mStepsize >> 1;
			}
			if ((originalSample & 1) == 1)
			{
				num += mStepsize >> 2;
			}
			num += mStepsize >> 3;
			if ((originalSample & 8) == 8)
			{
				num = -num;
			}
			mNewSample += num;
			if (mNewSample > 32767)
			{
				mNewSample = 32767;
			}
			else if (mNewSample < -32768)
			{
				mNewSample = -32768;
			}
			mIndex += mIndexTable[originalSample];
			if (mIndex < 0)
			{
				mIndex = 0;
			}
			if (mIndex > 88)
			{
				mIndex = 88;
			}
			mStepsize = mStepsizeTable[mIndex];
			return (short)mNewSample;
		}
	}
}
