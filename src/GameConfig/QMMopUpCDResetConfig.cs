/*
 * Holds one record of three Int32 values and converts it to and from TDR buffers, and can also
 * produce a labelled text form. The byte-array methods validate the array, wrap it in a
 * TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and call the matching overload. Those overloads handle
 * the fields in the fixed order iTimes, iMoneyType, iMoneyCount. load reads the same layout as
 * unpack after switching off endian handling on the reader. Every method reports through
 * TdrError.ErrorType and stops at the first failing step.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
public class QMMopUpCDResetConfig : tsf4g_csharp_interface
{
    /// <summary>
    /// Both bounds are 1, so pack, unpack and load all end up at version 1 whatever cutVer the
    /// caller passes.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
    public Int32 iTimes; /* 第几次的CD重置  desc=第几次的CD重置  range=[] */
    public Int32 iMoneyType; /* 重置货币类型  desc=重置货币类型  range=[] */
    public Int32 iMoneyCount; /* 重置货币数量  desc=重置货币数量  range=[] */

    public QMMopUpCDResetConfig()
    {
    }

    /// <summary>
    /// Reports success without touching the fields; they stay at 0 until they are set or read in.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
        return error;
    }

    /// <summary>
    /// The array must be non-null, non-empty and at least size long. If any check fails, the method
    /// returns before buffer or usedSize change.
    /// </summary>
    public TdrError.ErrorType pack(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        uint cutVer)
    {
        if (null == buffer ||
            (0 == buffer.GetLength(0)) ||
            (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType error = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == error)
        {
            // buffer and usedSize are replaced only after all three fields were written, so a
            // failed pack leaves the caller's variables as they were.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return error;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

        // Normalises cutVer: for example, 0 and 3 both become 1, and 1 is kept.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // Three writes in fixed order; both reading overloads expect exactly this sequence.
        error = destBuf.writeInt32(iTimes);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = destBuf.writeInt32(iMoneyType);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = destBuf.writeInt32(iMoneyCount);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }

        return error;
    }

    public TdrError.ErrorType unpack(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        uint cutVer)
    {
        if (null == buffer ||
            (0 == buffer.GetLength(0)) ||
            (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new  TdrReadBuf(ref buffer, size);
        // usedSize is updated from the reader after the call, whatever error was returned.
        TdrError.ErrorType error = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return error;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // A failed read returns immediately. If iTimes cannot be read, for example, iMoneyType and
        // iMoneyCount keep their earlier values.
        error = srcBuf.readInt32(ref iTimes);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readInt32(ref iMoneyType);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readInt32(ref iMoneyCount);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }

        return error;
    }

    public TdrError.ErrorType load(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        uint cutVer)
    {
        if (null == buffer ||
            (0 == buffer.GetLength(0)) ||
            (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        // Same validation as unpack; only the overload called differs.
        TdrReadBuf srcBuf = new  TdrReadBuf(ref buffer, size);
        TdrError.ErrorType error = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return error;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // disableEndian is applied to the caller's reader, so later reads from the same srcBuf
        // keep that setting. The fields are then read exactly as in unpack.
        srcBuf.disableEndian();

        TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        error = srcBuf.readInt32(ref iTimes);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readInt32(ref iMoneyType);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readInt32(ref iMoneyCount);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }

        return error;
    }

    public TdrError.ErrorType visualize(
        ref string buffer,
        int indent,
        char separator)
    {
        // Each call starts from an empty TdrVisualBuf, and buffer receives its text even if a
        // print failed part-way.
        TdrVisualBuf destBuf = new  TdrVisualBuf();
        TdrError.ErrorType error = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return error;
    }

    public TdrError.ErrorType visualize(
        ref TdrVisualBuf destBuf,
        int indent,
        char separator)
    {
        TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

        // Each field is printed under its bracketed name using the decimal format, in the same
        // order as the wire layout.
        error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTimes]", "{0:d}", iTimes);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoneyType]", "{0:d}", iMoneyType);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoneyCount]", "{0:d}", iMoneyCount);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }

        return error;
    }

    public TdrError.ErrorType getSizeInfo(
        byte[] buffer,
        int size,
        ref UInt32 sizeInfo)
    {
        // Validates length and size as the other entries do, then returns whatever the reader
        // overload reports; sizeInfo is never assigned.
        if (0 == buffer.GetLength(0)||
            (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new  TdrReadBuf(ref buffer, size);
        TdrError.ErrorType error = getSizeInfo(srcBuf, ref sizeInfo);
        return error;
    }

    public TdrError.ErrorType getSizeInfo(
        TdrReadBuf srcBuf,
        ref UInt32 sizeInfo)
    {
        // This record has no size field, so the result is TDR_ERR_HAVE_NOT_SET_SIZEINFO regardless
        // of srcBuf.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
};
}
