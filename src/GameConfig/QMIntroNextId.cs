/*
 * Holds a single Int32, iNextId, and converts it to and from a TDR byte buffer through pack,
 * unpack and load, or to labelled text through visualize. Each byte-array overload wraps the array
 * and calls the buffer overload. QMGameIntroConfig calls the buffer overload for each entry of
 * astNextStepIdList, passing its own buffer and cutVer, so this value lands inline in the parent's
 * data.
 */
using System;

namespace GameConfig
{
    public class QMIntroNextId : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1, so any cutVer these methods receive ends up as 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
    
        /// <summary>
        /// The only field, and so the whole packed form of this record.
        /// </summary>
        public Int32 iNextId;
    
        /// <summary>
        /// Nothing to set up; iNextId starts at 0 as a C# field default.
        /// </summary>
        public QMIntroNextId()
        {
        }
    
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            return iRet;
        }
    
        /// <summary>
        /// Rejects a null or empty array or a size past its end, then packs into a TdrWriteBuf over
        /// it. buffer and usedSize are returned only when pack succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
               {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
               }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
    
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
    
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
    
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            // 0 selects CURRVERSION and a larger request is cut down to it. Example: cutVer 3
            // becomes 1.
            if (0 == cutVer || QMIntroNextId.CURRVERSION < cutVer)
            {
                cutVer = QMIntroNextId.CURRVERSION;
            }
            if (QMIntroNextId.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // A write error code is passed up, and a parent pack stops there too.
            iRet = destBuf.writeInt32(iNextId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            return iRet;
        }
    
        /// <summary>
        /// usedSize is set from srcBuf even when unpack fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
               {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
               }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
    
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
    
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if (0 == cutVer || QMIntroNextId.CURRVERSION < cutVer)
            {
                cutVer = QMIntroNextId.CURRVERSION;
            }
            if (QMIntroNextId.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Read with the same routine and order that pack used to write it.
            iRet = srcBuf.readInt32(ref iNextId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
    
            return iRet;
        }
    
        /// <summary>
        /// Makes the same argument checks as unpack's wrapper, but reads through load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load (ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
               {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
               }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
                tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType load (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Applied to srcBuf before the read; when QMGameIntroConfig.load is the caller, the
            // parent has already done the same on this buffer.
            srcBuf.disableEndian();
    
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if (0 == cutVer || QMIntroNextId.CURRVERSION < cutVer)
            {
                cutVer = QMIntroNextId.CURRVERSION;
            }
            if (QMIntroNextId.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iNextId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
    
            return iRet;
        }
    
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
    
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
    
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
    
        /// <summary>
        /// Appends one line labelled [iNextId]. The parent calls this with the indent already
        /// raised by one, unless that indent was negative.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNextId]", "{0:d}", iNextId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            return iRet;
        }
    
        /// <summary>
        /// Validates size against the array, then calls the overload below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
    
        }
    
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and does not assign sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
