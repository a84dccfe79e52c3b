/*
 * Holds three 32-bit integers. It converts them to and from TDR binary buffers and also into a
 * readable text dump. The byte-array overloads of pack, unpack and load check the array, wrap it
 * in a TdrWriteBuf or TdrReadBuf and pass it to the buffer overloads, which do the field work.
 * Every path walks iHeroid, iHerolv, iSlot in that order and stops at the first non-success code.
 * Unpack and load overwrite the public fields in place.
 */
namespace GameConfig
{
    using System;
    using tsf4g_tdr_csharp;
    public class RobotInfo : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both bounds are 1, so pack, unpack and load clamp every cutVer to 1 and the too-small
        /// check never returns an error.
        /// </summary>
        public static readonly uint BASEVERSION = 1;//BASEVERSION
        public static readonly uint CURRVERSION = 1;//CURRVERSION

        
        /// <summary>
        /// The declaration order is also the wire order for pack, unpack and load and the print
        /// order for visualize. Changing it in one place without the others misaligns the fields.
        /// </summary>
        public Int32 iHeroid;//heroID对应iHeroid
        public Int32 iHerolv;//hero等级，对应iHerolv
        public Int32 iSlot;//站位，对应iSlot

       
        public  RobotInfo()
        {
        }
	
        /// <summary>
        /// Touches no field and always reports success, so a new instance keeps its default zeros.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
	
        public TdrError.ErrorType pack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            // A null or empty array, or a size larger than the array, is rejected. A zero or
            // negative size is passed on unchecked.
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size); 

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The caller's array reference and usedSize change only on success. After a failed
                // write they keep their old values.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }
	
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means the current version, and anything above CURRVERSION is lowered
            // to it, so 0 and 7 both become 1.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


            ret = destBuf.writeInt32(iHeroid); //iHeroid:heroID
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = destBuf.writeInt32(iHerolv); //iHerolv:hero等级
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = destBuf.writeInt32(iSlot); //iSlot:站位
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            return ret;
        }
	

        
        public TdrError.ErrorType unpack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // Unlike pack, usedSize is assigned even when reading failed.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
	
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


            // A failed read returns at once. Fields read before it already hold new values, and
            // later fields keep their old ones.
            ret = srcBuf.readInt32(ref iHeroid); //iHeroid:heroID
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = srcBuf.readInt32(ref iHerolv); //iHerolv:hero等级
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = srcBuf.readInt32(ref iSlot); //iSlot:站位
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            return ret;
        }
	
        public TdrError.ErrorType load(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
	
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // This call is the only difference from unpack. It runs before any field is read, and
            // because srcBuf comes by ref, the setting stays on the caller's buffer after return.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


            ret = srcBuf.readInt32(ref iHeroid); //iHeroid:heroID
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = srcBuf.readInt32(ref iHerolv); //iHerolv:hero等级
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = srcBuf.readInt32(ref iSlot); //iSlot:站位
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            return ret;
        }

	
        public TdrError.ErrorType visualize(ref String buffer, Int32 indent, Char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The text is copied out even after a failed print, so buffer may hold a partial dump.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }
	
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            // Each field prints as its bracketed name and a decimal value, indented by the
            // caller's indent and followed by the caller's separator.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroid]", "{0:d}", iHeroid);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHerolv]", "{0:d}", iHerolv);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSlot]", "{0:d}", iSlot);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            return ret;
        }
	
	#region SizeInfo
	
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }
	
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {

            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo. The
            // byte-array overload passes this code back once its length checks pass.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
	
	#endregion
	
    }
}
