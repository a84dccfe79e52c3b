/*
 * Holds one pair of 32-bit integers, iAttributeType then iAttributeValue, and moves it between
 * memory and a byte buffer in that fixed order. The byte[] overloads of pack, unpack and load
 * check the array and size, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the buffer
 * overloads. QMBondConfig calls those buffer overloads directly for each slot of its
 * astAttributeList. Every step returns a TdrError.ErrorType and stops at the first code that is
 * not TDR_NO_ERROR, so a failed call can leave an earlier field already written or read. visualize
 * renders the same two fields as labelled text.
 */
using tsf4g_tdr_csharp;
namespace GameConfig
{
    public class BondAddAttributeItem : tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so the clamps in pack, unpack and load turn
        /// every cutVer into 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public int iAttributeType;
        public int iAttributeValue;
        public BondAddAttributeItem()
        {
        }
        /// <summary>
        /// construct leaves both fields as they are and always returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// The array is refused when it is empty or shorter than size. buffer and usedSize are
        /// replaced only when packing succeeds, so on an error the caller's usedSize is left
        /// untouched.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION: for example 0 becomes
            // 1 and 7 becomes 1, while 1 is kept.
            if(cutVer == 0 || BondAddAttributeItem.CURRVERSION < cutVer)
            {
                cutVer = BondAddAttributeItem.CURRVERSION;
            }
            if(BondAddAttributeItem.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // This field order is the byte order in the buffer and must match unpack and load,
            // which read iAttributeType first and iAttributeValue second; changing the order on
            // one side only would swap the two values on the other.
            iRet = destBuf.writeInt32(iAttributeType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iAttributeValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }


        /// <summary>
        /// usedSize is copied from the read buffer whether or not the unpack succeeded.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer == 0 || BondAddAttributeItem.CURRVERSION < cutVer)
            {
                cutVer = BondAddAttributeItem.CURRVERSION;
            }

            if(BondAddAttributeItem.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            // Each read writes straight into its field. If the second read fails, iAttributeType
            // already holds the new value while iAttributeValue keeps its old one.
            iRet = srcBuf.readInt32(ref iAttributeType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref iAttributeValue);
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

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// load reads the same two fields in the same order as unpack, but first calls
        /// disableEndian on the read buffer, a call unpack does not make. QMBondConfig.load calls
        /// this once for each of its five attribute slots.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer == 0 || BondAddAttributeItem.CURRVERSION < cutVer)
            {
                cutVer = BondAddAttributeItem.CURRVERSION;
            }

            if(BondAddAttributeItem.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            iRet = srcBuf.readInt32(ref iAttributeType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref iAttributeValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// The string overload builds a fresh TdrVisualBuf, fills it through the buffer overload,
        /// and copies out its text even when an error cut the output short.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {

            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // Each field is printed under its bracketed name with the "{0:d}" decimal format, at
            // the given indent and separator.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttributeType]", "{0:d}", iAttributeType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttributeValue]", "{0:d}", iAttributeValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Only the array and size are checked here. The overload it calls returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO whatever it is given, so sizeInfo is never set, and the
        /// best result is that error code.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {

            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input, without reading srcBuf or changing
        /// sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

}
