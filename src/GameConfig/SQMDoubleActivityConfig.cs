/*
 * Defines two config records for the tsf4g TDR binary codec. DoubleAward holds three Int32 values,
 * and SQMDoubleActivityConfig holds a type, a count and a ten-slot array of DoubleAward. Each
 * byte[] overload checks the array and size, wraps it in a TdrWriteBuf or TdrReadBuf and delegates
 * to the buffer overload. That overload writes or reads fields in declaration order and stops at
 * the first non-success code. The outer record drives the inner one by calling its pack, unpack,
 * load or visualize per array slot on the same buffer object, so award data follows the two header
 * values directly.
 */
using System;

using tsf4g_tdr_csharp;
namespace GameConfig
{
public class DoubleAward : tsf4g_csharp_interface
{
    /// <summary>
    /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load. With both at
    /// 1, a cutVer of 0 or above 1 becomes 1 and then passes the lower-bound check.
    /// </summary>
    public static readonly uint    BASEVERSION = 1;

    public static readonly uint    CURRVERSION = 1;

    public  Int32 iItype;

    public  Int32 iAwardtype;

    public  Int32 iAwardnum;

    /// <summary>
    /// Performs no initialization and reports success; the fields keep their default of 0.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array, before wrapping it. buffer
    /// and usedSize are written back only when packing succeeds, so on failure usedSize keeps the
    /// caller's value.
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

        // A cutVer of 0 means the current version, and a value newer than this type knows is
        // clamped down; for example cutVer 5 becomes 1.
        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        // With both constants at 1, the clamped cutVer is 1 here, so this branch returns only if
        // BASEVERSION is raised above CURRVERSION.
        if(BASEVERSION > cutVer) 
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // Fields are written in declaration order, iItype, iAwardtype, iAwardnum, and unpack and
        // load must read them in that same order.
        iRet = destBuf.writeInt32( iItype);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }

        iRet = destBuf.writeInt32( iAwardtype);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }

        iRet = destBuf.writeInt32( iAwardnum);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Unlike pack, this sets usedSize even when unpacking fails, taking the read buffer's used
    /// size at the point it stopped.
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

        // Each field is assigned as it is read, so a failure on a later field leaves the earlier
        // fields already overwritten.
        iRet = srcBuf.readInt32( ref iItype);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }

        iRet = srcBuf.readInt32( ref iAwardtype);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }

        iRet = srcBuf.readInt32( ref iAwardnum);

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
    /// Reads the same fields in the same order as unpack, but first calls disableEndian on srcBuf.
    /// When called from SQMDoubleActivityConfig.load, that srcBuf is the buffer shared with the
    /// enclosing record.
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

        iRet = srcBuf.readInt32( ref iAwardtype);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }

        iRet = srcBuf.readInt32( ref iAwardnum);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }

        return iRet;
    }


    /// <summary>
    /// Builds the text in a fresh TdrVisualBuf and hands back its string even when a print step
    /// fails, so buffer may hold partial output.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        
        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    /// <summary>
    /// Each field is printed as its bracketed name with the value formatted by {0:d}, and indent
    /// and separator are passed through unchanged.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItype]", "{0:d}", iItype);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardtype]", "{0:d}", iAwardtype);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardnum]", "{0:d}", iAwardnum);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }

        return iRet;

    }
    
    /// <summary>
    /// Once the empty-array and size checks pass, the result is whatever the TdrReadBuf overload
    /// returns.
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

public class SQMDoubleActivityConfig : tsf4g_csharp_interface
{
    public static readonly uint    BASEVERSION = 1;

    public static readonly uint    CURRVERSION = 1;

    public  Int32 iItype;

    /// <summary>
    /// Tells pack, unpack and visualize how many leading astAward slots are in use; they reject
    /// values below 0 or above 10.
    /// </summary>
    public  Int32 iAwardcount;

    /// <summary>
    /// Fixed capacity of ten, allocated by the constructor. The count checks and load's loop index
    /// it up to 10, so a replacement array needs at least that length.
    /// </summary>
    public  DoubleAward[] astAward;

