/*
 * Holds four integers for one cross-purchase pricing row and moves them between memory, a byte
 * buffer and readable text through the tsf4g TDR buffer classes. Each byte[] overload checks the
 * array, wraps it in a TdrWriteBuf or TdrReadBuf, and hands off to the matching buffer overload.
 * That overload writes or reads the fields in the fixed order iIBuyCountMin, iIBuyCountMax,
 * iIPrice, iITimes. pack, unpack and load must keep that same order, or data passed between them
 * lands in the wrong fields. Every step returns a TdrError code, and the first failure ends the
 * call.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
    public class QMCrossBuyTimesConfig: tsf4g_csharp_interface
    {
        public   QMCrossBuyTimesConfig()
        {
            }
                    
        public   Int32 iIBuyCountMin;
        public   Int32 iIBuyCountMax;
        public   Int32 iIPrice;
        public   Int32 iITimes;

        /// <summary>
        /// Both versions are 1, so every cutVer argument resolves to 1 and no field depends on the
        /// version.
        /// </summary>
        public  static readonly UInt32 BASEVERSION = (uint)1;
        public  static readonly UInt32 CURRVERSION = (uint)1;
        public  TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }

        /// <summary>
        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array, or when size is
        /// larger than the array. buffer and usedSize are assigned only when packing succeeds, so
        /// on failure the caller's usedSize keeps its old value.
        /// </summary>
        public  TdrError.ErrorType pack(ref  byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType ret = pack(ref destBuf, cutVer);

            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                   buffer = destBuf.getBeginPtr();
                   usedSize = destBuf.getUsedSize();
             }

            return ret;
        }

        public  TdrError.ErrorType pack(ref  TdrWriteBuf destBuf,UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one above CURRVERSION, means the current version. For example, 0
            // and 7 both become 1 here, and 1 stays 1.
            if (cutVer == 0 || cutVer > CURRVERSION)
                cutVer = CURRVERSION;

            // Because BASEVERSION equals CURRVERSION, the value normalised above is always 1, so
            // this return can only fire if the two constants are changed to differ.
            if (cutVer < BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            // Writes each field as a 32-bit integer in fixed order and stops at the first write
            // error. Fields written before the error may already be in the buffer.
            ret = destBuf.writeInt32(iIBuyCountMin);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = destBuf.writeInt32(iIBuyCountMax);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = destBuf.writeInt32(iIPrice);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = destBuf.writeInt32(iITimes);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        /// <summary>
        /// Uses the same argument checks as pack, but usedSize is taken from the reader even when
        /// decoding fails.
        /// </summary>
        public  TdrError.ErrorType unpack(ref  byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// Reads the fields into this instance in the order pack writes them. A failure part way
        /// leaves the fields read so far overwritten and the later ones unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref  TdrReadBuf srcBuf,UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
                cutVer = CURRVERSION;

            if (cutVer < BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            ret = srcBuf.readInt32(ref this.iIBuyCountMin);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref this.iIBuyCountMax);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref this.iIPrice);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref this.iITimes);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        public  TdrError.ErrorType load(ref  byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        public  TdrError.ErrorType load(ref  TdrReadBuf srcBuf, UInt32 cutVer)
        {

            // Calls disableEndian on the reader before any read. In this class, that call is the
            // only step that separates load from unpack.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
                cutVer = CURRVERSION;

            if( cutVer < BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            ret = srcBuf.readInt32(ref this.iIBuyCountMin);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref this.iIBuyCountMax);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref this.iIPrice);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref this.iITimes);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return ret;
        }

        /// <summary>
        /// Emits one entry per field through TdrBufUtil.printVariable, with a bracketed name and
        /// decimal format. The string overload above builds a fresh TdrVisualBuf, calls this
        /// method, and returns its text even if a print step failed.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iIBuyCountMin]", "{0:d}",  iIBuyCountMin);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iIBuyCountMax]", "{0:d}",  iIBuyCountMax);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iIPrice]", "{0:d}",  iIPrice);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iITimes]", "{0:d}",  iITimes);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched. The byte[]
        /// overload above therefore yields the same code once its buffer checks pass.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
