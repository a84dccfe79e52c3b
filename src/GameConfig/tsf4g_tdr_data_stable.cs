/*
 * Holds three flat records of 32-bit integer settings and moves each one between its public
 * fields, a byte buffer and readable text. The three classes have the same shape. The byte-array
 * entry points check the buffer, wrap it in a tsf4g_tdr_csharp read or write buffer, and hand off
 * to a buffer-level overload. That overload clamps the cut version and then writes or reads every
 * field in declaration order, returning at the first error. load differs from unpack only by
 * calling disableEndian on the read buffer first. visualize prints every field through
 * TdrBufUtil.printVariable, and getSizeInfo reports that no size information is set.
 */
namespace GameConfig
{
    /// <summary>
    /// Nine int fields, each written by writeInt32, so a packed record takes 36 bytes. The pack,
    /// unpack and load overloads must keep the same field order, or a record written by one will
    /// not line up when read by another.
    /// </summary>
    public class QMGuildPositionConfig : tsf4g_csharp_interface
    {
        public QMGuildPositionConfig()
        {
        }

        /// <summary>
        /// Serialization order starts here. iPositionID comes first and iKickPersion comes last in
        /// pack, unpack, load and visualize. A new field has to be added at the same position in
        /// all four methods.
        /// </summary>
        public int iPositionID;
        public int iPositionName;
        public int iChangeGuildInfomation;
        public int iChangeGuildNotice;
        public int iApplyCheck;
        public int iGuildTransfer;
        public int iLevelOpen;
        public int iSetPositionV;
        public int iKickPersion;
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the accepted cut version. With both at 1 there are no
        /// version-dependent branches, so every call handles the same nine fields.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
       /// <summary>
       /// Returns no-error without touching any field, so a fresh instance keeps the C# default of
       /// 0 in every int.
       /// </summary>
       public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

	/// <summary>
	/// Byte-array entry point for packing. It refuses a null or empty array, or a size larger than
	/// the array, before anything is written. size is handed to TdrWriteBuf as the usable length
	/// and may be smaller than the array.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

		// buffer and usedSize are updated only when every field was written; after a failure the
		// caller's usedSize keeps its previous value.
		if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			// buffer is reassigned from getBeginPtr rather than assumed unchanged, so callers
			// should keep using the reference that comes back.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	/// <summary>
	/// Buffer-level pack. It is also usable directly to append this record to an existing
	/// TdrWriteBuf at its current position.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		// Clamps the cut version: 0 and anything above CURRVERSION become CURRVERSION. For
		// example, cutVer 0 becomes 1, cutVer 7 becomes 1, and cutVer 1 stays 1.
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		// With both constants at 1, the clamp always leaves cutVer at 1. This error is therefore
		// returned only once BASEVERSION is raised and a caller passes a smaller nonzero cutVer.
		if (BASEVERSION > cutVer) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Each write result is checked, and the first failure is returned at once, so the fields
		// after a failed write are not attempted.
		ret = destBuf.writeInt32(iPositionID);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = destBuf.writeInt32(iPositionName);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = destBuf.writeInt32(iChangeGuildInfomation);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = destBuf.writeInt32(iChangeGuildNotice);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = destBuf.writeInt32(iApplyCheck);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = destBuf.writeInt32(iGuildTransfer);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = destBuf.writeInt32(iLevelOpen);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = destBuf.writeInt32(iSetPositionV);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = destBuf.writeInt32(iKickPersion);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}


