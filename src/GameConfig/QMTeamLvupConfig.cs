/*
 * Holds one team-level-up row: seven integers followed by a fixed array of four QMFixedItemConfig
 * mail items, with iIMailItemNum saying how many are in use. The byte[] overloads check and wrap
 * the array. The buffer overloads then walk the integers in a fixed order and call each item's own
 * pack, unpack, load or visualize with the same buffer. pack, unpack and visualize treat
 * iIMailItemNum as a count that must lie in 0..4 and touch only that many items, while load reads
 * all four item slots regardless of it. The constructor fills all four slots, which pack, unpack
 * and load rely on because they index the array without null checks.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
    public class QMTeamLvupConfig: tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates all four slots up front. pack, unpack and load call methods on
        /// astStMailItems[i] without a null check, so shrinking the array or nulling a slot would
        /// make those calls throw.
        /// </summary>
        public   QMTeamLvupConfig()
        {
            astStMailItems = new QMFixedItemConfig[4];
            for (int i=0; i<4; ++i)
            {
                astStMailItems[i] = new QMFixedItemConfig();
            }
            }
                    
        public   Int32 iILevel;
        public   Int32 iINextLevelExp;
        public   Int32 iIPveCrossExp;
        public   Int32 iIRewardEnergy;
        public   Int32 iIMaxFightVal;
        public   Int32 iEMailType;
        /// <summary>
        /// Gives the number of leading astStMailItems entries that pack, unpack and visualize
        /// handle. pack, unpack and visualize return an error when it falls outside 0 to 4, the
        /// array length.
        /// </summary>
        public   Int32 iIMailItemNum;
        public   QMFixedItemConfig[] astStMailItems;

        /// <summary>
        /// Both versions are 1, so cutVer always resolves to 1, and that value is passed on to each
        /// mail item.
        /// </summary>
        public  static readonly UInt32 BASEVERSION = (uint)1;
        public  static readonly UInt32 CURRVERSION = (uint)1;
        public  TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }

        /// <summary>
        /// Copies the writer's buffer and used size back only on success. An out-of-range
        /// iIMailItemNum therefore leaves the caller's usedSize as it was.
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

            // For example, cutVer 0 becomes 1, and so does any value above 1.
            if (cutVer == 0 || cutVer > CURRVERSION)
                cutVer = CURRVERSION;

            if (cutVer < BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            ret = destBuf.writeInt32(iILevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = destBuf.writeInt32(iINextLevelExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = destBuf.writeInt32(iIPveCrossExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = destBuf.writeInt32(iIRewardEnergy);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = destBuf.writeInt32(iIMaxFightVal);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = destBuf.writeInt32(iEMailType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // The count is written before its range is checked. A bad count therefore fails only
            // after all seven integers have gone into the writer.
            ret = destBuf.writeInt32(iIMailItemNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // For example, iIMailItemNum -1 gives TDR_ERR_MINUS_REFER_VALUE and 5 gives
            // TDR_ERR_REFER_SURPASS_COUNT. A count of 2 packs items 0 and 1 only, leaving items 2
            // and 3 out of the stream.
            if (0 > iIMailItemNum)
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (iIMailItemNum > 4)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            // Each item appends its own encoding directly after the previous one in destBuf, so
            // the item records follow the seven integers back to back.
            for( int i = 0;i < iIMailItemNum&& i< 4; i++)
            {
                ret = astStMailItems[i].pack( ref destBuf,cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }

            return ret;
        }

        /// <summary>
        /// usedSize is set from the reader whether or not decoding succeeded.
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

        public TdrError.ErrorType unpack(ref  TdrReadBuf srcBuf,UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
                cutVer = CURRVERSION;

            if (cutVer < BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            ret = srcBuf.readInt32(ref this.iILevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref this.iINextLevelExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref this.iIPveCrossExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref this.iIRewardEnergy);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref this.iIMaxFightVal);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref this.iEMailType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // The count just read decides how many item records follow, so a value outside 0..4 is
            // rejected before any item is decoded.
            ret = srcBuf.readInt32(ref this.iIMailItemNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            if (0 > iIMailItemNum)
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (iIMailItemNum > 4)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            // Items beyond the count are not read and keep whatever values they already held, from
            // construction or an earlier decode.
            for( int i = 0;i < iIMailItemNum&& i< 4; i++)
            {
                ret = this.astStMailItems[i].unpack( ref srcBuf,cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }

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

            // Calls disableEndian on the caller's reader before reading. The scalar reads and the
            // nested item loads below share this same reader.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
                cutVer = CURRVERSION;

            if( cutVer < BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            ret = srcBuf.readInt32(ref this.iILevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref this.iINextLevelExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref this.iIPveCrossExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref this.iIRewardEnergy);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref this.iIMaxFightVal);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref this.iEMailType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = srcBuf.readInt32(ref this.iIMailItemNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // Unlike unpack, this loop ignores iIMailItemNum and loads all four slots with no
            // range check. The input must hold four item records even when the count is smaller.
            // The count is stored exactly as read, even if it is negative or above 4.
            for( int i = 0;i < 4; i++)
            {
                ret = this.astStMailItems[i].load( ref srcBuf,cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }

            return ret;
        }

        public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iILevel]", "{0:d}",  iILevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iINextLevelExp]", "{0:d}",  iINextLevelExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iIPveCrossExp]", "{0:d}",  iIPveCrossExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iIRewardEnergy]", "{0:d}",  iIRewardEnergy);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iIMaxFightVal]", "{0:d}",  iIMaxFightVal);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iEMailType]", "{0:d}",  iEMailType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            ret = TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iIMailItemNum]", "{0:d}",  iIMailItemNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;

            // A count outside 0..4 ends visualization with an error after the seven scalar fields
            // have already been printed into destBuf.
            if (0 > iIMailItemNum)
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            if (iIMailItemNum > 4)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for(int i = 0; i < 4 && i < iIMailItemNum; ++i)
            {
                // Null slots are skipped without output, so the printed item list can be shorter
                // than iIMailItemNum.
                if (astStMailItems[i] == null)
                    continue;
                // Prints an "[astStMailItems]" entry for index i before that item's own fields.
                ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astStMailItems]", i, true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
                // A negative indent is passed unchanged to nested items, while a non-negative one
                // grows by one level. With indent 0, item fields print at 1. With indent -1, they
                // stay at -1.
                if (0 > indent)
                    ret = astStMailItems[i].visualize(  ref destBuf,indent, separator);
                else
                    ret = astStMailItems[i].visualize(  ref destBuf,indent + 1, separator);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }

            return ret;
        }

        /// <summary>
        /// Checks only the array length and size here, then hands a new reader to the overload
        /// below.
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
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO every time and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
