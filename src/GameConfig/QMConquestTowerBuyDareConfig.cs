/*
 * Holds one record of three 32-bit integers and converts it between its fields, TDR byte buffers
 * and readable text. Each byte[] overload checks the array, wraps it in a TdrWriteBuf or
 * TdrReadBuf and forwards to the buffer overload that does the work. pack, unpack and load first
 * normalise the cut version, then move iBuyTimes, iConsumeMoneyType and iConsumeMoneyValue in that
 * fixed order. load reads the same layout as unpack but calls disableEndian on the read buffer
 * first. visualize prints the three fields as labelled decimals, and getSizeInfo always reports
 * that no size field is set.
 */
using System;
using tsf4g_tdr_csharp;


namespace GameConfig
{
    public class QMConquestTowerBuyDareConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1, so after the clamp in pack, unpack and load every cutVer ends up as
        /// 1 and the TDR_ERR_CUTVER_TOO_SMALL branch is never taken.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public Int32 iBuyTimes;

        public Int32 iConsumeMoneyType;

        public Int32 iConsumeMoneyValue;

        /// <summary>
        /// Leaves all three fields as they are and always returns TDR_NO_ERROR, so calling it does
        /// not reset a reused instance.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;

        }

        /// <summary>
        /// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER before writing anything if the array is null
        /// or empty or size exceeds its length, e.g. size 20 on a 12-byte array. buffer and
        /// usedSize are assigned only when the inner pack succeeds, so on failure usedSize keeps
        /// the caller's value.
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

            // A cutVer of 0 means "current", and anything above CURRVERSION is lowered to it: 0
            // and 7 both become 1.
            if ((0 == cutVer) || (QMConquestTowerBuyDareConfig.CURRVERSION < cutVer))
            {
                cutVer = QMConquestTowerBuyDareConfig.CURRVERSION;
            }

            if (QMConquestTowerBuyDareConfig.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Each failure returns at once and leaves the earlier fields already in destBuf.
            // unpack and load read in this same order, so a change to the order here must be made
            // there too.
            iRet = destBuf.writeInt32(iBuyTimes);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iConsumeMoneyType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iConsumeMoneyValue);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }


        /// <summary>
        /// usedSize is set from the read buffer even when unpack fails, so after an error it gives
        /// the read position at which unpack stopped.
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
        /// Fields are overwritten one at a time. If a read fails partway, the fields before it hold
        /// new values and the rest keep their old ones.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (QMConquestTowerBuyDareConfig.CURRVERSION < cutVer))
            {
                cutVer = QMConquestTowerBuyDareConfig.CURRVERSION;
            }

            if (QMConquestTowerBuyDareConfig.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iBuyTimes);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iConsumeMoneyType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iConsumeMoneyValue);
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


        /// <summary>
        /// Uses the same version clamp and field order as unpack. The only extra step is
        /// disableEndian on srcBuf, which is not reversed before returning.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (QMConquestTowerBuyDareConfig.CURRVERSION < cutVer))
            {
                cutVer = QMConquestTowerBuyDareConfig.CURRVERSION;
            }

            if (QMConquestTowerBuyDareConfig.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iBuyTimes);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iConsumeMoneyType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iConsumeMoneyValue);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Starts from a fresh TdrVisualBuf and copies its text into buffer even when printing
        /// fails, so partial output can come back together with an error code.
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


            // Each line is labelled with the bracketed field name and formatted with {0:d} as a
            // decimal integer. indent and separator pass straight through to printVariable.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyTimes]", "{0:d}", iBuyTimes);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConsumeMoneyType]", "{0:d}", iConsumeMoneyType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConsumeMoneyValue]", "{0:d}", iConsumeMoneyValue);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Checks only that the array is non-empty and covers size, then forwards. Because the
        /// inner overload always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo,
        /// this call never succeeds.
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
