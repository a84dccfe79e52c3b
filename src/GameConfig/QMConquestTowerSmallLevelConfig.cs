/*
 * Holds nine integer values for one entry and moves them between a binary TDR buffer, this object
 * and a text dump. Binary writing goes through pack, and reading goes through unpack or load; each
 * has a byte-array overload that validates the array, wraps it in a reader or writer and calls the
 * buffer overload. The buffer overloads clamp the requested version to CURRVERSION, then process
 * the fields one at a time in declaration order, returning the first error. load matches unpack
 * except that it first calls disableEndian on the reader. visualize prints the same fields as
 * labelled decimal text.
 */
namespace GameConfig
{
    using tsf4g_tdr_csharp;

    public class QMConquestTowerSmallLevelConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// These nine Int32 fields are serialised in exactly this order, giving a 9 × 4 = 36 byte
        /// record; moving or inserting one shifts every later field's position in the buffer.
        /// </summary>
        public int iLayerIndex;
        public int iSmallLevelId;
        public int iIsHaveReward;
        public int iRewardId;
        public int iVipLevel;
        public int iVipRewardId;
        public int iPassLevelCondition;
        public int iPassLevelParam;
        public int iSuitBoxID;

        /// <summary>
        /// Both versions are 1, so the clamp below turns every cutVer into 1 and the minimum check
        /// accepts it.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Leaves all nine fields as they are and always reports TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Byte-array entry point for writing: on success usedSize is 36, the bytes of one full
        /// record.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Example: a 32-byte array with size 40 is rejected here, since size exceeds the array
            // length; a size of 0 is not rejected here and is left to the writer.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The caller's buffer and usedSize are replaced only after every field is written;
                // on failure both keep their prior values.
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }    
            
            return iRet;
        }
        
        /// <summary>
        /// Writes all nine fields into destBuf, passed by ref so the caller's writer position moves
        /// past them.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Zero selects the current version, and a value above CURRVERSION is lowered to it;
            // for example cutVer 0 and cutVer 3 both become 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // Runs before the first write, so a rejected version writes nothing.
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }  
            
            // Each write returns at once on failure, so later fields are skipped and destBuf keeps
            // only the fields written so far.
            iRet = destBuf.writeInt32(iLayerIndex);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iSmallLevelId);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iIsHaveReward);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iRewardId);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iVipLevel);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iVipRewardId);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iPassLevelCondition);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iPassLevelParam);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iSuitBoxID);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // Success here means all nine writes returned TDR_NO_ERROR.
            return iRet;
        }
        
        /// <summary>
        /// Byte-array entry point for reading one record from the first size bytes of buffer.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref destBuf, cutVer);
            // Set regardless of iRet, so a failed read still reports how much the reader consumed
            // before it stopped.
            usedSize = destBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads into the live fields in the same order pack writes them.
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
            
            // Because each read writes straight into a field, a failure partway leaves a mix; if
            // the read of iVipRewardId fails, iLayerIndex through iVipLevel hold new values and
            // iVipRewardId onward keep old ones.
            iRet = srcBuf.readInt32(ref iLayerIndex);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iSmallLevelId);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iIsHaveReward);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iRewardId);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iVipLevel);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iVipRewardId);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iPassLevelCondition);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iPassLevelParam);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iSuitBoxID);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Same array checks and usedSize reporting as the unpack overload, but dispatching to
        /// load.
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
        /// Reads the same nine fields as unpack after calling disableEndian on the reader.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Applied to the caller's reader before the version check, so it persists after return
            // even if the version is refused, because the reader is passed by ref.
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
            
            // Must match the order in pack and unpack, or values land in the wrong fields.
            iRet = srcBuf.readInt32(ref iLayerIndex);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iSmallLevelId);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iIsHaveReward);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iRewardId);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iVipLevel);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iVipRewardId);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iPassLevelCondition);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iPassLevelParam);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iSuitBoxID);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Builds the text in a new TdrVisualBuf and hands it back through buffer.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // Assigned even on error, so buffer may hold only the fields printed before the
            // failure.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// Prints each field in declaration order with the caller's indent and separator, returning
        /// the first printing error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Each value uses the {0:d} decimal format under a label made from the bracketed field
            // name.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLayerIndex]", "{0:d}", iLayerIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSmallLevelId]", "{0:d}", iSmallLevelId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsHaveReward]", "{0:d}", iIsHaveReward);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardId]", "{0:d}", iRewardId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVipLevel]", "{0:d}", iVipLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVipRewardId]", "{0:d}", iVipRewardId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPassLevelCondition]", "{0:d}", iPassLevelCondition);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPassLevelParam]", "{0:d}", iPassLevelParam);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSuitBoxID]", "{0:d}", iSuitBoxID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// After the length and size check, this defers to the overload below, so for an array that
        /// passes the check the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO.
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
        /// No size field is defined for this type, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
        /// without reading srcBuf or changing sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
