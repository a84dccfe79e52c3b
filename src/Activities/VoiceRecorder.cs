/*
 * Records microphone audio at 8000 Hz into a static, non-looping clip and packs the result through
 * QMRecCompressor. StartRecording saves the start time and time limit. StopRecording reads those
 * saved values to cut the clip down to the elapsed whole seconds. DecodeToClip turns compressed
 * bytes back into a playable mono clip.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;

namespace Activities
{
	public class VoiceRecorder
	{
		private static float mStartRecTime;

		private static AudioClip mMicAudioClip;

		private static int mAllowedRecTime = 0;

		public const int SampleRate = 8000;

		public static AudioClip Clip
		{
			get
			{
				return mMicAudioClip;
			}
			set
			{
				mMicAudioClip = value;
			}
		}

		private static bool mHasAuthorization
		{
			get
			{
				return Application.HasUserAuthorization(UserAuthorization.Microphone);
			}
		}

		private static bool mHasMicroPhone
		{
			get
			{
				return Microphone.devices.Length > 0;
			}
		}

		private static bool mIsRecording
		{
			get
			{
				return mHasMicroPhone && Microphone.IsRecording(null);
			}
		}

		private static IEnumerator AskForAuthorization()
		{
			if (!mHasAuthorization)
			{
				yield return Application.RequestUserAuthorization(UserAuthorization.Microphone);
			}
		}

		/// <summary>
		/// Returns false while microphone permission is missing. The request runs as a coroutine,
		/// so the check just after it can still fail and the caller must try again later.
		/// </summary>
		public static bool StartRecording(int allowedTimeLimit)
		{
			if (!mHasAuthorization)
			{
				CoroutineDriver.Instance.BeginCoroutine(AskForAuthorization());
			}
			bool result = false;
			if (mHasAuthorization && mHasMicroPhone && !mIsRecording)
			{
				result = true;
				mAllowedRecTime = allowedTimeLimit;
				mStartRecTime = Time.time;
				Clip = Microphone.Start(null, false, mAllowedRecTime, SampleRate);
			}
			return result;
		}

		public static byte[] StopRecording()
		{
			byte[] result = null;
			float num = Time.time;
			// Elapsed time is rounded up and clamped to 0..limit. For example, 3.2 s with a 10 s
			// limit gives 4 s, which is 32000 samples.
			int recSeconds = Mathf.CeilToInt(num - mStartRecTime);
			recSeconds = ((recSeconds >= 0) ? recSeconds : 0);
			recSeconds = ((recSeconds <= mAllowedRecTime) ? recSeconds : mAllowedRecTime);
			// Also goes ahead once the microphone has stopped by itself because the full limit has
			// passed.
			if (mHasMicroPhone && (mIsRecording || recSeconds >= mAllowedRecTime) && Clip != null)
			{
				Microphone.End(null);
				float[] data = new float[Clip.samples * Clip.channels];
				Clip.GetData(data, 0);
				// Copies from the start of the buffer and assumes one channel at SampleRate.
				int sampleCount = SampleRate * recSeconds;
				System.Collections.Generic.List<float> list = new System.Collections.Generic.List<float>();
				for (int i = 0; i < sampleCount; i++)
				{
					list.Add(data[i]);
				}
				data = list.ToArray();
				result = QMRecCompressor.Compress(data);
				data = null;
				list = null;
				System.GC.Collect();
				Clip = null;
				Resources.UnloadUnusedAssets();
			}
			return result;
		}

		public static AudioClip DecodeToClip(byte[] compressedData)
		{
			AudioClip result = null;
			if (compressedData != null)
			{
				float[] data = QMRecCompressor.Decompress(compressedData);
				// Creates a single-channel, non-streamed clip that is sized to the decoded sample
				// count.
				result = AudioClip.Create(string.Empty, data.Length, 1, SampleRate, false, false);
				result.SetData(data, 0);
			}
			return result;
		}
	}
}
