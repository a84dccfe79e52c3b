/*
 * Carries three 32-bit integer settings and moves them between the object, TDR binary buffers and
 * a text dump. The byte[] overloads of pack, unpack, load and visualize are thin wrappers: they
 * validate input, build a buffer object, delegate to the matching buffer overload and report how
 * much was used. The buffer overloads clamp cutVer to CURRVERSION and then process iCDTime,
 * iClearCDCostType and iClearCDCostValue in that order, stopping at the first error. load differs
 * from unpack only by calling disableEndian before reading, and getSizeInfo always returns
 * TDR_ERR_HAVE_NOT_SET_SIZEINFO.
 */
using System;
using tsf4g_tdr_csharp;


namespace GameConfig
{
    public class QMWorldBossParamConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// With BASEVERSION and CURRVERSION both 1, any cutVer passed in becomes 1 after clamping,
        /// so the too-small check in pack, unpack and load never fires.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public Int32 iCDTime;

        public Int32 iClearCDCostType;

        public Int32 iClearCDCostValue;
        /// <summary>
        /// Does no initialisation and always reports TDR_NO_ERROR, so existing field values survive
        /// a call.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;

        }

        /// <summary>
        /// Rejects null, empty or undersized arrays (size larger than the array) with
        /// TDR_ERR_INVALID_BUFFER_PARAMETER. On success buffer is reassigned from getBeginPtr and
        /// usedSize from getUsedSize; on failure both are left as the caller passed them.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = pack(ref hostWriteBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = hostWriteBuf.getBeginPtr();
                usedSize = hostWriteBuf.getUsedSize();
            }

            return iRet;

        }


        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer 0 is treated as the current version, and values above CURRVERSION are capped;
            // e.g. cutVer 3 is packed as version 1.
            if ((0 == cutVer) || (QMWorldBossParamConfig.CURRVERSION < cutVer))
            {
                cutVer = QMWorldBossParamConfig.CURRVERSION;
            }

            if (QMWorldBossParamConfig.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // The layout is iCDTime, iClearCDCostType and then iClearCDCostValue. A write error
            // returns immediately, so destBuf may already hold the earlier fields. The reads in
            // unpack and load depend on this exact order.
            iRet = destBuf.writeInt32(iCDTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iClearCDCostType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iClearCDCostValue);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }


        /// <summary>
        /// usedSize is copied from the read buffer whatever the result, so on failure it shows how
        /// far reading got rather than a full record size.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack(ref hostReadBuf, cutVer);
            usedSize = hostReadBuf.getUsedSize();

            return iRet;
        }


        /// <summary>
        /// Fields are assigned directly as each read succeeds, so a failure on the second read
        /// leaves iCDTime updated and the other two unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (QMWorldBossParamConfig.CURRVERSION < cutVer))
            {
                cutVer = QMWorldBossParamConfig.CURRVERSION;
            }

            if (QMWorldBossParamConfig.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iCDTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iClearCDCostType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iClearCDCostValue);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;

        }


        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref hostReadBuf, cutVer);
            usedSize = hostReadBuf.getUsedSize();

            return iRet;

        }


        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This call is what separates load from unpack. It runs before the version check, so
            // it still applies to srcBuf if load then returns an error.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (QMWorldBossParamConfig.CURRVERSION < cutVer))
            {
                cutVer = QMWorldBossParamConfig.CURRVERSION;
            }

            if (QMWorldBossParamConfig.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iCDTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iClearCDCostType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iClearCDCostValue);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// buffer receives the visual text even if the inner visualize returns an error, so it may
        /// hold only the lines printed before the failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf hostVisualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref hostVisualBuf, indent, separator);
            buffer = hostVisualBuf.getVisualBuf();

            return iRet;
        }


        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // Prints each field under its bracketed name using the {0:d} decimal format, passing
            // indent and separator through unchanged.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCDTime]", "{0:d}", iCDTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iClearCDCostType]", "{0:d}", iClearCDCostType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iClearCDCostValue]", "{0:d}", iClearCDCostValue);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Validates only emptiness and size before forwarding. The inner overload below ignores
        /// srcBuf and sizeInfo and always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = getSizeInfo(hostReadBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
