/*
 * Holds one zero-terminated parameter string in a 128-byte array and moves it between memory and
 * byte buffers. pack and unpack use a length-prefixed layout: a 4-byte length, then the string
 * bytes and one terminating zero, with the length counting the string bytes plus the zero. load
 * reads a fixed 128-byte block instead, and visualize renders the string as labelled text. Each
 * byte[] overload checks its arguments, wraps the array in a read or write buffer and delegates to
 * the matching buffer overload.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
    public class QMBehaviorParam : tsf4g_csharp_interface

    {
        /// <summary>
        /// unpack and load write into this same array, and its 128-byte size caps a packed string
        /// at 127 bytes plus the terminator.
        /// </summary>
        public byte[] szParam;

        public QMBehaviorParam ()

        {
            szParam = new byte[(128)];
        }

        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so the clamp in pack, unpack and load turns
        /// every cutVer, including 0 and anything above 1, into 1, and the too-small check cannot
        /// trigger with these values.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Changes no state and always returns TDR_NO_ERROR; the constructor has already sized
        /// szParam.
        /// </summary>
        public TdrError.ErrorType construct ()

        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array and a size larger than the array. buffer and usedSize are
        /// replaced only when packing succeeds; on any error both keep the caller's values.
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

        public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)

        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            // lenPos marks where the 4-byte length goes; the space is reserved now and filled once
            // the string's size is known.
            int lenPos = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            // origLen is the offset just after the placeholder, so the backfilled length counts
            // the string bytes and terminator but not the prefix itself.
            int origLen = destBuf.getUsedSize();

            int len = TdrTypeUtil.cstrlen(szParam);

            // A length of 128 or more would leave no room for the terminator within 128 bytes, so
            // it is rejected; at most 127 bytes plus the zero are written, which stays inside
            // unpack's 128-byte limit.
            if (len >= (128))
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;

            iRet = destBuf.writeCString(szParam, len);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            // Appends the terminating zero that the length prefix counts; unpack rejects a record
            // whose last counted byte is not zero.
            iRet = destBuf.writeUInt8(0);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            int lenAfter = destBuf.getUsedSize();
            int lenInfo = lenAfter - origLen;
            // Example: if cstrlen gives 3 for "abc", the counted bytes are 3 plus the zero, so
            // lenInfo is 4 and the whole record is 8 bytes.
            iRet = destBuf.writeUInt32((uint) (lenInfo), lenPos);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            return iRet;
        }

        /// <summary>
        /// usedSize is set from the read buffer even when unpack fails, so it reports how far
        /// reading got.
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

        public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)

        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            uint lenInfo = 0;
            iRet = srcBuf.readUInt32(ref lenInfo);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            // The length is checked against the remaining data, the 128-byte array and a minimum
            // of 1 for the terminator before any string bytes are read.
            if ((int) lenInfo > srcBuf.getLeftSize())
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;

            if ((int) lenInfo > szParam.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;

            if (0 + 1 > (uint) lenInfo)
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

            iRet = srcBuf.readCString(ref szParam, (int) lenInfo);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            // Continuing the example, lenInfo 4 needs szParam[3] to be zero and cstrlen to give 3,
            // since 3 + 1 must equal 4; any other result fails with TDR_ERR_STR_LEN_CONFLICT.
            if (szParam[lenInfo - 1] != 0)
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

            int lenParsed = TdrTypeUtil.cstrlen(szParam) + 1;

            if ((uint) lenInfo != (uint) lenParsed)
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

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
        /// Calls disableEndian on the source buffer first, then reads the whole 128-byte array with
        /// no length prefix and no length or terminator checks; any failure comes from readCString
        /// itself.
        /// </summary>
        public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)

        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            int count = (128);
            iRet = srcBuf.readCString(ref szParam, count);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            return iRet;
        }

        /// <summary>
        /// The text is handed back in buffer even when rendering stops with an error, so it may be
        /// partial.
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

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szParam]", szParam);

            if ((uint) TdrError.ErrorType.TDR_NO_ERROR != (uint) iRet)
                return iRet;

            return iRet;
        }

        /// <summary>
        /// Checks only the array length and size, then wraps the array and returns whatever the
        /// buffer overload returns.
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
        /// Reads nothing and never sets sizeInfo; it always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)

        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
