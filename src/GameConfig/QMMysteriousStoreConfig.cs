/*
 * Holds six Int32 fields (iGoodsID, iResourceType, iItemID, iItemAmount, iMoneyType and
 * iCostAmount) and converts them to and from a TDR byte buffer or to text. pack writes the six
 * fields in declaration order, and unpack and load read them back in that same order. Changing the
 * order or adding a field therefore changes the binary layout on both sides. There are no arrays
 * or child records; each byte-array overload just wraps the array and calls the matching buffer
 * overload.
 */
using System;

namespace GameConfig
{
    public class QMMysteriousStoreConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// The cutVer window; both versions equal 1, so 0 and any larger value are mapped to 1
        /// before use.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
    
        /// <summary>
        /// Written first; the fields follow in declaration order through iCostAmount, which is
        /// written last.
        /// </summary>
        public Int32 iGoodsID;
        public Int32 iResourceType;
        public Int32 iItemID;
        public Int32 iItemAmount;
        public Int32 iMoneyType;
        public Int32 iCostAmount;
    
        /// <summary>
        /// All six fields start at 0 by C# default, so there is nothing else to prepare.
        /// </summary>
        public QMMysteriousStoreConfig()
        {
        }
    
        /// <summary>
        /// Does nothing beyond reporting success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            return iRet;
        }
    
        /// <summary>
        /// Checks that buffer is non-null, non-empty and at least size long, then packs through a
        /// TdrWriteBuf over it. The buffer and used byte count are copied back only when pack
        /// succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
               {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
               }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
    
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
    
            // On failure the caller's buffer and usedSize are left unchanged.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
    
            return iRet;
        }
        
        /// <summary>
        /// Stops at the first failing write and returns its code, so a short buffer may leave only
        /// the leading fields written.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            // Example: cutVer 0 selects CURRVERSION 1, cutVer 5 is cut down to 1, and cutVer 1
            // stays 1.
            if (0 == cutVer || QMMysteriousStoreConfig.CURRVERSION < cutVer)
            {
                cutVer = QMMysteriousStoreConfig.CURRVERSION;
            }
            if (QMMysteriousStoreConfig.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32(iGoodsID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iResourceType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iItemID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iItemAmount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iMoneyType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // This is the last field and there is no terminator, so the reader must know to stop
            // after six values.
            iRet = destBuf.writeInt32(iCostAmount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            return iRet;
        }
    
        /// <summary>
        /// Wraps the array for reading; usedSize reflects how far srcBuf read, even when unpack
        /// returns an error.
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
    
        /// <summary>
        /// Mirrors pack field for field; on an error, the fields read before it already hold their
        /// new values.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if (0 == cutVer || QMMysteriousStoreConfig.CURRVERSION < cutVer)
            {
                cutVer = QMMysteriousStoreConfig.CURRVERSION;
            }
            if (QMMysteriousStoreConfig.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Must stay the first read, matching the first write in pack.
            iRet = srcBuf.readInt32(ref iGoodsID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
            iRet = srcBuf.readInt32(ref iResourceType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
            iRet = srcBuf.readInt32(ref iItemID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
            iRet = srcBuf.readInt32(ref iItemAmount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
            iRet = srcBuf.readInt32(ref iMoneyType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
            iRet = srcBuf.readInt32(ref iCostAmount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
    
            return iRet;
        }
    
        /// <summary>
        /// Makes the same argument checks as unpack's wrapper, then reads through load.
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
        
        /// <summary>
        /// Reads the same six fields in the same order as unpack; the only difference is the
        /// disableEndian call first.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Applied to srcBuf before the first read and not undone here.
            srcBuf.disableEndian();
    
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if (0 == cutVer || QMMysteriousStoreConfig.CURRVERSION < cutVer)
            {
                cutVer = QMMysteriousStoreConfig.CURRVERSION;
            }
            if (QMMysteriousStoreConfig.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iGoodsID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
            iRet = srcBuf.readInt32(ref iResourceType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
            iRet = srcBuf.readInt32(ref iItemID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
            iRet = srcBuf.readInt32(ref iItemAmount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
            iRet = srcBuf.readInt32(ref iMoneyType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
            iRet = srcBuf.readInt32(ref iCostAmount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
    
            return iRet;
        }
    
        /// <summary>
        /// Builds text in a fresh TdrVisualBuf and returns it through buffer, whether or not every
        /// field printed.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
    
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
    
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
    
        /// <summary>
        /// Prints one labelled decimal line per field, in pack order; the first failing print ends
        /// the method.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGoodsID]", "{0:d}", iGoodsID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResourceType]", "{0:d}", iResourceType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemID]", "{0:d}", iItemID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemAmount]", "{0:d}", iItemAmount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoneyType]", "{0:d}", iMoneyType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCostAmount]", "{0:d}", iCostAmount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            return iRet;
        }
    
        /// <summary>
        /// Checks the array length against size, then defers to the overload below.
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
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without assigning sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
