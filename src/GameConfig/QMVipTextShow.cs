/*
 * Moves one fixed-size string field through the TDR buffers. pack writes a 4-byte length
 * placeholder, the string bytes and a zero byte, then patches the length in place. unpack reads
 * that length, checks it against the buffer and the array and the string's own terminator. load
 * instead reads the whole array raw, and visualize prints it under its name.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
	/// <summary>
	/// One line of VIP privilege text in QMVipConfig: a NUL-terminated byte string in a fixed
	/// 128-byte array, written with a length prefix and loaded as the full fixed field.
	/// </summary>
	public class QMVipTextShow
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public byte[] szVipTextShow = new byte[128];

		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{
			// Remembers where the length goes, since its value is only known once the string is
			// written; e.g. "abc" writes 3 bytes plus the zero byte, and 4 is patched here.
			int nSizeOffset = destBuf.getUsedSize ();
			TdrError.ErrorType ret = destBuf.reserve (4);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			int nSizePos = destBuf.getUsedSize ();
			int iLen = TdrTypeUtil.cstrlen (szVipTextShow);
			// With no zero byte inside the 128 bytes, cstrlen reaches the array length, so at most
			// 127 characters can be packed.
			if (iLen >= szVipTextShow.Length) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString (szVipTextShow, iLen);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			// The length then counts this terminator, which unpack requires as the last byte.
			ret = destBuf.writeUInt8 (0);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			return destBuf.writeUInt32 ((uint)(destBuf.getUsedSize () - nSizePos), nSizeOffset);
		}

		public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
		{
			uint iStrLen = 0;
			TdrError.ErrorType ret = srcBuf.readUInt32 (ref iStrLen);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			if (iStrLen > srcBuf.getLeftSize ()) {
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (iStrLen > szVipTextShow.Length) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			// The accepted length is 1 to 128 bytes and no more than the bytes still left in the
			// buffer.
			if (1 > iStrLen) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString (ref szVipTextShow, (int)iStrLen);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			// Rejects a zero byte before the end: with length 4, "abc" plus a zero byte gives
			// cstrlen 3 and passes, while "a", a zero byte, "c" and a zero byte give cstrlen 1 and
			// fail.
			if (szVipTextShow[iStrLen - 1] != 0 || iStrLen != 1 + TdrTypeUtil.cstrlen (szVipTextShow)) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			return ret;
		}

		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian ();
			// Reads exactly the 128 bytes with no length prefix and none of unpack's terminator
			// checks.
			return srcBuf.readCString (ref szVipTextShow, szVipTextShow.Length);
		}

		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
		{
			return TdrBufUtil.printString (ref destBuf, indent, separator, "[szVipTextShow]", szVipTextShow);
		}
	}
}
