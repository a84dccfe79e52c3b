/*
 * Holds a record of four Int32 fields and converts it to and from a TDR byte buffer in declaration
 * order, and into readable text. The byte[] overloads of pack, unpack, load and getSizeInfo check
 * the array and size, wrap the array in a TDR buffer and delegate to the buffer overloads, which
 * stop at the first non-success error code. The binary form is always four Int32 values. pack,
 * unpack and load therefore share one fixed layout and differ only in that load first calls
 * disableEndian on the source.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
    public class QMSnatchCountConfig : tsf4g_csharp_interface
    {
        public int iNeedTime;
        public int iAddCount;
        public int iCountLimit;
        public int iFightConsume;

        		/// <summary>
        		/// Both are 1, so after the cutVer normalisation cutVer is always 1 and the
        		/// too-small branch does not fire with these values.
        		/// </summary>
        		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
        
		/// <summary>
		/// Has nothing to initialise: the record has no arrays and every field starts at zero.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}
		
		
        /// <summary>
        /// Fails with INVALID_BUFFER_PARAMETER for a null or empty array, or for a size beyond its
        /// length. buffer and usedSize change only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack( 
            ref byte[] buffer, 
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (buffer == null || 
                buffer.GetLength(0) == 0 ||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf tempWriteBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType ret = this.pack(ref tempWriteBuf,cutVer);
            if(ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = tempWriteBuf.getBeginPtr();
                usedSize = tempWriteBuf.getUsedSize();
            }
            return ret;
        }

        /// <summary>
        /// Writes iNeedTime, iAddCount, iCountLimit and iFightConsume in that order. unpack and
        /// load read them back in the same order, so the sequence here must match theirs.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
            // A cutVer of 0, or one above CURRVERSION, selects the current version; cutVer 3, for
            // example, becomes 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
            ret = destBuf.writeInt32(this.iNeedTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iAddCount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iCountLimit);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iFightConsume);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Unlike pack, this assigns usedSize even when unpacking fails.
        /// </summary>
        public TdrError.ErrorType unpack(
            ref byte[] buffer, 
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (buffer == null || 
                buffer.GetLength(0) == 0||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType ret = this.unpack(ref tempReadBuf,cutVer);
            usedSize = tempReadBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Assigns each field as it is read, so an error after the first read leaves the record
        /// partly updated.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
            ret = srcBuf.readInt32(ref this.iNeedTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iAddCount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iCountLimit);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iFightConsume);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        public TdrError.ErrorType load(
            ref byte[] buffer, 
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (buffer == null || 
                buffer.GetLength(0) == 0||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType ret = this.load(ref tempReadBuf,cutVer);
            usedSize = tempReadBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Reads the same four fields in the same order as unpack, after calling disableEndian on
        /// the source buffer.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
            ret = srcBuf.readInt32(ref this.iNeedTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iAddCount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iCountLimit);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iFightConsume);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// buffer receives whatever was rendered, even if an error cut rendering short.
        /// </summary>
        public TdrError.ErrorType visualize(
            ref string buffer,
            int indent,
            char separator
            )
        {
            TdrVisualBuf tempWriteBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref tempWriteBuf, indent, separator);
            buffer = tempWriteBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Prints each field as its bracketed name and decimal value, in the same order as the
        /// binary layout.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeedTime]", "{0:d}", this.iNeedTime); 
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAddCount]", "{0:d}", this.iAddCount); 
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCountLimit]", "{0:d}", this.iCountLimit); 
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFightConsume]", "{0:d}", this.iFightConsume); 
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Whenever the length and size checks pass, this returns the HAVE_NOT_SET_SIZEINFO code
        /// from the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
        	
            if (buffer.GetLength(0) == 0 || 
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(tempReadBuf, ref sizeInfo);
            return ret;
        }
     
        /// <summary>
        /// No size field is defined for this record, so this reports that and leaves sizeInfo
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {

            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
