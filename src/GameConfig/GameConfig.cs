/*
 * Converts three configuration record types to and from binary buffers and renders them as
 * readable text. For each type, the byte-array entry points check the arguments, wrap the array in
 * a TdrWriteBuf or TdrReadBuf, and pass it to the buffer overload. That overload first sets cutVer
 * to a usable version, then writes or reads the int fields in declaration order, returning the
 * first nonzero code it gets. SQMHeroQualityConfig holds five SQMQualityCostInfo entries and hands
 * its own buffer to each one, so their bytes follow its header with no gap. Field order is the
 * binary layout, so pack, unpack, load and visualize must always list the fields in the same
 * order.
 */
using tsf4g_tdr_csharp;
namespace GameConfig
{
    /// <summary>
    /// A single cost entry of three 32-bit ints, 12 bytes when packed.
    /// </summary>
    public class SQMQualityCostInfo : tsf4g_csharp_interface 
    {
        /// <summary>
        /// The order of these three fields sets the packed offsets: type at byte 0, ID at byte 4
        /// and count at byte 8.
        /// </summary>
        public int iICostType;
        public int iICostID;
        public int iICostNum;
        /// <summary>
        /// Leaves all three ints at zero; construct() changes nothing more.
        /// </summary>
        public SQMQualityCostInfo()
        {
        }
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer values that every overload accepts; no
        /// field checks the version, so the layout is the same for any accepted cutVer.
        /// </summary>
        public readonly static uint BASEVERSION = 1;
        public readonly static uint CURRVERSION = 1;
        /// <summary>
        /// Returns TDR_NO_ERROR without touching any field, so calling it on a reused object keeps
        /// its old values.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// The write buffer covers only the first size bytes of buffer; one entry needs 12, so a
        /// size of 12 holds it exactly.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, 
            ref int usedSize, uint cutVer)
        {
            // The buffer must be non-null and non-empty, and size may not exceed its length.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The write buffer is made over the caller's array, and on success the array it
            // reports is assigned back to the caller's reference.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer ,size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR ==  iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        /// SQMHeroQualityConfig.pack calls this overload with its own write buffer, so the three
        /// ints go in at that buffer's current position, right after the hero header.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION means "use the current version"; since both
            // versions are 1, every valid call ends up at version 1 and the too-small check cannot
            // trigger.
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Each write is checked before the next one; if a write fails, the ints written before
            // it stay in destBuf.
            iRet = destBuf.writeInt32(iICostType);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iICostID);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iICostNum);
            if (iRet != 0)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Any argument failure returns before the read buffer exists, so in that case usedSize
        /// keeps the caller's value.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, 
            ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref  srcBuf, cutVer);
            // usedSize is set even when unpacking fails, giving the number of bytes consumed
            // before the error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads the ints in pack's order and writes them straight into the fields; if a read
        /// fails, the fields read before it already hold the new data.
        /// </summary>
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iICostType);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iICostID);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iICostNum);
            if (iRet != 0)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Checks and tracks usedSize the same way as unpack; it differs only in calling the load
        /// overload.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size,
            ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 ||
                    size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Endian conversion is switched off for load, so the three ints are read in the byte
            // order of the fixed-layout data, not the order pack writes.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iICostType);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iICostID);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iICostNum);
            if (iRet != 0)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// A new TdrVisualBuf is made for each call, and its text is copied into buffer even when a
        /// field failed to print.
        /// </summary>
        public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints one labelled line per field in decimal, with indent and separator passed through
        /// unchanged, and stops at the first nonzero code.
        /// </summary>
        public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                "[iICostType]", "{0:d}",iICostType);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                "[iICostID]", "{0:d}",iICostID);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                "[iICostNum]", "{0:d}",iICostNum);
            if (iRet != 0)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// The read buffer is built only to be passed to an overload that ignores it, so sizeInfo
        /// is never written.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Unlike the other entry points, a null buffer is not checked here, so it throws
            // instead of returning an error code.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // This type has no size field, so size information is never available.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

    /// <summary>
    /// A quality step for one hero: five int header fields followed by up to five cost entries,
    /// with iITotalCostNum giving how many are used.
    /// </summary>
    public class SQMHeroQualityConfig : tsf4g_csharp_interface 
    {
        /// <summary>
        /// The five header ints come first in every binary form: hero ID at byte 0, then qualities
        /// at 4 and 8, required level at 12 and cost count at 16.
        /// </summary>
        public int iIHeroID;
        public int iICurHeroQuality;
        public int iINextHeroQuality;
        public int iIRequiredLevel;
        /// <summary>
        /// Tells pack, unpack and visualize how many leading entries of astAstCostInfo are used;
        /// those three accept only 0 to 5.
        /// </summary>
        public int iITotalCostNum;
        /// <summary>
        /// The entries are objects owned by this record; unpack and load overwrite them in place
        /// and never replace them.
        /// </summary>
        public SQMQualityCostInfo[] astAstCostInfo;
        public SQMHeroQualityConfig()
        {
            // The array always has five non-null elements; pack, unpack and load index it directly
            // without null checks and depend on this length matching the limit of five.
            astAstCostInfo = new SQMQualityCostInfo[5];
            for (int i = 0; i < 5; ++i)
            {
                astAstCostInfo[i] = new SQMQualityCostInfo();
            }
        }
        public readonly static uint BASEVERSION = 1;
        public readonly static uint CURRVERSION = 1;
        /// <summary>
        /// Does not reset iITotalCostNum or the cost entries, so a reused object keeps its earlier
        /// contents.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// How much space is needed depends on the count: 20 header bytes plus 12 per entry, so a
        /// count of 5 needs 20 + 60 = 80 bytes and a count of 0 needs 20.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, 
            ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer ,size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // buffer and usedSize are updated only on success; on failure the caller's usedSize
            // keeps its previous value.
            if (TdrError.ErrorType.TDR_NO_ERROR ==  iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        /// cutVer is set to a usable version once here and passed to each entry, whose pack runs
        /// the same check again.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The header fields go out in declaration order; the cost count is written last so a
            // reader gets it just before the entries it counts.
            iRet = destBuf.writeInt32(iIHeroID);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iICurHeroQuality);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iINextHeroQuality);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iIRequiredLevel);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iITotalCostNum);
            if (iRet != 0)
            {
                return iRet;
            }
            // The count is written before it is range checked, so a rejected value still leaves
            // five ints (20 bytes) in destBuf; callers must discard the buffer on any error.
            if (iITotalCostNum < 0)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (iITotalCostNum > 5)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first iITotalCostNum entries are written, each 12 bytes; with a count of 2
            // the record is 20 + 24 = 44 bytes, and slots 2 to 4 are not written.
            for (int i=0;i< iITotalCostNum;i++)
            {
                // Every entry writes into the same destBuf, so entry i starts at byte 20 + 12 * i.
                iRet = astAstCostInfo[i].pack(ref destBuf, cutVer);
                if (iRet != 0)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        /// <summary>
        /// usedSize shows how far the read got, so a caller reading several records from one array
        /// can move on by that amount.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, 
            ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref  srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads the same variable-length layout that pack writes. For a count of 3 it reads 20
        /// header bytes and three 12-byte entries, 56 bytes in all.
        /// </summary>
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iIHeroID);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iICurHeroQuality);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iINextHeroQuality);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iIRequiredLevel);
            if (iRet != 0)
            {
                return iRet;
            }
            // The count is read straight into the field, so it is replaced before the range checks
            // that follow.
            iRet = srcBuf.readInt32(ref iITotalCostNum);
            if (iRet != 0)
            {
                return iRet;
            }
            // A negative count is rejected only after the five header fields have been read into
            // this object, so on failure those fields already hold the new values.
            if (iITotalCostNum < 0)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (iITotalCostNum > 5)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Entries past iITotalCostNum keep whatever they held before, so a reused object can
            // carry stale costs in those slots.
            for (int i=0;i< iITotalCostNum;i++)
            {
                // Every entry reads from the same srcBuf, so each one starts where the one before
                // it ended.
                iRet = astAstCostInfo[i].unpack(ref  srcBuf, cutVer);
                if (iRet != 0)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        /// <summary>
        /// Calls the load overload, which reads a fixed 80 bytes whatever the count, so size must
        /// be at least 80 for a full read.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size,
            ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 ||
                    size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Endian conversion is switched off for load, so the ints are read in the byte order
            // of the fixed-layout data rather than the order pack and unpack use; data from pack
            // cannot be read back with load.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // load does not range-check iITotalCostNum because it reads all five slots whatever
            // the count; a count read here can be outside 0 to 5.
            iRet = srcBuf.readInt32(ref iIHeroID);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iICurHeroQuality);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iINextHeroQuality);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iIRequiredLevel);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iITotalCostNum);
            if (iRet != 0)
            {
                return iRet;
            }
            // load always reads all five cost slots regardless of iITotalCostNum, so fixed-layout
            // data must hold five entries; unused slots are still consumed and overwritten.
            for (int i=0;i<5; i++)
            {
                // Each entry's load turns off endian conversion on the shared srcBuf again, which
                // keeps the entries in step with the header read above.
                iRet = astAstCostInfo[i].load(ref srcBuf, cutVer);
                if (iRet != 0)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        /// <summary>
        /// Text printed before an error, such as the header when the count is out of range, is
        /// still returned in buffer.
        /// </summary>
        public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints the five header fields, then for each used entry an indexed label and that
        /// entry's fields; the count checks below stop nested printing when the count is out of
        /// range.
        /// </summary>
        public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                "[iIHeroID]", "{0:d}",iIHeroID);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                "[iICurHeroQuality]", "{0:d}",iICurHeroQuality);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                "[iINextHeroQuality]", "{0:d}",iINextHeroQuality);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                "[iIRequiredLevel]", "{0:d}",iIRequiredLevel);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                "[iITotalCostNum]", "{0:d}",iITotalCostNum);
            if (iRet != 0)
            {
                return iRet;
            }
            // visualize applies the same 0 to 5 range as pack, so an out-of-range count prints the
            // header and then fails without printing any entries.
            if (iITotalCostNum < 0)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (iITotalCostNum > 5)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i=0;i< iITotalCostNum;i++)
            {
                // Null entries are skipped here, although the constructor fills every slot.
                if (astAstCostInfo[i] == null)
                {
                    continue;
                }
                // Prints the [astAstCostInfo] label with the index i before the entry's own
                // fields, so the text shows which slot each group came from.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                    "[astAstCostInfo]", i, true);
                if (iRet != 0)
                {
                    return iRet;
                }
                // A negative indent is passed through unchanged; otherwise nested entries are
                // printed one level deeper than this record.
                if (indent < 0)
                {
                    iRet = astAstCostInfo[i].visualize(ref  destBuf, indent, separator);
                }
                else
                {
                    iRet = astAstCostInfo[i].visualize(ref  destBuf,indent + 1, separator);
                }
                if (iRet != 0)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        /// <summary>
        /// Checks the same way as SQMQualityCostInfo.getSizeInfo, with no null check, and the
        /// overload returns the same code whatever bytes the buffer holds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// sizeInfo is never written, so callers must not treat it as a record length after this
        /// call.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

    /// <summary>
    /// A star upgrade cost entry with the same three-int, 12-byte layout as SQMQualityCostInfo.
    /// </summary>
    public class SQMUpgradeStarCostInfo : tsf4g_csharp_interface 
    {
        /// <summary>
        /// Same offsets as a quality cost entry: type at byte 0, ID at byte 4 and count at byte 8,
        /// 12 bytes in all.
        /// </summary>
        public int iIUpgradeCostType;
        public int iIUpgradeCostID;
        public int iIUpgradeCostNum;
        /// <summary>
        /// All three ints start at zero.
        /// </summary>
        public SQMUpgradeStarCostInfo()
        {
        }
        /// <summary>
        /// As for the other records, both bounds are 1, so every cutVer outside 1 becomes 1 and the
        /// too-small branch is never taken.
        /// </summary>
        public readonly static uint BASEVERSION = 1;
        public readonly static uint CURRVERSION = 1;
        /// <summary>
        /// Always succeeds and leaves the fields as they are.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Needs at least 12 writable bytes in size for a full entry; buffer and usedSize change
        /// only when all three writes succeed.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, 
            ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer ,size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR ==  iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        /// Writes the three ints at destBuf's current position, so this entry can be appended after
        /// other data in a shared buffer.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The write order here must match the read order in unpack and load below, or the
            // fields come back swapped.
            iRet = destBuf.writeInt32(iIUpgradeCostType);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iIUpgradeCostID);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iIUpgradeCostNum);
            if (iRet != 0)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Argument failures return before any read, leaving usedSize unchanged; after validation,
        /// usedSize is set whatever the read result.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, 
            ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref  srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads in pack's order and stops at the first failed read, with the fields read before it
        /// already replaced.
        /// </summary>
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iIUpgradeCostType);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iIUpgradeCostID);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iIUpgradeCostNum);
            if (iRet != 0)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Same argument checks as unpack; only the delegate differs, and that delegate turns off
        /// endian conversion on the new read buffer.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size,
            ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 ||
                    size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// The three ints are read in the same order as unpack, so the field layout is the same;
        /// only the byte order differs.
        /// </summary>
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Endian conversion is switched off for load, so the three ints are read in the byte
            // order of the fixed-layout data, not the order pack writes.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iIUpgradeCostType);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iIUpgradeCostID);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iIUpgradeCostNum);
            if (iRet != 0)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Returns the collected text even when printing stopped early.
        /// </summary>
        public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Each field is printed under its bracketed name in decimal at the given indent; a
        /// negative indent is passed on as it is.
        /// </summary>
        public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                "[iIUpgradeCostType]", "{0:d}",iIUpgradeCostType);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                "[iIUpgradeCostID]", "{0:d}",iIUpgradeCostID);
            if (iRet != 0)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                "[iIUpgradeCostNum]", "{0:d}",iIUpgradeCostNum);
            if (iRet != 0)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// As for the other records, a null buffer reaches GetLength and throws instead of
        /// returning TDR_ERR_INVALID_BUFFER_PARAMETER.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// No size field exists, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading
        /// srcBuf or writing sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
