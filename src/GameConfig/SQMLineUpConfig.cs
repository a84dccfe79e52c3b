/*
 * Holds four 32-bit integers and moves them between raw bytes and the object through the TDR
 * library, and can also render them as text. The byte-array overloads of pack, unpack and load
 * check the array and wrap it, then delegate to the wrapper overloads, which write or read
 * iILineUpMin, iILineUpMax, iIInterSec and iILoginNumPreSec in that fixed order. No lengths or
 * tags are encoded, so every reader depends on that order alone. load is unpack preceded by a
 * disableEndian call on the buffer. Every method returns the first failing error code and skips
 * the remaining fields.
 */
using System;

using tsf4g_tdr_csharp;

namespace GameConfig
{
    public class SQMLineUpConfig : tsf4g_csharp_interface
    {
        public SQMLineUpConfig()
        {
        }
        /// <summary>
        /// Both version bounds are 1, so every cutVer is normalized to 1 and there is only one
        /// layout to encode.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Nothing needs building, since all four fields are value-type ints starting at 0; this
        /// always succeeds.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // A null or empty array, or a size beyond the array's length, is refused before any
            // wrapper is created; size may equal the length.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // Only a successful pack updates buffer and usedSize, so a failed call leaves the
            // caller's usedSize untouched.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 selects CURRVERSION, and larger values are clamped down, e.g. 3
            // becomes 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // cutVer is now in 1..CURRVERSION, and because BASEVERSION is 1 this return is not
            // reached with the current constants.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The write order below defines the byte layout: four consecutive ints, the first
            // being iILineUpMin; unpack and load must read in this same sequence.
            iRet = destBuf.writeInt32(iILineUpMin);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iILineUpMax);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iIInterSec);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iILoginNumPreSec);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The read wrapper covers only the first size bytes of the array.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is assigned whether or not unpacking succeeded, reporting how far reading
            // had advanced when it stopped.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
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

            // If a read fails partway, fields already read keep their new values and later fields
            // keep their old ones.
            iRet = srcBuf.readInt32(ref iILineUpMin);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iILineUpMax);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iIInterSec);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iILoginNumPreSec);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Switching off endian handling is what separates load from unpack; it is not restored
            // here, so the setting remains on the caller's srcBuf.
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

            // The same four-field order as unpack; a change to one of these sequences must be made
            // in all of them.
            iRet = srcBuf.readInt32(ref iILineUpMin);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iILineUpMax);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iIInterSec);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iILoginNumPreSec);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The dump text is handed back even on failure, holding every field printed before the
            // error.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
                TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                // Each field is written with its bracketed name and the "{0:d}" integer format;
                // printing stops at the first error.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iILineUpMin]", "{0:d}", iILineUpMin);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iILineUpMax]", "{0:d}", iILineUpMax);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIInterSec]", "{0:d}", iIInterSec);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iILoginNumPreSec]", "{0:d}", iILoginNumPreSec);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

             return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // The reader built here only feeds the overload below, which does not inspect it.
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // With no size field in this layout, the result is always HAVE_NOT_SET_SIZEINFO and
            // sizeInfo is left as passed in.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        /// <summary>
        /// These four ints are the entire serialized content, in this order.
        /// </summary>
        public int iILineUpMin;
        public int iILineUpMax;
        public int iIInterSec;
        public int iILoginNumPreSec;

    }
}
