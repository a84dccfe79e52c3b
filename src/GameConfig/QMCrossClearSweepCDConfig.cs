/*
 * Holds three integers for one clear-sweep-cooldown cost row and converts them to and from a TDR
 * byte buffer or printable text. The byte[] entry points check the array, wrap it in a reader or
 * writer, and pass it to the overload that does the work. That overload handles iIClearTimes,
 * iICostType and iICostAmt in that order. Packed data reads back correctly only if pack, unpack
 * and load keep that order in step. Each method returns a TdrError code and stops at the first
 * code that is not TDR_NO_ERROR.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
    public class QMCrossClearSweepCDConfig: tsf4g_csharp_interface
    {
        public   QMCrossClearSweepCDConfig()
        {
            }
                    
        public   Int32 iIClearTimes;
        public   Int32 iICostType;
        public   Int32 iICostAmt;

        /// <summary>
        /// Both constants are 1, leaving a single layout version, so cutVer cannot select a smaller
        /// set of fields here.
        /// </summary>
        public  static readonly UInt32 BASEVERSION = (uint)1;
        public  static readonly UInt32 CURRVERSION = (uint)1;
        public  TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }

        /// <summary>
        /// Rejects a null or zero-length array, or a size larger than the array, before any
        /// writing. On an error, buffer and usedSize are left as the caller passed them.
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

            // Normalises the requested version. For example, cutVer 0 or 3 becomes 1, the only
            // supported version.
            if (cutVer == 0 || cutVer > CURRVERSION)
                cutVer = CURRVERSION;

            // After normalisation cutVer equals CURRVERSION, so this check returns early only if
            // BASEVERSION is set higher than CURRVERSION.
            if (cutVer < BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            // Performs three 32-bit writes in sequence. A failure on iICostType, for example,
            // leaves iIClearTimes already written in the buffer.
            ret = destBuf.writeInt32(iIClearTimes);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = destBuf.writeInt32(iICostType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = destBuf.writeInt32(iICostAmt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        /// <summary>
        /// Unlike pack, this copies the reader's used size to usedSize once the argument checks
        /// pass, even after a failed read.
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
        /// Decoding writes straight into the fields of this instance, so a failed call can leave a
        /// mix of new and old values.
        /// </summary>
        public TdrError.ErrorType unpack(ref  TdrReadBuf srcBuf,UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
                cutVer = CURRVERSION;

            if (cutVer < BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            ret = srcBuf.readInt32(ref this.iIClearTimes);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref this.iICostType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref this.iICostAmt);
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

            // disableEndian is applied to the caller's reader before reading. Because the reader
            // is passed by ref, whatever state this changes stays on the caller's reader after
            // return.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
                cutVer = CURRVERSION;

            if( cutVer < BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            ret = srcBuf.readInt32(ref this.iIClearTimes);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref this.iICostType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref this.iICostAmt);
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
        /// Prints each field as its own entry with decimal formatting. The indent and separator go
        /// unchanged to every TdrBufUtil.printVariable call.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iIClearTimes]", "{0:d}",  iIClearTimes);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iICostType]", "{0:d}",  iICostType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iICostAmt]", "{0:d}",  iICostAmt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        /// <summary>
        /// Checks only the array length and size before building a reader, then defers to the
        /// overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call without touching sizeInfo or the
        /// reader.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
