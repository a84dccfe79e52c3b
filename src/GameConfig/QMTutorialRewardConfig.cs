/*
 * Holds one tutorial reward row of four 32-bit integers and converts it to and from byte buffers.
 * pack, unpack and load all move the same four values in the same order (iTutorialId, iType,
 * iItemId, iItemCount), so a record takes 16 bytes in each layout. load differs from unpack only
 * by first calling disableEndian on the source buffer. visualize prints the four values as
 * labelled decimal text. The byte[] overloads check their arguments, wrap the array in a buffer
 * object and delegate to the buffer overloads.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
    public class QMTutorialRewardConfig : tsf4g_csharp_interface

    {
        public int iTutorialId;
        public int iType;
        public int iItemId;
        public int iItemCount;

        /// <summary>
        /// There is nothing to allocate, so all four fields start at 0.
        /// </summary>
        public QMTutorialRewardConfig ()

        {
        }

        /// <summary>
        /// Both are 1, so each method clamps any cutVer, including 0 and values above 1, to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// There is no state to reset; it returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct ()

        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array and a size past the array's end. buffer and usedSize
        /// change only when packing succeeds, and usedSize then counts the four 4-byte fields
        /// written.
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
        /// Stops at the first failed write and returns its error, with earlier values already in
        /// the buffer.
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

            iRet = destBuf.writeInt32(iType);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = destBuf.writeInt32(iItemId);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = destBuf.writeInt32(iItemCount);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            return iRet;
        }

        /// <summary>
        /// usedSize is set from the read buffer even when unpacking fails, so it shows how many
        /// bytes were consumed.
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
        /// Reads in pack's order. On a failure the fields already read keep their new values and
        /// the rest keep their old ones.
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

            iRet = srcBuf.readInt32(ref iType);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref iItemId);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref iItemCount);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            return iRet;
        }

        /// <summary>
        /// Uses the same argument checks and usedSize handling as the unpack wrapper.
        /// </summary>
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
        /// Apart from disableEndian, reads exactly what unpack reads; this record has no lengths or
        /// counts to check.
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

            iRet = srcBuf.readInt32(ref iType);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref iItemId);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = srcBuf.readInt32(ref iItemCount);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            return iRet;
        }

        /// <summary>
        /// Returns the text built so far even when rendering fails partway through.
        /// </summary>
        public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)

        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Each field is printed under its bracketed name with the "{0:d}" decimal format, and
        /// output stops at the first error.
        /// </summary>
        public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)

        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTutorialId]", "{0:d}", iTutorialId);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", iType);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemId]", "{0:d}", iItemId);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemCount]", "{0:d}", iItemCount);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            return iRet;
        }

        /// <summary>
        /// Checks only the array length and size, then delegates to the buffer overload.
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
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading the buffer; sizeInfo is
        /// never set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)

        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
