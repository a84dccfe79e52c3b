/*
 * Holds three leading Int32 values, a fixed array of four QMFixedItemConfig elements and a
 * trailing Int32, and converts them to and from a binary buffer and readable text. pack and unpack
 * store only the first iIItemNum elements, after rejecting a count below 0 or above 4, so where
 * iILowScore sits depends on that count. load instead always reads four element records and checks
 * no count. Each element is handled by its own pack, unpack, load or visualize on the same buffer,
 * so element records sit inline between the count and iILowScore.
 */
using System;

namespace GameConfig
{
    /// <summary>
    /// Implements tsf4g_csharp_interface. astStItems is public, but pack and unpack expect it to
    /// hold at least iIItemNum non-null entries, and load expects four.
    /// </summary>
    public class SQMQualifyingLevelConfig: tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills all four slots so that pack, unpack and load can call into any element up to index
        /// 3 at once; the 4 here matches the count limit and the fixed loop in load.
        /// </summary>
        public SQMQualifyingLevelConfig()
        {
            astStItems = new GameConfig.QMFixedItemConfig[4];
            for (int i = 0; i < 4; ++i )
            {
                astStItems[i] = new GameConfig.QMFixedItemConfig();
            }
        }

        public static readonly System.UInt32 BASEVERSION = (System.UInt32)1;

        public static readonly System.UInt32 CURRVERSION = (System.UInt32)1;

        /// <summary>
        /// Returns TDR_NO_ERROR without touching the fields or the elements.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Byte-array pack with the same array checks as the other entry points; buffer and
        /// usedSize change only when every step succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }

        /// <summary>
        /// Layout: iILevel, iINeedScore, iIItemNum, then iIItemNum element records, then
        /// iILowScore. With iIItemNum 2 that is three Int32 values, elements 0 and 1, and one final
        /// Int32; elements 2 and 3 are not written.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, System.UInt32 cutVer)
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
                System.Int32 stTdrNumberTmp = iILevel;
                ret = destBuf.writeInt32(stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {
                System.Int32 stTdrNumberTmp = iINeedScore;
                ret = destBuf.writeInt32(stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {
                // The count is written before it is checked, so a rejected count still leaves
                // three values in destBuf, although the byte-array wrapper then keeps the caller's
                // buffer and usedSize unchanged.
                System.Int32 stTdrNumberTmp = iIItemNum;
                ret = destBuf.writeInt32(stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            if (0 > iIItemNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            // The upper limit equals the array length; a count of 5 returns
            // TDR_ERR_REFER_SURPASS_COUNT before any element is packed.
            if (4 < iIItemNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < iIItemNum; ++i)
            {
                // Each element writes into the same destBuf right after the previous one and
                // receives the already clamped cutVer.
                ret = astStItems[i].pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            {
                // Written after the elements, so its offset moves with the count: it follows the
                // last packed element rather than a fixed slot.
                System.Int32 stTdrNumberTmp = iILowScore;
                ret = destBuf.writeInt32(stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            return ret;
        }

        /// <summary>
        /// Byte-array unpack; usedSize is set from the read buffer even when unpack fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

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
                System.Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iILevel = stTdrNumberTmp;
            }

            {
                System.Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iINeedScore = stTdrNumberTmp;
            }

            {
                System.Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                // Assigned before the range checks below, so a rejected count still replaces the
                // old iIItemNum.
                iIItemNum = stTdrNumberTmp;
            }

            if (0 > iIItemNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (4 < iIItemNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Only the first iIItemNum elements are refilled; with a count of 1, elements 1 to 3
            // keep whatever they held before.
            for (int i = 0; i < iIItemNum; i++)
            {
                ret = astStItems[i].unpack(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            {
                // Read after the elements, matching where pack placed it.
                System.Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iILowScore = stTdrNumberTmp;
            }

            return ret;
        }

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
        /// Like unpack, it reads iILevel, iINeedScore and iIItemNum first, but it calls
        /// disableEndian on srcBuf beforehand and does no range check on the count.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, System.UInt32 cutVer)
        {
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
                Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iILevel = stTdrNumberTmp;
            }

            {
                Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iINeedScore = stTdrNumberTmp;
            }

            {
                Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iIItemNum = stTdrNumberTmp;
            }

            // Always loads four element records whatever iIItemNum says, so the load layout has a
            // fixed size. With iIItemNum 2, four records are still read before iILowScore.
            for (int i = 0; i < 4; ++i)
            {
                ret = astStItems[i].load(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {
                Int32 stTdrNumberTmp = 0;
                ret = srcBuf.readInt32(ref stTdrNumberTmp);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                iILowScore = stTdrNumberTmp;
            }

            return ret;

        }

        /// <summary>
        /// Returns the text printed so far through buffer even if a field or an element fails to
        /// print.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, Char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return ret;

        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, Char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iILevel]", "{0:d}", iILevel);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iINeedScore]", "{0:d}", iINeedScore);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIItemNum]", "{0:d}", iIItemNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Same count checks as pack, made after the count has already been printed, so a bad
            // count leaves the first three entries in destBuf.
            if (0 > iIItemNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (4 < iIItemNum)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < iIItemNum; ++i)
            {
                // A null slot is skipped without an error.
                if (null == astStItems[i])
                {
                    continue;
                }

                // Passes the array label together with the index i before the element prints its
                // own fields.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStItems]", i, true);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                // A negative indent is passed to the elements unchanged; otherwise they print one
                // level deeper, so indent 2 becomes 3.
                if (0 > indent)
                {
                    ret = astStItems[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = astStItems[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iILowScore]", "{0:d}", iILowScore);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Checks only for an empty array or a size past the array's end, then returns the fixed
        /// result of the overload below.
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
        /// Always TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is left untouched.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref System.UInt32 sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        public Int32 iILevel;
        public Int32 iINeedScore;
        /// <summary>
        /// Number of entries in astStItems that pack, unpack and visualize handle; they reject any
        /// value outside 0 to 4.
        /// </summary>
        public Int32 iIItemNum;
        /// <summary>
        /// Four slots from the constructor; only the first iIItemNum go through pack and unpack,
        /// while load reads all four.
        /// </summary>
        public GameConfig.QMFixedItemConfig[] astStItems;
        /// <summary>
        /// Serialized last, after the element records.
        /// </summary>
        public Int32 iILowScore;
    };
}
