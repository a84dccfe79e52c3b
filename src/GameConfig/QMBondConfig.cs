/*
 * Holds one bond record: five 32-bit integers, then a counted list of up to five BondRelateIdItem
 * entries, then a counted list of up to five BondAddAttributeItem entries. pack and unpack walk
 * the fields in that order. For each list they move the count followed by only the first count
 * entries, handing each entry to that item's own pack or unpack with the same clamped cutVer. load
 * reads the same header fields but always reads all five slots of each list, whatever the count
 * says. The constructor fills both arrays with five objects, and every method relies on that when
 * it indexes a slot. Each step stops at the first error code, so partial writes or reads can
 * remain.
 */
using tsf4g_tdr_csharp;
namespace GameConfig
{
    public class QMBondConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both version numbers are 1, so cutVer always ends as 1 after the clamps below, and that
        /// value is what the nested items receive.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public int iBondId;
        public int iHeroId;
        public int iBondNameId;
        public int iBondDescribeId;
        public int iBondType;
        /// <summary>
        /// Tells how many leading slots of astBondRelateList are in use. pack, unpack and visualize
        /// accept only 0 through 5.
        /// </summary>
        public int iBondRelateCount;
        /// <summary>
        /// Fixed at five slots by the constructor. The count field, not the array length, decides
        /// how many entries are packed, unpacked or printed.
        /// </summary>
        public BondRelateIdItem[]astBondRelateList;
        /// <summary>
        /// Number of leading slots of astAttributeList in use, with the same 0 to 5 limit as
        /// iBondRelateCount.
        /// </summary>
        public int iAttributeCount;
        public BondAddAttributeItem[]astAttributeList;
        /// <summary>
        /// Both arrays get five non-null objects, so pack, unpack and load can call methods on any
        /// slot below five without a null check. Putting null into a slot would make those calls
        /// throw a NullReferenceException.
        /// </summary>
        public QMBondConfig()
        {
            astBondRelateList = new BondRelateIdItem[5];
            for (int i = 0; i < 5; ++i)
            {
            	astBondRelateList[i] = new BondRelateIdItem();
            }
            astAttributeList = new BondAddAttributeItem[5];
            for (int i = 0; i < 5; ++i)
            {
            	astAttributeList[i] = new BondAddAttributeItem();
            }
        }
        /// <summary>
        /// construct neither clears the fields nor rebuilds the arrays, and always returns
        /// TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects an empty array or a size past its end, then packs into a TdrWriteBuf. Only on
        /// success does it hand back the buffer from getBeginPtr and the used size.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer 0, or any value above CURRVERSION, becomes CURRVERSION; for example 0 gives 1
            // and 9 gives 1.
            if(cutVer == 0 || QMBondConfig.CURRVERSION < cutVer)
            {
                cutVer = QMBondConfig.CURRVERSION;
            }
            if(QMBondConfig.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // The five header integers go out in declaration order, and unpack and load read them
            // back in that same order.
            iRet = destBuf.writeInt32(iBondId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iHeroId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iBondNameId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iBondDescribeId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iBondType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The count is written before it is range-checked. A count outside 0 to 5 is therefore
            // already in destBuf when the error code comes back.
            iRet = destBuf.writeInt32(iBondRelateCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Bounds the loop to the five array slots. A count of -1 gives
            // TDR_ERR_MINUS_REFER_VALUE and 6 gives TDR_ERR_REFER_SURPASS_COUNT, in both cases
            // before any entry is packed.
            if( 0 > iBondRelateCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if( 5 < iBondRelateCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // Only the first iBondRelateCount slots are packed. With a count of 2, slots 0 and 1
            // are written and slots 2 to 4 are skipped, so the output length depends on the count.
            for ( int i = 0; i < (int)iBondRelateCount; ++i)
            {
                iRet = astBondRelateList[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            // The attribute list follows the same write, check and loop pattern, and each entry is
            // written by BondAddAttributeItem.pack as its two integers.
            iRet = destBuf.writeInt32(iAttributeCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            if( 0 > iAttributeCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if( 5 < iAttributeCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            for ( int i = 0; i < (int)iAttributeCount; ++i)
            {
                iRet = astAttributeList[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }


        /// <summary>
        /// usedSize reflects the read buffer after the call, whether unpack succeeded or failed.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer == 0 || QMBondConfig.CURRVERSION < cutVer)
            {
                cutVer = QMBondConfig.CURRVERSION;
            }

            if(QMBondConfig.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            iRet = srcBuf.readInt32(ref iBondId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref iHeroId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref iBondNameId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref iBondDescribeId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref iBondType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // The count read from the buffer is stored in iBondRelateCount before it is checked,
            // so a rejected count still stays in the field.
            iRet = srcBuf.readInt32(ref iBondRelateCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // This check keeps the loop below from indexing past the five slots. A stored value of
            // 7 stops with TDR_ERR_REFER_SURPASS_COUNT before any entry is read.
            if( 0 > iBondRelateCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if( 5 < iBondRelateCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // Only slots below the count are overwritten. For a count of 3, slots 3 and 4 keep
            // whatever they held before, so reusing an object can leave older entries past the
            // count.
            for ( int i = 0; i < (int)iBondRelateCount; ++i)
            {
                iRet = astBondRelateList[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            
            iRet = srcBuf.readInt32(ref iAttributeCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            if( 0 > iAttributeCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if( 5 < iAttributeCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // Each attribute entry is unpacked by BondAddAttributeItem.unpack with the already
            // clamped cutVer.
            for ( int i = 0; i < (int)iAttributeCount; ++i)
            {
                iRet = astAttributeList[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Unlike unpack, load calls disableEndian on the buffer first and checks neither count. It
        /// always reads five entries per list, so the layout it expects has the same length
        /// whatever the counts hold.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer == 0 || QMBondConfig.CURRVERSION < cutVer)
            {
                cutVer = QMBondConfig.CURRVERSION;
            }

            if(QMBondConfig.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            iRet = srcBuf.readInt32(ref iBondId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref iHeroId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref iBondNameId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref iBondDescribeId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref iBondType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref iBondRelateCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // All five relate slots are loaded even when iBondRelateCount is smaller, so the input
            // must hold five entries here whatever the count.
            for ( int i = 0; i < 5; ++i)
            {
                iRet = astBondRelateList[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            
            // iAttributeCount is read and stored without a range check, and the loop below does
            // not use it.
            iRet = srcBuf.readInt32(ref iAttributeCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            for ( int i = 0; i < 5; ++i)
            {
                iRet = astAttributeList[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Builds a new TdrVisualBuf, fills it through the buffer overload, and returns its text
        /// even if an error ended the output early.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {

            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // Header fields are printed in declaration order, each as its bracketed name with the
            // "{0:d}" decimal format.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBondId]", "{0:d}", iBondId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroId]", "{0:d}", iHeroId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBondNameId]", "{0:d}", iBondNameId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBondDescribeId]", "{0:d}", iBondDescribeId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBondType]", "{0:d}", iBondType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBondRelateCount]", "{0:d}", iBondRelateCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The same 0 to 5 check as in pack guards the indexing below. An out-of-range count is
            // printed first, and then the method returns the error code.
            if( 0 > iBondRelateCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if( 5 < iBondRelateCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            for ( int i = 0; i < iBondRelateCount; ++i)
            {
                // Null slots are skipped without output, so visualize tolerates a null slot where
                // pack, unpack and load would throw.
                if (null != astBondRelateList[i])
                {
                    // Prints the list name together with the slot index i ahead of that entry's
                    // own fields.
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBondRelateList]", i, true);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                    // Nested entries are printed one indent level deeper, except that a negative
                    // indent is passed on unchanged; for example indent 2 gives 3, while -1 stays
                    // -1.
                    if (0 > indent)
                    {
                        iRet = astBondRelateList[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        iRet = astBondRelateList[i].visualize(ref destBuf, indent+1, separator);
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            // The attribute list is printed with the same count check, null skip and indent rule
            // as the relate list.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttributeCount]", "{0:d}", iAttributeCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            if( 0 > iAttributeCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if( 5 < iAttributeCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            for ( int i = 0; i < iAttributeCount; ++i)
            {
                if (null != astAttributeList[i])
                {
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAttributeList]", i, true);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                    if (0 > indent)
                    {
                        iRet = astAttributeList[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        iRet = astAttributeList[i].visualize(ref destBuf, indent+1, separator);
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }

            return iRet;
        }
        /// <summary>
        /// Checks only the array and size. The overload it calls always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is not set here.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {

            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input, without reading srcBuf or touching
        /// sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

}
