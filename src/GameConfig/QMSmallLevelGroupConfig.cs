/*
 * Describes one small-level group as eight values: an Int32 id, two float coordinates and six more
 * Int32 settings. It moves them between objects and TDR buffers, or into a printable text dump.
 * Byte-array entry points check the array against size, wrap it in a reader or writer, and forward
 * to the overload that walks the fields. pack, unpack and load all use the order iGroupID,
 * fXPoint, fYPoint, iDareCount, iIsReset, iType, iTypeParameter, iMaxMopUpCount. The two
 * coordinates go through writeFloat and readFloat, and the rest through the Int32 calls. load
 * differs from unpack only in switching off endian handling on the reader first.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
public class QMSmallLevelGroupConfig : tsf4g_csharp_interface
{
    /// <summary>
    /// Both bounds are 1, so every cutVer is normalised to 1 before any field is handled, and the
    /// layout does not vary by version.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
    public Int32 iGroupID; /* 小关卡组ID  desc=小关卡组ID  range=[格式要求:9位*10+2(0001~zfff)] */
    public float fXPoint; /* 小关卡显示坐标X点  desc=小关卡显示坐标X点  range=[] */
    public float fYPoint; /* 小关卡显示坐标Y点  desc=小关卡显示坐标Y点  range=[] */
    public Int32 iDareCount; /* 挑战次数  desc=挑战次数  range=[] */
    public Int32 iIsReset; /* 是否可重置  desc=是否可重置  range=[] */
    public Int32 iType; /* 2级关卡类型  desc=2级关卡类型  range=[0:普通关卡;1:怪物关卡;2:时间关卡;3:击飞关卡;4:突围关卡] */
    public Int32 iTypeParameter; /* 类型参数  desc=类型参数  range=[] */
    public Int32 iMaxMopUpCount; /* 可扫荡次数  desc=每日可扫荡次数  range=[] */

    public QMSmallLevelGroupConfig()
    {
    }

    /// <summary>
    /// Reports success and changes nothing, so fields keep their defaults: 0 for the ints and 0.0
    /// for the two floats.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
        return error;
    }

    /// <summary>
    /// Entry for writing into a caller-owned byte array; the real field work is done by the
    /// TdrWriteBuf overload below.
    /// </summary>
    public TdrError.ErrorType pack(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        uint cutVer)
    {
        // Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null array, an empty one, or a size
        // beyond its length, for example size 40 against a 32-byte array.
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
            // The writeback happens only when all eight fields were written, so a failed pack
            // leaves buffer and usedSize unchanged.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return error;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

        // Clamp step: 0 means use CURRVERSION, and anything above it, such as 2, is also lowered
        // to 1.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // The id is written first; the reading overloads depend on this exact position for every
        // field that follows.
        error = destBuf.writeInt32(iGroupID);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        // The two coordinates are written with writeFloat between the id and the counts. unpack
        // and load read them back with readFloat at the same two positions.
        error = destBuf.writeFloat(fXPoint);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = destBuf.writeFloat(fYPoint);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = destBuf.writeInt32(iDareCount);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = destBuf.writeInt32(iIsReset);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = destBuf.writeInt32(iType);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = destBuf.writeInt32(iTypeParameter);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        // Last field in the layout; once it is written without error, the method returns
        // TDR_NO_ERROR.
        error = destBuf.writeInt32(iMaxMopUpCount);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }

        return error;
    }

    /// <summary>
    /// Mirrors the byte-array pack checks, then reads through a TdrReadBuf built over the array and
    /// size.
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
        // usedSize is taken from the reader even when unpack failed, unlike pack, which writes
        // back only on success.
        usedSize = srcBuf.getUsedSize();
        return error;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

        // Same normalisation as pack, so a buffer packed with cutVer 0 is read back correctly with
        // cutVer 0.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // Reads follow the write order exactly. A failure at any field returns at once, and the
        // fields after it keep their previous values.
        error = srcBuf.readInt32(ref iGroupID);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readFloat(ref fXPoint);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readFloat(ref fYPoint);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readInt32(ref iDareCount);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readInt32(ref iIsReset);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readInt32(ref iType);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readInt32(ref iTypeParameter);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readInt32(ref iMaxMopUpCount);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }

        return error;
    }

    /// <summary>
    /// Identical validation to unpack; only the target overload changes.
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
        // The endian setting is changed on the caller's reader itself before the first field, so
        // it persists for later reads on srcBuf. The eight reads that follow match unpack.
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
        error = srcBuf.readInt32(ref iGroupID);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readFloat(ref fXPoint);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readFloat(ref fYPoint);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readInt32(ref iDareCount);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readInt32(ref iIsReset);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readInt32(ref iType);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readInt32(ref iTypeParameter);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = srcBuf.readInt32(ref iMaxMopUpCount);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }

        return error;
    }

    /// <summary>
    /// A new TdrVisualBuf is created for every call, and its text is copied out even after a failed
    /// print, so a partial dump is possible.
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

    public TdrError.ErrorType visualize(
        ref TdrVisualBuf destBuf,
        int indent,
        char separator)
    {
        TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

        // Integer fields use the decimal format string and are printed under their bracketed names
        // in wire order.
        error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGroupID]", "{0:d}", iGroupID);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        // The coordinates use the general numeric format instead of the decimal one that the
        // integer fields use.
        error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fXPoint]", "{0:g}", fXPoint);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fYPoint]", "{0:g}", fYPoint);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDareCount]", "{0:d}", iDareCount);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsReset]", "{0:d}", iIsReset);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTypeParameter]", "{0:d}", iTypeParameter);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }
        // The final print; only if it and every earlier print succeed does visualize return
        // TDR_NO_ERROR.
        error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxMopUpCount]", "{0:d}", iMaxMopUpCount);
        if (error != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return error;
        }

        return error;
    }

    /// <summary>
    /// Checks that the array is non-empty and long enough, then relays the reader overload's
    /// result; sizeInfo is not written.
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
        // This type reports no size information and returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any
        // srcBuf.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
};
}
