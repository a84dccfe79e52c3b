/*
 * Holds one rule record of three Int32 fields and converts it to and from the TDR binary form and
 * a readable text dump, as the tsf4g_csharp_interface requires. Each operation has a byte[]
 * wrapper that checks the array and size, wraps them in a TdrWriteBuf or TdrReadBuf, and calls the
 * overload that takes that buffer object. A containing record can call that overload directly, so
 * several records stream through one shared buffer. Fields always travel in declaration order
 * iType, iNum, iWeight, and every operation stops at the first step that does not return
 * TDR_NO_ERROR.
 */
namespace GameConfig
{
    using tsf4g_tdr_csharp;
    
    public class AnabasisStoreRule: tsf4g_csharp_interface
    {
        /// <summary>
        /// Each of these is written and read as one Int32 in this order, so reordering them or
        /// changing a type changes the binary layout that pack, unpack and load share.
        /// </summary>
        public int iType;
        public int iNum;
        public int iWeight;
        
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer the serializers accept; both are 1, so only
        /// one layout exists.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Does no work and always reports success; the fields keep the C# default of 0 until
        /// assigned or read.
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
            // Rejects a null or empty array and a size larger than the array before any buffer
            // object is built.
            if ((buffer == null) 
                || (buffer.GetLength(0) == 0) 
                || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = pack(ref destBuf,cutVer);
            // buffer and usedSize change only on success, so after a failure the caller keeps its
            // old usedSize even though some bytes may already be in the array.
            if( iRet == TdrError.ErrorType.TDR_NO_ERROR )
            {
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
            
            // The do/while(false) block gives one exit: each break skips the remaining fields and
            // returns the first failing code.
            do 
            {
                // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION; for example 0 or 7
                // becomes 1, which then passes the BASEVERSION check.
                if( cutVer == 0 || CURRVERSION < cutVer )
                {
                    cutVer = CURRVERSION;
                }
                
                if( BASEVERSION > cutVer )
                {
                    iRet = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                    break;
                }
                
                iRet = destBuf.writeInt32(iType);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = destBuf.writeInt32(iNum);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = destBuf.writeInt32(iWeight);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
            }while(false);
            
            return iRet;
        }
        
        public TdrError.ErrorType unpack(
        ref byte[] buffer, 
        int size, 
        ref int usedSize, 
        uint cutVer)
        {
            if ((buffer == null) 
                || (buffer.GetLength(0) == 0) 
                || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = unpack(ref srcBuf,
                cutVer);
            // usedSize is set even when unpacking failed, so it tells how far into the array the
            // read got.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType unpack(
        ref TdrReadBuf srcBuf,
        uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            do 
            {
                if( cutVer == 0 || CURRVERSION < cutVer )
                {
                    cutVer = CURRVERSION;
                }
                
                if( BASEVERSION > cutVer )
                {
                    iRet = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                    break;
                }
                
                // Fields are overwritten one at a time, so a failed read leaves earlier fields
                // updated and later ones holding their old values.
                iRet = srcBuf.readInt32(ref iType);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = srcBuf.readInt32(ref iNum);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = srcBuf.readInt32(ref iWeight);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
            }while(false);
            
            return iRet;
        }
        
        public TdrError.ErrorType load(
        ref byte[] buffer,
        int size,
        ref int usedSize,
        uint cutVer)
        {
            if ((buffer == null) 
                || (buffer.GetLength(0) == 0) 
                || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = load(ref hostBuf,
                cutVer);
            usedSize = hostBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType load(
        ref TdrReadBuf srcBuf,
        uint cutVer)
        {
            // load turns off the read buffer's endian handling before reading the same three
            // fields, unlike unpack, which leaves the buffer's setting alone; nothing here
            // switches it back on.
            srcBuf.disableEndian();
            
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            do 
            {
                if( cutVer == 0 || CURRVERSION < cutVer )
                {
                    cutVer = CURRVERSION;
                }
                
                if( BASEVERSION > cutVer )
                {
                    iRet = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                    break;
                }
                
                iRet = srcBuf.readInt32(ref iType);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = srcBuf.readInt32(ref iNum);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = srcBuf.readInt32(ref iWeight);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
            }while(false);
            
            return iRet;
        }
        
        public TdrError.ErrorType visualize(
        ref string buffer,
        int indent,
        char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = visualize(ref destBuf,indent,separator);
            // The text is handed back even when a field fails to print, so buffer may hold a
            // partial dump.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(
        ref TdrVisualBuf destBuf,
        int indent,
        char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            do 
            {
                // Each field is printed under its bracketed name with the {0:d} decimal format, at
                // the given indent and separator.
                iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iType]","{0:d}",
                    iType);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iNum]","{0:d}",
                    iNum);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iWeight]","{0:d}",
                    iWeight);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
            }while(false);
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(
        byte[] buffer,
        int size,
        ref uint sizeInfo)
        {
            // Checks only that the array is non-empty and that size fits it before building the
            // read buffer.
            if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            
            TdrError.ErrorType iRet = getSizeInfo(srcBuf,
            ref sizeInfo);
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(
        TdrReadBuf srcBuf,
        ref uint sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so no
            // record length can be learned from the buffer here.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
