/*
 * Holds three integers plus up to six nested QMFixedItemConfig records and serializes them through
 * the TDR library. The constructor allocates all six records so that later calls can use them
 * directly. pack and unpack handle the three ints first, then exactly iICostItemNum nested
 * records, each delegated to the item's own method with the same cutVer, so the encoded length
 * depends on the count. load instead reads all six nested records whatever the count says, after
 * calling disableEndian on the buffer. visualize prints the ints, then each counted item one
 * indent level deeper.
 */
using System;

using tsf4g_tdr_csharp;

namespace GameConfig
{
    public class SQMNewEquipRefineConfig : tsf4g_csharp_interface
    {
        public SQMNewEquipRefineConfig()
        {
              // Each slot is filled here, so pack, unpack and load can call astStCostItems[i]
              // without creating objects; unpack and load overwrite these instances in place.
              astStCostItems = new QMFixedItemConfig[6];
              for (int i = 0; i < 6; ++i)
              {
                  astStCostItems[i] = new QMFixedItemConfig();
              }
        }
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // buffer and usedSize reach the caller only when the whole record, nested items
            // included, was written without error.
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
            // A cutVer of 0, or anything above CURRVERSION, becomes 1, and that value is passed on
            // to every nested item.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt32(iIEquipId);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iIRefineLv);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iICostItemNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // The count must lie in 0..6, the array's size: -1 returns MINUS_REFER_VALUE and 7
            // returns SURPASS_COUNT, which also keeps the loop from indexing past slot 5.
            if (0 > iICostItemNum)
            {
                 return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE; 
            }
            if ( 6 < iICostItemNum)
            {
                 return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
            }
            // Only the first iICostItemNum items are encoded; with a count of 2, slots 0 and 1 are
            // written and slots 2 to 5 are skipped, so the output shrinks with the count.
            for (int i = 0; i < iICostItemNum; ++i)
            {
                iRet = astStCostItems[i].pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even on failure, showing how much input was consumed before decoding
            // stopped.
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

            iRet = srcBuf.readInt32(ref iIEquipId);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iIRefineLv);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iICostItemNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // The same 0..6 guard is applied to the count just read, before it drives the loop; a
            // bad count stops decoding after the three ints are already stored.
            if (0 > iICostItemNum)
            {
                 return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE; 
            }
            if ( 6 < iICostItemNum)
            {
                 return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
            }
            // Slots at or beyond the count are not touched, so they keep values from construction
            // or from earlier calls.
            for (int i = 0; i < iICostItemNum; ++i)
            {
                iRet = astStCostItems[i].unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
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
            // Endian handling is disabled on srcBuf and never re-enabled, and the nested loads
            // below continue on the same buffer with that setting.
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

            iRet = srcBuf.readInt32(ref iIEquipId);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iIRefineLv);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iICostItemNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // Unlike unpack, load ignores iICostItemNum and reads all six item records, so its
            // input must hold a fixed six-record block; the count is stored but not range-checked
            // here.
            for (int i = 0; i < 6; ++i)
            {
                iRet = astStCostItems[i].load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The text accumulated so far is returned even when printing fails partway.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
                TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIEquipId]", "{0:d}", iIEquipId);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRefineLv]", "{0:d}", iIRefineLv);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICostItemNum]", "{0:d}", iICostItemNum);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                // visualize checks the count against 0..6 as well, so a count outside that range
                // gives an error after the three ints have already been printed.
                if (0 > iICostItemNum)
                {
                     return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE; 
                }
                if ( 6 < iICostItemNum)
                {
                     return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
                }
                for (int i = 0; i < iICostItemNum; ++i)
                {
                    // The array is public and its entries can be replaced, so null entries are
                    // skipped instead of dereferenced.
                    if (astStCostItems[i] == null)
                    {
                        continue;
                    }


                    // A labeled entry carrying index i is printed before that item's own fields.
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStCostItems]", i, true);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }


                    // A negative indent is passed through unchanged; otherwise each item is
                    // indented one level more, e.g. indent 0 puts nested fields at 1.
                    if (0 > indent)
                    {
                        iRet = astStCostItems[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        iRet = astStCostItems[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }

                }

             return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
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
            // No size field exists in this layout, so this always reports HAVE_NOT_SET_SIZEINFO
            // and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        public int iIEquipId;
        public int iIRefineLv;
        public int iICostItemNum;
        /// <summary>
        /// The capacity of 6 matches the literal 6 used in the constructor, pack, unpack, load and
        /// visualize; changing it means changing each of them.
        /// </summary>
        public QMFixedItemConfig[] astStCostItems; /* [0..6] */

    }
}
