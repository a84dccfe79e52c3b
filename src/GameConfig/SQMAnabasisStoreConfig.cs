/*
 * Holds one record of eight Int32 fields and moves it between memory, the TDR binary form and an
 * indented text dump. pack writes the fields into a TdrWriteBuf, while unpack and load read them
 * back in the same order from a TdrReadBuf; load first turns off the buffer's endian handling.
 * Each byte[] overload only validates the array, builds the buffer object and calls the overload
 * that takes that object, which is the one to use when this record sits inside a larger stream.
 * All methods stop at the first failing library call and return its code.
 */
namespace GameConfig
{
    using tsf4g_tdr_csharp;
    
    public class SQMAnabasisStoreConfig: tsf4g_csharp_interface
    {
        /// <summary>
        /// The eight fields form the wire layout: they are written and read strictly in this
        /// declaration order, one Int32 each, and the text dump lists them in the same order.
        /// </summary>
        public int iStoreid;
        public int iItemtype;
        public int iItemid;
        public int iItemcount;
        public int iPro;
        public int iCosttype;
        public int iCostvalue;
        public int iStoretype;
        
        /// <summary>
        /// Both version bounds are 1, so every accepted cutVer ends up as 1 and there is one
        /// layout.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Nothing needs setting up: it returns success at once and leaves every field at its
        /// current value.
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
            // A null or empty array, or a size larger than the array, is refused with
            // TDR_ERR_INVALID_BUFFER_PARAMETER before any bytes are touched.
            if ((buffer == null) 
                || (buffer.GetLength(0) == 0) 
                || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            // The write buffer covers only the first size bytes of the array, so a record that
            // does not fit makes a writeInt32 call fail rather than grow the array.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = pack(ref destBuf,cutVer);
            // The caller's buffer and usedSize are replaced only after all eight fields are
            // written; a failure leaves usedSize as it was.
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
            
            // do/while(false) serves as a single exit: a break after any failed step returns that
            // code and skips the fields after it.
            do 
            {
                // A cutVer of 0 means newest: 0, and any value above CURRVERSION such as 4,
                // becomes 1, which the BASEVERSION test then accepts.
                if( cutVer == 0 || CURRVERSION < cutVer )
                {
                    cutVer = CURRVERSION;
                }
                
                if( BASEVERSION > cutVer )
                {
                    iRet = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                    break;
                }
                
                // Writing starts at the buffer's current position, so a caller sharing one
                // TdrWriteBuf gets this record right after whatever it wrote before.
                iRet = destBuf.writeInt32(iStoreid);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = destBuf.writeInt32(iItemtype);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = destBuf.writeInt32(iItemid);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = destBuf.writeInt32(iItemcount);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = destBuf.writeInt32(iPro);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = destBuf.writeInt32(iCosttype);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = destBuf.writeInt32(iCostvalue);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                // iStoretype is the last field written; a record that packs successfully has
                // written all eight fields.
                iRet = destBuf.writeInt32(iStoretype);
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
            // The same null, empty and size checks as pack guard the read path.
            if ((buffer == null) 
                || (buffer.GetLength(0) == 0) 
                || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            // Reading is limited to the first size bytes, so a size smaller than eight Int32
            // values makes a later readInt32 fail.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = unpack(ref srcBuf,
                cutVer);
            // usedSize is reported whether or not unpacking succeeded, so after a failure it shows
            // how many bytes were consumed before the error.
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
                // The same clamp as in pack keeps the read layout identical to the written one.
                if( cutVer == 0 || CURRVERSION < cutVer )
                {
                    cutVer = CURRVERSION;
                }
                
                if( BASEVERSION > cutVer )
                {
                    iRet = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                    break;
                }
                
                // Each read overwrites a field in place, so a failure part-way leaves a mix of
                // newly read and old values in this object.
                iRet = srcBuf.readInt32(ref iStoreid);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = srcBuf.readInt32(ref iItemtype);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = srcBuf.readInt32(ref iItemid);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = srcBuf.readInt32(ref iItemcount);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = srcBuf.readInt32(ref iPro);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = srcBuf.readInt32(ref iCosttype);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = srcBuf.readInt32(ref iCostvalue);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                // iStoretype is the last field read; only when this call succeeds does the object
                // hold a full new record.
                iRet = srcBuf.readInt32(ref iStoretype);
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
            // load keeps the same argument checks as unpack and differs only in how the buffer
            // object is prepared.
            if ((buffer == null) 
                || (buffer.GetLength(0) == 0) 
                || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            // The buffer object is named hostBuf here, but it is built from the array and size in
            // the same way as in unpack.
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = load(ref hostBuf,
                cutVer);
            // As with unpack, usedSize is written back even on failure.
            usedSize = hostBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType load(
        ref TdrReadBuf srcBuf,
        uint cutVer)
        {
            // The endian handling of the read buffer is turned off before any field is read, and
            // nothing here turns it back on, so the caller's buffer keeps this setting after the
            // call.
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
                
                // After the version clamp the same eight readInt32 calls run in the same order as
                // in unpack.
                iRet = srcBuf.readInt32(ref iStoreid);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = srcBuf.readInt32(ref iItemtype);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = srcBuf.readInt32(ref iItemid);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = srcBuf.readInt32(ref iItemcount);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = srcBuf.readInt32(ref iPro);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = srcBuf.readInt32(ref iCosttype);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = srcBuf.readInt32(ref iCostvalue);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = srcBuf.readInt32(ref iStoretype);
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
            // A fresh TdrVisualBuf collects the text, so the string overload never appends to
            // earlier output.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = visualize(ref destBuf,indent,separator);
            // The collected text is returned even on failure, so buffer may end after the last
            // field that printed.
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
                // Each field is printed as its bracketed name followed by its value in decimal,
                // using the given indent and separator.
                iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iStoreid]","{0:d}",
                    iStoreid);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iItemtype]","{0:d}",
                    iItemtype);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iItemid]","{0:d}",
                    iItemid);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iItemcount]","{0:d}",
                    iItemcount);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iPro]","{0:d}",
                    iPro);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCosttype]","{0:d}",
                    iCosttype);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCostvalue]","{0:d}",
                    iCostvalue);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iStoretype]","{0:d}",
                    iStoretype);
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
            // Only the array length and size are checked before the read buffer is built.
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
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, and sizeInfo
            // keeps its incoming value.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
