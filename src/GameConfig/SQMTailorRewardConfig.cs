/*
 * Holds a tailor level, a count iIRewardNum and a fixed 20-slot array of QMChestScoreConfig
 * entries, and copies them between the object and TDR buffers. pack and unpack handle the two
 * Int32 fields first and check that iIRewardNum lies in 0..20. They then pass the first
 * iIRewardNum entries to each entry's own pack or unpack, using the same buffer and the clamped
 * cutVer. load reads the two fields and then all 20 entries with no count check. visualize prints
 * the two fields and then each counted entry one indent level deeper. Every step returns the first
 * error it meets.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
    /**************************************************************/
    // SQMTailorRewardConfig
    /**************************************************************/
    public class SQMTailorRewardConfig : tsf4g_csharp_interface
    {
        public int iITailorLevel;
        /// <summary>
        /// iIRewardNum is the count of used entries in astAstChestScore. pack, unpack and visualize
        /// require it to be 0 to 20 and process only that many entries.
        /// </summary>
        public int iIRewardNum;
        /// <summary>
        /// Always allocated with 20 slots by the constructor. Slots at or above iIRewardNum are
        /// skipped by pack, unpack and visualize but are still read by load.
        /// </summary>
        public QMChestScoreConfig[] astAstChestScore;

        /* 各属性值的最大值, 注意用于string类型而言是其size的最大值. */
        public const int TDR_ELEM_NUM_astAstChestScore_MAX = 20;
        /*
        * 版本信息
        * 基础版本为1: 打包版本为: -V 1
        * 当前版本为1: 打包版本为: -V 1
        */
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Both version constants are 1, so the cutVer passed on to each entry is always 1 after
        /// clamping.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        public SQMTailorRewardConfig()
        {
            // Filling every slot here lets the per-entry loops call methods on astAstChestScore[i]
            // without a null test; only visualize checks for null.
            astAstChestScore = new QMChestScoreConfig[TDR_ELEM_NUM_astAstChestScore_MAX];
            for (int i = 0; i < TDR_ELEM_NUM_astAstChestScore_MAX; ++i)
            {
                astAstChestScore[i] = new QMChestScoreConfig();
            }
        }

        /* 设置如何初始化数据 */
        public TdrError.ErrorType construct()
        {
            // Returns success without touching the count or the array.
            TdrError.ErrorType       iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /* 将本数据结构的内容打包到外存中 */
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size beyond its length, before any write is
            // attempted.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf beginBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref beginBuf, cutVer);
            // buffer and usedSize are written back only when pack returned 0, the success value.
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

            // cutVer 0, or any value above 1, becomes 1. The clamped value, not the caller's, is
            // forwarded to every entry.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            /* iITailorLevel */
            iRet = destBuf.writeInt32(iITailorLevel);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIRewardNum */
            iRet = destBuf.writeInt32(iIRewardNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* 若计数值小于0, 则返回异常 */
            if (0 > iIRewardNum)
            {
                // The count is checked only after both Int32 fields have been written, so on this
                // error destBuf already holds iITailorLevel and iIRewardNum.
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            /* 若大于最大值，则返回异常 */
            if (TDR_ELEM_NUM_astAstChestScore_MAX < iIRewardNum)
            {
                // Example: iIRewardNum 21 returns TDR_ERR_REFER_SURPASS_COUNT, 20 packs every
                // entry, and 0 writes only the two Int32 fields.
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            /* 变长的数组，需要检查计数 */
            for (int i = 0; i < iIRewardNum; ++i)
            {
                // Entries are written back to back with no per-entry length or marker, so the
                // reader must use the same count to split them.
                iRet = astAstChestScore[i].pack(ref destBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /* 从外存解包到本数据结构 */
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf beginBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref beginBuf, cutVer);
            // usedSize is set on failure too, reporting where reading stopped.
            usedSize = beginBuf.getUsedSize();

            return iRet;
        }

        /* 从外存解包到本数据结构 */
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            /* iITailorLevel */
            iRet = srcBuf.readInt32(ref iITailorLevel);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIRewardNum */
            iRet = srcBuf.readInt32(ref iIRewardNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* 若计数值小于0, 则返回异常 */
            if (0 > iIRewardNum)
            {
                // The count comes from the data, so this range check is what keeps the loop below
                // within the 20-slot array.
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            /* 若大于最大值，则返回异常 */
            if (TDR_ELEM_NUM_astAstChestScore_MAX < iIRewardNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            /* 变长的数组，需要检查计数 */
            for (int i = 0; i < iIRewardNum; ++i)
            {
                // Slots from iIRewardNum to 19 are not read, so they keep the values from any
                // earlier unpack or load.
                iRet = astAstChestScore[i].unpack(ref srcBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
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
            usedSize = beginBuf.getUsedSize();

            return iRet;
        }

        /* 从文件load到数据结构 */
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is applied to srcBuf here, and again by each entry's load on the same
            // buffer.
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

            /* iITailorLevel */
            iRet = srcBuf.readInt32(ref iITailorLevel);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIRewardNum */
            iRet = srcBuf.readInt32(ref iIRewardNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* 变长的数组，需要检查分配空间是否够用 */
            for (int i = 0; i < TDR_ELEM_NUM_astAstChestScore_MAX; ++i)
            {
                // Unlike unpack, this loop reads all 20 entries whatever iIRewardNum holds, and
                // iIRewardNum is not range-checked. A full load therefore reads 2 + 20 × 6 = 122
                // Int32 values.
                iRet = astAstChestScore[i].load(ref srcBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /* 将数据结构的内容可视化输出 不带文件头*/
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf beginBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref beginBuf, indent, separator);
            // The collected text is returned in buffer even when printing failed partway.
            buffer = beginBuf.getVisualBuf();

            return iRet;
        }

        /* 将数据结构的内容可视化输出 不带文件头*/
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            /* iITailorLevel */
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iITailorLevel]", "{0:d}", new object[] { iITailorLevel });

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIRewardNum */
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRewardNum]", "{0:d}", new object[] { iIRewardNum });

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* 若计数值小于0, 则返回异常 */
            if (0 > iIRewardNum)
            {
                // These range checks come after the two Int32 fields are printed, so on error
                // those two lines are already in destBuf.
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            /* 若大于最大值，则返回异常 */
            if (TDR_ELEM_NUM_astAstChestScore_MAX < iIRewardNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            /* 变长的数组 */
            for (int i = 0; i < iIRewardNum; ++i)
            {
                // A null slot produces no output and does not stop the loop.
                if (null == astAstChestScore[i])
                {
                    continue;
                }
                // Prints an element header for index i; the entry's own fields follow at the
                // adjusted indent.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAstChestScore]", i, true);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }


                // A negative indent is forwarded unchanged; otherwise nested fields go one level
                // deeper. For example, indent 2 gives 3 for each entry.
                if (0 > indent)
                {
                    iRet = astAstChestScore[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astAstChestScore[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        /* 得到存储该结构体所需的sizeinfo的大小*/
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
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
            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }


}
