/*
 * Holds a two-field Int32 record, iILastWinTimes then iIBulletinID, and converts it to and from
 * TDR binary buffers and indented text. The byte[] overloads validate the array, wrap it in a
 * reader or writer and delegate to the buffer overloads. Those overloads clamp cutVer, process
 * both fields in that fixed order and return the first error. load matches unpack except that it
 * calls disableEndian on the reader first.
 */
namespace GameConfig
{
    using tsf4g_tdr_csharp;

    public class SQMPVPBulletinConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Version bounds for clamping cutVer. Both are 1, so every input ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        public System.Int32 iILastWinTimes;
        
        public System.Int32 iIBulletinID;
        
        /// <summary>
        /// Does no work and always reports TDR_NO_ERROR.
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
            // Rejects a null or empty array, or a size larger than the array, before the writer is
            // built.
            if (( null == buffer ) || ( 0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
             
            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are updated only when packing succeeds.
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

            // 0 or anything above CURRVERSION selects the newest layout, so inputs 0 and 3 both
            // become 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // iILastWinTimes is always written before iIBulletinID; unpack and load read them back
            // in that same order.
            iRet = destBuf.writeInt32(iILastWinTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iIBulletinID);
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

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // If the first read fails, the method returns before touching iIBulletinID, which
            // keeps its previous value.
            iRet = srcBuf.readInt32(ref iILastWinTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIBulletinID);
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
            // Runs before the reads; it is the only step that sets load apart from unpack.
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

            iRet = srcBuf.readInt32(ref iILastWinTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIBulletinID);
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
            // A fresh TdrVisualBuf is built per call, and its text is copied out even when an
            // error stops printing.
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
            
            // Both fields print in decimal under their bracketed names, and the first failure ends
            // the method.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iILastWinTimes]", "{0:d}",iILastWinTimes);
               
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIBulletinID]", "{0:d}",iIBulletinID);
               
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
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO once the buffer check passes.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
}
}
