/*
 * Holds a URL entry, an integer id plus a 128-byte zero-terminated URL, and converts it to and
 * from bytes with the same TDR scheme as QMModuleOpenConfig. pack writes the id, then the URL
 * behind a 4-byte size that counts the text plus its terminator. unpack reads that layout back
 * with bounds and terminator checks. load instead reads the URL as a fixed 128 bytes with no
 * prefix. Each step returns a TdrError.ErrorType and stops at the first failure.
 */
using System;
using tsf4g_tdr_csharp;


namespace GameConfig
{
	public class QMWebPageConfig : tsf4g_csharp_interface
	{
		public int iUrlID;
		public byte[] szUrl;

		/// <summary>
		/// The 128-byte array sets the limits: pack allows at most 127 URL characters, and unpack
		/// rejects a size prefix above the array length.
		/// </summary>
		public QMWebPageConfig ()
		{
			szUrl = new byte[128];
		}


		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}


		/// <summary>
		/// Validates the array and size, then hands back the buffer and used size only when packing
		/// succeeds.
		/// </summary>
		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength (0) || (size > buffer.GetLength (0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);

			TdrError.ErrorType iRet = pack (ref destBuf, cutVer);

			if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}


			return iRet;
		}

		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// With both versions at 1, any cutVer, 0 included, is normalized to 1 here.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = destBuf.writeInt32 (iUrlID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			// Reserve the size slot, write the URL and a zero byte, then back-patch the slot; a
			// 20-character URL yields a prefix of 21.
			int nSizeOffset_szUrl = destBuf.getUsedSize ();
			ret = destBuf.reserve (4);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			int nSizePos_szUrl = destBuf.getUsedSize ();
			int iLen_szUrl = TdrTypeUtil.cstrlen (szUrl);
			if (iLen_szUrl >= 128) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString (szUrl, iLen_szUrl);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = destBuf.writeUInt8 (0);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			UInt32 nSize_szUrl = (UInt32)(destBuf.getUsedSize () - nSizePos_szUrl);
			ret = destBuf.writeUInt32 (nSize_szUrl, nSizeOffset_szUrl);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			return ret;
		}

		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength (0) || (size > buffer.GetLength (0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType ret = unpack (ref srcBuf, cutVer);
			// usedSize is reported whether or not unpacking succeeded.
			usedSize = srcBuf.getUsedSize ();

			return ret;
		}

		public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readInt32 (ref iUrlID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			uint iStrLen_szUrl = 0;
			ret = srcBuf.readUInt32 (ref iStrLen_szUrl);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			// A zero size is refused so the terminator check below never indexes position -1. A
			// size above 128, or above the remaining bytes, is refused before any copy.
			if (iStrLen_szUrl > srcBuf.getLeftSize ()) {
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (iStrLen_szUrl > szUrl.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > iStrLen_szUrl) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString (ref szUrl, (int)iStrLen_szUrl);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			// The prefix must equal the text length plus one, with zero as its last byte;
			// otherwise a length conflict is returned.
			if (szUrl[iStrLen_szUrl - 1] != '\0') {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iCalStrLen_szUrl = 1 + TdrTypeUtil.cstrlen (szUrl);
			if (iStrLen_szUrl != iCalStrLen_szUrl) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			return ret;
		}


		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength (0) || (size > buffer.GetLength (0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType ret = load (ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize ();

			return ret;
		}

		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load calls disableEndian first and reads the URL as a fixed 128-byte field without a
			// prefix, a layout different from the one pack writes.
			srcBuf.disableEndian ();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readInt32 (ref iUrlID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			int iStrLen_szUrl = 128;

			ret = srcBuf.readCString (ref szUrl, iStrLen_szUrl);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			return ret;
		}


		/// <summary>
		/// The text is assigned to buffer even after a failed print step.
		/// </summary>
		public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf ();
			TdrError.ErrorType ret = visualize (ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf ();

			return ret;
		}

		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iUrlID]", "{0:d}", iUrlID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = TdrBufUtil.printString (ref destBuf, indent, separator, "[szUrl]", szUrl);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			return ret;
		}

		public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength (0) || (size > buffer.GetLength (0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);

			TdrError.ErrorType ret = getSizeInfo (srcBuf, ref sizeInfo);
			return ret;
		}

		/// <summary>
		/// Always reports that no size information is set for this record.
		/// </summary>
		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}



	}
}
