/*
 * Holds one row of nine Int32 settings and converts it to and from TDR binary buffers and indented
 * text. Each byte[] overload validates the array, wraps it in a TdrWriteBuf or TdrReadBuf, and
 * delegates to the buffer overload. That overload clamps cutVer, handles the fields one at a time
 * and returns the first error it meets. pack, unpack, load and visualize all follow the same
 * order: iIActID, iIRobetId, iITalentID, iIInitScore, iIAddScore, iIAddTimes, iITreasureInitScore,
 * iITreasureAddScore, iITreasureAddTimes. With no arrays or counts, load reads the same fields as
 * unpack and differs only in calling disableEndian first.
 */
namespace GameConfig
{
    using tsf4g_tdr_csharp;

    public class SQMBestHeroRobetConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Version bounds used to clamp cutVer. Both are 1, so every input, whether 0, 1 or 9, ends
        /// up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// None of these fields is range-checked in any path. The binary order comes from the
        /// sequence of write and read calls below, not from this declaration order, though the two
        /// currently match.
        /// </summary>
        public System.Int32 iIActID;
        
        public System.Int32 iIRobetId;
        
        public System.Int32 iITalentID;
        
        public System.Int32 iIInitScore;
        
        public System.Int32 iIAddScore;
        
        public System.Int32 iIAddTimes;
        
        public System.Int32 iITreasureInitScore;
        
        public System.Int32 iITreasureAddScore;
        
        public System.Int32 iITreasureAddTimes;
        
        /// <summary>
        /// Does no work and always reports TDR_NO_ERROR, since the class has no arrays or nested
        /// entries to allocate.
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
            // Rejects a null or empty array, or a size larger than the array. For example, size 40
            // with a 36-byte array fails here.
            if (( null == buffer ) || ( 0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            // The writer is limited to the first size bytes of buffer.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
             
            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are written back only on success; on error usedSize keeps
                // the caller's old value.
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

            // 0 or any value above CURRVERSION selects the newest layout, so inputs 0 and 5 both
            // become 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // Rejects a version older than the oldest layout this class can write.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The first failing write returns at once, so the fields after it are not written.
            iRet = destBuf.writeInt32(iIActID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iIRobetId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iITalentID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iIInitScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iIAddScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iIAddTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iITreasureInitScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iITreasureAddScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // This is the last field, so the record is exactly nine Int32 values with nothing
            // after them.
            iRet = destBuf.writeInt32(iITreasureAddTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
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
            // usedSize is set even when unpack fails, reporting the reader's position where it
            // stopped.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType unpack(
            ref TdrReadBuf srcBuf, 
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Uses the same clamp as pack, so a reader and writer given any cutVer agree on
            // version 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The reads must mirror the pack order exactly. Swapping two calls on one side only
            // would shift every later field by one slot.
            iRet = srcBuf.readInt32(ref iIActID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIRobetId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iITalentID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIInitScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIAddScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIAddTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iITreasureInitScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iITreasureAddScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iITreasureAddTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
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
            // Called before any field is read; this is the only step that sets load apart from
            // unpack.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Same version clamp and lower-bound check as in pack and unpack.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads the same nine fields in the same order as unpack, stopping at the first error
            // and leaving later fields with their previous values.
            iRet = srcBuf.readInt32(ref iIActID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIRobetId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iITalentID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIInitScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIAddScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIAddTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iITreasureInitScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iITreasureAddScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iITreasureAddTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
 
        }

        public TdrError.ErrorType visualize(
            ref string buffer, 
            int indent, 
            char separator)
        {
            // A fresh TdrVisualBuf is built per call, and its text is copied into buffer even if
            // an error stopped printing part way.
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
            
            // Each field prints in decimal under its bracketed name. A failed print returns at
            // once, leaving earlier lines already in destBuf.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIActID]", "{0:d}",iIActID);
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRobetId]", "{0:d}",iIRobetId);
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iITalentID]", "{0:d}",iITalentID);
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIInitScore]", "{0:d}",iIInitScore);
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIAddScore]", "{0:d}",iIAddScore);
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIAddTimes]", "{0:d}",iIAddTimes);
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iITreasureInitScore]", "{0:d}",iITreasureInitScore);
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iITreasureAddScore]", "{0:d}",iITreasureAddScore);
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iITreasureAddTimes]", "{0:d}",iITreasureAddTimes);
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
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
        
            // Never reads srcBuf or sets sizeInfo, so both getSizeInfo overloads end with
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO whenever the buffer check passes.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
}
}
