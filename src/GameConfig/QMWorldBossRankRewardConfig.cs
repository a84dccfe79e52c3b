/*
 * Describes a rank range with a variable-length list of award records, and converts it to and from
 * TDR buffers and text. The constructor fills a fixed 50-slot astAward array, and iRewardCount
 * says how many leading slots are in use. pack and unpack move the two rank bounds and the count,
 * require the count to be in 0..50, then hand each used slot to WorldBossAward's own pack or
 * unpack with the same cutVer. load instead reads all 50 slots whatever the count, and visualize
 * prints only the used slots, each nested one indent level deeper.
 */
using System;
using tsf4g_tdr_csharp;


namespace GameConfig
{
    public class QMWorldBossRankRewardConfig : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        public Int32 iRankIndexMin;

        public Int32 iRankIndexMax;

        public Int32 iRewardCount;
        /// <summary>
        /// The capacity 50 appears literally in the constructor, in the count checks of pack,
        /// unpack and visualize, and in load's loop, so changing the array size means updating
        /// every one of them.
        /// </summary>
        public WorldBossAward[] astAward;

        /// <summary>
        /// Every slot is created up front so pack, unpack and load can call methods on astAward[i]
        /// directly. unpack and load fill these existing objects rather than replacing them.
        /// </summary>
        public QMWorldBossRankRewardConfig()
        {
            astAward = new  WorldBossAward[50];
            for (int i = 0; i < 50; ++i)
            {
                astAward[i] = new WorldBossAward(); 
            }
        }

        /// <summary>
        /// Always returns TDR_NO_ERROR without touching the rank fields, the count or the award
        /// slots.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;

        }

        /// <summary>
        /// Invalid arrays fail with TDR_ERR_INVALID_BUFFER_PARAMETER before any write. buffer and
        /// usedSize are updated only if the whole record, including its awards, packs without
        /// error.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = pack(ref hostWriteBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = hostWriteBuf.getBeginPtr();
                usedSize = hostWriteBuf.getUsedSize();
            }

            return iRet;

        }


        /// <summary>
        /// Writes the two rank bounds and the count, then the used awards. For example, count 3
        /// writes three integers followed by astAward[0], [1] and [2], while slots 3 to 49 are not
        /// written.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (QMWorldBossRankRewardConfig.CURRVERSION < cutVer))
            {
                cutVer = QMWorldBossRankRewardConfig.CURRVERSION;
            }

            if (QMWorldBossRankRewardConfig.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt32( iRankIndexMin);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( iRankIndexMax);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( iRewardCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // The count is checked only after it has been written, so a count of -1 or 51 returns
            // an error with the three integers already in destBuf.
            if (0 > iRewardCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (50 < iRewardCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Each award is packed with the already clamped cutVer, so nested records use the same
            // version as this one.
            for (int i=0;i<iRewardCount;++i)
            {
                iRet = astAward[i].pack(ref destBuf,cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }


        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // usedSize is taken from the read buffer on success and failure alike, so after a bad
            // count it covers only the three integers.
            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack(ref hostReadBuf, cutVer);
            usedSize = hostReadBuf.getUsedSize();

            return iRet;
        }


        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (QMWorldBossRankRewardConfig.CURRVERSION < cutVer))
            {
                cutVer = QMWorldBossRankRewardConfig.CURRVERSION;
            }

            if (QMWorldBossRankRewardConfig.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iRankIndexMin);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRankIndexMax);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRewardCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // A count of 60 stops here with TDR_ERR_REFER_SURPASS_COUNT before any award is read.
            // A count of 0 passes and reads no awards.
            if (0 > iRewardCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (50 < iRewardCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first iRewardCount slots are refilled. Later slots keep whatever an earlier
            // unpack or load left in them.
            for (int i=0;i<iRewardCount;++i)
            {
                iRet = astAward[i].unpack(ref srcBuf,cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;

        }


        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref hostReadBuf, cutVer);
            usedSize = hostReadBuf.getUsedSize();

            return iRet;

        }


        /// <summary>
        /// Follows unpack for the header fields but calls disableEndian on srcBuf first and does
        /// not reverse it before returning.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (QMWorldBossRankRewardConfig.CURRVERSION < cutVer))
            {
                cutVer = QMWorldBossRankRewardConfig.CURRVERSION;
            }

            if (QMWorldBossRankRewardConfig.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iRankIndexMin);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRankIndexMax);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRewardCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Unlike unpack, this loop reads exactly 50 awards whatever iRewardCount holds, and no
            // count check comes before it. The load layout is therefore the three integers
            // followed by 50 award records.
            for (int i = 0; i < 50; ++i)
            {
                iRet = astAward[i].load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf hostVisualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref hostVisualBuf, indent, separator);
            buffer = hostVisualBuf.getVisualBuf();

            return iRet;
        }


        /// <summary>
        /// Prints the three integers, then a header line and a nested dump for each used award. All
        /// output goes into the same destBuf.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRankIndexMin]", "{0:d}", iRankIndexMin);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRankIndexMax]", "{0:d}", iRankIndexMax);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardCount]", "{0:d}", iRewardCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // Uses the same 0..50 check as pack, so an out-of-range count returns an error after
            // the three integer lines are already printed.
            if (0 > iRewardCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (50 < iRewardCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i=0;i<iRewardCount;++i)
            {
                // A slot set to null is skipped rather than printed, and the loop moves on to the
                // next index.
                if (astAward[i] == null) continue;

                // Writes an "[astAward]" label carrying the index i ahead of that award's own
                // fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAward]", i, true);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                // A negative indent is passed on unchanged. Otherwise the award's fields are
                // printed one level deeper, e.g. indent 2 prints them at indent 3.
                if (0 > indent)
                {
                    iRet = astAward[i].visualize(ref destBuf,indent,separator);
                }
                else
                {
                    iRet = astAward[i].visualize(ref destBuf,indent+1,separator);
                }
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Checks only that the array is non-empty and covers size before forwarding. The inner
        /// overload always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = getSizeInfo(hostReadBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
