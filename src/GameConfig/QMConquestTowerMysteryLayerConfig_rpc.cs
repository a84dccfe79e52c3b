/*
 * Holds four integer values for one entry and serialises them with the same TDR pattern as
 * QMConquestTowerConfig. Byte-array overloads validate the array and delegate to buffer overloads,
 * which clamp the version and then handle the fields in declaration order. pack writes the fields,
 * while unpack and load read them back into the instance; load first calls disableEndian on the
 * reader. visualize produces the text output. Every step returns a TdrError.ErrorType and stops at
 * the first failure.
 */
namespace GameConfig
{
    using tsf4g_tdr_csharp;

    public class QMConquestTowerMysteryLayerConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Wire order is iId, iHeroId, iLevel, iSmallLevelId, one Int32 each, so a full record is
        /// 16 bytes; reordering these changes the layout pack produces and unpack and load expect.
        /// </summary>
        public int iId;
        public int iHeroId;
        public int iLevel;
        public int iSmallLevelId;

        /// <summary>
        /// With both constants at 1, any requested cutVer clamps to 1 and passes the minimum check.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Returns TDR_NO_ERROR without touching the fields.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Writes into the first size bytes of buffer; usedSize becomes 16 when all four fields
        /// fit.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size past its end, is refused before a writer exists.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize change only when every field was written.
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }    
            
            return iRet;
        }
        
        /// <summary>
        /// Stops at the first failed write, so a short buffer may hold a partial record while the
        /// error is returned.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer 0 and any value above CURRVERSION both become CURRVERSION; for example 0
            // becomes 1 and 4 becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }  
            
            iRet = destBuf.writeInt32(iId);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iHeroId);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iLevel);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iSmallLevelId);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref destBuf, cutVer);
            // Assigned even after a failed read, reporting how far the reader got.
            usedSize = destBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Fills the fields in the same order pack writes them; a failed read leaves earlier fields
        /// updated and later ones unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }  
            
            iRet = srcBuf.readInt32(ref iId);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iHeroId);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iLevel);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iSmallLevelId);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Validates the array as unpack does and reports usedSize from the reader whatever the
        /// result.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer); 
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Differs from unpack only in calling disableEndian on the caller's reader first; that
        /// state stays applied after return because the reader is passed by ref.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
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
            
            // Same field sequence as pack and unpack, so all three stay compatible.
            iRet = srcBuf.readInt32(ref iId);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iHeroId);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iLevel);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iSmallLevelId);	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Returns the dump through buffer even when printing stops early.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// Appends the four fields in declaration order and returns the first printing error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Labels are the bracketed field names, and values print as plain decimals.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iId]", "{0:d}", iId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroId]", "{0:d}", iHeroId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSmallLevelId]", "{0:d}", iSmallLevelId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Length and size are checked, then the call defers to the overload below, whose answer is
        /// fixed.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo); 
            return iRet;
        }
        
        /// <summary>
        /// This type carries no size field, so the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO
        /// and sizeInfo is left as passed.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
