/*
 * Holds one rule set made of three Int32 header fields and a fixed array of ten AnabasisStoreRule
 * records, of which iRulenum are in use. pack and unpack write or read the header and then hand
 * the same buffer object to each of the first iRulenum records, so the nested records sit right
 * after the header in one stream. load reads the header and then always all ten records, after
 * turning off the buffer's endian handling. visualize prints the header, then each used record one
 * level deeper. Every method returns the first failing code from itself or a nested record.
 */
namespace GameConfig
{
    using tsf4g_tdr_csharp;
    
    public class SQMAnabasisStoreRuleConfig: tsf4g_csharp_interface
    {
        /// <summary>
        /// These three header fields go on the wire in this order, ahead of any rule record.
        /// </summary>
        public int iMinlevel;
        public int iMaxlevel;
        public int iRulenum;
        /// <summary>
        /// Fixed-length array of ten slots; only indexes below iRulenum take part in pack, unpack
        /// and visualize, and load fills all ten.
        /// </summary>
        public AnabasisStoreRule[] astRules;
        
        /// <summary>
        /// Fills every slot with a new record so that pack, unpack and load can call into any index
        /// up to 9 without a null check.
        /// </summary>
        public SQMAnabasisStoreRuleConfig()
        {
            astRules = new AnabasisStoreRule[10];
            for (int i=0; i < 10;i++ )
            {
                astRules[i] = new AnabasisStoreRule();
            }
        }
        /// <summary>
        /// Both bounds are 1, so every accepted cutVer becomes 1 and is also passed down to each
        /// nested record.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Does no work and reports success; the ten slots already exist from the constructor.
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
            // Refuses a null or empty array, or a size larger than it, before building the write
            // buffer.
            if ((buffer == null) 
                || (buffer.GetLength(0) == 0) 
                || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = pack(ref destBuf,cutVer);
            // buffer and usedSize are updated only when the header and all used rules were
            // written.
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
            
            do 
            {
                // cutVer 0 or above CURRVERSION is clamped, for example 0 becomes 1, and the
                // clamped value is what each nested pack receives.
                if( cutVer == 0 || CURRVERSION < cutVer )
                {
                    cutVer = CURRVERSION;
                }
                
                if( BASEVERSION > cutVer )
                {
                    iRet = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                    break;
                }
                
                iRet = destBuf.writeInt32(iMinlevel);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = destBuf.writeInt32(iMaxlevel);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                // The count is written before it is range-checked, so a bad count still leaves its
                // bytes in destBuf when the call fails.
                iRet = destBuf.writeInt32(iRulenum);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                // A negative count fails with TDR_ERR_MINUS_REFER_VALUE; for example -1 stops
                // packing right after the header.
                if( 0 > iRulenum )
                {
                    iRet = TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                    break;
                }
                
                // The count cannot exceed the ten array slots: 11 fails with
                // TDR_ERR_REFER_SURPASS_COUNT before any astRules index is touched.
                if( 10 < iRulenum )
                {
                    iRet = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    break;
                }
                
                // Only the used slots are written; with iRulenum 3 the stream holds the header
                // then astRules[0], [1] and [2], and slots 3 to 9 are left out.
                for (int i = 0;i < iRulenum;i++)
                {
                    iRet = astRules[i].pack(ref destBuf,cutVer);
                    if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                    {
                        break;
                    }
                    
                }
                
                // The break inside the for loop only leaves the loop, so this check carries a
                // nested failure out of the do/while block.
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
            
            // usedSize is reported even after a failed unpack, showing how far into the array the
            // read got.
            iRet = unpack(ref srcBuf,
                cutVer);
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
                
                iRet = srcBuf.readInt32(ref iMinlevel);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = srcBuf.readInt32(ref iMaxlevel);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                // iRulenum is read before it is checked, so after a rejected count the field still
                // holds the bad value.
                iRet = srcBuf.readInt32(ref iRulenum);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                // The count is validated before it is used as a loop bound, which keeps the loop
                // inside the ten-slot array.
                if( 0 > iRulenum )
                {
                    iRet = TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                    break;
                }
                
                if( 10 < iRulenum )
                {
                    iRet = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    break;
                }
                
                // Each used slot reads its record from the same srcBuf right after the previous
                // one; slots at or above iRulenum keep whatever they held before.
                for (int i = 0;i < iRulenum;i++)
                {
                    iRet = astRules[i].unpack(ref srcBuf,
                        cutVer);
                    if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                    {
                        break;
                    }
                    
                }
                
                // Turns a failure from a nested unpack, which only ended the for loop, into the
                // return code of the whole call.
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
            
            // load checks its arguments like unpack; only the nested reading differs.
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
            // Endian handling is turned off before the header is read; each nested load turns it
            // off again on the same buffer.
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
                
                iRet = srcBuf.readInt32(ref iMinlevel);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = srcBuf.readInt32(ref iMaxlevel);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                // Here iRulenum is read but not range-checked and does not limit the loop below.
                iRet = srcBuf.readInt32(ref iRulenum);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                // All ten slots are read whatever iRulenum holds, so with iRulenum 2 load reads 3
                // + 10 × 3 = 33 Int32 values where unpack reads 3 + 2 × 3 = 9.
                for (int i = 0;i < 10;i++)
                {
                    iRet = astRules[i].load(ref srcBuf,
                        cutVer);
                    if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                    {
                        break;
                    }
                    
                }
                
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
            // A new TdrVisualBuf collects the text, and the string is returned even if printing
            // stopped early.
            iRet = visualize(ref destBuf,indent,separator);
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
                iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iMinlevel]","{0:d}",
                    iMinlevel);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iMaxlevel]","{0:d}",
                    iMaxlevel);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRulenum]","{0:d}",
                    iRulenum);
                if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                {
                    break;
                }
                
                // The count is checked only after it has been printed, so an out-of-range value
                // still appears in the text before the error is returned.
                if( 0 > iRulenum )
                {
                    iRet = TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                    break;
                }
                
                if( 10 < iRulenum )
                {
                    iRet = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    break;
                }
                
                // Only used slots are shown; with iRulenum 0 the output has just the three header
                // lines.
                for (int i = 0;i < iRulenum;i++)
                {
                    // The array is public and can be reassigned, so a null slot is skipped instead
                    // of being dereferenced.
                    if( astRules[i] == null )
                    {
                        continue;
                    }
                    
                    // printVariable is given the label [astRules] and the index i before that
                    // element's own fields are printed.
                    iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astRules]",
                        i,true);
                    if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                    {
                        break;
                    }
                    
                    // A negative indent is passed down unchanged, while a non-negative one grows
                    // by one per level, so with indent 0 each rule's fields print at indent 1.
                    if( 0 > indent )
                    {
                        iRet = astRules[i].visualize(ref destBuf,
                            indent,
                            separator);
                    }
                    else
                    {
                        iRet = astRules[i].visualize(ref destBuf,
                            indent + 1,
                            separator);
                    }
                    
                    if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
                    {
                        break;
                    }
                    
                }
                
            }while(false);
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(
        byte[] buffer,
        int size,
        ref uint sizeInfo)
        {
            // Validates only array length and size, then builds a read buffer that the overload
            // below does not read.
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
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
