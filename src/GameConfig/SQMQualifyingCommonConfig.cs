/*
 * Holds seventeen Int32 values and converts them to and from a binary buffer through the
 * tsf4g_tdr_csharp library, and to readable text. Each byte-array overload of pack, unpack and
 * load checks the array, wraps it in a TdrWriteBuf or TdrReadBuf and passes it to the buffer
 * overload. That overload clamps the requested version, then writes or reads the fields one at a
 * time in a single fixed order. pack, unpack, load and visualize all use that order, so a field
 * moved or added in one of them must be moved or added in all four. Every step stops at the first
 * error code that is not TDR_NO_ERROR and returns it.
 */
using System;

namespace GameConfig
{
    /// <summary>
    /// Implements tsf4g_csharp_interface with public fields and no checks on their values, so any
    /// Int32, negatives included, is written and read back unchanged.
    /// </summary>
    public class SQMQualifyingCommonConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates nothing, so every field starts at the Int32 default of zero until unpack, load
        /// or the caller sets it.
        /// </summary>
        public SQMQualifyingCommonConfig() 
        {
        }

        /// <summary>
        /// Lowest version the buffer overloads accept after clamping; a request that ends up below
        /// it returns TDR_ERR_CUTVER_TOO_SMALL.
        /// </summary>
        public static readonly System.UInt32 BASEVERSION = (System.UInt32)1;

        /// <summary>
        /// Version used when the caller passes 0 or any number above it; with both constants at 1,
        /// a request of 0 or 7 is treated as 1.
        /// </summary>
        public static readonly System.UInt32 CURRVERSION = (System.UInt32)1;

        /// <summary>
        /// Returns TDR_NO_ERROR without touching any field, so calling it does not reset values
        /// left by an earlier unpack or load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Byte-array entry point for pack. On success the caller's buffer reference and usedSize
        /// reflect what the write buffer holds; on any error both are left as the caller passed
        /// them.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null array, an empty array, or a size larger than the array. For example,
            // size 80 with a 64-byte array fails here before any field is written, while size 0
            // with a non-empty array passes this check.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // Taken from destBuf rather than kept as the original array, so the caller ends up
                // with whatever array the write buffer reports as its start.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }

