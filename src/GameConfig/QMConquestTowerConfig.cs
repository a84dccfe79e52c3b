/*
 * Holds seven integer settings and converts them to and from a binary buffer and a readable text
 * dump through the TDR library's interface. Each of pack, unpack and load has a byte-array
 * overload that checks the array, wraps it in a TdrWriteBuf or TdrReadBuf and hands off to the
 * buffer overload. The buffer overload clamps the requested version, then writes or reads the
 * fields one at a time. All three binary paths use the same field order, so a buffer written by
 * pack is read back field for field by unpack or load. Every step returns a TdrError.ErrorType and
 * stops at the first failure instead of throwing.
 */
namespace GameConfig
{
    using tsf4g_tdr_csharp;

    public class QMConquestTowerConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Declaration order here is the wire order used by pack, unpack, load and visualize. Each
        /// field is one Int32, so a full record is 7 × 4 = 28 bytes, and moving or inserting a
        /// field changes the layout expected for existing data.
        /// </summary>
        public int iDailyFreeResetCount;
        public int iEachLayerDareCount;
        public int iMysteryLayerDareCount;
        public int iMopUpTime;
        public int iMopUpConsumeMoneyType;
        public int iMopUpConsumeMoneyValue;
        public int iMysteryLayerTime;

        /// <summary>
        /// BASEVERSION is the lowest version the serializers accept and CURRVERSION the newest they
        /// produce; with both at 1, every requested cutVer resolves to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Initialises nothing: the fields keep their current values (zero for a new instance) and
        /// the result is always TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Byte-array entry point for serialising: writes into the first size bytes of buffer and
        /// reports the byte count through usedSize, which is 28 after a full write.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, and a size larger than the array, before any writer
            // is created; usedSize is left untouched on this path.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Only on success are buffer and usedSize replaced by the writer's array and byte
                // count; after a failure both keep the caller's values even if some fields were
                // already written.
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }    
            
            return iRet;
        }
        
        /// <summary>
        /// Writes the seven fields in declaration order into destBuf, which is passed by ref so its
        /// write position advances for the caller.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means the current version, and anything newer than CURRVERSION is
            // lowered to it; for example 0 becomes 1, 1 stays 1, and 9 becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // Checked after clamping and before any write, so a rejected version leaves the buffer
            // unchanged.
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }  
            
            // Each write's status is checked at once; the first failure is returned and the
            // remaining fields are not written, which can leave a partial record in destBuf.
            iRet = destBuf.writeInt32(iDailyFreeResetCount);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iEachLayerDareCount);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iMysteryLayerDareCount);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iMopUpTime);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iMopUpConsumeMoneyType);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iMopUpConsumeMoneyValue);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iMysteryLayerTime);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Reaching here means all seven writes reported TDR_NO_ERROR.
            return iRet;
        }
        
        /// <summary>
        /// Byte-array entry point for deserialising: reads the fields from the first size bytes of
        /// buffer into this instance.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref destBuf, cutVer);
            // usedSize is assigned whatever the outcome, so after a failed read it holds the count
            // the reader reports at the point it stopped.
            usedSize = destBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads the fields in the same order pack writes them, straight into this instance's
        /// fields.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }  
            
            // Reads go directly into the fields, so if a later read fails, the earlier fields
            // already hold new values while the rest keep their old ones.
            iRet = srcBuf.readInt32(ref iDailyFreeResetCount);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iEachLayerDareCount);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iMysteryLayerDareCount);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iMopUpTime);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iMopUpConsumeMoneyType);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iMopUpConsumeMoneyValue);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iMysteryLayerTime);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Same checks and flow as the unpack byte-array overload, but routed to the load overload
        /// below.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer); 
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Identical to unpack except for the disableEndian call on the reader before any field is
        /// read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before the version check, so it takes effect even when the version is
            // rejected; because the reader is passed by ref, whatever state it sets stays on the
            // caller's reader after return.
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
            
            // Field order must stay in step with pack and unpack.
            iRet = srcBuf.readInt32(ref iDailyFreeResetCount);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iEachLayerDareCount);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iMysteryLayerDareCount);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iMopUpTime);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iMopUpConsumeMoneyType);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iMopUpConsumeMoneyValue);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iMysteryLayerTime);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Text entry point: builds the dump in a fresh TdrVisualBuf and returns it through buffer.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // buffer is assigned even when a field fails to print, so it may hold only the lines
            // written before the failure.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// Appends one labelled entry per field in declaration order, passing indent and separator
        /// through to TdrBufUtil.printVariable, and returns the first printing error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Each value is formatted with {0:d}, plain decimal, so a negative setting prints with
            // a leading minus sign.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDailyFreeResetCount]", "{0:d}", iDailyFreeResetCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEachLayerDareCount]", "{0:d}", iEachLayerDareCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMysteryLayerDareCount]", "{0:d}", iMysteryLayerDareCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMopUpTime]", "{0:d}", iMopUpTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMopUpConsumeMoneyType]", "{0:d}", iMopUpConsumeMoneyType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMopUpConsumeMoneyValue]", "{0:d}", iMopUpConsumeMoneyValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMysteryLayerTime]", "{0:d}", iMysteryLayerTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Checks the array length and size, then defers to the overload below, so for an array
        /// that passes the check the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo); 
            return iRet;
        }
        
        /// <summary>
        /// No size field is defined for this type: the call returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
        /// and never changes sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
