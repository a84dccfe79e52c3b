/*
 * Defines three configuration records for grow plans and charge boxes, and converts each between
 * its public fields and byte buffers using the tsf4g_tdr_csharp buffer classes. Each type has
 * array-based pack, unpack and load wrappers. These check the array and size, build a TdrWriteBuf
 * or TdrReadBuf, and delegate to buffer-based overloads, which handle the fields in declaration
 * order and return at the first code other than TDR_NO_ERROR. QMGrowPlanConfig nests up to 12
 * QMGrowPlanPartConfig records. pack and unpack handle only the first iIPartNum of them, but load
 * reads all 12. visualize renders the fields as labelled text, and getSizeInfo reports that no
 * size info is set.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
    //////////////////////////////////////////
    /// GameConfig.QMGrowPlanPartConfig
    public class QMGrowPlanPartConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates the 128-byte icon array up front. pack refuses strings of 128 or more bytes,
        /// and unpack refuses length prefixes larger than this array, so the icon text is bounded
        /// at 127 bytes plus its zero terminator.
        /// </summary>
        public QMGrowPlanPartConfig()
        {
            szICostIcon = new byte[128];
        }
        /// <summary>
        /// Both versions are 1, so the cutVer normalisation in pack, unpack and load turns every
        /// input into 1. An input of 0 or anything above 1 becomes CURRVERSION, and 1 stays as it
        /// is, so the BASEVERSION check then passes.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iINeedLevel;
        public int iICostNum;
        /// <summary>
        /// Icon name as zero-terminated bytes. pack sends only the first cstrlen bytes, followed by
        /// a zero it writes itself.
        /// </summary>
        public byte[] szICostIcon;
        /// <summary>
        /// Leaves every field as it is and only reports success; initial values come from the
        /// constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, then packs into a
        /// TdrWriteBuf over buffer. buffer is reassigned from getBeginPtr and usedSize is set only
        /// on success, so after a failed pack usedSize keeps the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (null == buffer ||
                0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        /// Writes iINeedLevel and iICostNum as int32, then the icon as a uint32 length followed by
        /// its bytes and a zero. The length slot is reserved first and filled in at iDataSizeIndex
        /// afterwards, because the length is only known once the string has been written.
        /// </summary>
        public TdrError.ErrorType pack(
            ref TdrWriteBuf destBuf,
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32(iINeedLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iICostNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Position of the length slot, kept so writeUInt32 can fill it after the string is
            // written.
            int iDataSizeIndex = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iStartUsedSize = destBuf.getUsedSize();
            // Strings of 128 bytes or more are refused so that, with the zero added below, the
            // packed text still fits the 128-byte array on unpack.
            int iStrSize = TdrTypeUtil.cstrlen(szICostIcon);
            if (iStrSize >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szICostIcon, iStrSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The terminator is written explicitly because unpack requires the last byte counted
            // by the prefix to be zero.
            iRet = destBuf.writeUInt8((byte)0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The prefix counts the text plus its terminator but not the prefix itself. For a
            // 5-byte icon, iStartUsedSize marks the spot just after the reserved slot, and the
            // difference is 5 + 1 = 6.
            int iUsedSize = destBuf.getUsedSize() - iStartUsedSize;
            iRet = destBuf.writeUInt32((uint)iUsedSize, iDataSizeIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Same argument checks as pack. usedSize is set even when unpack fails, so it then shows
        /// how far reading got before the error.
        /// </summary>
        public TdrError.ErrorType unpack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (null == buffer ||
                0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads the two int32 fields in pack order, then checks the icon's length prefix both
        /// before and after reading the string.
        /// </summary>
        public TdrError.ErrorType unpack(
            ref TdrReadBuf srcBuf,
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iINeedLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iICostNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            uint iThisUsedSize = 0;
            iRet = srcBuf.readUInt32(ref iThisUsedSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Before reading, the prefix n must not exceed the unread bytes, must not exceed the
            // 128-byte array, and must be at least 1, leaving room for the terminator.
            if ((long)iThisUsedSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)iThisUsedSize > szICostIcon.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > iThisUsedSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szICostIcon, (int)iThisUsedSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // For example, packing a 3-byte icon writes prefix 4. Here byte index 3 must be 0, and
            // cstrlen must give 3, since 4 == 3 + 1. A zero earlier in the bytes would shorten
            // cstrlen and fail the second check.
            if (0 != szICostIcon[iThisUsedSize - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            if ((int)iThisUsedSize != TdrTypeUtil.cstrlen(szICostIcon) + 1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            return iRet;
        }
        /// <summary>
        /// Same checks as unpack; usedSize is set whether or not load succeeds.
        /// </summary>
        public TdrError.ErrorType load(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (null == buffer ||
                0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads the same two int32 fields as unpack, but first disables the buffer's endian
        /// handling. It then reads the icon through readCString with a size of 128, with no length
        /// prefix and no terminator checks.
        /// </summary>
        public TdrError.ErrorType load(
            ref TdrReadBuf srcBuf,
            uint cutVer)
        {
            // Called before any read, so both int32 reads and the string read use the changed
            // setting.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iINeedLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iICostNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Same 128 as the array allocated in the constructor.
            int iMaxSize = 128;
            iRet = srcBuf.readCString(ref szICostIcon, iMaxSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Builds a new TdrVisualBuf and fills it through the overload below. Its text is handed
        /// back even when printing stopped early with an error.
        /// </summary>
        public TdrError.ErrorType visualize(
            ref string buffer,
            int indent,
            char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints each field as a labelled entry using the given indent and separator. The integers
        /// use the decimal format, and the icon goes through printString.
        /// </summary>
        public TdrError.ErrorType visualize(
            ref TdrVisualBuf destBuf,
            int indent,
            char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(
                ref destBuf,
                indent,
                separator,
                "[iINeedLevel]",
                "{0:d}", iINeedLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(
                ref destBuf,
                indent,
                separator,
                "[iICostNum]",
                "{0:d}", iICostNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(
                ref destBuf,
                indent,
                separator,
                "[szICostIcon]",
                szICostIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Rejects an empty array or a size larger than the array, then delegates. The result is
        /// always the not-set code from the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(
            byte[] buffer,
            int size,
            ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, so no size can
        /// be read from a buffer for this type.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(
            TdrReadBuf srcBuf,
            ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    };

    //////////////////////////////////////////
    /// GameConfig.QMGrowPlanConfig
    public class QMGrowPlanConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills all 12 slots with new part objects, so pack, unpack and load can index any slot
        /// below 12 without a null test. 12 is also the upper bound checked on iIPartNum.
        /// </summary>
        public QMGrowPlanConfig()
        {
            astAstPlanPartCfg = new QMGrowPlanPartConfig[12];
            for (int i = 0; i < 12; ++i)
            {
                astAstPlanPartCfg[i] = new QMGrowPlanPartConfig();
            }
        }
        /// <summary>
        /// As for the part record, every cutVer resolves to 1 here and is passed on unchanged to
        /// each part.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iIPlanId;
        public int iIResType;
        public int iICostAmount;
        public int iINeedVipLevel;
        /// <summary>
        /// Count of parts in use, 0 to 12. pack, unpack and visualize touch only that many entries
        /// of astAstPlanPartCfg, while load reads all 12.
        /// </summary>
        public int iIPartNum;
        public QMGrowPlanPartConfig[] astAstPlanPartCfg;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Same wrapper rules as the part record: the arguments are checked, and buffer and
        /// usedSize are written back only on success.
        /// </summary>
        public TdrError.ErrorType pack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (null == buffer ||
                0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        /// Writes five int32 fields in declaration order, then the first iIPartNum parts back to
        /// back, each in the part record's own layout with its length-prefixed icon.
        /// </summary>
        public TdrError.ErrorType pack(
            ref TdrWriteBuf destBuf,
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32(iIPlanId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iIResType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iICostAmount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iINeedVipLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iIPartNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Check Refered Value Range
            if (0 > iIPartNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (12 < iIPartNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Loop Pack
            for (int i = 0; i < iIPartNum; ++i)
            {
                // With iIPartNum 3, entries 0 to 2 are packed and 3 to 11 are left out. A count of
                // -1 or 13 returns before any part is written, although the count itself is
                // already in destBuf.
                iRet = astAstPlanPartCfg[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        /// <summary>
        /// Same checks as pack; usedSize is updated even after a failed unpack.
        /// </summary>
        public TdrError.ErrorType unpack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (null == buffer ||
                0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads the five int32 fields, checks that iIPartNum is 0 to 12, then unpacks that many
        /// parts into the existing slots. Slots from iIPartNum upward keep whatever they held
        /// before.
        /// </summary>
        public TdrError.ErrorType unpack(
            ref TdrReadBuf srcBuf,
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iIPlanId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iIResType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iICostAmount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iINeedVipLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iIPartNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Check Refered Value Range
            if (0 > iIPartNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (12 < iIPartNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Loop Unpack
            for (int i = 0; i < iIPartNum; ++i)
            {
                // A part error ends the loop and is returned as is. Earlier parts stay filled, and
                // iIPartNum is already set.
                iRet = astAstPlanPartCfg[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        /// <summary>
        /// Same checks as unpack; usedSize is set even when load fails.
        /// </summary>
        public TdrError.ErrorType load(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (null == buffer ||
                0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Unlike unpack, load does not range-check iIPartNum and always reads 12 part records. The
        /// source must therefore hold all 12, whatever the count says.
        /// </summary>
        public TdrError.ErrorType load(
            ref TdrReadBuf srcBuf,
            uint cutVer)
        {
            // Set on srcBuf before the plan's own fields. Each part's load calls disableEndian
            // again on the same buffer.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iIPlanId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iIResType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iICostAmount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iINeedVipLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iIPartNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Loop Load
            for (int i = 0; i < 12; ++i)
            {
                iRet = astAstPlanPartCfg[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        /// <summary>
        /// Builds a fresh TdrVisualBuf, fills it below, and returns its text along with the last
        /// result code.
        /// </summary>
        public TdrError.ErrorType visualize(
            ref string buffer,
            int indent,
            char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints the five scalar fields, then, for each part in use, an index line followed by
        /// that part's fields. The count is checked for 0 to 12 before the loop.
        /// </summary>
        public TdrError.ErrorType visualize(
            ref TdrVisualBuf destBuf,
            int indent,
            char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(
                ref destBuf,
                indent,
                separator,
                "[iIPlanId]",
                "{0:d}", iIPlanId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(
                ref destBuf,
                indent,
                separator,
                "[iIResType]",
                "{0:d}", iIResType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(
                ref destBuf,
                indent,
                separator,
                "[iICostAmount]",
                "{0:d}", iICostAmount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(
                ref destBuf,
                indent,
                separator,
                "[iINeedVipLevel]",
                "{0:d}", iINeedVipLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(
                ref destBuf,
                indent,
                separator,
                "[iIPartNum]",
                "{0:d}", iIPartNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Check Refered Value Range
            if (0 > iIPartNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (12 < iIPartNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Loop Visualize
            for (int i = 0; i < iIPartNum; ++i)
            {
                // Skips a null slot. The constructor fills all 12, but the array and its elements
                // are public and can be replaced.
                if (null == astAstPlanPartCfg[i])
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(
                    ref destBuf,
                    indent,
                    separator,
                    "[astAstPlanPartCfg]",
                     i,
                     true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is passed through unchanged. Otherwise each part is printed
                // one level deeper, so indent 2 gives the part's fields indent 3.
                if (0 > indent)
                {
                    iRet = astAstPlanPartCfg[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astAstPlanPartCfg[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        /// <summary>
        /// Same checks as the part record's wrapper; the overload below always reports that size
        /// info is not set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(
            byte[] buffer,
            int size,
            ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(
            TdrReadBuf srcBuf,
            ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    };

    //////////////////////////////////////////
    /// GameConfig.QMChargeBoxConfig
    public class QMChargeBoxConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Nothing to allocate; both int32 fields start at 0.
        /// </summary>
        public QMChargeBoxConfig()
        {
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iRequire;
        public int iRBoxId;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Checks the array and size, then packs. buffer and usedSize are written back only on
        /// success.
        /// </summary>
        public TdrError.ErrorType pack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (null == buffer ||
                0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        /// Writes iRequire then iRBoxId as int32 with no length prefix, so a packed record is just
        /// these two values in that order.
        /// </summary>
        public TdrError.ErrorType pack(
            ref TdrWriteBuf destBuf,
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32(iRequire);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iRBoxId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Same checks as pack; usedSize reports the bytes read even after a failure.
        /// </summary>
        public TdrError.ErrorType unpack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (null == buffer ||
                0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads the two fields in pack order. If the second read fails, iRequire has already been
        /// overwritten.
        /// </summary>
        public TdrError.ErrorType unpack(
            ref TdrReadBuf srcBuf,
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iRequire);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iRBoxId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Same checks as unpack; usedSize is set whether or not load succeeds.
        /// </summary>
        public TdrError.ErrorType load(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (null == buffer ||
                0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Same two reads as unpack, after the buffer's endian handling is disabled.
        /// </summary>
        public TdrError.ErrorType load(
            ref TdrReadBuf srcBuf,
            uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iRequire);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iRBoxId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        public TdrError.ErrorType visualize(
            ref string buffer,
            int indent,
            char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints iRequire and iRBoxId in decimal, one labelled entry each, stopping at the first
        /// error.
        /// </summary>
        public TdrError.ErrorType visualize(
            ref TdrVisualBuf destBuf,
            int indent,
            char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(
                ref destBuf,
                indent,
                separator,
                "[iRequire]",
                "{0:d}", iRequire);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(
                ref destBuf,
                indent,
                separator,
                "[iRBoxId]",
                "{0:d}", iRBoxId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Rejects an empty array or an oversize size, then delegates to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(
            byte[] buffer,
            int size,
            ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Always reports that size info is not set and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(
            TdrReadBuf srcBuf,
            ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    };
}
