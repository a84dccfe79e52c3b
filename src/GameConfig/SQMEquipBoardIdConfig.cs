/*
 * Holds a two-field Int32 record and converts it to and from byte buffers and labelled text
 * through the TDR runtime. The byte-array entry points check the buffer and wrap it in a
 * TdrWriteBuf or TdrReadBuf. They then call stream overloads that handle iIBoardId and then
 * iITarit, stopping at the first error. load matches unpack except that it disables endian
 * handling on the read buffer first.
 */
using ProtoTable;

namespace GameConfig
{
public class SQMEquipBoardIdConfig: tsf4g_csharp_interface                      ///< 羁绊条件配置表
{
    /// <summary>
    /// pack, unpack, load and visualize all take iIBoardId first and iITarit second. That order is
    /// the byte layout at 4 bytes each, so a packed record is 8 bytes with iITarit at offset 4.
    /// </summary>
    public int iIBoardId;///<ID
    public int iITarit;///<几套

    public SQMEquipBoardIdConfig()
    {
    }


    /// <summary>
    /// Both equal 1, so any cutVer, whether 0, 3 or 1, normalizes to 1 in pack, unpack and load.
    /// </summary>
    public static readonly uint BASEVERSION= 1;
    public static readonly uint CURRVERSION= 1;
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array or a size larger than
    /// the array. buffer and usedSize change only when packing succeeds, and usedSize then becomes
    /// 8.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
    {
        if( buffer == null || buffer.GetLength(0) == 0
            || size > buffer.GetLength(0) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrWriteBuf destBuf= new tsf4g_tdr_csharp.TdrWriteBuf( ref buffer, size );
        tsf4g_tdr_csharp.TdrError.ErrorType iRet= pack( ref destBuf, cutVer );
        if ( iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            buffer= destBuf.getBeginPtr();
            usedSize= destBuf.getUsedSize();
        }
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer )
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if( cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if ( BASEVERSION > cutVer )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        iRet = destBuf.writeInt32( iIBoardId );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( iITarit );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        return iRet;
    }
    /// <summary>
    /// Sets usedSize from srcBuf even when the read fails, unlike pack.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
    {
        if( buffer == null || buffer.GetLength(0) == 0
            || size > buffer.GetLength(0) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf= new tsf4g_tdr_csharp.TdrReadBuf( ref buffer, size );
        tsf4g_tdr_csharp.TdrError.ErrorType iRet= unpack( ref srcBuf, cutVer );
        usedSize= srcBuf.getUsedSize();
        return iRet;
    }
    /// <summary>
    /// If reading iITarit fails, iIBoardId already holds the buffer's value, leaving a half-updated
    /// record.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if( cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if ( BASEVERSION > cutVer )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // readInt32 fills the field through ref, so each successful read updates this instance
        // immediately.
        iRet = srcBuf.readInt32( ref iIBoardId );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iITarit );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
    {
        if( buffer == null || buffer.GetLength(0) == 0
            || size > buffer.GetLength(0) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf= new tsf4g_tdr_csharp.TdrReadBuf( ref buffer, size );
        tsf4g_tdr_csharp.TdrError.ErrorType iRet= load( ref srcBuf, cutVer );
        usedSize= srcBuf.getUsedSize();
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
    {
        // Called before the version check, so the buffer's endian setting changes even on an early
        // error return.
        srcBuf.disableEndian();

        tsf4g_tdr_csharp.TdrError.ErrorType iRet= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if( cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if ( BASEVERSION > cutVer )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32( ref iIBoardId );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iITarit );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// buffer receives destBuf's text whatever the result, so an error can leave a partial listing.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf= new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet= visualize( ref destBuf, indent, separator );
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
    /// <summary>
    /// Labels come from literal strings and values print with {0:d}; if printing iIBoardId fails,
    /// iITarit is skipped.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator )
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iIBoardId]", "{0:d}", this.iIBoardId); 
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iITarit]", "{0:d}", this.iITarit); 
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Any array that passes the length checks yields TDR_ERR_HAVE_NOT_SET_SIZEINFO, because the
    /// stream overload returns that code without setting sizeInfo.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo )
    {

        if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf= new tsf4g_tdr_csharp.TdrReadBuf( ref buffer, size );
        tsf4g_tdr_csharp.TdrError.ErrorType iRet= getSizeInfo( srcBuf, ref sizeInfo );
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo )
    {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
