/*
 * Holds five Int32 values and moves them to and from TDR byte buffers, and can also render them as
 * text. pack writes the fields in declaration order into a TdrWriteBuf. unpack and load read them
 * back in the same order from a TdrReadBuf, and load first calls disableEndian on that buffer.
 * Each byte[] overload checks the array, wraps it in a buffer object and hands off to the buffer
 * overload of the same name. Every step returns a TdrError code and stops at the first failure,
 * and the field order shared by pack, unpack, load and visualize is the byte layout.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
public class SQMAddRepBlockConfig : tsf4g_csharp_interface
{
    public SQMAddRepBlockConfig()
    {
    }
    /// <summary>
    /// Serialized as five consecutive Int32 values in this order by pack, unpack and load, so
    /// adding or reordering fields changes the byte layout that unpack and load expect.
    /// </summary>
    public Int32 iIBagType;
    public Int32 iIBuyTimes;
    public Int32 iIBuyBlockNum;
    public Int32 iICostType;
    public Int32 iICostNum;
    /// <summary>
    /// Version bounds for cutVer: every serializer clamps cutVer to CURRVERSION when it is 0 or
    /// above it, then rejects values below BASEVERSION; with both at 1, an input of 0, 1 or 9 ends
    /// as 1.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
    /// <summary>
    /// Does no initialization: the fields keep whatever values they already hold, and the call
    /// always reports TDR_NO_ERROR.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// A null or empty array, or a size larger than its length, returns
    /// TDR_ERR_INVALID_BUFFER_PARAMETER before anything is written. On success, buffer is
    /// reassigned from getBeginPtr and usedSize is taken from getUsedSize. On any error both are
    /// left as they were, so usedSize means something only after TDR_NO_ERROR.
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
        // A cutVer of 0 means the current version, and a request newer than this type knows is
        // lowered to it, e.g. 3 becomes 1.
        if (cutVer == 0 || cutVer > SQMAddRepBlockConfig.CURRVERSION)
        {
            cutVer = SQMAddRepBlockConfig.CURRVERSION;
        }

        if (cutVer < SQMAddRepBlockConfig.BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // Each write returns at once on failure, so a short buffer can end with only the leading
        // fields written, and the writeInt32 error code is passed up unchanged.
        iRet = destBuf.writeInt32(iIBagType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iIBuyTimes);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iIBuyBlockNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iICostType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iICostNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Same argument checks as pack, but usedSize is assigned from getUsedSize whether or not
    /// unpack succeeded.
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

        if (cutVer == 0 || cutVer > SQMAddRepBlockConfig.CURRVERSION)
        {
            cutVer = SQMAddRepBlockConfig.CURRVERSION;
        }

        if (cutVer < SQMAddRepBlockConfig.BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // Fields are read in the exact order pack wrote them. A failed read returns immediately,
        // leaving earlier fields updated and later ones unchanged.
        iRet = srcBuf.readInt32(ref iIBagType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iIBuyTimes);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iIBuyBlockNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iICostType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iICostNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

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
        // Applied to the caller's buffer before any read and not undone afterwards; this call is
        // the only step load has that unpack lacks.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || cutVer > SQMAddRepBlockConfig.CURRVERSION)
        {
            cutVer = SQMAddRepBlockConfig.CURRVERSION;
        }

        if (cutVer < SQMAddRepBlockConfig.BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32(ref iIBagType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iIBuyTimes);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iIBuyBlockNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iICostType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iICostNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Builds a fresh TdrVisualBuf and copies its text into buffer even when the inner visualize
    /// fails, so partial text can come back together with an error code.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer,
                                        int indent,
                                        char separator)
    {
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

        // Each field is printed under its bracketed name with the {0:d} format, giving its decimal
        // value; indent and separator go to printVariable unchanged.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIBagType]", "{0:d}", this.iIBagType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIBuyTimes]", "{0:d}", this.iIBuyTimes);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIBuyBlockNum]", "{0:d}", this.iIBuyBlockNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICostType]", "{0:d}", this.iICostType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICostNum]", "{0:d}", this.iICostNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Rejects an empty array or a size past its length, then wraps the array and hands off. The
    /// other overload always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never written.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer,
        int size,
        ref UInt32 sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(destBuf, ref sizeInfo);

        return iRet;
    }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching srcBuf or sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,
                                            ref UInt32 sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
};
}
