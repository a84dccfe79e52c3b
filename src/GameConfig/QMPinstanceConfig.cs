/*
 * Holds one configuration record of seven 32-bit integers and a fixed array of six
 * QMPinsStarReward entries, of which the first iIStarRewardNum are in use, and converts it to and
 * from TDR buffers. The buffer overloads of pack and unpack handle the seven integers in order,
 * check that the count is within 0 to 6, and then pass the same buffer and cutVer to each used
 * entry in turn. Because of this, the count must come before the entries on the wire. load
 * differs: it reads all six entries whatever the count says. visualize prints the integers and
 * then each used, non-null entry one indent level deeper.
 */
namespace GameConfig
{
    using tsf4g_tdr_csharp;
    
    
    public class QMPinstanceConfig : tsf4g_csharp_interface
    {
        
        /// <summary>
        /// Fills all six slots with new QMPinsStarReward objects, so pack, unpack and load can call
        /// into any slot up to the limit without allocating. The size 6 must match the limit
        /// checked in pack, unpack and visualize and the fixed loop in load.
        /// </summary>
        public QMPinstanceConfig()
        {
            this.astAstStarRewards = new QMPinsStarReward[6];
            for (int i=0; i < 6; i++)
            {
                this.astAstStarRewards[i] = new QMPinsStarReward();
            }
        }
        
        public int iIPinstanceID;
        
        public int iINameID;
        
        public int iIPinstanceType;
        
        public int iIUnlockLevel;
        
        public int iINeedPinId1;
        
        public int iINeedPinId2;
        
        /// <summary>
        /// Number of leading astAstStarRewards entries that pack, unpack and visualize process;
        /// only values from 0 to 6 are accepted by them.
        /// </summary>
        public int iIStarRewardNum;
        
        /// <summary>
        /// Fixed-size storage; entries at or beyond iIStarRewardNum stay in the array but are
        /// skipped by pack, unpack and visualize.
        /// </summary>
        public QMPinsStarReward[] astAstStarRewards;
        
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Does no initialization beyond the constructor and always returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        #region tdr function
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Refuses a null or empty array, or a size greater than its length, before any write
            // buffer is built.
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize are only replaced after a successful pack, so a failed call
                // leaves the caller's values intact.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        /// <param name="destBuf">[in/out] the write io object
        ///        cutver versio control parameter
        ///        [in]the cut version
        ///        return: TDR_NO_ERROR/else failed
        ///        when cutver isn't set, it'll be set as the max version by default</param>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Both version constants are 1, so cutVer ends up as 1 for this record and is passed
            // unchanged to each star reward entry below.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32(this.iIPinstanceID);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iINameID);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iIPinstanceType);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iIUnlockLevel);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iINeedPinId1);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iINeedPinId2);
            if ((iRet != 0))
            {
                return iRet;
            }
            // The count is written before it is range-checked, so when either count error is
            // returned, the buffer already holds all seven integers.
            iRet = destBuf.writeInt32(this.iIStarRewardNum);
            if ((iRet != 0))
            {
                return iRet;
            }
            // Example: a count of 2 packs entries 0 and 1 after the integers; a count of 7 returns
            // TDR_ERR_REFER_SURPASS_COUNT, and -1 returns TDR_ERR_MINUS_REFER_VALUE, with no entry
            // written.
            if ((0 > this.iIStarRewardNum))
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((6 < this.iIStarRewardNum))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; (i < this.iIStarRewardNum); i = (i + 1))
            {
                // Each entry packs itself into the same write buffer with the already normalized
                // cutVer, so its bytes follow directly after the integers or after the previous
                // entry.
                iRet = this.astAstStarRewards[i].pack(ref destBuf, cutVer);
                if ((iRet != 0))
                {
                    return iRet;
                }
            }
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is set from the read buffer whether or not unpacking succeeded.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref this.iIPinstanceID);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iINameID);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iIPinstanceType);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iIUnlockLevel);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iINeedPinId1);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iINeedPinId2);
            if ((iRet != 0))
            {
                return iRet;
            }
            // The count read here decides how many entries follow; it is range-checked before the
            // loop so the index cannot pass the six allocated slots.
            iRet = srcBuf.readInt32(ref this.iIStarRewardNum);
            if ((iRet != 0))
            {
                return iRet;
            }
            if ((0 > this.iIStarRewardNum))
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((6 < this.iIStarRewardNum))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; (i < this.iIStarRewardNum); i = (i + 1))
            {
                // Entries are unpacked into the existing objects in place; slots at or beyond the
                // count keep whatever they held before this call.
                iRet = this.astAstStarRewards[i].unpack(ref srcBuf, cutVer);
                if ((iRet != 0))
                {
                    return iRet;
                }
            }
            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Besides calling disableEndian first, load differs from unpack in how it treats the
            // star reward entries after the count.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref this.iIPinstanceID);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iINameID);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iIPinstanceType);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iIUnlockLevel);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iINeedPinId1);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iINeedPinId2);
            if ((iRet != 0))
            {
                return iRet;
            }
            // No range check is made on the count here, and the loop below reads all six entries.
            // So load expects seven integers followed by six entries, whatever value the count
            // holds.
            iRet = srcBuf.readInt32(ref this.iIStarRewardNum);
            if ((iRet != 0))
            {
                return iRet;
            }
            for (int i = 0; (i < 6); i = (i + 1))
            {
                iRet = this.astAstStarRewards[i].load(ref srcBuf, cutVer);
                if ((iRet != 0))
                {
                    return iRet;
                }
            }
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A new TdrVisualBuf collects the text, which is copied into buffer even when an error
            // stops rendering part way.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Each integer is printed in decimal under its bracketed field name, using the
            // caller's indent and separator.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPinstanceID]", "{0:d}", this.iIPinstanceID);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iINameID]", "{0:d}", this.iINameID);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPinstanceType]", "{0:d}", this.iIPinstanceType);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIUnlockLevel]", "{0:d}", this.iIUnlockLevel);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iINeedPinId1]", "{0:d}", this.iINeedPinId1);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iINeedPinId2]", "{0:d}", this.iINeedPinId2);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIStarRewardNum]", "{0:d}", this.iIStarRewardNum);
            if ((iRet != 0))
            {
                return iRet;
            }
            // Uses the same range checks as pack, so an out-of-range count ends rendering with
            // that error after the seven integers are printed.
            if ((0 > this.iIStarRewardNum))
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((6 < this.iIStarRewardNum))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; (i < this.iIStarRewardNum); i = (i + 1))
            {
                // The constructor fills every slot, so a null here means the array or the slot was
                // reassigned; such an entry is skipped without output.
                if ((this.astAstStarRewards[i] == null))
                {
                    continue;
                }
                // Prints an indexed header labelled astAstStarRewards with index i before the
                // entry's own fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAstStarRewards]", i, true);
                if ((iRet != 0))
                {
                    return iRet;
                }
                // A negative indent is passed on unchanged; otherwise the entry is rendered one
                // level deeper, for example indent 2 gives the entry's fields indent 3.
                if ((0 > indent))
                {
                    iRet = this.astAstStarRewards[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = this.astAstStarRewards[i].visualize(ref destBuf, (indent + 1), separator);
                }
                if ((iRet != 0))
                {
                    return iRet;
                }
            }
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // The buffer overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo,
            // so this method never reports a size.
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        #endregion
    }
}
