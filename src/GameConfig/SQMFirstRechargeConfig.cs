/*
 * Defines SQMFirstRechargeConfig, a record of two Int32 values, iItype then iIchestId, for the
 * tsf4g TDR codec. Its byte[] overloads validate the array and size, wrap it in a TdrWriteBuf or
 * TdrReadBuf and delegate to buffer overloads. Those overloads write or read the two fields in
 * that order and stop at the first non-success code. pack, unpack and load normalise cutVer first,
 * and load also calls disableEndian on the read buffer. visualize prints each field by name, and
 * getSizeInfo returns an error code instead of a size.
 */
using System;

using tsf4g_tdr_csharp;
namespace GameConfig
{
public class SQMFirstRechargeConfig : tsf4g_csharp_interface
{
    /// <summary>
    /// With BASEVERSION and CURRVERSION both 1, every cutVer is normalised to 1. Both 0 and values
    /// above 1 are replaced, so the too-small check cannot return while the constants stay equal.
    /// </summary>
    public static readonly uint    BASEVERSION = 1;

    public static readonly uint    CURRVERSION = 1;

    public  Int32 iItype;

    public  Int32 iIchestId;

    /// <summary>
    /// Reports success without touching the fields, which keep their default of 0.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Rejects null, empty or undersized arrays. buffer and usedSize are written back only if both
    /// fields pack without error.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }


    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if(BASEVERSION > cutVer) 
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // Writes iItype then iIchestId, and unpack and load read them back in this same order.
        iRet = destBuf.writeInt32( iItype);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }

        iRet = destBuf.writeInt32( iIchestId);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// usedSize is set from the read buffer even when unpacking fails.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if(BASEVERSION > cutVer) 
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // iItype is overwritten before iIchestId is read, so a failure on the second read leaves
        // the record half updated.
        iRet = srcBuf.readInt32( ref iItype);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }

        iRet = srcBuf.readInt32( ref iIchestId);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads the same two fields as unpack, but calls disableEndian on srcBuf before any read.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if(BASEVERSION > cutVer) 
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32( ref iItype);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }

        iRet = srcBuf.readInt32( ref iIchestId);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }

        return iRet;
    }


    /// <summary>
    /// The string is taken from the visual buffer whether or not printing succeeded, so it may hold
    /// only part of the fields.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        
        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItype]", "{0:d}", iItype);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIchestId]", "{0:d}", iIchestId);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }

        return iRet;

    }
    
    /// <summary>
    /// Once the empty-array and size checks pass, the result comes from the TdrReadBuf overload.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    /// <summary>
    /// Returns an error without reading srcBuf and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,  ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
