/*
 * Holds three Int32 values (iTimesMin, iTimesMax, iCount) and converts them to and from the TDR
 * byte format. Each byte-array overload of pack, unpack and load checks the buffer, wraps it, and
 * hands off to the buffer overload. All of these walk the three fields in declaration order, with
 * no prefix or count.
 */
namespace GameConfig
{
using System;
using tsf4g_tdr_csharp;

public class QMQualifyingStoreFreshLoft : tsf4g_csharp_interface
{
    /// <summary>
    /// No arrays to allocate; all three fields start at zero.
    /// </summary>
    public QMQualifyingStoreFreshLoft()
    {
    }
    /// <summary>
    /// Both versions are 1. A cutVer of 0 or above CURRVERSION is replaced with CURRVERSION, and
    /// anything below BASEVERSION is rejected.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;


    /// VERSION 1
    public Int32 iTimesMin;
    public Int32 iTimesMax;
    public Int32 iCount;
    

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        return iRet;
    }
    
    /// <summary>
    /// A null or empty buffer, or a size beyond its length, gives TDR_ERR_INVALID_BUFFER_PARAMETER.
    /// buffer and usedSize change only on success.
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
    /// Writes iTimesMin, iTimesMax and iCount in that order. Nothing checks that iTimesMin is not
    /// above iTimesMax or that iCount is non-negative, so any values pass through.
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
        
        
        iRet = destBuf.writeInt32(iTimesMin);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = destBuf.writeInt32(iTimesMax);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = destBuf.writeInt32(iCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        return iRet;
    }
    
    /// <summary>
    /// usedSize is assigned even when unpacking fails.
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
    /// Reads the three fields in pack's order. After an error, fields already read hold new values
    /// and the rest keep their old ones.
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
        
        
        iRet = srcBuf.readInt32(ref iTimesMin);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = srcBuf.readInt32(ref iTimesMax);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = srcBuf.readInt32(ref iCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        return iRet;
    }
    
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
    /// Same order as unpack, but first calls disableEndian on the caller's srcBuf and leaves it
    /// that way for later reads.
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
        
        
        iRet = srcBuf.readInt32(ref iTimesMin);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = srcBuf.readInt32(ref iTimesMax);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = srcBuf.readInt32(ref iCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        return iRet;
    }
    
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
    
    /// <summary>
    /// Prints the three fields in declaration order, stopping at and returning the first print
    /// error.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        /** struct TDR_QMQualifyingStoreFreshLoft***/
        /** Version = [Base Version]**/
        
        /** 元素[iTimesMin]属性定义***/

        
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTimesMin]", "{0:d}",iTimesMin);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTimesMax]", "{0:d}",iTimesMax);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}",iCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        return iRet;
    }
    
    /// <summary>
    /// The record defines no size field, so once the buffer check passes this always returns
    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO without setting sizeInfo.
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
