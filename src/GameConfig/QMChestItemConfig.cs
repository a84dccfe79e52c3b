/*
 * Holds four 32-bit integer fields for one chest item record and moves them between this object
 * and TDR buffers. Each byte-array overload of pack, unpack and load checks the array, wraps it in
 * a TdrWriteBuf or TdrReadBuf, and hands it to the buffer overload. The buffer overload writes or
 * reads the fields in the fixed order iIItemType, iIItemRate, iIItemID, iIItemNum. That order is
 * the wire layout, so pack, unpack and load must keep it identical. visualize renders the same
 * fields as labelled text, and getSizeInfo yields no size.
 */
namespace GameConfig
{
    using tsf4g_tdr_csharp;
    
    
    public class QMChestItemConfig : tsf4g_csharp_interface
    {
        
        public int iIItemType;
        
        public int iIItemRate;
        
        public int iIItemID;
        
        public int iIItemNum;
        
        /// <summary>
        /// Both version constants are 1, so the cutVer normalization in pack, unpack and load
        /// leaves every call working with cutVer 1, and the TDR_ERR_CUTVER_TOO_SMALL branch is not
        /// taken.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Does no initialization: the fields keep their current values and the result is always
        /// TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        #region tdr function
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null array, an empty array, and a size larger than the array; a size
            // smaller than the array is accepted and passed on to the write buffer.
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
                // Only on success are buffer and usedSize updated, from the write buffer's begin
                // pointer and used size; on failure the caller's variables are left as they were.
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
            // A cutVer of 0 or above CURRVERSION is replaced with CURRVERSION; for example, 0 and
            // 7 both become 1.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Any nonzero code from a write stops packing at once, so a failure on a later field
            // leaves the earlier fields already in the buffer; a full pack writes four 32-bit
            // values, 16 bytes of field data.
            iRet = destBuf.writeInt32(this.iIItemType);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iIItemRate);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iIItemID);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iIItemNum);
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
            // usedSize is set whether or not unpacking succeeded, so after an error it reflects
            // how far the read buffer advanced.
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
            // Fields are read back in the same order pack writes them; a failed read returns
            // early, leaving the fields already read updated and the rest unchanged.
            iRet = srcBuf.readInt32(ref this.iIItemType);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iIItemRate);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iIItemID);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iIItemNum);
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
            // Calling disableEndian on the source buffer is the only step that sets load apart
            // from unpack; the version handling and field order are otherwise the same.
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
            iRet = srcBuf.readInt32(ref this.iIItemType);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iIItemRate);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iIItemID);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iIItemNum);
            if ((iRet != 0))
            {
                return iRet;
            }
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A fresh TdrVisualBuf is made for each call, and its text is copied into buffer even
            // when rendering stops early with an error.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Each field is printed with its bracketed name as the label and the {0:d} format,
            // which renders the int in decimal; indent and separator are passed through unchanged.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIItemType]", "{0:d}", this.iIItemType);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIItemRate]", "{0:d}", this.iIItemRate);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIItemID]", "{0:d}", this.iIItemID);
            if ((iRet != 0))
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIItemNum]", "{0:d}", this.iIItemNum);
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
            // Delegates to the buffer overload, which returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
            // without writing sizeInfo, so a call that passes the checks above always yields that
            // code.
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
