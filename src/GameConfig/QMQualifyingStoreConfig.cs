/*
 * Holds one qualifying-store entry as six Int32 values and converts it to and from the TDR byte
 * format. The values are goods id, item type, item id, item count, cost type and cost count. Each
 * byte-array overload of pack, unpack and load checks the buffer, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and hands off to the buffer overload that does the work. Every reader, writer and
 * visualize walks the fields in declaration order with no length prefix or count. Reordering or
 * adding a field in one method without the others makes them disagree about every later value.
 */
namespace GameConfig
{
using System;
using tsf4g_tdr_csharp;

public class QMQualifyingStoreConfig : tsf4g_csharp_interface
{
    /// <summary>
    /// There are no arrays to allocate, so every field starts at zero.
    /// </summary>
    public QMQualifyingStoreConfig()
    {
    }
    /// <summary>
    /// Both versions are 1. A cutVer of 0 or above CURRVERSION is replaced with CURRVERSION, and
    /// anything below BASEVERSION is rejected with TDR_ERR_CUTVER_TOO_SMALL.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;


    /// VERSION 1
    public Int32 iGoodsId;
    public Int32 iItemType;
    public Int32 iItemID;
    public Int32 iItemCount;
    public Int32 iCostType;
    public Int32 iCostCount;
    

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        return iRet;
    }
    
    /// <summary>
    /// A null or empty buffer, or a size larger than its length, gives
    /// TDR_ERR_INVALID_BUFFER_PARAMETER. buffer and usedSize are assigned only when packing
    /// succeeds.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr(); /*contain sizeInfo*/
            usedSize = destBuf.getUsedSize();
        }
        
        return iRet;
    }
    
    /// <summary>
    /// Writes the six fields in declaration order and stops at the first failing write. No value is
    /// range-checked, so negative ids, counts or costs are written as they are.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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
        
        
        iRet = destBuf.writeInt32(iGoodsId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = destBuf.writeInt32(iItemType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = destBuf.writeInt32(iItemID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = destBuf.writeInt32(iItemCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = destBuf.writeInt32(iCostType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = destBuf.writeInt32(iCostCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        return iRet;
    }
    
    /// <summary>
    /// usedSize is assigned even on failure, reporting how far srcBuf got before the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet =  unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }
    
    /// <summary>
    /// Reads back the order pack writes. On an error, fields already read hold their new values and
    /// the remaining ones keep whatever they held before.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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
        
        
        iRet = srcBuf.readInt32(ref iGoodsId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = srcBuf.readInt32(ref iItemType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = srcBuf.readInt32(ref iItemID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = srcBuf.readInt32(ref iItemCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = srcBuf.readInt32(ref iCostType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = srcBuf.readInt32(ref iCostCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        return iRet;
    }
    
    /// <summary>
    /// Same buffer check as the other wrappers. usedSize is set from srcBuf whether or not loading
    /// succeeds.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }
    
    /// <summary>
    /// Field order and checks match unpack. The one difference is the disableEndian call, which is
    /// made on the caller's srcBuf and not undone here, so it still applies to any later reads
    /// through that buffer.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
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
        
        
        iRet = srcBuf.readInt32(ref iGoodsId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = srcBuf.readInt32(ref iItemType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = srcBuf.readInt32(ref iItemID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = srcBuf.readInt32(ref iItemCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = srcBuf.readInt32(ref iCostType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = srcBuf.readInt32(ref iCostCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        return iRet;
    }
    
    /// <summary>
    /// Formats into a fresh TdrVisualBuf and assigns its text to buffer even when a print fails
    /// part-way.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
    
    /// <summary>
    /// Emits one line per field in declaration order, each labelled with its bracketed name. The
    /// first failing print stops output and its error is returned.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        /** struct TDR_QMQualifyingStoreConfig***/
        /** Version = [Base Version]**/
        
        /** 元素[iGoodsId]属性定义***/

        
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGoodsId]", "{0:d}",iGoodsId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemType]", "{0:d}",iItemType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        

        /** 元素[iItemID]属性定义***/

        
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemID]", "{0:d}",iItemID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        

        /** 元素[iItemCount]属性定义***/

        
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemCount]", "{0:d}",iItemCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        

        /** 元素[iCostType]属性定义***/

        
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCostType]", "{0:d}",iCostType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCostCount]", "{0:d}",iCostCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        return iRet;
    }
    
    /// <summary>
    /// The entry defines no size field, so once the buffer check passes this always returns
    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unassigned.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    
    public TdrError.ErrorType getSizeInfo(TdrReadBuf  srcBuf, ref uint sizeInfo)
    {

        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    
};
}
