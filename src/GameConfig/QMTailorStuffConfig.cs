/*
 * Holds an integer id, a fixed 128-byte C-string buffer and a second integer, and serializes them
 * with the TDR buffer helpers. pack writes the string as a 4-byte length followed by its bytes and
 * a terminating zero, and unpack checks that length carefully before trusting it. load uses a
 * different layout with no length prefix: it reads a flat 128 bytes for the string after calling
 * disableEndian. The byte-array entry points validate the array and wrap it before handing off to
 * the buffer-based overloads. visualize prints the three fields, and getSizeInfo never yields a
 * size.
 */
namespace GameConfig
{
    public class QMTailorStuffConfig : tsf4g_csharp_interface
    {
        public int iStuffId;
        /// <summary>
        /// Allocated at 128 bytes by the constructor. unpack checks incoming lengths against this
        /// array's actual length, while pack and load use the literal 128.
        /// </summary>
        public byte[] szIconName;
        public int iStuffQuality;
        public QMTailorStuffConfig() {
            szIconName = new byte[128];
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Leaves all fields as they are, including the zero-filled 128-byte name array created by
        /// the constructor.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Same wrapper contract as the other record types: the array must be non-null and
        /// non-empty with size within it, and buffer and usedSize are updated only when packing
        /// succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer,int size ,ref int usedSize,uint cutVer)
        {
            if (((null==buffer) || (0 == buffer.GetLength(0))) || (size> buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf detailInfoWriteBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref detailInfoWriteBuf,cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = detailInfoWriteBuf.getBeginPtr();
                usedSize = detailInfoWriteBuf.getUsedSize();
            }
            return ret;
        }
        /// <summary>
        /// Layout is int32 id, uint32 string length, the string bytes plus one zero byte, then
        /// int32 quality. Example: for a name of "abc", the length slot holds 4 and the record
        /// takes 4+4+4+4 = 16 bytes.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // 0 or any value above CURRVERSION becomes 1, and with BASEVERSION also 1 the
            // following check passes for every input.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32(iStuffId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The length is not known until the string is written, so four bytes are reserved here
            // and filled in afterwards at this remembered position.
            int szIconNamePackLenPos = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int szIconNamePackBegin = destBuf.getUsedSize();
            // Counts bytes up to the first zero. A count of 128 or more is refused because the
            // string plus its terminator would not fit back into the 128-byte array on unpack.
            int szIconNameStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIconName);
            if (szIconNameStrLen >= 128)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szIconName,szIconNameStrLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The terminator is written explicitly, and unpack requires it to be the last byte
            // counted by the length field.
            iRet = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Measured from just after the reserved slot, so the stored length includes the
            // terminator but not the four length bytes themselves.
            int szIconNamePackLen = destBuf.getUsedSize() - szIconNamePackBegin;
            // Overwrites the reserved slot in place; the write position for the next field is left
            // after the string.
            iRet  = destBuf.writeUInt32((uint)szIconNamePackLen,szIconNamePackLenPos);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iStuffQuality);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// usedSize is set whether or not the inner unpack succeeds, reporting how many bytes were
        /// consumed before it stopped.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
        {
            if (((null==buffer) || (0 == buffer.GetLength(0))) || (size> buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf detailInfoReadBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref detailInfoReadBuf,cutVer);
            usedSize = detailInfoReadBuf.getUsedSize();
            return ret;
        }
        /// <summary>
        /// Reads the same layout pack writes. Each check on the string length runs before any
        /// string bytes are copied into szIconName.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION <cutVer ))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iStuffId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            uint szIconNameUnpackLen = 0;
            iRet = srcBuf.readUInt32(ref szIconNameUnpackLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A length claiming more bytes than remain in the buffer is refused with a
            // short-buffer error before any copy.
            if ((int)szIconNameUnpackLen > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // A length that would overflow the name array is refused; this compares against the
            // array's real size rather than the literal 128.
            if ((int)szIconNameUnpackLen > szIconName.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // A length of 0 is refused, since every packed string carries at least its terminating
            // zero.
            if (1 > szIconNameUnpackLen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szIconName,(int)szIconNameUnpackLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The last counted byte must be the terminator. For example, length 4 with bytes a, b,
            // c, d fails here.
            if(szIconName[szIconNameUnpackLen-1] != 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Adding one for the terminator must give back the stored length, which rules out
            // zeros inside the string. Example: bytes a, 0, c, 0 with length 4 give 1+1 = 2, which
            // is not 4, so the record is refused.
            int szIconNameStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIconName)+1;
            if (szIconNameUnpackLen != szIconNameStrLen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            iRet = srcBuf.readInt32(ref iStuffQuality);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Same checks and usedSize rule as unpack, but it routes to the fixed-width load layout.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf detailInfoReadBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref detailInfoReadBuf, cutVer);
            usedSize = detailInfoReadBuf.getUsedSize();
            return ret;
        }
        /// <summary>
        /// Expects a flat record of int32, then exactly 128 string bytes, then int32, for 136 bytes
        /// in total. There is no length prefix, and the terminator checks that unpack performs are
        /// not done here.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Endian handling is turned off on the passed buffer object, and the change stays in
            // effect for that buffer after this call.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iStuffId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Always reads the full 128 bytes, whatever the string's actual length, so every
            // record advances the buffer by the same amount.
            int szIconNameStrLen = 128;
            iRet = srcBuf.readCString(ref szIconName,szIconNameStrLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iStuffQuality);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf,indent,separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        /// <summary>
        /// Prints the id, the name string through printString, and the quality, in that order,
        /// stopping at the first error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,int indent,char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffId]", "{0:d}", iStuffId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szIconName]", szIconName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffQuality]", "{0:d}", iStuffQuality);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Validates only an empty array or an oversized size, then wraps the array for the
        /// overload below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf ,ref  uint sizeInfo )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    // end of class QMTailorStuffConfig
} // end of namespace GameConfig
