/*
 * Holds one material entry of four int32 fields and converts it to and from the TDR binary format
 * and a readable text form. pack, unpack and load each move the four fields in declaration order,
 * stopping at the first failing call and returning its error code. The byte[] overloads wrap the
 * caller's buffer and delegate to the buffer overloads, which can be called directly so this
 * record can be chained with others in one buffer. With no arrays or counts, a packed record is
 * always 16 bytes, and load differs from unpack only in first turning off the reader's endian
 * handling.
 */
namespace GameConfig
{
public class SQMTailorMatrialConfig : tsf4g_csharp_interface
{



        /// <summary>
        /// Both versions are 1, so any cutVer, including 0 or values above 1, resolves to 1 and the
        /// too-small check never fails.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iIMatrialID;
        public int iIMatrialQuility;
        public int iIMatrialStorage;
        public int iIBluePrintScore;

    /// <summary>
    /// Does nothing and returns TDR_NO_ERROR; the fields need no setup beyond their default of 0.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
    }

    /// <summary>
    /// Rejects a null or empty buffer and a size larger than the buffer. The caller's buffer and
    /// usedSize change only when pack succeeds, usedSize then being 16 for this record.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer,int size, ref int usedSize, uint cutVer )
    {
        if (null == buffer || 0  == buffer.GetLength( 0 )  || size > buffer.GetLength( 0 )  )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

        if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }


    /// <summary>
    /// Writes the four fields as int32 values in declaration order; if one write fails, the earlier
    /// ones stay in destBuf.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf ,uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // 0 selects the current version; anything above CURRVERSION is clamped down to it.
        if (0 == cutVer ||  SQMTailorMatrialConfig.CURRVERSION < cutVer)
        {
            cutVer = SQMTailorMatrialConfig.CURRVERSION;
        }

        if (SQMTailorMatrialConfig.BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = destBuf.writeInt32( this.iIMatrialID ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( this.iIMatrialQuility ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( this.iIMatrialStorage ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( this.iIBluePrintScore ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        return iRet;
    }

    /// <summary>
    /// usedSize is copied from the reader after the call whether or not unpack succeeded, so on
    /// failure it shows how many bytes were consumed.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0  == buffer.GetLength( 0 )  || size > buffer.GetLength( 0 )  )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;

    }

    /// <summary>
    /// Reads the four fields in the same order pack writes them; a failed read returns at once,
    /// leaving later fields at their previous values.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf ,uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer ||  SQMTailorMatrialConfig.CURRVERSION < cutVer)
        {
            cutVer = SQMTailorMatrialConfig.CURRVERSION;
        }

        if (SQMTailorMatrialConfig.BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32( ref this.iIMatrialID ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref this.iIMatrialQuility ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref this.iIMatrialStorage ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref this.iIBluePrintScore ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        return iRet;

    }

    /// <summary>
    /// Same checks and usedSize handling as the unpack wrapper, but routes through load.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize , uint cutVer)
    {
        if (null == buffer || 0  == buffer.GetLength( 0 )  || size > buffer.GetLength( 0 )  )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer );

        usedSize = srcBuf.getUsedSize();

        return iRet;

    }

    /// <summary>
    /// Same field order as unpack; the only difference is the reader mode set on the next line.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer)
    {
        // Set before the first read, so all four int32 reads use srcBuf with endian handling
        // turned off.
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer ||  SQMTailorMatrialConfig.CURRVERSION < cutVer)
        {
            cutVer = SQMTailorMatrialConfig.CURRVERSION;
        }

        if (SQMTailorMatrialConfig.BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32( ref this.iIMatrialID ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref this.iIMatrialQuility ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref this.iIMatrialStorage ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref this.iIBluePrintScore ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        return iRet;
    }

    /// <summary>
    /// Renders into a new TdrVisualBuf and returns its text together with the result code,
    /// including partial text when a print fails.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    /// <summary>
    /// Prints each field as its bracketed name and a {0:d} value with the given indent and
    /// separator, stopping at the first error.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        //print 
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,  indent,separator, "[iIMatrialID]", "{0:d}", this.iIMatrialID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //print 
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,  indent,separator, "[iIMatrialQuility]", "{0:d}", this.iIMatrialQuility);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //print 
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,  indent,separator, "[iIMatrialStorage]", "{0:d}", this.iIMatrialStorage);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //print 
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,  indent,separator, "[iIBluePrintScore]", "{0:d}", this.iIBluePrintScore);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        return iRet;
    }

    /// <summary>
    /// buffer is used without a null test, so callers must pass a real array; the answer comes from
    /// the reader overload below.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0  == buffer.GetLength( 0 )  || size > buffer.GetLength( 0 )  )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;

    }



    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo, since the record has
    /// no size-info field.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo  )
    {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
