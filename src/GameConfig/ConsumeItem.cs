/*
 * Reads, writes and prints one three-integer cost record, always in the order iType, iId, iCount.
 * pack and unpack stop at the first failing field and return that error. load switches the read
 * buffer's byte order and then reuses unpack. The QMConfigRecord rows serialize their ConsumeItem
 * arrays by calling these methods on each element.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
    /// <summary>
    /// One cost of a table row (hero training, star, degree, up-to-orange, equipment refine):
    /// resource type, item id and count, three 32-bit integers on the wire in that order.
    /// </summary>
    public class ConsumeItem
    {
        public int iType;
        public int iId;
        public int iCount;

        /// <summary>
        /// Each write runs only if the one before succeeded, so a failure at iId leaves iType
        /// already written and iCount never written.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = destBuf.writeInt32(iType);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                iRet = destBuf.writeInt32(iId);
            }
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                iRet = destBuf.writeInt32(iCount);
            }
            return iRet;
        }

        /// <summary>
        /// If a read fails partway, the later fields keep whatever values they had before the call.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = srcBuf.readInt32(ref iType);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                iRet = srcBuf.readInt32(ref iId);
            }
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                iRet = srcBuf.readInt32(ref iCount);
            }
            return iRet;
        }

        /// <summary>Config files are stored in the machine's byte order.</summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // The byte order has to be switched before unpack runs; calling unpack directly would
            // read the same bytes in network order.
            srcBuf.disableEndian();
            return unpack(ref srcBuf, cutVer);
        }

        /// <summary>
        /// Prints three labelled decimal lines and stops at the first error from the print helper.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iId]", "{0:d}", iId);
            }
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", iCount);
            }
            return iRet;
        }
    }
}
