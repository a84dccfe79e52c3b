/*
 * Holds three integers, iIModuleNameType, iIModuleOpenLevel and iIModuleOpenVipLevel, and converts
 * them to and from the TDR binary layout as 32-bit values in that fixed order. The byte[]
 * overloads of pack, unpack and load wrap the array in a TDR buffer and forward to the buffer
 * overloads, and each step returns on the first non-success code. load reads the same three fields
 * in the same order as unpack but calls disableEndian on the reader first. visualize prints the
 * fields, and getSizeInfo reports that no size information is set.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
public class SQMModuleOpenConfig : tsf4g_csharp_interface
{
    public  int iIModuleNameType;
    public  int iIModuleOpenLevel;
    public int iIModuleOpenVipLevel;
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Rejects a size larger than the array before writing; on success buffer takes the writer's
    /// start pointer and usedSize the bytes written, and on failure both stay as they were.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf hostBuff = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref hostBuff, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = hostBuff.getBeginPtr();
            usedSize = hostBuff.getUsedSize();
        }
        return iRet;
    }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION; with both constants at 1,
        // every input ends up as 1.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        // Nothing in the stream marks which value is which, so this order must match unpack and
        // load; reordering these writes changes the layout the readers expect.
        iRet = destBuf.writeInt32(iIModuleNameType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeInt32(iIModuleOpenLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeInt32(iIModuleOpenVipLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }


    /// <summary>
    /// usedSize is set even when unpacking fails, so it shows how many bytes were consumed before
    /// the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostBuff = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref hostBuff, cutVer);
        usedSize = hostBuff.getUsedSize();
        return iRet;
    }
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        // If a later read fails, the fields already read keep their new values.
        iRet = srcBuf.readInt32(ref iIModuleNameType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iIModuleOpenLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iIModuleOpenVipLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostBuff = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref hostBuff, cutVer);
        usedSize = hostBuff.getUsedSize();
        return iRet;
    }
    /// <summary>
    /// Same field order as unpack; the difference is the disableEndian call on the reader before
    /// anything is read.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        iRet = srcBuf.readInt32(ref iIModuleNameType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iIModuleOpenLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iIModuleOpenVipLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }


    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf hostBuff = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref hostBuff, indent, separator);
        buffer = hostBuff.getVisualBuf();
        return iRet;
    }
    /// <summary>
    /// Prints each field as a bracketed name with its decimal value at the given indent, stopping
    /// at the first error from TdrBufUtil.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIModuleNameType]", "{0:d}", iIModuleNameType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIModuleOpenLevel]", "{0:d}", iIModuleOpenLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIModuleOpenVipLevel]", "{0:d}", iIModuleOpenVipLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }


    /// <summary>
    /// Checks the array bounds and forwards to the buffer overload, which returns
    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO in every case and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostBuff = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(hostBuff, ref sizeInfo);
        return iRet;
    }
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
