/*
 * Holds one cost record of six Int32 fields and copies it between the object and TDR buffers. pack
 * writes iICostID, iICostType, iIPropID, iIPropNum, iIScoreCostID and iIScoreRate in that order,
 * while unpack and load read them back in the same order into the same fields. visualize turns the
 * fields into indented text lines through TdrBufUtil.printVariable. The byte[] and string
 * overloads only check or create a buffer and then delegate, so all real work sits in the buffer
 * overloads. No step checks field values, and each method stops at the first error code returned
 * by the buffer or printer.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
    /**************************************************************/
    // SQMTailorRewardCostConfig
    /**************************************************************/
    public class SQMTailorRewardCostConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Six Int32 values, serialized in exactly this declaration order by pack, unpack and load.
        /// No method here checks their ranges or how they relate to each other.
        /// </summary>
        public int iICostID;
        public int iICostType;
        public int iIPropID;
        public int iIPropNum;
        public int iIScoreCostID;
        public int iIScoreRate;

        /*
        * 版本信息
        * 基础版本为1: 打包版本为: -V 1
        * 当前版本为1: 打包版本为: -V 1
        */
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// cutVer is clamped into BASEVERSION..CURRVERSION; with both at 1, the only version ever
        /// used is 1.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Leaves all six fields at their default value of 0.
        /// </summary>
        public SQMTailorRewardCostConfig()
        {
        }

        /* 设置如何初始化数据 */
        public TdrError.ErrorType construct()
        {
            // Initializes nothing: returns success and changes no field.
            TdrError.ErrorType       iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /* 将本数据结构的内容打包到外存中 */
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null array, an empty array, or a size larger than the array each return
            // TDR_ERR_INVALID_BUFFER_PARAMETER before a TdrWriteBuf is made.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf beginBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref beginBuf, cutVer);
            // On any non-zero error code, the caller's buffer reference and usedSize are left as
            // they were.
            if (0 == (int)iRet)
            {
                buffer = beginBuf.getBeginPtr();
                usedSize = beginBuf.getUsedSize();
            }

            return iRet;
        }

        /* 将本数据结构的内容打包到外存中 */
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Example: a caller passing cutVer 3 gets the same output as cutVer 1, since 3 exceeds
            // CURRVERSION.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // Can only trigger if BASEVERSION is set above the clamped cutVer.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            /* iICostID */
            iRet = destBuf.writeInt32(iICostID);

            // Each write result is checked before the next write. A failure on iIPropNum, for
            // example, leaves iICostID, iICostType and iIPropID already in destBuf.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iICostType */
            iRet = destBuf.writeInt32(iICostType);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIPropID */
            iRet = destBuf.writeInt32(iIPropID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIPropNum */
            iRet = destBuf.writeInt32(iIPropNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIScoreCostID */
            iRet = destBuf.writeInt32(iIScoreCostID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIScoreRate */
            iRet = destBuf.writeInt32(iIScoreRate);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Reached only when all six writes succeed, so iRet is TDR_NO_ERROR here.
            return iRet;
        }

        /* 从外存解包到本数据结构 */
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same array and size checks as pack, applied before a TdrReadBuf is created.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf beginBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref beginBuf, cutVer);
            // usedSize is filled from the read buffer whatever unpack returned.
            usedSize = beginBuf.getUsedSize();

            return iRet;
        }

        /* 从外存解包到本数据结构 */
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The version check happens before any read, so a rejected cutVer consumes nothing
            // from srcBuf.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            /* iICostID */
            iRet = srcBuf.readInt32(ref iICostID);

            // A failed read returns immediately. Fields before it already hold the new data, and
            // later fields keep their old values.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iICostType */
            iRet = srcBuf.readInt32(ref iICostType);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIPropID */
            iRet = srcBuf.readInt32(ref iIPropID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIPropNum */
            iRet = srcBuf.readInt32(ref iIPropNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIScoreCostID */
            iRet = srcBuf.readInt32(ref iIScoreCostID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIScoreRate */
            iRet = srcBuf.readInt32(ref iIScoreRate);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /* 从文件load到数据结构 */
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf beginBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref beginBuf, cutVer);
            // As with unpack, usedSize is set here even when load fails.
            usedSize = beginBuf.getUsedSize();

            return iRet;
        }

        /* 从文件load到数据结构 */
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Calls disableEndian on srcBuf before reading; this is the one step load has that
            // unpack lacks. The read order is the same.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            /* iICostID */
            iRet = srcBuf.readInt32(ref iICostID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iICostType */
            iRet = srcBuf.readInt32(ref iICostType);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIPropID */
            iRet = srcBuf.readInt32(ref iIPropID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIPropNum */
            iRet = srcBuf.readInt32(ref iIPropNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIScoreCostID */
            iRet = srcBuf.readInt32(ref iIScoreCostID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIScoreRate */
            iRet = srcBuf.readInt32(ref iIScoreRate);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Returned only after all six reads succeed.
            return iRet;
        }

        /* 将数据结构的内容可视化输出 不带文件头*/
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Output goes to a fresh TdrVisualBuf and is copied to buffer even if a print failed.
            TdrVisualBuf beginBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref beginBuf, indent, separator);
            buffer = beginBuf.getVisualBuf();

            return iRet;
        }

        /* 将数据结构的内容可视化输出 不带文件头*/
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            // Fields are printed in pack order, each as its bracketed name with a {0:d} decimal
            // value. The first failing print ends the method with that error.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            /* iICostID */
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICostID]", "{0:d}", new object[] { iICostID });

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iICostType */
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICostType]", "{0:d}", new object[] { iICostType });

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIPropID */
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPropID]", "{0:d}", new object[] { iIPropID });

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIPropNum */
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPropNum]", "{0:d}", new object[] { iIPropNum });

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIScoreCostID */
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIScoreCostID]", "{0:d}", new object[] { iIScoreCostID });

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIScoreRate */
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIScoreRate]", "{0:d}", new object[] { iIScoreRate });

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /* 得到存储该结构体所需的sizeinfo的大小*/
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks the array length and size, builds a read buffer, and hands it to the overload
            // below, whose result is returned unchanged.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf beginBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(beginBuf, ref sizeInfo);

            return iRet;
        }

        /* 得到存储该结构体所需的sizeinfo的大小*/
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO in every case, without reading srcBuf or
            // setting sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }


}
