/*
 * Holds a drop group record with the same layout as SQMChestConfig: an id, an item count and a
 * fixed array of 20 QMChestItemConfig entries, converted to and from bytes through the
 * tsf4g_tdr_csharp buffers. The byte[] overloads validate the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf and call the buffer overloads. Those clamp cutVer, then move iIId, iIItemNum and the
 * items in that order. pack, unpack and visualize handle only the first iIItemNum entries after
 * checking the count lies in 0 to 20, whereas load reads every one of the 20 slots and keeps the
 * count as read.
 */
namespace GameConfig
{
    public class SQMDropGrpConfig : tsf4g_csharp_interface
    {
        
        /// <summary>
        /// First 32-bit integer written and read for the record.
        /// </summary>
        public int iIId;
        
        /// <summary>
        /// Count of leading entries in astAstChestItems used by pack, unpack and visualize; they
        /// reject values below 0 or above 20, and load does not check it.
        /// </summary>
        public int iIItemNum;
        
        /// <summary>
        /// Always 20 slots, matching the limit applied to iIItemNum; changing one without the other
        /// breaks the loops.
        /// </summary>
        public QMChestItemConfig[] astAstChestItems;
        
        public SQMDropGrpConfig()
        {
            // Each slot is created here, so unpack and load can call into slot i directly without
            // testing for null.
            this.astAstChestItems = new QMChestItemConfig[20];
            for (int i = 0; (i < 20); i = (i + 1))
            {
                this.astAstChestItems[i] = new QMChestItemConfig();
            }
        }
        
        /// <summary>
        /// cutVer is clamped to the range BASEVERSION to CURRVERSION; both are 1, so the working
        /// version is always 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Returns TDR_NO_ERROR and changes nothing; the constructor already does the setup.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size beyond its length such as 50 for a 40-byte array,
            // is refused before any writing.
            if (((buffer == null) 
                        || (buffer.GetLength(0) == 0)) 
                        || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                // Only on success are buffer and usedSize handed back; a failed pack leaves
                // usedSize as the caller passed it.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer 0, or anything above CURRVERSION such as 7, becomes CURRVERSION; the
            // following check then never fires while both constants are 1.
            if (((0 == cutVer) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Field order must stay id, count, items to match unpack and load.
            iRet = destBuf.writeInt32(this.iIId);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iIItemNum);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            // Both integers are already in destBuf when this check fails; e.g. a count of -1
            // returns TDR_ERR_MINUS_REFER_VALUE after eight bytes.
            if ((0 > this.iIItemNum))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((20 < this.iIItemNum))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Packs only iIItemNum items; with 2, slots 2 to 19 contribute no bytes.
            for (int i = 0; (i < this.iIItemNum); i = (i + 1))
            {
                iRet = this.astAstChestItems[i].pack(ref destBuf, cutVer);
                if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
                {
                    return iRet;
                }
            }
            return iRet;
        }
        
        /// <summary>
        /// usedSize is set even when unpacking fails, showing how far reading got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || (buffer.GetLength(0) == 0)) 
                        || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (((0 == cutVer) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Reads the id and then the count that bounds the item loop below.
            iRet = srcBuf.readInt32(ref this.iIId);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iIItemNum);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            // The count is validated before it is used as a loop bound over the 20-slot array;
            // e.g. 30 returns TDR_ERR_REFER_SURPASS_COUNT.
            if ((0 > this.iIItemNum))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((20 < this.iIItemNum))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Entries from index iIItemNum up keep their previous contents.
            for (int i = 0; (i < this.iIItemNum); i = (i + 1))
            {
                iRet = this.astAstChestItems[i].unpack(ref srcBuf, cutVer);
                if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
                {
                    return iRet;
                }
            }
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || (buffer.GetLength(0) == 0)) 
                        || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads a fixed-size layout: two integers followed by all 20 item slots, regardless of
        /// iIItemNum.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Applied to srcBuf before the first read, so it covers the integers and the nested
            // item loads that share srcBuf.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (((0 == cutVer) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref this.iIId);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iIItemNum);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            // No range check on iIItemNum here; the loop always runs 20 times.
            for (int i = 0; (i < 20); i = (i + 1))
            {
                iRet = this.astAstChestItems[i].load(ref srcBuf, cutVer);
                if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
                {
                    return iRet;
                }
            }
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            // The text is copied out even if rendering returned an error part-way.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIId]", "{0:d}", new object[] {
                        this.iIId});
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIItemNum]", "{0:d}", new object[] {
                        this.iIItemNum});
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            // Same bounds as pack and unpack; the id and count lines are already rendered when it
            // fails.
            if ((0 > this.iIItemNum))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((20 < this.iIItemNum))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; (i < this.iIItemNum); i = (i + 1))
            {
                // Null entries are skipped; the constructor fills every slot, so nulls come only
                // from outside replacement.
                if ((this.astAstChestItems[i] == null))
                {
                    continue;
                }
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAstChestItems]", i, true);
                if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
                {
                    return iRet;
                }
                // A negative indent passes through as is; otherwise nested items are indented one
                // more level, e.g. 0 becomes 1.
                if ((0 > indent))
                {
                    iRet = this.astAstChestItems[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = this.astAstChestItems[i].visualize(ref destBuf, (indent + 1), separator);
                }
                if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet))
                {
                    return iRet;
                }
            }
            return iRet;
        }
        
        /// <summary>
        /// Hands off to the overload below, which returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without
        /// reading, so sizeInfo is left unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
