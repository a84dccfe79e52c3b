/*
 * Holds four Int32 values, moves them to and from TDR buffers, and can render them as text. pack
 * writes the fields in declaration order, unpack reads them back in that order, and load does the
 * same read after calling disableEndian on the buffer. The byte[] overloads check the array, wrap
 * it and hand off to the buffer overloads. Every step returns a TdrError code and stops at the
 * first failure, and no field is range checked here.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
public class SQMRepLimitConfig : tsf4g_csharp_interface
{
    public SQMRepLimitConfig()
    {
    }
    /// <summary>
    /// Written and read as four consecutive Int32 values in this order, so pack, unpack, load and
    /// visualize must all follow the same sequence.
    /// </summary>
    public Int32 iIBagType;
    public Int32 iIInitLimitNum;
    public Int32 iITotalLimitNum;
    public Int32 iIInitNum;
    /// <summary>
    /// cutVer bounds: 0 or anything above CURRVERSION is clamped to CURRVERSION, so with both
    /// constants at 1, a request for version 4 is handled as 1.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
    /// <summary>
    /// Leaves the four fields as they are and reports success.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// A null or empty array, or a size beyond its length, fails with
    /// TDR_ERR_INVALID_BUFFER_PARAMETER. buffer and usedSize are reassigned only after a successful
    /// pack.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer,
                                    int size,
                                    ref int usedSize,
                                    UInt32 cutVer)
    {
        if (buffer == null ||
            buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,
                                    UInt32 cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || cutVer > SQMRepLimitConfig.CURRVERSION)
        {
            cutVer = SQMRepLimitConfig.CURRVERSION;
        }

        // Returns TDR_ERR_CUTVER_TOO_SMALL only when the clamped cutVer is below BASEVERSION, and
        // nothing is written in that case.
        if (cutVer < SQMRepLimitConfig.BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // A failed write stops the sequence, so the buffer may hold only the leading fields; the
        // output is usable only when TDR_NO_ERROR comes back.
        iRet = destBuf.writeInt32(iIBagType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iIInitLimitNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iITotalLimitNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iIInitNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// usedSize is assigned from the read buffer after every call, including failed ones.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer,
                                    int size,
                                    ref int usedSize,
                                    UInt32 cutVer)
    {
        if (buffer == null ||
            buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,
                                        UInt32 cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || cutVer > SQMRepLimitConfig.CURRVERSION)
        {
            cutVer = SQMRepLimitConfig.CURRVERSION;
        }

        if (cutVer < SQMRepLimitConfig.BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // A failed read returns straight away. Fields read before it keep their new values and
        // later ones keep their old ones.
        iRet = srcBuf.readInt32(ref iIBagType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iIInitLimitNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iITotalLimitNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iIInitNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Same checks as unpack, and usedSize is set whatever load returns.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer,
                                   int size,
                                   ref int usedSize,
                                   UInt32 cutVer)
    {
        if (buffer == null ||
            buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }


    public TdrError.ErrorType load(ref TdrReadBuf srcBuf,
                                   UInt32 cutVer)
    {
        // Applied to the caller's buffer before the first read and not undone; it is the only step
        // load adds over unpack.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || cutVer > SQMRepLimitConfig.CURRVERSION)
        {
            cutVer = SQMRepLimitConfig.CURRVERSION;
        }

        if (cutVer < SQMRepLimitConfig.BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32(ref iIBagType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iIInitLimitNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iITotalLimitNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iIInitNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer,
                                        int indent,
                                        char separator)
    {
        // The string is filled from the visual buffer even if printing stopped on an error.
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
                                        int indent,
                                        char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Each field is printed under its bracketed name as a decimal value, and the first failing
        // print ends the output.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIBagType]", "{0:d}", this.iIBagType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIInitLimitNum]", "{0:d}", this.iIInitLimitNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iITotalLimitNum]", "{0:d}", this.iITotalLimitNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIInitNum]", "{0:d}", this.iIInitNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer,
        int size,
        ref UInt32 sizeInfo)
    {
        // After the empty and size checks, the work goes to the other overload. That overload
        // always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo keeps its incoming value.
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(destBuf, ref sizeInfo);

        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,
                                            ref UInt32 sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
};
}
