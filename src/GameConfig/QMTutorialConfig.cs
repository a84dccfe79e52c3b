/*
 * Describes one tutorial step record, made of four integers, up to five behavior parameters, a
 * 128-byte prompt string and two more integers, and converts it to and from byte buffers. pack and
 * unpack walk the fields in declaration order and handle only the first iTotalParam behavior
 * entries, each through QMBehaviorParam's own pack or unpack on the shared buffer. The prompt gets
 * the same 4-byte length prefix that QMBehaviorParam uses. load reads a fixed-width layout
 * instead, taking all five behavior slots and a 128-byte prompt whatever count it read. visualize
 * prints each field as labelled text, with the behavior entries nested one indent deeper.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
    public class QMTutorialConfig : tsf4g_csharp_interface

    {
        public int iTutorialId;
        public int iStepId;
        public int iType;
        /// <summary>
        /// Number of astBehaviorParam entries that pack, unpack and visualize use; each of them
        /// rejects values outside 0 to 5.
        /// </summary>
        public int iTotalParam;
        /// <summary>
        /// Always holds five elements created by the constructor; slots at or beyond iTotalParam
        /// are left out of pack and unpack.
        /// </summary>
        public QMBehaviorParam[] astBehaviorParam;
        /// <summary>
        /// Zero-terminated prompt in 128 bytes, so at most 127 bytes plus the terminator.
        /// </summary>
        public byte[] szPrompt;
        public int iSmallLevelId;
        public int iNextStepId;

        /// <summary>
        /// Allocates every array element up front, so pack, unpack and load can call into any slot
        /// without checking it for null.
        /// </summary>
        public QMTutorialConfig ()

        {
            int i;
            astBehaviorParam = new QMBehaviorParam [5];

            for (i = 0; i < 5; ++i)
                astBehaviorParam[i] = new QMBehaviorParam();

            szPrompt = new byte[(128)];
        }

        /// <summary>
        /// Both versions are 1, so every cutVer passed to the methods below is clamped to 1 before
        /// use.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Does no work and returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct ()

        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array and a size larger than the array. On success buffer takes
        /// the written buffer's start and usedSize the number of bytes written; on error neither is
        /// changed.
        /// </summary>
        public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)

        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR == (uint) iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Each write's result is checked in turn and the first failure is returned at once,
        /// leaving whatever was already written in the buffer.
        /// </summary>
        public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)

        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = destBuf.writeInt32(iTutorialId);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = destBuf.writeInt32(iStepId);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = destBuf.writeInt32(iType);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = destBuf.writeInt32(iTotalParam);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            // The count is validated only after it has been written, so an out-of-range value
            // returns an error with the count already in the buffer.
            if (0 > iTotalParam)
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;

            if (5 < iTotalParam)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

            // Each entry packs its own length-prefixed string into the same destBuf, so the
            // entries follow one another back to back.
            for (int i = 0; i < iTotalParam; ++i)
            {
                iRet = astBehaviorParam[i].pack(ref destBuf, cutVer);

                if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                    return iRet;
            }

            // szPrompt uses the same reserve-then-backfill length prefix as QMBehaviorParam.pack:
            // 4 bytes are reserved at lenPos, and the count covers only the bytes after origLen.
            int lenPos = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            int origLen = destBuf.getUsedSize();

            int len = TdrTypeUtil.cstrlen(szPrompt);

            // Rejecting 128 or more keeps the written string plus terminator within 128 bytes, the
            // most unpack will accept.
            if (len >= (128))
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;

            iRet = destBuf.writeCString(szPrompt, len);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = destBuf.writeUInt8(0);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            int lenAfter = destBuf.getUsedSize();
            int lenInfo = lenAfter - origLen;
            // Example: iTotalParam 2 with parameters "ab" and "cd" (4 + 3 = 7 bytes each) and
            // prompt "hi" (7 bytes) packs to 16 + 14 + 7 + 8 = 45 bytes.
            iRet = destBuf.writeUInt32((uint) (lenInfo), lenPos);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = destBuf.writeInt32(iSmallLevelId);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = destBuf.writeInt32(iNextStepId);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            return iRet;
        }

        /// <summary>
        /// usedSize is set from the read buffer whether or not unpacking succeeded.
        /// </summary>
        public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)

        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads fields in the order pack writes them. A failure returns immediately, so fields
        /// read so far are updated and the rest keep their previous values.
        /// </summary>
        public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)

        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = srcBuf.readInt32(ref iTutorialId);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref iStepId);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref iType);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref iTotalParam);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            // The count is range-checked before it bounds the loop, because only five slots exist;
            // on failure iTotalParam keeps the rejected value.
            if (0 > iTotalParam)
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;

            if (5 < iTotalParam)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

            // Slots from iTotalParam up to index 4 are not read and keep whatever they held
            // before.
            for (int i = 0; i < iTotalParam; ++i)
            {
                iRet = astBehaviorParam[i].unpack(ref srcBuf, cutVer);

                if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                    return iRet;
            }

            uint lenInfo = 0;
            iRet = srcBuf.readUInt32(ref lenInfo);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            // These are the same checks as in QMBehaviorParam.unpack: the length must fit the
            // remaining data and the 128-byte array, and it must be at least 1 for the terminator.
            if ((int) lenInfo > srcBuf.getLeftSize())
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;

            if ((int) lenInfo > szPrompt.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;

            if (0 + 1 > (uint) lenInfo)
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

            iRet = srcBuf.readCString(ref szPrompt, (int) lenInfo);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            // The last counted byte must be zero and cstrlen must match the count; for "hi",
            // lenInfo 3 needs szPrompt[2] to be zero and cstrlen to give 2.
            if (szPrompt[lenInfo - 1] != 0)
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

            int lenParsed = TdrTypeUtil.cstrlen(szPrompt) + 1;

            if ((uint) lenInfo != (uint) lenParsed)
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

            iRet = srcBuf.readInt32(ref iSmallLevelId);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref iNextStepId);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            return iRet;
        }

        public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)

        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads a fixed layout with no range check on iTotalParam and no string length checks.
        /// </summary>
        public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)

        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            iRet = srcBuf.readInt32(ref iTutorialId);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref iStepId);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref iType);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref iTotalParam);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            // All five slots are read whatever iTotalParam holds, each as its own 128-byte block,
            // and each nested load calls disableEndian on the same buffer again.
            for (int i = 0; i < 5; ++i)
            {
                iRet = astBehaviorParam[i].load(ref srcBuf, cutVer);

                if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                    return iRet;
            }

            // The prompt is a plain 128-byte block; with four leading and two trailing 32-bit
            // integers, a whole record is 16 + 5 × 128 + 128 + 8 = 792 bytes.
            int count = (128);
            iRet = srcBuf.readCString(ref szPrompt, count);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref iSmallLevelId);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref iNextStepId);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            return iRet;
        }

        /// <summary>
        /// The text is handed back even if rendering stopped early with an error.
        /// </summary>
        public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)

        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)

        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTutorialId]", "{0:d}", iTutorialId);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStepId]", "{0:d}", iStepId);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", iType);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalParam]", "{0:d}", iTotalParam);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            // visualize repeats the 0 to 5 range check, so an out-of-range count stops the output
            // right after the iTotalParam line.
            if (0 > iTotalParam)
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;

            if (5 < iTotalParam)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

            for (int i = 0; i < iTotalParam; ++i)
            {
                // A null slot is skipped without output; the constructor fills all five slots, so
                // this only applies if an element was later set to null.
                if (null == astBehaviorParam[i])
                    continue;

                // Prints the [astBehaviorParam] label with index i, then the element's own fields
                // follow.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBehaviorParam]", i, true);

                if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                    return iRet;

                // A negative indent is passed through unchanged, while zero or more adds one
                // level, so nested fields are indented one step deeper than this record's.
                if (0 > indent)
                    iRet = astBehaviorParam[i].visualize(ref destBuf, indent, separator);
                else
                    iRet = astBehaviorParam[i].visualize(ref destBuf, indent + 1, separator);

                if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                    return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPrompt]", szPrompt);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSmallLevelId]", "{0:d}", iSmallLevelId);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNextStepId]", "{0:d}", iNextStepId);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            return iRet;
        }

        /// <summary>
        /// Checks only the array length and size, then returns whatever the buffer overload
        /// returns.
        /// </summary>
        public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)

        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading, and leaves sizeInfo
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)

        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
