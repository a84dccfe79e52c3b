/*
 * Moves three 32-bit integers, iMin, iMax and iNum, between TDR byte buffers and labelled text,
 * always in that order. The byte-array overloads check the array, build a reader or writer over it
 * and hand off to the buffer overloads, which clamp cutVer and then process the fields one by one.
 * Each record is 12 bytes. SQMFindTreasureConfig keeps up to ten of these and calls the buffer
 * overloads once per element, so the layout here sets the stride of its price section.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
    public class FindTreasurePrice:tsf4g_csharp_interface
    {
        public FindTreasurePrice()
        {
        }

        /// <summary>
        /// Both bounds on cutVer are 1, so only the version 1 layout exists and the too-small
        /// branch below cannot be reached after clamping.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Nothing to initialise; always returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(
        	ref byte[] buffer,
        	int    size,
        	ref int     usedSize,
        	uint    cutVer
        )
        {
        	// Rejects a null or empty array, or a size larger than the array, before a writer is
        	// created; usedSize is not touched in that case.
        	if (   buffer == null
                || buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // The caller's buffer and usedSize change only when every field was written; on
                // any error both keep their previous values.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }

        public TdrError.ErrorType pack(
        	ref TdrWriteBuf destBuf,
        	uint    cutVer  
        )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Clamps cutVer: 0 and any value above CURRVERSION become CURRVERSION. For example, 3
            // becomes 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

		    // Writes three four-byte fields in order: iMin, iMax, iNum. unpack, load and visualize
		    // rely on this exact order, and the containing config advances 12 bytes per element
		    // because of it.
		    iRet = destBuf.writeInt32(iMin);
		    if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return iRet;
		    }
            
            iRet = destBuf.writeInt32(iMax);
            if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            // Added after iMax, so iNum sits at byte offset 8 within each 12-byte record.
            iRet = destBuf.writeInt32(iNum);
            if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
                    
            return iRet;
        }

        public TdrError.ErrorType unpack(
        	ref byte[] buffer,
        	int    size,
        	ref int     usedSize,
        	uint    cutVer
        )
        {
            if (   buffer == null
                || buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

            // usedSize is filled from the reader whether or not unpack succeeded, so on failure it
            // shows the bytes consumed before the error.
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        public TdrError.ErrorType unpack(
        	ref TdrReadBuf srcBuf,
        	uint    cutVer  
        )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }            

		    // Fields are read in pack's order. A failure partway leaves the earlier fields
		    // overwritten and the later ones unchanged.
		    iRet = srcBuf.readInt32(ref iMin);
		    if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return iRet;
		    }
            
            iRet = srcBuf.readInt32(ref iMax);
            if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            // Reading iNum last means a buffer holding only eight valid bytes fails here, after
            // iMin and iMax have already been updated.
            iRet = srcBuf.readInt32(ref iNum);
            if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType load(
        	ref byte[] buffer,
        	int    size,
        	ref int     usedSize,
        	uint    cutVer   
        )
        {            
            if (   buffer == null
                || buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        public TdrError.ErrorType load(
        	ref TdrReadBuf srcBuf,
        	uint    cutVer  
        )
        {
            // The only difference from unpack: the reader's endian handling is switched off before
            // the same three reads.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }            

		    iRet = srcBuf.readInt32(ref iMin);
		    if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return iRet;
		    }
            
            iRet = srcBuf.readInt32(ref iMax);
            if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iNum);
            if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(
        	ref string buffer,
        	int 	   indent,
        	char    separator
        )
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
         
            // The text produced so far is handed back even if a print step failed.
            buffer = destBuf.getVisualBuf(); 

            return iRet;
        }


        public TdrError.ErrorType visualize(
        	ref TdrVisualBuf destBuf,
        	int 		 indent,
        	char 	 separator
        )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Each field is printed with its bracketed name and decimal format, and the first
            // error stops the output.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMin]", "{0:d}", iMin);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMax]", "{0:d}", iMax);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNum]", "{0:d}", iNum);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(
	        byte[] buffer,
	        int      size,
	        ref uint sizeInfo
            )
        {
            if (  buffer.GetLength(0)== 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(
	        TdrReadBuf srcBuf,
	        ref uint   sizeInfo	
            )
        {              
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo and srcBuf are left
            // untouched.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    
        /// <summary>
        /// Public fields set by unpack and load and read by pack and visualize; no range or
        /// ordering between them is enforced.
        /// </summary>
        public int iMin;
        public int iMax;
        public int iNum;
    }
}
