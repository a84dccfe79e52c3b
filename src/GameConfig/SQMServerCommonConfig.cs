/*
 * Holds a server setting made of an integer type and a zero-terminated byte string of at most 100
 * bytes, converted to and from bytes through the tsf4g_tdr_csharp buffers. pack writes iIType,
 * reserves 4 bytes, writes the string and a zero byte, then fills the reserved slot with the
 * string's byte length. unpack reads that length and checks it against the remaining input, the
 * 100-byte array and the terminator before accepting the text. load instead reads iIType and a
 * fixed 100 bytes with no length prefix. The byte[] overloads validate the array and wrap it for
 * the buffer overloads, and visualize prints both fields.
 */
namespace GameConfig
{
    public class SQMServerCommonConfig : tsf4g_csharp_interface
    {
        
        /// <summary>
        /// First 32-bit integer of the record in every layout.
        /// </summary>
        public int iIType;
        
        /// <summary>
        /// Zero-terminated text in a 100-byte array; that capacity limits pack to 99 bytes plus the
        /// zero, and bounds unpack and load.
        /// </summary>
        public byte[] szStrValue;
        
        public SQMServerCommonConfig()
        {
            szStrValue = new byte[100];
        }
        
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Returns TDR_NO_ERROR without changing anything; the array is created in the constructor.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size beyond its length, is refused before any writing.
            if (((buffer == null) 
                        || (buffer.GetLength(0) == 0)) 
                        || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                // buffer and usedSize are returned only on success; on error usedSize keeps the
                // caller's value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer 0 or above CURRVERSION becomes CURRVERSION; with both constants at 1, the
            // check below never fires.
            if (((0 == cutVer) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32(this.iIType);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            // The length is known only after the string is written, so the current position is
            // saved and 4 bytes are reserved to be filled later.
            int iSizePos = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            int iBeginPos = destBuf.getUsedSize();
            // A text length of 100 or more is refused because the field also carries a terminating
            // zero byte.
            int iValue = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szStrValue);
            if ((iValue >= 100))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(this.szStrValue, iValue);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            // Writes the terminator that unpack later requires as the last byte.
            iRet = destBuf.writeUInt8(((byte)(0)));
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            // The size covers the text and its zero, e.g. "abc" gives 4, and is written back into
            // the slot at iSizePos without moving the write position.
            int iFieldTotalSize = (destBuf.getUsedSize() - iBeginPos);
            iRet = destBuf.writeUInt32(((uint)(iFieldTotalSize)), iSizePos);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// usedSize is set whether or not unpacking succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || (buffer.GetLength(0) == 0)) 
                        || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (((0 == cutVer) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref this.iIType);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            // The length prefix pack stored in the reserved slot.
            uint iCurUnionSize = 0;
            iRet = srcBuf.readUInt32(ref iCurUnionSize);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            // The length must fit in the input left, must not exceed the 100-byte array and must
            // be at least 1 for the terminator; e.g. 120 fails the second check and 0 the third.
            if ((((int)(iCurUnionSize)) > srcBuf.getLeftSize()))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((((int)(iCurUnionSize)) > this.szStrValue.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ((iCurUnionSize < 1))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szStrValue, ((int)(iCurUnionSize)));
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            // The last byte read must be the zero terminator.
            if ((this.szStrValue[(iCurUnionSize - 1)] != '\0'))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The first zero must also be that last byte: a length of 4 holding 'a', 0, 'b', 0
            // gives 1 + 1 = 2, which differs from 4, so the read is refused.
            int iTdrCstrNum = (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szStrValue) 
                        + 1);
            if ((iCurUnionSize != iTdrCstrNum))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            return iRet;
        }
        
        /// <summary>
        /// usedSize reports how far the reader advanced, even on error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || (buffer.GetLength(0) == 0)) 
                        || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Expects a different layout than unpack: no length prefix, just iIType followed by
        /// exactly 100 string bytes.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Called on srcBuf before the first read, so both reads below run with it in effect.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (((0 == cutVer) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref this.iIType);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            // The fixed width equals the array capacity set in the constructor.
            int iCount = 100;
            iRet = srcBuf.readCString(ref this.szStrValue, iCount);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // The rendered text is returned even when rendering stopped on an error.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIType]", "{0:d}", new object[] {
                        this.iIType});
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            // The string is printed through printString, while the integer uses printVariable.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szStrValue]", this.szStrValue);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// Defers to the overload below, which returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without
        /// reading, so sizeInfo is never changed.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
