/*
 * Holds one row of module-open configuration as public fields and converts it to and from bytes
 * through the tsf4g TDR buffer classes. pack writes the fields in declaration order, as 32-bit
 * integers and as strings that carry a length prefix and end in a zero byte. unpack reads that
 * same layout back and checks each string length. load reads a different layout, in which each
 * string fills a fixed 128 bytes with no prefix. Every step returns a TdrError.ErrorType and the
 * first failure ends the call, so fields read before a failure keep their new values.
 */
using System;
using tsf4g_tdr_csharp;


namespace GameConfig
{
	public class QMModuleOpenConfig : tsf4g_csharp_interface
	{
		public int iIModuleID;
		public int iIModuleNameType;
		public int iIModuleOpenLevel;
		public int iIModuleOpenVip;
		public int iIIfShow;
		public int iIfPreviewShow;
		/// <summary>
		/// Fixed 128-byte buffer holding a zero-terminated icon name; pack accepts at most 127
		/// characters before the terminator.
		/// </summary>
		public byte[] szIIconName;
		public int iIModuleNameID;
		/// <summary>
		/// Fixed 128-byte buffer with the same zero-terminated rule and 127-character limit as the
		/// icon name.
		/// </summary>
		public byte[] szIModuleTextContent;
		public int iIBtnTextID;
		public int iILockTipTextID;
		public int iNeedOpenScreen;
		public int iFunctionTextID;
		public int iConditionPrompt1;
		public int iConditionPrompt2;
		public int iConditionPrompt3;

		/// <summary>
		/// Both string buffers start at 128 bytes. unpack bounds incoming lengths by these array
		/// sizes and load reads exactly 128 bytes into each, so giving them another length changes
		/// what those methods accept.
		/// </summary>
		public QMModuleOpenConfig ()
		{
			szIIconName = new byte[128];
			szIModuleTextContent = new byte[128];
		}


		/// <summary>
		/// Both versions are 1, so after the clamping in pack, unpack and load, any cutVer (0, 1 or
		/// 5 alike) ends as 1 and the layout never varies with it.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Leaves every field as it is and returns success; defaults come only from the
		/// constructor.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}


		/// <summary>
		/// Requires a non-null, non-empty array and a size no larger than its length, then packs
		/// into a write buffer over the first size bytes. Only on success are buffer and usedSize
		/// written back; on failure both are left as the caller passed them.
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