		return ret;
	}

	/// <summary>
	/// Byte-array entry point for reading, with the same argument checks as pack. Unlike pack,
	/// usedSize is taken from getUsedSize whether or not unpacking succeeded.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType	unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	/// <summary>
	/// Reads straight into this instance's fields. On an error, the fields read before the failing
	/// one already hold new values and the later ones keep their old values, so a failed unpack can
	/// leave the object half-updated.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType	unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The read order must match the writeInt32 order in pack exactly. All fields share one
		// type, so a swapped pair would misassign values without any error.
		ret = srcBuf.readInt32(ref iPositionID);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iPositionName);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iChangeGuildInfomation);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iChangeGuildNotice);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iApplyCheck);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iGuildTransfer);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iLevelOpen);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iSetPositionV);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iKickPersion);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}


		return ret;
	}

	/// <summary>
	/// Same argument checks and usedSize handling as the byte-array unpack, but routed to the load
	/// overload.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
		// disableEndian is the only step load has that unpack lacks. It runs on the caller's
		// buffer before the version check, and nothing here undoes it, including on the
		// early-return paths.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt32(ref iPositionID);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iPositionName);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iChangeGuildInfomation);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iChangeGuildNotice);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iApplyCheck);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iGuildTransfer);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iLevelOpen);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iSetPositionV);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iKickPersion);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}


		return ret;
	}


	/// <summary>
	/// Builds text into a fresh TdrVisualBuf and copies it into buffer. The assignment happens even
	/// when a field fails to print, so on error the caller still receives whatever getVisualBuf
	/// holds.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
		tsf4g_tdr_csharp.TdrVisualBuf destVisualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destVisualBuf, indent, separator);
		buffer = destVisualBuf.getVisualBuf();

		return iRet;
	}

	/// <summary>
	/// Prints one entry per field, labelled with the bracketed field name and formatted with {0:d}
	/// as a decimal integer. indent and separator are passed through unchanged, and printing stops
	/// at the first printVariable error.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator ) {
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPositionID]", "{0:d}", iPositionID);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPositionName]", "{0:d}", iPositionName);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChangeGuildInfomation]", "{0:d}", iChangeGuildInfomation);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChangeGuildNotice]", "{0:d}", iChangeGuildNotice);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iApplyCheck]", "{0:d}", iApplyCheck);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGuildTransfer]", "{0:d}", iGuildTransfer);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelOpen]", "{0:d}", iLevelOpen);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSetPositionV]", "{0:d}", iSetPositionV);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iKickPersion]", "{0:d}", iKickPersion);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}


		return ret;
	}

	/// <summary>
	/// Checks only the array length and whether size exceeds it, then defers to the buffer
	/// overload. An empty array or an oversized size gives TDR_ERR_INVALID_BUFFER_PARAMETER rather
	/// than the size-info error.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, so the caller's
	/// variable keeps the value it passed in. Callers cannot obtain a size from this type.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {

		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
    }

    /// <summary>
    /// Six int fields, 24 bytes per packed record, running from iGoodsId to iCostAmount. The
    /// methods follow the same check, clamp and read/write pattern as QMGuildPositionConfig above.
    /// </summary>
    public class BlackMarketGoodsConfig : tsf4g_csharp_interface
    {
        public BlackMarketGoodsConfig()
        {
        }

        public int iGoodsId;
        public int iItemType;
        public int iItemId;
        public int iItemAmount;
        public int iMoneyType;
        public int iCostAmount;
        /// <summary>
        /// Same version pair as the other records. The clamp maps every cutVer to 1 here, so all
        /// six fields are always included.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
       public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

	/// <summary>
	/// Refuses a null or empty array, or a size above the array length. For example, a 16-byte
	/// array with size 24 is refused before any write.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

		// Only a successful pack hands back the buffer reference and the used byte count.
		if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	/// <summary>
	/// Buffer-level pack for this record; the version clamp runs before the first write, so a
	/// version error writes nothing.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// iGoodsId leads the record and iCostAmount ends it, and unpack and load read them back in
		// exactly this sequence.
		ret = destBuf.writeInt32(iGoodsId);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = destBuf.writeInt32(iItemType);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = destBuf.writeInt32(iItemId);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = destBuf.writeInt32(iItemAmount);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = destBuf.writeInt32(iMoneyType);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = destBuf.writeInt32(iCostAmount);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}


		return ret;
	}

	/// <summary>
	/// usedSize is copied from the read buffer on both success and failure, unlike in pack.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType	unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	/// <summary>
	/// Stops at the first failing readInt32. For example, if the fifth read fails, iGoodsId through
	/// iItemAmount already hold new values, while iMoneyType and iCostAmount keep their old ones.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType	unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The order must stay identical to pack and load; reordering any of the six reads shifts
		// every later value.
		ret = srcBuf.readInt32(ref iGoodsId);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iItemType);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iItemId);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iItemAmount);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iMoneyType);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iCostAmount);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}


		return ret;
	}

	/// <summary>
	/// Same checks as unpack; the only difference is the call to the load overload.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
		// Switches the read buffer before reading, which is what separates load from unpack. The
		// six reads that follow match unpack one for one.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt32(ref iGoodsId);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iItemType);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iItemId);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iItemAmount);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iMoneyType);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iCostAmount);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}


		return ret;
	}


	/// <summary>
	/// The string is assigned from the visual buffer even if printing stopped early.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
		tsf4g_tdr_csharp.TdrVisualBuf destVisualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destVisualBuf, indent, separator);
		buffer = destVisualBuf.getVisualBuf();

		return iRet;
	}

	/// <summary>
	/// Emits six entries in serialization order. The first printVariable error ends the method, and
	/// the later fields are not printed.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator ) {
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGoodsId]", "{0:d}", iGoodsId);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemType]", "{0:d}", iItemType);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemId]", "{0:d}", iItemId);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemAmount]", "{0:d}", iItemAmount);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoneyType]", "{0:d}", iMoneyType);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCostAmount]", "{0:d}", iCostAmount);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}


		return ret;
	}

	/// <summary>
	/// Same length-only checks as the other records' getSizeInfo before deferring.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	/// <summary>
	/// Never reports a size and leaves sizeInfo untouched.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {

		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
    }

    /// <summary>
    /// Four int fields, 16 bytes per packed record, from iTempStayTime to iAutoRefreshScheduleId.
    /// The methods follow the same pattern as the two records above.
    /// </summary>
    public class BlackMarketBasicConfig : tsf4g_csharp_interface
    {
        public BlackMarketBasicConfig()
        {
        }

        public int iTempStayTime;
        public int iNeedLevel;
        public int iForeverStayNeedVIP;
        public int iAutoRefreshScheduleId;
        /// <summary>
        /// Version pair at 1 and 1, so cutVer always ends up as 1 after clamping and all four
        /// fields are handled.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
       public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

	/// <summary>
	/// With size 16 and a 32-byte array the check passes, since only a size greater than the array
	/// length is refused. A zero-length array is refused whatever size is.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

		// Outputs are set only on success, matching the other pack wrappers.
		if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	/// <summary>
	/// cutVer is clamped and checked before the first write, so a version error leaves destBuf
	/// without any of this record's fields.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Field order: iTempStayTime, iNeedLevel, iForeverStayNeedVIP, iAutoRefreshScheduleId.
		// unpack, load and visualize use the same sequence.
		ret = destBuf.writeInt32(iTempStayTime);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = destBuf.writeInt32(iNeedLevel);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = destBuf.writeInt32(iForeverStayNeedVIP);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = destBuf.writeInt32(iAutoRefreshScheduleId);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}


		return ret;
	}

	/// <summary>
	/// usedSize is set after the read even when it failed.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType	unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	/// <summary>
	/// A failure part way through leaves the earlier fields updated and the later ones unchanged.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType	unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt32(ref iTempStayTime);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iNeedLevel);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iForeverStayNeedVIP);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iAutoRefreshScheduleId);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}


		return ret;
	}

	/// <summary>
	/// Same argument checks as unpack, but routed to load.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
		// Applied before any read and before the version check, as in the other two load methods.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt32(ref iTempStayTime);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iNeedLevel);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iForeverStayNeedVIP);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = srcBuf.readInt32(ref iAutoRefreshScheduleId);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}


		return ret;
	}


	/// <summary>
	/// Wraps the TdrVisualBuf overload and returns its error code while still copying out the text.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
		tsf4g_tdr_csharp.TdrVisualBuf destVisualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destVisualBuf, indent, separator);
		buffer = destVisualBuf.getVisualBuf();

		return iRet;
	}

	/// <summary>
	/// Prints the four fields in serialization order and stops at the first printVariable error.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator ) {
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTempStayTime]", "{0:d}", iTempStayTime);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeedLevel]", "{0:d}", iNeedLevel);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iForeverStayNeedVIP]", "{0:d}", iForeverStayNeedVIP);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}

		ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAutoRefreshScheduleId]", "{0:d}", iAutoRefreshScheduleId);
		if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
			return ret;
		}


		return ret;
	}

	/// <summary>
	/// Validates only the array length and size, then returns whatever the buffer overload reports.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	/// <summary>
	/// No size information is defined for this record, so this always returns
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {

		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
    }
}
