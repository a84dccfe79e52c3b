/*
 * Moves a pair of 32-bit integers, iMin then iMax, between TDR byte buffers and a text dump. Each
 * byte-array entry point checks the array, wraps it in a TdrWriteBuf or TdrReadBuf and passes it
 * to the overload of the same name. That overload clamps the version and then handles the two
 * fields in a fixed order. pack, unpack, load and visualize all use the same order, so the binary
 * form is always eight bytes: iMin first, then iMax.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
    public class FightArea:tsf4g_csharp_interface
    {
        public FightArea()
        {
        }

        /// <summary>
        /// Both bounds on cutVer are 1, so version 1 is the only layout that pack, unpack and load
        /// can produce or accept.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// There is no state to prepare, so this always reports TDR_NO_ERROR.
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
        	// A null or empty array, or a size larger than the array, is rejected before any
        	// writer is built, and usedSize is left as it was.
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
                // buffer and usedSize are updated only on success; after a failed write the
                // caller's usedSize keeps its previous value.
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

            // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. For example, 0 becomes
            // 1 and 7 becomes 1, while 1 stays 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

		    // Each field is written as four bytes, iMin before iMax. unpack, load and visualize
		    // use the same order, so reordering the fields here alone would break the match with
		    // them.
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

            // usedSize is set even when unpack fails, so it reports how far the reader got before
            // the error.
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

		    // Reads in pack's order. If the read of iMax fails, iMin already holds the new value
		    // and iMax keeps its old one.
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
            // load differs from unpack only in this call, which turns off the reader's endian
            // handling before the same two reads.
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
         
            // The text is copied out even when visualize fails, so the caller gets whatever was
            // printed before the error.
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
            
            // Each field is printed with a bracketed name label in decimal format. The first
            // printing error stops the output and is returned.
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
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or touching
            // sizeInfo, so the byte-array overload returns this code whenever its array checks
            // pass.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    
        /// <summary>
        /// Plain public fields that the serializers read and write directly; nothing here enforces
        /// any relation between iMin and iMax.
        /// </summary>
        public int iMin;
        public int iMax;
    }
}
