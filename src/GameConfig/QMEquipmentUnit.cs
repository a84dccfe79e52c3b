/*
 * Serializes and prints a single equipment config record holding one integer, iUnitTypeId, through
 * the TDR buffer types. Each operation has two layers. The byte[] or string overload checks or
 * creates the buffer, wraps it in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and delegates to the
 * buffer overload. The buffer overload normalises cutVer and then writes, reads or prints the
 * field. pack, unpack and load all handle the same single 32-bit field, so their layouts must stay
 * in step.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
//! 装备配置
public class QMEquipmentUnit  : tsf4g_csharp_interface
{
    
    /// <summary>
    /// Bounds for cutVer: zero or anything above CURRVERSION is lowered to CURRVERSION, and a
    /// result below BASEVERSION is refused.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    public int iUnitTypeId;//!< 对应UnitType表里的ID

    public QMEquipmentUnit()
    {
    }

    public  TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
    }

    public  TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Rejects a null or empty array, and a size larger than the array, before any buffer is
        // built, so nothing is written in that case.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // buffer and usedSize are only updated on success; on any error the caller's usedSize
            // keeps whatever it held before.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 means "current", and a version newer than this type is cut back to it; for
        // example 0 becomes 1, 7 becomes 1, and 1 stays 1.
        if( 0 == cutVer || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }

        // Checked after clamping, so only a version below BASEVERSION is refused, and this happens
        // before the buffer is touched.
        if ( BASEVERSION > cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // The only field goes out as one 32-bit integer; unpack and load read it back from the
        // same position.
        iRet = destBuf.writeInt32(iUnitTypeId);
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // Unlike pack, usedSize is assigned whatever unpack returns, so a caller gets a position
        // even after a failed read.
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if( 0 == cutVer || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }

        if ( BASEVERSION > cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32(ref iUnitTypeId );
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        
        usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }

    /// <summary>
    /// Reads the same single field as unpack; the only difference is the disableEndian call made on
    /// srcBuf before any check or read.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        /* disable vector<char> endian adjust */
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if( 0 == cutVer || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }

        if ( BASEVERSION > cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32(ref iUnitTypeId );
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


        // Appends one labelled entry for the field in decimal format at the given indent; the
        // string overload returns the text collected in a fresh TdrVisualBuf.
        iRet = TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[iUnitTypeId]","{0:d}", iUnitTypeId);
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        // No size info is defined for this type, so this overload always reports
        // TDR_ERR_HAVE_NOT_SET_SIZEINFO, and the byte[] overload can only add
        // TDR_ERR_INVALID_BUFFER_PARAMETER from its length check.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

        return iRet;
    }
}
}
