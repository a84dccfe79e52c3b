/*
 * Holds three 32-bit integers for one reward record, iIRewardType, iIRewardNum and iId, and
 * converts them to and from TDR buffers. The byte-array overloads of pack, unpack and load check
 * the array, wrap it in a read or write buffer and call the matching buffer overload. That
 * overload handles the three fields in declaration order, and this order is the binary layout
 * shared by pack, unpack and load. visualize prints the fields as labelled decimal text, and
 * getSizeInfo never supplies a size.
 */
namespace GameConfig
{
    using tsf4g_tdr_csharp;
    
    
    public class QMCrossReward : tsf4g_csharp_interface
    {
        
        public int iIRewardType;
        
        public int iIRewardNum;
        
        public int iId;
        
        /// <summary>
        /// With BASEVERSION and CURRVERSION both 1, every cutVer is normalized to 1 before fields
        /// are processed, so the too-small check does not fire.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Leaves all fields untouched and always reports TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        #region tdr function
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size beyond the array's length, is refused before any
            // buffer object is created.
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
                // The caller's buffer reference and usedSize change only when packing succeeded; a
                // failed pack leaves both as passed in.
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
            // Clamps the version: 0 means the newest version, and any value above CURRVERSION,
            // such as 3, is also lowered to 1.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Writes stop at the first nonzero code, so a partial pack can leave some fields in
            // the buffer; a full pack writes three 32-bit values, 12 bytes of field data.
            iRet = destBuf.writeInt32(this.iIRewardType);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iIRewardNum);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iId);
            if ((iRet != 0))
            {
                return iRet;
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
            // usedSize is copied from the read buffer even on failure, so callers can see how many
            // bytes were consumed before the error.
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
            // Reads mirror pack's order exactly; if one read fails, the fields before it hold new
            // values and the rest keep their old ones.
            iRet = srcBuf.readInt32(ref this.iIRewardType);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iIRewardNum);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iId);
            if ((iRet != 0))
            {
                return iRet;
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
            // disableEndian is called on the read buffer before anything else, and it is the only
            // step that differs from unpack.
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
            iRet = srcBuf.readInt32(ref this.iIRewardType);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iIRewardNum);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iId);
            if ((iRet != 0))
            {
                return iRet;
            }
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Each call renders into its own new TdrVisualBuf, and the collected text is returned
            // through buffer regardless of the result code.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Labels use the field names in brackets, and {0:d} prints each int as a decimal
            // number at the given indent with the given separator.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRewardType]", "{0:d}", this.iIRewardType);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRewardNum]", "{0:d}", this.iIRewardNum);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iId]", "{0:d}", this.iId);
            if ((iRet != 0))
            {
                return iRet;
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
            // The buffer overload always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo
            // unchanged, so this call can only fail, either here or on the checks above.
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