    /// <summary>
    /// Fills every slot with a DoubleAward, so unpack and load can decode into the existing objects
    /// in place.
    /// </summary>
    public SQMDoubleActivityConfig()
    {
        astAward= new DoubleAward[10];
        for (int i = 0; i < 10; ++i)
        {
            astAward[i] = new DoubleAward();
        }
    }

    /// <summary>
    /// Resets neither the count nor the award array; it only reports success.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Follows the same contract as DoubleAward.pack: buffer and usedSize change only when the
    /// whole record packs without error.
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

        // Wire order is iItype, then iAwardcount, then iAwardcount DoubleAward records back to
        // back, each of three Int32 values. For example, a count of 3 writes 2 + 3*3 = 11 Int32
        // values.
        iRet = destBuf.writeInt32( iItype);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }

        iRet = destBuf.writeInt32( iAwardcount);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }
        // The count is range-checked only after it has been written, so a count outside 0..10
        // returns an error with the two header values already in destBuf.
        if (0 > iAwardcount)
        {
             return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if (10 < iAwardcount)
        {
             return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        
        // Each award packs into the same destBuf with the already clamped cutVer, so its values
        // follow the previous ones directly.
        for (int i_astAward = 0; i_astAward < iAwardcount; ++i_astAward)
        {
            iRet = astAward[i_astAward].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
        }
        return iRet;
    }

    /// <summary>
    /// usedSize is reported from the read buffer even when unpacking fails.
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

        iRet = srcBuf.readInt32( ref iItype);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }

        iRet = srcBuf.readInt32( ref iAwardcount);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }
        // The count is stored in the field before it is checked, so on a rejected count
        // iAwardcount keeps the out-of-range value and no awards are read.
        if (0 > iAwardcount)
        {
             return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if (10 < iAwardcount)
        {
             return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        
        // Only the first iAwardcount slots are overwritten; slots beyond it keep whatever they
        // held before this call.
        for (int i_astAward = 0; i_astAward < iAwardcount; ++i_astAward)
        {
            iRet = astAward[i_astAward].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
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
    /// Calls disableEndian on srcBuf, then reads the header values in the same order as unpack.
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

        // Unlike unpack, load does not range-check iAwardcount before reading the awards.
        iRet = srcBuf.readInt32( ref iAwardcount);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }
        
        // Always reads all ten award slots, whatever iAwardcount holds, so its input is 2 + 10*3 =
        // 32 Int32 values. By contrast, pack with a count of 3 writes only 11, so pack output with
        // fewer than ten awards does not match the layout load reads.
        for (int i_astAward = 0; i_astAward < 10; ++i_astAward)
        {
            // Each nested load calls disableEndian on the shared srcBuf again before reading its
            // three values.
            iRet = astAward[i_astAward].load(ref srcBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
        }
        return iRet;
    }


    /// <summary>
    /// Returns the text built so far even when visualization stops on an error.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        
        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    /// <summary>
    /// Prints the two header values before validating iAwardcount, so an out-of-range count still
    /// appears in the output before the error is returned.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItype]", "{0:d}", iItype);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardcount]", "{0:d}", iAwardcount);

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
             return iRet;
        }
        
        if (0 > iAwardcount)
        {
             return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if (10 < iAwardcount)
        {
             return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        
        for (int i_astAward = 0; i_astAward < iAwardcount; ++i_astAward)
        {
            // A slot set to null through the public array is skipped rather than printed.
            if (null == astAward[i_astAward])
            {
                 continue;
            }
            // Prints an [astAward] label carrying the element index ahead of that element's own
            // fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAward]", i_astAward, true);
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
            
            // A negative indent is passed to nested records unchanged; otherwise nested fields go
            // one level deeper, so indent 0 gives the award fields indent 1.
            if (0 > indent)
            {
                iRet = astAward[i_astAward].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = astAward[i_astAward].visualize(ref destBuf, indent+1, separator);
            }
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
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
