/*
 * Converts four 32-bit integer settings to and from bytes with the tsf4g TDR buffer classes. The
 * field order is iBuyCountMin, iBuyCountMax, iCostMoneyAmount, iAddCount. The array-based entry
 * points check the array, wrap it in a TdrWriteBuf or TdrReadBuf and call the buffer-based
 * overloads. Those overloads clamp the cut version, then handle the fields one at a time and stop
 * at the first error. load is unpack preceded by a disableEndian call on the read buffer.
 * visualize prints each field as a bracketed label followed by its value, and getSizeInfo reports
 * that no size information is set.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
    public class QMBuyTrialFightCountConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Fields are written and read in declaration order as Int32 values, so iBuyCountMin comes
        /// first and iAddCount last, 12 bytes later. Reordering these fields, or the write and read
        /// calls, changes the byte layout that stored data must match.
        /// </summary>
        public int iBuyCountMin;
        public int iBuyCountMax;
        public int iCostMoneyAmount;
        public int iAddCount;

        public QMBuyTrialFightCountConfig()
        {
        }

        /// <summary>
        /// With both versions at 1, the clamp maps every cutVer to 1, so all four fields are always
        /// written and read.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or zero-length array, or a size beyond the array length (for example size 32
            // on a 16-byte array), returns here before buffer or usedSize is touched.
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if((int)TdrError.ErrorType.TDR_NO_ERROR == (int)iRet)
            {
				// On success the buffer is reassigned from the write buffer's start and usedSize
				// is read from it. A failed pack leaves both as the caller passed them.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
            }				

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Each write is checked before the next one runs. If the third write fails, the first
            // two values are already in destBuf when the error is returned.
            iRet = destBuf.writeInt32(this.iBuyCountMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iBuyCountMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iCostMoneyAmount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iAddCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is assigned even when unpack fails, unlike in the pack wrapper.
			usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads go straight into the fields. If reading iCostMoneyAmount fails, iBuyCountMin
            // and iBuyCountMax already hold new values while iAddCount keeps its old one.
            iRet = srcBuf.readInt32(ref this.iBuyCountMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iBuyCountMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iCostMoneyAmount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iAddCount);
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
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called first, ahead of the version check. Apart from this call,
            // load reads the four fields exactly as unpack does.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref this.iBuyCountMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iBuyCountMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iCostMoneyAmount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iAddCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The string is filled even when a print fails, so it then holds only the fields
            // printed before the failure.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // "{0:d}" prints each integer in plain decimal after its bracketed field name, so 25
            // appears as 25. The four prints run in field order and stop at the first error.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyCountMin]", "{0:d}", iBuyCountMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyCountMax]", "{0:d}", iBuyCountMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCostMoneyAmount]", "{0:d}", iCostMoneyAmount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAddCount]", "{0:d}", iAddCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			// Checks the array like the other wrappers, then returns whatever the overload below
			// gives.
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);	            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting
            // sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
