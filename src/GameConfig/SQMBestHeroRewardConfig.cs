/*
 * Holds one reward row as five Int32 scalars plus a fixed array of five item entries, and converts
 * it to and from TDR binary buffers and indented text. Each byte[] overload of pack, unpack and
 * load validates the array, wraps it in a TdrWriteBuf or TdrReadBuf, and calls the matching buffer
 * overload, which does the field-by-field work and returns the first error it meets. Every path
 * uses the same field order: iIActID, iIMinRank, iIMaxRank, iIScore, iIRewardNum, then the
 * entries. pack, unpack and visualize handle only the first iIRewardNum entries. load always reads
 * all five, whatever the count holds.
 */
namespace GameConfig
{
    using tsf4g_tdr_csharp;

    public class SQMBestHeroRewardConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Version bounds that every serializer uses to clamp the caller's cutVer before any field
        /// is read or written; both are 1 here.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        public System.Int32 iIActID;
        
        public System.Int32 iIMinRank;
        
        public System.Int32 iIMaxRank;
        
        public System.Int32 iIScore;
        
        /// <summary>
        /// Number of live entries in astStRewards. pack, unpack and visualize require it to be in
        /// 0..5 and touch only indices below it, while load ignores it.
        /// </summary>
        public System.Int32 iIRewardNum;
        
        /// <summary>
        /// The constructor fills all five slots. Because the array is public, a caller can still
        /// replace a slot with null, which visualize tolerates.
        /// </summary>
        public QMFixedItemConfig[] astStRewards; //count  = 5
        
        public SQMBestHeroRewardConfig()
        {
            // Allocating every slot up front lets unpack and load fill entries in place without a
            // null check.
            astStRewards = new QMFixedItemConfig[5];
            for (int i = 0; i < 5; i++)
            {
                astStRewards[i] = new QMFixedItemConfig();
            }
        }
        
        /// <summary>
        /// Does no work and always reports TDR_NO_ERROR; the constructor has already set up the
        /// array.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(
            ref byte[] buffer, 
            int size, 
            ref int usedSize, 
            uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before any writer
            // exists. For example, size 64 with a 32-byte array fails here.
            if (( null == buffer ) || ( 0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
             
            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are written back only on success; after an error the
                // caller's usedSize keeps its old value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType pack(
            ref TdrWriteBuf destBuf, 
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or above CURRVERSION means the newest layout, so with CURRVERSION at 1
            // both 0 and 7 become 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The order of these writes is the binary layout that unpack and load read back;
            // reordering any call changes the format.
            iRet = destBuf.writeInt32(iIActID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iIMinRank);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iIMaxRank);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iIScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iIRewardNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Keeps the entry loop inside the five-slot array. A count of -1 returns
            // TDR_ERR_MINUS_REFER_VALUE and 6 returns TDR_ERR_REFER_SURPASS_COUNT.
            if (0 > iIRewardNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
  
            if (5 < iIRewardNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Only the first iIRewardNum entries go out. With a count of 2, entries 0 and 1 are
            // packed and 2 to 4 are left out of the buffer.
            for (int i = 0; i < iIRewardNum; i++)
            {

                // Each entry is packed with the clamped cutVer, not the value the caller passed.
                iRet = astStRewards[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
 
        }
        public TdrError.ErrorType unpack(
            ref byte[] buffer, 
            int size, 
            ref int usedSize, 
            uint cutVer)
        {
            if (( null == buffer ) || ( 0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
              

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            
            TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);  
            // usedSize is set whether or not unpack succeeded, reporting the reader's position
            // where it stopped.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType unpack(
            ref TdrReadBuf srcBuf, 
            uint cutVer)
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

            iRet = srcBuf.readInt32(ref iIActID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIMinRank);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIMaxRank);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIRewardNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count just read gets the same 0..5 bound as in pack, so a bad value cannot index
            // past the array.
            if (0 > iIRewardNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
  
            if (5 < iIRewardNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Slots at or beyond the read count are not touched and keep whatever they held before
            // this call.
            for (int i = 0; i < iIRewardNum; i++)
            {

                iRet = astStRewards[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
 
        }

        public TdrError.ErrorType load(
            ref byte[] buffer, 
            int size, 
            ref int usedSize,
            uint cutVer)
        {
            if (( null == buffer ) || ( 0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
              

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            
            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);  
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType load(
            ref TdrReadBuf srcBuf, 
            uint cutVer)
        {
            // Runs before any field is read, so every read in load uses the reader with endian
            // handling switched off; unpack never makes this call.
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

            iRet = srcBuf.readInt32(ref iIActID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIMinRank);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIMaxRank);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIRewardNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Unlike unpack, all five slots are loaded and iIRewardNum is not range-checked first.
            // A stored count of 2 still consumes five entries from the buffer.
            for (int i = 0; i < 5; i++)
            {
                iRet = astStRewards[i].load(ref srcBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
 
        }

        public TdrError.ErrorType visualize(
            ref string buffer, 
            int indent, 
            char separator)
        {
            // A fresh TdrVisualBuf is built per call, and its text is copied into buffer even when
            // an error stops printing part way.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(
            ref TdrVisualBuf destBuf, 
            int indent, 
            char separator)
        {
        
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Each scalar is printed in decimal under its bracketed field name; the first failing
            // print ends the method.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIActID]", "{0:d}",iIActID);
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMinRank]", "{0:d}",iIMinRank);
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMaxRank]", "{0:d}",iIMaxRank);
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIScore]", "{0:d}",iIScore);
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRewardNum]", "{0:d}",iIRewardNum);
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // These range checks run after all scalars are printed, so an out-of-range count still
            // leaves the scalar lines in destBuf.
            if (0 > iIRewardNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (5 < iIRewardNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for(int i = 0; i < iIRewardNum; i++)
            {

                // Null slots are skipped without a header, so the printed indices can have gaps.
                if (null != astStRewards[i])
                {
                    // Writes a header naming the array and index i before the entry's nested
                    // fields.
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStRewards]", i, true);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                    
                    // Nested entries print one level deeper, so indent 2 gives 3. A negative
                    // indent is passed through unchanged, so -1 stays -1.
                    if (0 > indent)
                    {
                        iRet = astStRewards[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        iRet = astStRewards[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(
            byte[] buffer,
            int size,
            ref uint sizeInfo)
        {
            // Only the empty-array and oversize checks are made before the reader is built.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
              

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(
            TdrReadBuf srcBuf,
            ref uint sizeInfo)
        {
        
            // Never reads srcBuf or sets sizeInfo. Both getSizeInfo overloads therefore end with
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO whenever the buffer check passes.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
}
}
