/*
 * Serializes and prints a two-integer recharge config record, iItype followed by iIchestId,
 * through the TDR buffer types. Each byte[] or string overload validates or creates a buffer and
 * delegates to an overload that takes a TdrWriteBuf, TdrReadBuf or TdrVisualBuf. That overload
 * clamps cutVer, then handles the fields one by one and stops at the first error. pack, unpack,
 * load and visualize all walk the fields in the same order, which fixes the byte layout.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
public class QMFirstRechargeConfig  : tsf4g_csharp_interface
{
    
    /// <summary>
    /// Bounds for cutVer: zero or anything above CURRVERSION becomes CURRVERSION, and a value below
    /// BASEVERSION is refused with TDR_ERR_CUTVER_TOO_SMALL.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// Declaration order is the wire order: each packing and reading method handles iItype first
    /// and iIchestId second.
    /// </summary>
    public int iItype;
    public int iIchestId;

    public QMFirstRechargeConfig()
    {
    }

    public  TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
    }

    public  TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Rejects a null or empty array, and a size exceeding the array length, before building
        // the write buffer.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // The caller's array and usedSize change only when both fields were written without
            // error.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // For example, a cutVer of 0 or 3 becomes 1, and a cutVer of 1 is kept as it is.
        if( 0 == cutVer || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }

        if ( BASEVERSION > cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // If writing iItype fails, iIchestId is never attempted and that error is returned as is.
        iRet = destBuf.writeInt32(iItype);
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }
        // Written immediately after iItype, so the record is two consecutive 32-bit integers.
        iRet = destBuf.writeInt32(iIchestId);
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
        // usedSize is assigned whatever the outcome, including when the second read fails after
        // the first succeeded.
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

        // Reads in the same order as pack; if this read fails, the method returns before iIchestId
        // is read, so iIchestId keeps its earlier value.
        iRet = srcBuf.readInt32(ref iItype );
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iIchestId );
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
    /// Same two reads as unpack, but disableEndian is called on srcBuf first, even when the version
    /// check then refuses cutVer.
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

        iRet = srcBuf.readInt32(ref iItype );
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iIchestId );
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


        // Prints iItype then iIchestId, each as a labelled decimal entry; a failure on the first
        // skips the second.
        iRet = TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[iItype]","{0:d}", iItype);
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[iIchestId]","{0:d}", iIchestId);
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

    /// <summary>
    /// Size info is not set for this type, so this overload always returns
    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is never assigned.
    /// </summary>
    public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

        return iRet;
    }
}
}