			// A cutVer of 0, or one newer than CURRVERSION, is taken to mean the current version.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Six 32-bit fields go first, in the same order unpack and load read them back.
			ret = destBuf.writeInt32 (iIModuleID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = destBuf.writeInt32 (iIModuleNameType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = destBuf.writeInt32 (iIModuleOpenLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = destBuf.writeInt32 (iIModuleOpenVip);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = destBuf.writeInt32 (iIIfShow);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = destBuf.writeInt32 (iIfPreviewShow);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			// Length-prefixed string: record where the 4-byte size goes, reserve it, write the
			// text and a zero byte, then back-patch the size counted from just after the prefix.
			// For a 3-character icon name, 3 bytes plus the terminator are written, so the prefix
			// holds 4.
			int nSizeOffset_szIIconName = destBuf.getUsedSize ();
			ret = destBuf.reserve (4);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			int nSizePos_szIIconName = destBuf.getUsedSize ();
			int iLen_szIIconName = TdrTypeUtil.cstrlen (szIIconName);
			// 127 characters is the limit, so text plus terminator never exceeds the 128 bytes
			// unpack will accept into this field.
			if (iLen_szIIconName >= 128) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString (szIIconName, iLen_szIIconName);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = destBuf.writeUInt8 (0);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			UInt32 nSize_szIIconName = (UInt32)(destBuf.getUsedSize () - nSizePos_szIIconName);
			ret = destBuf.writeUInt32 (nSize_szIIconName, nSizeOffset_szIIconName);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = destBuf.writeInt32 (iIModuleNameID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			// The text content uses the same reserve, write and back-patch scheme as the icon
			// name.
			int nSizeOffset_szIModuleTextContent = destBuf.getUsedSize ();
			ret = destBuf.reserve (4);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			int nSizePos_szIModuleTextContent = destBuf.getUsedSize ();
			int iLen_szIModuleTextContent = TdrTypeUtil.cstrlen (szIModuleTextContent);
			if (iLen_szIModuleTextContent >= 128) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString (szIModuleTextContent, iLen_szIModuleTextContent);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = destBuf.writeUInt8 (0);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			UInt32 nSize_szIModuleTextContent = (UInt32)(destBuf.getUsedSize () - nSizePos_szIModuleTextContent);
			ret = destBuf.writeUInt32 (nSize_szIModuleTextContent, nSizeOffset_szIModuleTextContent);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			// The remaining seven 32-bit fields close the record.
			ret = destBuf.writeInt32 (iIBtnTextID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = destBuf.writeInt32 (iILockTipTextID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = destBuf.writeInt32 (iNeedOpenScreen);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = destBuf.writeInt32 (iFunctionTextID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = destBuf.writeInt32 (iConditionPrompt1);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = destBuf.writeInt32 (iConditionPrompt2);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = destBuf.writeInt32 (iConditionPrompt3);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Reads from the first size bytes of the caller's array. usedSize is set even when
		/// unpacking fails, so it shows how far reading got.
		/// </summary>
		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength (0) || (size > buffer.GetLength (0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType ret = unpack (ref srcBuf, cutVer);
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
			ret = srcBuf.readInt32 (ref iIModuleID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iIModuleNameType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iIModuleOpenLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iIModuleOpenVip);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iIIfShow);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iIfPreviewShow);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			// Reads the 4-byte size written by pack, which counts the text plus its terminator.
			uint iStrLen_szIIconName = 0;
			ret = srcBuf.readUInt32 (ref iStrLen_szIIconName);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			// Three rejections come before any copy: a size above the bytes left, a size above the
			// 128-byte array, and a size of zero. The zero check keeps the terminator index below
			// from becoming -1.
			if (iStrLen_szIIconName > srcBuf.getLeftSize ()) {
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (iStrLen_szIIconName > szIIconName.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > iStrLen_szIIconName) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString (ref szIIconName, (int)iStrLen_szIIconName);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			// The copied bytes must end in zero and hold no earlier zero. For example, a size of 4
			// with bytes 'a', 'b', 0, 0 gives 1 + 2 = 3, which does not match 4 and is reported as
			// a length conflict.
			if (szIIconName[iStrLen_szIIconName - 1] != '\0') {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iCalStrLen_szIIconName = 1 + TdrTypeUtil.cstrlen (szIIconName);
			if (iStrLen_szIIconName != iCalStrLen_szIIconName) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			ret = srcBuf.readInt32 (ref iIModuleNameID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			// The text content goes through the same size, bounds and terminator checks as the
			// icon name.
			uint iStrLen_szIModuleTextContent = 0;
			ret = srcBuf.readUInt32 (ref iStrLen_szIModuleTextContent);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			if (iStrLen_szIModuleTextContent > srcBuf.getLeftSize ()) {
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (iStrLen_szIModuleTextContent > szIModuleTextContent.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > iStrLen_szIModuleTextContent) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString (ref szIModuleTextContent, (int)iStrLen_szIModuleTextContent);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			if (szIModuleTextContent[iStrLen_szIModuleTextContent - 1] != '\0') {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iCalStrLen_szIModuleTextContent = 1 + TdrTypeUtil.cstrlen (szIModuleTextContent);
			if (iStrLen_szIModuleTextContent != iCalStrLen_szIModuleTextContent) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			ret = srcBuf.readInt32 (ref iIBtnTextID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iILockTipTextID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iNeedOpenScreen);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iFunctionTextID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iConditionPrompt1);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iConditionPrompt2);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iConditionPrompt3);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			return ret;
		}


		/// <summary>
		/// Same wrapper shape as unpack, including setting usedSize on failure, but it dispatches
		/// to load and its fixed-width layout.
		/// </summary>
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

		/// <summary>
		/// load first calls disableEndian on the buffer, a call unpack does not make. It also reads
		/// each string as exactly 128 bytes with no size prefix, which does not match the layout
		/// pack writes.
		/// </summary>
		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian ();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readInt32 (ref iIModuleID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iIModuleNameType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iIModuleOpenLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iIModuleOpenVip);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iIIfShow);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iIfPreviewShow);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			// Here there is no length prefix and no terminator check; the full 128-byte field is
			// read straight into the array.
			int iStrLen_szIIconName = 128;

			ret = srcBuf.readCString (ref szIIconName, iStrLen_szIIconName);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iIModuleNameID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			int iStrLen_szIModuleTextContent = 128;

			ret = srcBuf.readCString (ref szIModuleTextContent, iStrLen_szIModuleTextContent);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iIBtnTextID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iILockTipTextID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iNeedOpenScreen);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iFunctionTextID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iConditionPrompt1);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iConditionPrompt2);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readInt32 (ref iConditionPrompt3);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			return ret;
		}


		/// <summary>
		/// Builds the text in a fresh visual buffer and assigns it to buffer even when a print step
		/// fails, so partial output can be returned.
		/// </summary>
		public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf ();
			TdrError.ErrorType ret = visualize (ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf ();

			return ret;
		}

		/// <summary>
		/// Prints each field with its bracketed name in pack order, integers as decimals and byte
		/// arrays through printString, and stops at the first error.
		/// </summary>
		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iIModuleID]", "{0:d}", iIModuleID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iIModuleNameType]", "{0:d}", iIModuleNameType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iIModuleOpenLevel]", "{0:d}", iIModuleOpenLevel);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iIModuleOpenVip]", "{0:d}", iIModuleOpenVip);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iIIfShow]", "{0:d}", iIIfShow);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iIfPreviewShow]", "{0:d}", iIfPreviewShow);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = TdrBufUtil.printString (ref destBuf, indent, separator, "[szIIconName]", szIIconName);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iIModuleNameID]", "{0:d}", iIModuleNameID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = TdrBufUtil.printString (ref destBuf, indent, separator, "[szIModuleTextContent]", szIModuleTextContent);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iIBtnTextID]", "{0:d}", iIBtnTextID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iILockTipTextID]", "{0:d}", iILockTipTextID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iNeedOpenScreen]", "{0:d}", iNeedOpenScreen);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iFunctionTextID]", "{0:d}", iFunctionTextID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iConditionPrompt1]", "{0:d}", iConditionPrompt1);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iConditionPrompt2]", "{0:d}", iConditionPrompt2);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iConditionPrompt3]", "{0:d}", iConditionPrompt3);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Checks only the array length against size before delegating; the result always comes
		/// from the overload below.
		/// </summary>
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
		/// Always reports that no size information is set, whatever the buffer holds.
		/// </summary>
		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}



	}
}
