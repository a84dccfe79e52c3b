/*
 * Holds one chest-score entry of six Int32 fields and copies it between the object and TDR
 * buffers. pack writes the fields to a TdrWriteBuf in a fixed order, and unpack and load read them
 * back from a TdrReadBuf in that same order. visualize prints each field as a labelled decimal
 * line. Each byte[] or string overload checks or creates the buffer, then calls the buffer
 * overload that does the work. Every method stops at the first error code it meets and returns it,
 * without undoing earlier writes or reads. SQMTailorRewardConfig keeps an array of these entries
 * and calls their pack, unpack, load and visualize one entry at a time.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
    /**************************************************************/
    // QMChestScoreConfig
    /**************************************************************/
    public class QMChestScoreConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Six Int32 values with no range checks anywhere in this class. Their order in the data is
        /// set by pack, unpack and load, which all use the order iIRewardScore, iIRewardID,
        /// iILuckyValue, iIBoolenLucky, iILuckyDropValue, iILuckyID.
        /// </summary>
        public int iIRewardScore;
        public int iIRewardID;
        public int iILuckyValue;
        public int iIBoolenLucky;
        public int iILuckyDropValue;
        public int iILuckyID;

        /*
        * 版本信息
        * 基础版本为1: 打包版本为: -V 1
        * 当前版本为1: 打包版本为: -V 1
        */
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Bounds for cutVer: a request of 0 or above CURRVERSION is clamped to CURRVERSION, and
        /// anything below BASEVERSION is rejected.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// All fields start at 0 from default initialization; nothing else is set up.
        /// </summary>
        public QMChestScoreConfig()
        {
        }

        /* 设置如何初始化数据 */
        public TdrError.ErrorType construct()
        {
            // Performs no initialization and always returns TDR_NO_ERROR, so fields keep whatever
            // values they already hold.
            TdrError.ErrorType       iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /* 将本数据结构的内容打包到外存中 */
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Checks the array before wrapping it. A null array, a zero length, or a size larger
            // than the array returns TDR_ERR_INVALID_BUFFER_PARAMETER and leaves buffer and
            // usedSize untouched. size is the limit given to TdrWriteBuf, so it may be smaller
            // than the array.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf beginBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref beginBuf, cutVer);
            // Success is tested by the enum's integer value 0. Only then are buffer and usedSize
            // copied back from the write buffer, so a failed pack leaves the caller's usedSize
            // unchanged.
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

            // Example: cutVer 0 and cutVer 7 both become 1 here, and cutVer 1 stays 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // Both version constants are 1, so the clamp above always yields 1. This error can
            // only arise if BASEVERSION is raised.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            /* iIRewardScore */
            iRet = destBuf.writeInt32(iIRewardScore);

            // The first failing write returns at once. Fields written before it stay in destBuf,
            // so the buffer can hold a partial record.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIRewardID */
            iRet = destBuf.writeInt32(iIRewardID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iILuckyValue */
            iRet = destBuf.writeInt32(iILuckyValue);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIBoolenLucky */
            iRet = destBuf.writeInt32(iIBoolenLucky);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iILuckyDropValue */
            iRet = destBuf.writeInt32(iILuckyDropValue);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iILuckyID */
            iRet = destBuf.writeInt32(iILuckyID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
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
            // usedSize is copied even when unpack fails, so the caller sees the buffer position
            // where reading stopped.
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

            /* iIRewardScore */
            iRet = srcBuf.readInt32(ref iIRewardScore);

            // On a read error, fields read earlier already hold new values, while later ones keep
            // their previous values.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIRewardID */
            iRet = srcBuf.readInt32(ref iIRewardID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iILuckyValue */
            iRet = srcBuf.readInt32(ref iILuckyValue);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIBoolenLucky */
            iRet = srcBuf.readInt32(ref iIBoolenLucky);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iILuckyDropValue */
            iRet = srcBuf.readInt32(ref iILuckyDropValue);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iILuckyID */
            iRet = srcBuf.readInt32(ref iILuckyID);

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
            usedSize = beginBuf.getUsedSize();

            return iRet;
        }

        /* 从文件load到数据结构 */
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This is the only step that separates load from unpack: disableEndian is called on
            // srcBuf before any version check or read. The fields and their order match unpack
            // exactly.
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

            /* iIRewardScore */
            iRet = srcBuf.readInt32(ref iIRewardScore);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIRewardID */
            iRet = srcBuf.readInt32(ref iIRewardID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iILuckyValue */
            iRet = srcBuf.readInt32(ref iILuckyValue);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIBoolenLucky */
            iRet = srcBuf.readInt32(ref iIBoolenLucky);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iILuckyDropValue */
            iRet = srcBuf.readInt32(ref iILuckyDropValue);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iILuckyID */
            iRet = srcBuf.readInt32(ref iILuckyID);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /* 将数据结构的内容可视化输出 不带文件头*/
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A new TdrVisualBuf collects the text, and its contents are copied to buffer even
            // when a print failed, so partial output is returned along with the error.
            TdrVisualBuf beginBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref beginBuf, indent, separator);
            buffer = beginBuf.getVisualBuf();

            return iRet;
        }

        /* 将数据结构的内容可视化输出 不带文件头*/
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            // Each field is printed as its bracketed name with format {0:d}, in the same order as
            // pack, using the given indent and separator. The first failing print ends the method.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            /* iIRewardScore */
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRewardScore]", "{0:d}", new object[] { iIRewardScore });

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIRewardID */
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRewardID]", "{0:d}", new object[] { iIRewardID });

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iILuckyValue */
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iILuckyValue]", "{0:d}", new object[] { iILuckyValue });

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iIBoolenLucky */
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIBoolenLucky]", "{0:d}", new object[] { iIBoolenLucky });

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iILuckyDropValue */
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iILuckyDropValue]", "{0:d}", new object[] { iILuckyDropValue });

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* iILuckyID */
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iILuckyID]", "{0:d}", new object[] { iILuckyID });

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /* 得到存储该结构体所需的sizeinfo的大小*/
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks size against the array and wraps it, then defers to the overload below, which
            // does not read the buffer.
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
            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO in every case and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }


}