        /// <summary>
        /// Writes the seventeen fields as Int32 values in declaration order, the same order unpack
        /// and load read them. If a write fails, values already written stay in destBuf and the
        /// error is returned at once. cutVer is clamped and checked but is not used again, because
        /// every field is written for the only version there is.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, System.UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 means the current version, and one above CURRVERSION is lowered to it,
            // so 0, 1 and 2 all pack as version 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            // Checked after the clamp, so it compares the effective version, not the raw argument,
            // with BASEVERSION.
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            {
                // First value in the layout. Each following block writes the next field and
                // returns the library error as soon as a write fails, so a failing write cuts the
                // output at that field.
                System.Int32 stTdrNumberTmp = iIFightTimes;
                ret = destBuf.writeInt32(stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {
                System.Int32 stTdrNumberTmp = iIRefreshCostType;
                ret = destBuf.writeInt32(stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {
                System.Int32 stTdrNumberTmp = iIRefreshCostNum;
                ret = destBuf.writeInt32(stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {
                System.Int32 stTdrNumberTmp = iIRefreshCD;
                ret = destBuf.writeInt32(stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {
                // Fifth value. This block and the blocks before it must stay in this order so that
                // unpack and load assign each value to the same field.
                System.Int32 stTdrNumberTmp = iIFightCD;
                ret = destBuf.writeInt32(stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {
                // Values six and seven, iIResetCostType and iIResetCostNum, come after iIFightCD
                // and before the rank pair.
                System.Int32 stTdrNumberTmp = iIResetCostType;
                ret = destBuf.writeInt32(stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {
                System.Int32 stTdrNumberTmp = iIResetCostNum;
                ret = destBuf.writeInt32(stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {
                // iIRankMin and iIRankMax are written as two independent values. pack never
                // compares them, so a minimum larger than the maximum is stored as given.
                System.Int32 stTdrNumberTmp = iIRankMin;
                ret = destBuf.writeInt32(stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {
                System.Int32 stTdrNumberTmp = iIRankMax;
                ret = destBuf.writeInt32(stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {
                // Values ten to thirteen are the four iIAtkParam fields, followed by the four
                // iIDefParam fields as values fourteen to seventeen.
                System.Int32 stTdrNumberTmp = iIAtkParam1;
                ret = destBuf.writeInt32(stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {
                System.Int32 stTdrNumberTmp = iIAtkParam2;
                ret = destBuf.writeInt32(stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {
                System.Int32 stTdrNumberTmp = iIAtkParam3;
                ret = destBuf.writeInt32(stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {
                System.Int32 stTdrNumberTmp = iIAtkParam4;
                ret = destBuf.writeInt32(stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {
                System.Int32 stTdrNumberTmp = iIDefParam1;
                ret = destBuf.writeInt32(stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {
                System.Int32 stTdrNumberTmp = iIDefParam2;
                ret = destBuf.writeInt32(stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {
                System.Int32 stTdrNumberTmp = iIDefParam3;
                ret = destBuf.writeInt32(stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {
                System.Int32 stTdrNumberTmp = iIDefParam4;
                ret = destBuf.writeInt32(stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            // Reached only when all seventeen writes returned TDR_NO_ERROR, so ret holds that
            // value here.
            return ret;
        }

        /// <summary>
        /// Byte-array entry point for unpack with the same array checks as pack; unlike pack it
        /// never replaces the caller's array reference.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            // Set whether or not unpack succeeded, so after a failure usedSize reports the read
            // buffer's used size at the point reading stopped.
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// Reads seventeen Int32 values in the order pack wrote them and assigns each to its field.
        /// A failed read returns at once, leaving earlier fields updated and later ones holding
        /// their previous values. Unlike load, it does not call disableEndian on srcBuf.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, System.UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            {
                // Starts at 0 and is copied into the field only after a successful read, so a
                // field is never set from a failed read.
                System.Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIFightTimes = stTdrNumberTmp;
            }

            {
                System.Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIRefreshCostType = stTdrNumberTmp;
            }

            {
                System.Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIRefreshCostNum = stTdrNumberTmp;
            }

            {
                System.Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIRefreshCD = stTdrNumberTmp;
            }

            {
                System.Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIFightCD = stTdrNumberTmp;
            }

            {
                System.Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIResetCostType = stTdrNumberTmp;
            }

            {
                System.Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIResetCostNum = stTdrNumberTmp;
            }

            {
                // Read into iIRankMin and then iIRankMax with no range or ordering check, exactly
                // as pack wrote them.
                System.Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIRankMin = stTdrNumberTmp;
            }

            {
                System.Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIRankMax = stTdrNumberTmp;
            }

            {
                System.Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIAtkParam1 = stTdrNumberTmp;
            }

            {
                System.Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIAtkParam2 = stTdrNumberTmp;
            }

            {
                System.Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIAtkParam3 = stTdrNumberTmp;
            }

            {
                System.Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIAtkParam4 = stTdrNumberTmp;
            }

            {
                System.Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIDefParam1 = stTdrNumberTmp;
            }

            {
                System.Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIDefParam2 = stTdrNumberTmp;
            }

            {
                System.Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIDefParam3 = stTdrNumberTmp;
            }

            {
                System.Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIDefParam4 = stTdrNumberTmp;
            }

            // When all seventeen reads succeed, every field holds data from srcBuf and ret is
            // TDR_NO_ERROR.
            return ret;
        }

        /// <summary>
        /// Same array checks and usedSize reporting as the byte-array unpack, but passes the buffer
        /// to load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;

        }

        /// <summary>
        /// Same field order and error handling as unpack. The difference is the disableEndian call
        /// on srcBuf, made before anything else, including the version check.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, System.UInt32 cutVer)
        {
            // srcBuf is passed by ref, so whatever this call sets on the read buffer is set on the
            // caller's buffer, even when load later returns an error.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            {
                // Declared as Int32 here and as System.Int32 in unpack; both name the same type,
                // so the reads match.
                Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIFightTimes = stTdrNumberTmp;
            }

            {
                Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIRefreshCostType = stTdrNumberTmp;
            }

            {
                Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIRefreshCostNum = stTdrNumberTmp;
            }

            {
                Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIRefreshCD = stTdrNumberTmp;
            }

            {
                Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIFightCD = stTdrNumberTmp;
            }

            {
                Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIResetCostType = stTdrNumberTmp;
            }

            {
                Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIResetCostNum = stTdrNumberTmp;
            }

            {
                Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIRankMin = stTdrNumberTmp;
            }

            {
                Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIRankMax = stTdrNumberTmp;
            }

            {
                Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIAtkParam1 = stTdrNumberTmp;
            }

            {
                Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIAtkParam2 = stTdrNumberTmp;
            }

            {
                Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIAtkParam3 = stTdrNumberTmp;
            }

            {
                Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIAtkParam4 = stTdrNumberTmp;
            }

            {
                Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIDefParam1 = stTdrNumberTmp;
            }

            {
                Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIDefParam2 = stTdrNumberTmp;
            }

            {
                Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIDefParam3 = stTdrNumberTmp;
            }

            {
                Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIDefParam4 = stTdrNumberTmp;
            }

            return ret;
        }

        /// <summary>
        /// Builds text in a new TdrVisualBuf and returns it through buffer even when an error stops
        /// printing, so a failed call can still return partial text.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, Char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return ret;
        }

        /// <summary>
        /// Prints one entry per field in the layout order, each labeled with the field name in
        /// brackets and formatted with "{0:d}" as a decimal integer. There is no version parameter,
        /// and the first failing print ends the output.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, Char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // indent and separator are passed unchanged to every entry, so all seventeen fields
            // print at the same indent.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIFightTimes]", "{0:d}", iIFightTimes);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRefreshCostType]", "{0:d}", iIRefreshCostType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRefreshCostNum]", "{0:d}", iIRefreshCostNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRefreshCD]", "{0:d}", iIRefreshCD);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIFightCD]", "{0:d}", iIFightCD);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIResetCostType]", "{0:d}", iIResetCostType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIResetCostNum]", "{0:d}", iIResetCostNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRankMin]", "{0:d}", iIRankMin);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRankMax]", "{0:d}", iIRankMax);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIAtkParam1]", "{0:d}", iIAtkParam1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIAtkParam2]", "{0:d}", iIAtkParam2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIAtkParam3]", "{0:d}", iIAtkParam3);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIAtkParam4]", "{0:d}", iIAtkParam4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDefParam1]", "{0:d}", iIDefParam1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDefParam2]", "{0:d}", iIDefParam2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDefParam3]", "{0:d}", iIDefParam3);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDefParam4]", "{0:d}", iIDefParam4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Byte-array entry point that checks only for an empty array or a size past the array's
        /// end before passing on. Its result comes from the overload below, which always returns
        /// the same value.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref System.UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and leaves sizeInfo as the caller
        /// passed it, so callers cannot get a size from this type.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref System.UInt32 sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        /// <summary>
        /// Seventeen public fields in layout order. Each takes one Int32 slot in the packed form
        /// and one entry in the visualize output.
        /// </summary>
        public Int32 iIFightTimes;
        public Int32 iIRefreshCostType;
        public Int32 iIRefreshCostNum;
        public Int32 iIRefreshCD;
        public Int32 iIFightCD;
        public Int32 iIResetCostType;
        public Int32 iIResetCostNum;
        /// <summary>
        /// Eighth value in the layout; nothing in this type ties it to iIRankMax on the next line.
        /// </summary>
        public Int32 iIRankMin;
        public Int32 iIRankMax;
        /// <summary>
        /// Tenth value. The four iIAtkParam fields are packed one after another, as are the four
        /// iIDefParam fields after them.
        /// </summary>
        public Int32 iIAtkParam1;
        public Int32 iIAtkParam2;
        public Int32 iIAtkParam3;
        public Int32 iIAtkParam4;
        /// <summary>
        /// Fourteenth value. iIDefParam4 is the seventeenth and last, so a field added after it is
        /// packed last only if pack, unpack, load and visualize each gain its block at their ends.
        /// </summary>
        public Int32 iIDefParam1;
        public Int32 iIDefParam2;
        public Int32 iIDefParam3;
        public Int32 iIDefParam4;
    };
}
