/*
 * Holds one reset-rule record of five Int32 fields and moves it between objects and TDR byte
 * buffers, and can also print it as text. Each byte-array entry point (pack, unpack, load,
 * getSizeInfo) checks the array against size, wraps it in a TdrWriteBuf or TdrReadBuf and hands
 * off to the overload of the same name, which does the field-by-field work. Writing and reading
 * share one fixed field order, iResetTimes through iResetExpand. Every step returns a
 * TdrError.ErrorType and stops at the first failure instead of throwing.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
public class QMLevelResetConfig : tsf4g_csharp_interface
{
    /// <summary>
    /// Both version bounds are 1. Each overload that takes cutVer clamps it against these before
    /// touching any field, and no field here depends on the version.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
    public Int32 iResetTimes; /* 重置次数  desc=重置次数  range=[] */
    public Int32 iResetPropId; /* 重置消耗道具  desc=重置消耗道具  range=[] */
    public Int32 iResetPropCount; /* 重置道具消耗数量  desc=道具消耗数量  range=[] */
    public Int32 iResetExpandType; /* 扩展1类型  desc=为0时消耗为正常消耗数量*道具消耗数量，否则为额外消耗 desc=为1时额外消耗为macro中变量为属性编号，数量为道具号 desc=为2时额外消耗为vip等级，数量为VIP钻石个数  range=[0:正常消耗;1:元宝;2:VIP钻石] */
    public Int32 iResetExpand; /* 扩展1  desc=扩展1  range=[] */

    public QMLevelResetConfig()
    {
    }

    /// <summary>
    /// Returns no error and leaves all fields as they are, so a new instance keeps the default
    /// zeros.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
        return error;
    }

    /// <summary>
    /// Byte-array entry for serialising: it validates the caller's array, then lets the TdrWriteBuf
    /// overload write the fields.
    /// </summary>
    public TdrError.ErrorType pack(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        uint cutVer)
    {
        // Rejects a null or empty array, and a size larger than the array (for example size 32
        // with a 16-byte array), before any buffer object is built; usedSize is left untouched in
        // that case.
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
            // buffer and usedSize are written back only on success, so after a failed write the
            // caller's usedSize still holds its previous value.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return error;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION: 0 becomes 1, 7
        // becomes 1, and 1 stays 1.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // Fields go out in declaration order. If one write fails, the earlier ones are already in
        // destBuf and the error is returned at once.
        error = destBuf.writeInt32(iResetTimes);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = destBuf.writeInt32(iResetPropId);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = destBuf.writeInt32(iResetPropCount);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = destBuf.writeInt32(iResetExpandType);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = destBuf.writeInt32(iResetExpand);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }

        return error;
    }

    /// <summary>
    /// Reading counterpart of the byte-array pack: it makes the same array checks, but builds a
    /// TdrReadBuf over the array with the given size.
    /// </summary>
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
        TdrError.ErrorType error = unpack(ref srcBuf, cutVer);
        // usedSize is assigned from the reader even when unpack returned an error, unlike pack,
        // which writes back only on success.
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
        // Reads in the same order that pack writes. A failed read returns at once, so the fields
        // after it keep their earlier values.
        error = srcBuf.readInt32(ref iResetTimes);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readInt32(ref iResetPropId);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readInt32(ref iResetPropCount);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readInt32(ref iResetExpandType);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readInt32(ref iResetExpand);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }

        return error;
    }

    /// <summary>
    /// Same checks and flow as the byte-array unpack, but routes to load, which changes the
    /// reader's byte-order handling first.
    /// </summary>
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

        TdrReadBuf srcBuf = new  TdrReadBuf(ref buffer, size);
        TdrError.ErrorType error = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return error;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Turns off endian handling on the caller's own reader before any read, so the setting is
        // still in place on srcBuf after return. The field order is otherwise the same as in
        // unpack.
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
        error = srcBuf.readInt32(ref iResetTimes);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readInt32(ref iResetPropId);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readInt32(ref iResetPropCount);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readInt32(ref iResetExpandType);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readInt32(ref iResetExpand);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }

        return error;
    }

    /// <summary>
    /// Builds a fresh TdrVisualBuf for each call and copies its text into buffer even when a field
    /// fails to print, so the string may hold only the first entries.
    /// </summary>
    public TdrError.ErrorType visualize(
        ref string buffer,
        int indent,
        char separator)
    {
        TdrVisualBuf destBuf = new  TdrVisualBuf();
        TdrError.ErrorType error = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return error;
    }

    /// <summary>
    /// Prints one entry per field, labelled with the bracketed field name and formatted as a
    /// decimal integer, in wire order. The first failing print ends the dump.
    /// </summary>
    public TdrError.ErrorType visualize(
        ref TdrVisualBuf destBuf,
        int indent,
        char separator)
    {
        TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

        error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResetTimes]", "{0:d}", iResetTimes);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResetPropId]", "{0:d}", iResetPropId);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResetPropCount]", "{0:d}", iResetPropCount);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResetExpandType]", "{0:d}", iResetExpandType);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResetExpand]", "{0:d}", iResetExpand);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }

        return error;
    }

    /// <summary>
    /// Checks that the array is non-empty and at least size long, then defers to the reader
    /// overload; sizeInfo is not written on any path.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(
        byte[] buffer,
        int size,
        ref UInt32 sizeInfo)
    {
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
        // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so callers cannot learn a
        // record length from this type.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
};
}
