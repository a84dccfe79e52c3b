/*
 * Turns float samples into a compact byte array and back: floats become shorts, shorts become
 * ADPCM bytes, and the result is GZip-compressed. Decompress runs these steps in reverse. All
 * calls share one static codec and two static lists, so each call must finish before the next
 * begins. Each Compress call logs the sizes before and after zipping, in KB rounded up.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Ionic.Zlib;
using Activities;
using Strings;

[Obfuscation(Exclude = true)]
public class QMRecCompressor : MonoBehaviour
{
	public static AdpcmCodec mEncoder = new AdpcmCodec();

	private static List<byte> mData = new List<byte>();

	private static List<short> mTmp = new List<short>();

	public static byte[] Compress(float[] samples)
	{
		mData.Clear();
		short[] input = PcmConverter.FloatToShort(samples);
		byte[] encoded = mEncoder.Encode(input);
		mData.AddRange(encoded);
		UnityMiddleWare.Log(EncodedStringCache.Scathe() + Mathf.CeilToInt((float)encoded.Length / 1024f) + EncodedStringCache.SchlepMitten());
		byte[] zipped = Zip(mData.ToArray());
		UnityMiddleWare.Log(EncodedStringCache.PeculiarForsaken() + Mathf.CeilToInt((float)zipped.Length / 1024f) + EncodedStringCache.SchlepMitten());
		return zipped;
	}

	/// <summary>
	/// The GZip stream is disposed before ToArray so the compressed trailer is written. A
	/// MemoryStream still returns its bytes after it is closed.
	/// </summary>
	private static byte[] Zip(byte[] data)
	{
		MemoryStream input = new MemoryStream(data);
		MemoryStream zipped = new MemoryStream();
		using (GZipStream output = new GZipStream(zipped, CompressionMode.Compress))
		{
			input.WriteTo(output);
		}
		return zipped.ToArray();
	}

	public static float[] Decompress(byte[] data)
	{
		byte[] unzipped = Unzip(data);
		// The decoded sample count is twice the unzipped byte count.
		short[] pcm = mEncoder.Decode(unzipped);
		mTmp.Clear();
		mTmp.AddRange(pcm);
		return PcmConverter.ShortToFloat(mTmp.ToArray());
	}

	private static byte[] Unzip(byte[] data)
	{
		GZipStream source = new GZipStream(new MemoryStream(data), CompressionMode.Decompress);
		MemoryStream memoryStream = new MemoryStream();
		CopyStream(source, memoryStream);
		return memoryStream.ToArray();
	}

	/// <summary>
	/// Copies in 32 KB chunks until Read returns zero.
	/// </summary>
	private static void CopyStream(Stream input, Stream output)
	{
		byte[] buffer = new byte[32768];
		while (true)
		{
			int bytesRead = input.Read(buffer, 0, buffer.Length);
			if (bytesRead <= 0)
			{
				break;
			}
			output.Write(buffer, 0, bytesRead);
		}
	}
}
