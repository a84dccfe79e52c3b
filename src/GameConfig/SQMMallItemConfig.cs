/*
 * Describes one mall item as eighteen 32-bit integers plus up to six nested QMShopItemPriceConfig
 * price tiers, and converts it to and from TDR buffers. As in the tier class, the byte[] overloads
 * validate the array and delegate to the buffer overloads, which write or read the fields in a
 * fixed order. iIPriceLevel, the last integer, is the count of tiers that pack, unpack and
 * visualize handle, and those three methods require it to lie in 0..6. load differs: it reads the
 * count without checking it and then reads all six tiers, so its stream layout is fixed-length,
 * while pack and unpack produce and expect a variable-length one.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
    /// <summary>
    /// Each instance owns its six tier objects. They are created once in the constructor, and
    /// unpack and load fill them in place rather than replacing them.
    /// </summary>
    public class SQMMallItemConfig:tsf4g_csharp_interface 
    {

        public int iId;
        public int iIItemType;
        public int iIItemId;
        public int iIItemNum;
        public int iCostType;
        public int iIOnSale;
        public int iCostPrice;
        public int iIAddPrice;
        public int iIAddPriceLimit;
        public int iSalePrice;
        public int iNeedLevel;
        public int iNeedVipLevel;
        public int iIIsVipLimitTimes;
        public int iIIsBuyLimits;
        public int iIBuyLimitTimes;
        public int iIIsDailyLimits;
        public int iIDaliyBuyLimits;
        /// <summary>
        /// Count of leading entries in astStShopItemPrice that pack, unpack and visualize use; in
        /// the stream it sits directly ahead of those entries.
        /// </summary>
        public int iIPriceLevel;
        /// <summary>
        /// Sized at six slots by the constructor. Only slots 0 through iIPriceLevel-1 take part in
        /// pack and unpack, while load fills every slot.
        /// </summary>
        public QMShopItemPriceConfig[] astStShopItemPrice;
        /// <summary>
        /// Creates all six tiers up front, so the loops in pack, unpack and load can call into any
        /// slot below six without a null check.
        /// </summary>
        public SQMMallItemConfig()
        {
            astStShopItemPrice = new QMShopItemPriceConfig[6];
            for (int i = 0; i < 6;i++ ) {
                astStShopItemPrice[i] = new QMShopItemPriceConfig();
            }
        }
        /// <summary>
        /// Same version bounds as the tier class; the normalized cutVer is passed unchanged to each
        /// tier's codec call.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Does no work; the tier array is already built by the constructor.
        /// </summary>
        public  TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Checks the array, then packs. buffer and usedSize are reassigned only when every header
        /// field and every counted tier packed without error.
        /// </summary>
        public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Maps cutVer 0, or any value above CURRVERSION, to CURRVERSION before the lower-bound
            // check; for example, 0 becomes 1 and 9 becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The eighteen header values go out in declaration order, and unpack and load read
            // them in that same order.
            iRet = destBuf.writeInt32(iId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iIItemType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iIItemId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iIItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iCostType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iIOnSale);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iCostPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iIAddPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iIAddPriceLimit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSalePrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iNeedLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iNeedVipLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iIIsVipLimitTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iIIsBuyLimits);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iIBuyLimitTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iIIsDailyLimits);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iIDaliyBuyLimits);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The count is written before its range is checked, so an out-of-range count still
            // returns an error after the header has been written to destBuf.
            iRet = destBuf.writeInt32(iIPriceLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // This range rule is shared with unpack and visualize. A negative count returns
            // TDR_ERR_MINUS_REFER_VALUE, and a count above six returns
            // TDR_ERR_REFER_SURPASS_COUNT, which also keeps the loop inside the six-slot array.
            if (0 > iIPriceLevel)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (6 < iIPriceLevel)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Writes only the first iIPriceLevel tiers. Example: with iIPriceLevel 2 the stream
            // holds 18 header values and then 2 tiers of 3, 24 values in all; with 0, no tier is
            // written.
            for (int i = 0; i < iIPriceLevel; i++)
            {
                iRet = astStShopItemPrice[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        /// <summary>
        /// usedSize is set from the read buffer whether unpack succeeds or fails.
        /// </summary>
        public  TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Overwrites fields in place as it reads. If a read fails, the fields read earlier hold
        /// the new values and the rest keep their old ones.
        /// </summary>
        public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Reads in exactly the order pack writes; changing one side alone shifts every value
            // after the change.
            iRet = srcBuf.readInt32(ref iId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIItemType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIItemId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iCostType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIOnSale);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iCostPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIAddPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIAddPriceLimit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iSalePrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iNeedLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iNeedVipLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIIsVipLimitTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIIsBuyLimits);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIBuyLimitTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIIsDailyLimits);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIDaliyBuyLimits);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count has to be read before the tiers, because it decides how many tiers follow.
            iRet = srcBuf.readInt32(ref iIPriceLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count is checked only after it has been stored in iIPriceLevel, so the object
            // keeps an out-of-range count when this error is returned.
            if (0 > iIPriceLevel)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (6 < iIPriceLevel)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Refills only the first iIPriceLevel slots, and higher slots keep whatever they held
            // before. Example: unpacking a count of 2 into an object that had 4 leaves slots 2 and
            // 3 unchanged.
            for (int i = 0; i < iIPriceLevel; i++)
            {
                iRet = astStShopItemPrice[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }
            return iRet;
        }
        /// <summary>
        /// Same validation and usedSize handling as the unpack wrapper, but routed to load.
        /// </summary>
        public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Made once here and again by each tier's load on the same srcBuf, before any value is
            // read.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The header reads match unpack field for field; only the tier section after the count
            // differs.
            iRet = srcBuf.readInt32(ref iId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIItemType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIItemId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iCostType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIOnSale);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iCostPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIAddPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIAddPriceLimit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iSalePrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iNeedLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iNeedVipLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIIsVipLimitTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIIsBuyLimits);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIBuyLimitTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIIsDailyLimits);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIDaliyBuyLimits);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Unlike unpack, this method does not range-check the count, and the count does not
            // limit the loop below.
            iRet = srcBuf.readInt32(ref iIPriceLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            {
                // Reads all six tiers whatever iIPriceLevel holds, so a load stream is 18 header
                // values plus 6 tiers of 3, 36 values in all. A stream from pack has that shape
                // only when iIPriceLevel is 6.
                for (int i = 0; i < 6; i++)
                {
                    iRet = astStShopItemPrice[i].load(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }

                }

            }
            return iRet;
        }
        /// <summary>
        /// buffer receives the gathered text even when printing stops on an error.
        /// </summary>
        public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Prints each header field as a bracketed name with a decimal value, and stops at the
            // first failure.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iId]", "{0:d}", this.iId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIItemType]", "{0:d}", this.iIItemType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIItemId]", "{0:d}", this.iIItemId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIItemNum]", "{0:d}", this.iIItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCostType]", "{0:d}", this.iCostType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIOnSale]", "{0:d}", this.iIOnSale);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCostPrice]", "{0:d}", this.iCostPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIAddPrice]", "{0:d}", this.iIAddPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIAddPriceLimit]", "{0:d}", this.iIAddPriceLimit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSalePrice]", "{0:d}", this.iSalePrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeedLevel]", "{0:d}", this.iNeedLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeedVipLevel]", "{0:d}", this.iNeedVipLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIIsVipLimitTimes]", "{0:d}", this.iIIsVipLimitTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIIsBuyLimits]", "{0:d}", this.iIIsBuyLimits);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIBuyLimitTimes]", "{0:d}", this.iIBuyLimitTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIIsDailyLimits]", "{0:d}", this.iIIsDailyLimits);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDaliyBuyLimits]", "{0:d}", this.iIDaliyBuyLimits);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPriceLevel]", "{0:d}", this.iIPriceLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Applies the same 0..6 count check as pack, after the count itself has already been
            // printed.
            if (0 > iIPriceLevel)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (6 < iIPriceLevel)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < iIPriceLevel; i++)
            {
                // Skips a slot that has been set to null through the public array, and prints no
                // index line for it.
                if (null != astStShopItemPrice[i])
                {
                    // Prints a line labelled with the array name and index i ahead of that tier's
                    // own fields.
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStShopItemPrice]", i, true);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }

                    // A negative indent is passed down unchanged, while an indent of zero or more
                    // nests the tier one level deeper. For example, indent 0 prints the tier's
                    // fields at 1, and indent -1 keeps them at -1.
                    if (0 > indent)
                    {
                        iRet = astStShopItemPrice[i].visualize(ref destBuf, indent, separator);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            return iRet;
                        }
                    }
                    else
                    {
                        iRet = astStShopItemPrice[i].visualize(ref destBuf, indent + 1, separator);
                        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        {
                            return iRet;
                        }
                    }
                }
            }
            return iRet;
        }
        /// <summary>
        /// Only forwards to the buffer overload, so once the array passes its checks the result is
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Returns a fixed error and leaves sizeInfo unchanged; nothing is read from srcBuf.
        /// </summary>
        public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
