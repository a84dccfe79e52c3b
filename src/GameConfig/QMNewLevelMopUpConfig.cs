/*
 * Converts four 32-bit integer settings, iMinBuyCount, iMaxBuyCount, iBuyMoneyValue and
 * iBuyMopUpCount, to and from bytes through the tsf4g TDR buffer classes. The byte[] overloads
 * validate the array, wrap it in a TdrWriteBuf or TdrReadBuf and pass it to the buffer overloads.
 * Those overloads clamp the cut version, then process the four fields in declaration order and
 * return at the first error. load is unpack with a disableEndian call on the read buffer first.
 * visualize prints each value under its bracketed name, and getSizeInfo reports that no size
 * information is set.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
    public class QMNewLevelMopUpConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// The four fields are written and read as Int32 values in this order, so iMinBuyCount
        /// comes first and iBuyMopUpCount follows 12 bytes later. Reordering them changes the
        /// layout that existing data must match.
        /// </summary>
        public int iMinBuyCount;
        public int iMaxBuyCount;
        public int iBuyMoneyValue;
        public int iBuyMopUpCount;

        public QMNewLevelMopUpConfig()
        {
        }

        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so the clamp turns any cutVer into 1 and every
        /// field is always included.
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
            // Fails for a null array, an empty array, or a size past the array end (for example
            // size 24 on a 16-byte array) before buffer or usedSize is touched.
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if((int)TdrError.ErrorType.TDR_NO_ERROR == (int)iRet)
            {
				// The buffer is reassigned from the write buffer's start and usedSize read from it
				// only on success. A failed pack leaves both as passed.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
            }				

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            // 0 and any value above CURRVERSION both mean the current layout, so cutVer 0 becomes
            // 1, as does cutVer 4.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt32(this.iMinBuyCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iMaxBuyCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iBuyMoneyValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // By this point three values are already in destBuf, so a failure here returns with a
            // partial record written.
            iRet = destBuf.writeInt32(this.iBuyMopUpCount);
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
			// usedSize is set even if unpack failed, unlike in the pack wrapper.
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

            // Each read overwrites its field at once. If reading iBuyMoneyValue fails, the first
            // two fields already hold new values and iBuyMopUpCount keeps its old one.
            iRet = srcBuf.readInt32(ref this.iMinBuyCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iMaxBuyCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iBuyMoneyValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iBuyMopUpCount);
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
            // disableEndian is called on srcBuf before the version check. Apart from this call,
            // load reads exactly as unpack does.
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

            iRet = srcBuf.readInt32(ref this.iMinBuyCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iMaxBuyCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iBuyMoneyValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iBuyMopUpCount);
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
            // The string is filled whatever the inner call returned, so after a failed print it
            // holds the fields printed before the failure.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // "{0:d}" prints each integer in plain decimal after its bracketed name, so -3 appears
            // as -3. The four prints run in field order and stop at the first error.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMinBuyCount]", "{0:d}", iMinBuyCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxBuyCount]", "{0:d}", iMaxBuyCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyMoneyValue]", "{0:d}", iBuyMoneyValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyMopUpCount]", "{0:d}", iBuyMopUpCount);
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
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, without reading srcBuf or setting
            // sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
