/*
 * Stores two 32-bit integers, iLevelMin and iLevelMax, and one float, fDamageMulAdd, and converts
 * them to and from bytes with the tsf4g TDR buffer classes. The byte[] entry points check the
 * array, wrap it in a TdrWriteBuf or TdrReadBuf and call the buffer overloads. Those overloads
 * clamp the cut version, then write or read the three fields in order and stop at the first
 * failure. load adds a disableEndian call on the read buffer before doing the same reads as
 * unpack. visualize turns the values into labelled text.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
    public class QMMonsterLevelDamageMulConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// The layout order is iLevelMin, iLevelMax, then fDamageMulAdd. The two integers take the
        /// first 8 bytes, so the float starts at offset 8.
        /// </summary>
        public int iLevelMin;
        public int iLevelMax;
        /// <summary>
        /// This field uses writeFloat and readFloat instead of the Int32 calls, and "{0:g}" instead
        /// of "{0:d}" when visualized.
        /// </summary>
        public float fDamageMulAdd;

        public QMMonsterLevelDamageMulConfig()
        {
        }

        /// <summary>
        /// Both versions are 1, so every cutVer is clamped to 1 and the full three-field record is
        /// always used.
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
            // A null array, an empty array, or a size greater than the array length fails here.
            // For example, size 12 passes on a 12-byte array and size 13 does not.
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // buffer and usedSize change only when pack succeeds; otherwise the caller's values
            // stay as passed.
            if((int)TdrError.ErrorType.TDR_NO_ERROR == (int)iRet)
            {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
            }				

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            // A cutVer of 0 means the current version, and so does any value above it. Both 0 and
            // 3 become 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt32(this.iLevelMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iLevelMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // If the float write fails, both integers are already in destBuf and the error is
            // returned as is.
            iRet = destBuf.writeFloat(this.fDamageMulAdd);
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
			// usedSize is set from the read buffer whether or not unpack succeeded.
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

            iRet = srcBuf.readInt32(ref this.iLevelMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iLevelMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // If this read fails, iLevelMin and iLevelMax already hold the new values while
            // fDamageMulAdd keeps its old one.
            iRet = srcBuf.readFloat(ref this.fDamageMulAdd);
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
            // The call runs before the version check and is the only difference from unpack.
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

            iRet = srcBuf.readInt32(ref this.iLevelMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iLevelMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readFloat(ref this.fDamageMulAdd);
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
            // The text is returned even after a failed print and then holds the fields printed
            // before it.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelMin]", "{0:d}", iLevelMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelMax]", "{0:d}", iLevelMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // "{0:g}" is the general numeric format, so 1.5 prints as 1.5, while very large or
            // very small values switch to exponent form.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fDamageMulAdd]", "{0:g}", fDamageMulAdd);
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
			// Validates the array like the other wrappers, then passes on the result of the
			// overload below.
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);	            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always TDR_ERR_HAVE_NOT_SET_SIZEINFO: srcBuf is not read and sizeInfo is left
            // unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
