/*
 * Holds one store goods record and moves it between its fields and a byte buffer through the tsf4g
 * TDR library. The pack and unpack methods use a variable layout: 32-bit integers in declaration
 * order, the goods state string with a 4-byte length prefix, and then only the first
 * iPriceAreasCount price-area records. The load methods read a fixed layout instead: the string as
 * a full 128-byte block and all 48 price-area records, after calling disableEndian on the reader.
 * The overloads that take a byte[] check the buffer, wrap it in a reader or writer, and delegate
 * to the reader or writer overloads. visualize prints the same fields as labelled text.
 */
using tsf4g_tdr_csharp;

namespace GameConfig {
    public class QMStoreConfig : tsf4g_csharp_interface {
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so every accepted cutVer ends up as 1 and no
        /// field is left out by version.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iGoodsID;
        public int iGoodsName;
        public int iGoodsTagType;
        public int iGoodsType;
        public int iActualItemID;
        public int iActualItemAmount;
        /// <summary>
        /// Fixed 128-byte buffer that holds a NUL-terminated string; pack accepts at most 127 bytes
        /// before the terminator, and unpack and load read into this same array.
        /// </summary>
        public byte[] szGoodsState;
        public int iGoodsOrder;
        public int iMoneyType;
        public int iOriginPrice;
        public int iIncreasingPrice;
        public int iMaxPrice;
        public int iIfDiscount;
        public int iDiscountPrice;
        public int iNeededPlayerLevel;
        public int iNeededVIPLevel;
        public int iIfVipLimitBuyCount;
        public int iIfLimitTotalBuyCount;
        public int iTotalLimitBuyCount;
        public int iIfLimitDailyBuyCount;
        public int iDailyLimitBuyCount;
        public int iNeedVIPTipID;
        public int iGoodsInfoID;
        /// <summary>
        /// Number of leading astPriceAreasInfos entries that pack, unpack and visualize handle;
        /// each of them rejects values below 0 or above 48.
        /// </summary>
        public int iPriceAreasCount;
        /// <summary>
        /// Always 48 slots, whatever the count; the constructor fills each one so element calls
        /// never meet a null slot unless a caller replaces one.
        /// </summary>
        public QMStorePriceAreaConfig[] astPriceAreasInfos;

        
        /// <summary>
        /// Allocates the string buffer and every price-area entry up front, because unpack and load
        /// read into these existing objects and arrays instead of creating new ones.
        /// </summary>
        public QMStoreConfig() {
            szGoodsState = new byte[128];
            astPriceAreasInfos = new QMStorePriceAreaConfig[48];
            for (int i = 0; i < 48; ++i) {
            	astPriceAreasInfos[i] = new QMStorePriceAreaConfig();
            }
        }

        /// <summary>
        /// Resets nothing and always reports success; fields keep the values set by the constructor
        /// or by earlier calls.
        /// </summary>
        public TdrError.ErrorType construct() {
        	TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        	return iRet;
        }

        /// <summary>
        /// Fails with an invalid-buffer error when the array is null or empty, or when size is
        /// larger than the array; size is the byte limit the writer may use.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
                // buffer and usedSize change only on success, so after a failure usedSize still
                // holds the caller's earlier value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        /// <summary>
        /// The write order here must match the read order in unpack; swapping any two writes makes
        /// old and new buffers unreadable to each other.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
        {
        	TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0 means "current", and one above CURRVERSION is clamped down; for
            // example, 0 or 5 both become 1.
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
            	cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
            	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt32(iGoodsID);
            if (0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iGoodsName);
            if (0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iGoodsTagType);
            if (0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iGoodsType);
            if (0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iActualItemID);
            if (0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iActualItemAmount);
            if (0 != iRet)
            {
                return iRet;
            }

            {
            	
                int iUsedSizePOS = destBuf.getUsedSize();
				iRet = destBuf.reserve(4);
                if (0 != iRet)
                {
                    return iRet;
                }
                
                {
                    int iUsedSizeBeforeVar = destBuf.getUsedSize();
                    int iRealSize = TdrTypeUtil.cstrlen(szGoodsState);
					// At 128 non-NUL bytes there is no room left for a terminator in the 128-byte
					// field, so the longest string that can be packed is 127 bytes.
					if (iRealSize >= 128)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                    // Writes only the iRealSize string bytes; the terminator is appended
                    // separately below so the encoded form always ends in exactly one zero byte.
                    iRet = destBuf.writeCString(szGoodsState, iRealSize);

                    if (0 != iRet)
                    {
                        return iRet;
                    }
                    
					iRet = destBuf.writeUInt8(0);
                    if (0 != iRet)
                    {
                        return iRet;
                    }
                    
                    // The prefix counts the string plus its terminator but not the prefix itself;
                    // for example, "abc" gives cstrlen 3, writes 4 bytes, stores 4, and takes 8
                    // bytes in total.
                    int iVarSize = destBuf.getUsedSize() - iUsedSizeBeforeVar;                
                    iRet = destBuf.writeUInt32((uint)iVarSize, iUsedSizePOS);
                    if (0 != iRet)
                    {
                        return(iRet);
                    }
                    
                }
            }
            
            // Fields after the string continue at the position right after its terminator, so the
            // string's length moves every later offset.
            iRet = destBuf.writeInt32(iGoodsOrder);
            if (0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iMoneyType);
            if (0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iOriginPrice);
            if (0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iIncreasingPrice);
            if (0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iMaxPrice);
            if (0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iIfDiscount);
            if (0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iDiscountPrice);
            if (0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iNeededPlayerLevel);
            if (0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iNeededVIPLevel);
            if (0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iIfVipLimitBuyCount);
            if (0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iIfLimitTotalBuyCount);
            if (0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iTotalLimitBuyCount);
            if (0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iIfLimitDailyBuyCount);
            if (0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iDailyLimitBuyCount);
            if (0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iNeedVIPTipID);
            if (0 != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iGoodsInfoID);
            if (0 != iRet)
            {
                return iRet;
            }
            
            // The count is written first, so a reader knows how many price-area records follow.
            iRet = destBuf.writeInt32(iPriceAreasCount);
            if (0 != iRet)
            {
                return iRet;
            }
            
            // Keeps the loop inside the 48 allocated slots; a negative count or one above 48 stops
            // packing with an error.
            if (iPriceAreasCount < 0)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if (iPriceAreasCount > 48)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Each entry packs itself onto the same writer with the clamped cutVer; for example, a
            // count of 3 writes entries 0, 1 and 2 and leaves out the other 45.
            for (int i0 = 0; i0 < iPriceAreasCount; ++i0)
            {
                iRet = astPriceAreasInfos[i0].pack(ref destBuf, cutVer);
                if (0 != iRet)
                {
                    return iRet;
                }
            }
            
            
            return iRet;
			
        }
        
        /// <summary>
        /// Unlike pack, this sets usedSize even when unpacking fails, so the caller sees how many
        /// bytes were read before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();	
            
            return iRet;
        }
        
        /// <summary>
        /// Reads in the exact order pack writes, and returns at the first failing read, leaving the
        /// fields after that point unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
        	TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				if (cutVer == 0 || cutVer > CURRVERSION)
            	{
                	cutVer = CURRVERSION;
            	}
            	
            	if (cutVer < BASEVERSION)
            	{
                	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            	}

			iRet = srcBuf.readInt32(ref iGoodsID);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iGoodsName);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iGoodsTagType);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iGoodsType);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iActualItemID);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iActualItemAmount);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			// The prefix written by pack gives the string's byte count, including its terminator.
			uint szGoodsState_sizeToRead = 0;
			iRet = srcBuf.readUInt32(ref szGoodsState_sizeToRead);
			
            if (0 != iRet)
            {
                return iRet;
            }
            
			// Rejects a prefix that claims more bytes than remain, before anything is copied into
			// szGoodsState.
			if (szGoodsState_sizeToRead > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
		
			// A prefix larger than the 128-byte field is refused, so readCString never writes past
			// the array.
			if (szGoodsState_sizeToRead > szGoodsState.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}  
			
			// Zero is refused because even an empty string takes one byte, its terminator.
			if (szGoodsState_sizeToRead < 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szGoodsState, (int)szGoodsState_sizeToRead);

			if (0 != iRet)
			{
				return iRet;
			}
		
			// The last byte read must be the terminator; this also ensures cstrlen stops inside
			// the bytes just read.
			if (szGoodsState[ szGoodsState_sizeToRead - 1 ] != 0) 
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			} 
		
			// Rejects strings with an early NUL. For example, prefix 4 with "abc\0" gives 3 + 1 =
			// 4 and passes, while "ab\0\0" gives 3 and fails.
			int szGoodsState_Len = TdrTypeUtil.cstrlen(szGoodsState) + 1;		
			if (szGoodsState_sizeToRead != szGoodsState_Len)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
				
			iRet = srcBuf.readInt32(ref iGoodsOrder);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iMoneyType);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iOriginPrice);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iIncreasingPrice);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iMaxPrice);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iIfDiscount);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iDiscountPrice);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iNeededPlayerLevel);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iNeededVIPLevel);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iIfVipLimitBuyCount);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iIfLimitTotalBuyCount);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iTotalLimitBuyCount);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iIfLimitDailyBuyCount);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iDailyLimitBuyCount);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iNeedVIPTipID);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iGoodsInfoID);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iPriceAreasCount);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
            // Same bounds as pack, so a count read from the buffer cannot index beyond the 48
            // slots.
            if (iPriceAreasCount < 0)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if (iPriceAreasCount > 48)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first iPriceAreasCount entries are overwritten; entries after them keep
            // whatever values they held before the call.
            for (int i0 = 0; i0 < iPriceAreasCount; ++i0)
            {
                iRet = astPriceAreasInfos[i0].unpack(ref srcBuf, cutVer);
                if (0 != iRet)
                {
                    return iRet;
                }
            }
            
            
            return iRet;
			
        }
        
        /// <summary>
        /// Same wrapping and usedSize reporting as the byte[] unpack overload, but it delegates to
        /// the fixed-layout load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();	
            
            return iRet;
        }
        
        /// <summary>
        /// Reads the fixed layout: no string length prefix, a full 128-byte string block and all 48
        /// price-area entries; the bytes it reads do not match what pack produces.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
        	// Called before any read so that every field this method reads from srcBuf goes
        	// through a reader that has had disableEndian applied.
        	srcBuf.disableEndian();
        	TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
			if (cutVer == 0 || cutVer > CURRVERSION)
            {
            	cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
            	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

			// The integer fields come in the same order as in unpack, but through a reader with
			// disableEndian applied.
			iRet = srcBuf.readInt32(ref iGoodsID);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iGoodsName);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iGoodsTagType);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iGoodsType);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iActualItemID);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iActualItemAmount);
			
            if (0 != iRet)
            {
                return iRet;
            }

			// Always takes exactly 128 bytes, the full field width; unlike unpack, no length, size
			// or terminator check is made here.
			int szGoodsState_sizeToRead = 128;
			iRet = srcBuf.readCString(ref szGoodsState, szGoodsState_sizeToRead);

			if (0 != iRet)
			{
				return iRet;
			}
           
				
			// The integers after the string start exactly 128 bytes after iActualItemAmount's
			// value, whatever the length of the string's text.
			iRet = srcBuf.readInt32(ref iGoodsOrder);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iMoneyType);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iOriginPrice);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iIncreasingPrice);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iMaxPrice);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iIfDiscount);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iDiscountPrice);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iNeededPlayerLevel);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iNeededVIPLevel);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iIfVipLimitBuyCount);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iIfLimitTotalBuyCount);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iTotalLimitBuyCount);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iIfLimitDailyBuyCount);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iDailyLimitBuyCount);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iNeedVIPTipID);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			iRet = srcBuf.readInt32(ref iGoodsInfoID);
			
            if (0 != iRet)
            {
                return iRet;
            }
				
			// The count is stored but has no effect on the loop below, and no range check is made
			// on it here.
			iRet = srcBuf.readInt32(ref iPriceAreasCount);
			
            if (0 != iRet)
            {
                return iRet;
            }

            // All 48 entries are loaded in order, each with the clamped cutVer; the first failing
            // entry ends the load, and entries after it keep their earlier values.
            for (int i0 = 0; i0 < 48; ++i0)
            {
                iRet = astPriceAreasInfos[i0].load(ref srcBuf, cutVer);
                if (0 != iRet)
                {
                    return iRet;
                }
            }
            
            
			return iRet;
        }
        
        /// <summary>
        /// Builds text in a new TdrVisualBuf and assigns it to buffer even after an error, so a
        /// failed call can still return partial text.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {            
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints one labelled entry per field in declaration order, then each used price-area
        /// entry under its index; the first failing print ends the output.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGoodsID]", "{0:d}", iGoodsID);
			
			if (0 != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGoodsName]", "{0:d}", iGoodsName);
			
			if (0 != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGoodsTagType]", "{0:d}", iGoodsTagType);
			
			if (0 != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGoodsType]", "{0:d}", iGoodsType);
			
			if (0 != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActualItemID]", "{0:d}", iActualItemID);
			
			if (0 != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActualItemAmount]", "{0:d}", iActualItemAmount);
			
			if (0 != iRet)
			{
				return iRet;
			}
            
            // Prints szGoodsState through printString rather than printVariable, passing the raw
            // 128-byte array.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGoodsState]", szGoodsState);
            if (0 != iRet)
            {
                return iRet;
            }

				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGoodsOrder]", "{0:d}", iGoodsOrder);
			
			if (0 != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoneyType]", "{0:d}", iMoneyType);
			
			if (0 != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOriginPrice]", "{0:d}", iOriginPrice);
			
			if (0 != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIncreasingPrice]", "{0:d}", iIncreasingPrice);
			
			if (0 != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxPrice]", "{0:d}", iMaxPrice);
			
			if (0 != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIfDiscount]", "{0:d}", iIfDiscount);
			
			if (0 != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDiscountPrice]", "{0:d}", iDiscountPrice);
			
			if (0 != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeededPlayerLevel]", "{0:d}", iNeededPlayerLevel);
			
			if (0 != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeededVIPLevel]", "{0:d}", iNeededVIPLevel);
			
			if (0 != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIfVipLimitBuyCount]", "{0:d}", iIfVipLimitBuyCount);
			
			if (0 != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIfLimitTotalBuyCount]", "{0:d}", iIfLimitTotalBuyCount);
			
			if (0 != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalLimitBuyCount]", "{0:d}", iTotalLimitBuyCount);
			
			if (0 != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIfLimitDailyBuyCount]", "{0:d}", iIfLimitDailyBuyCount);
			
			if (0 != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDailyLimitBuyCount]", "{0:d}", iDailyLimitBuyCount);
			
			if (0 != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeedVIPTipID]", "{0:d}", iNeedVIPTipID);
			
			if (0 != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGoodsInfoID]", "{0:d}", iGoodsInfoID);
			
			if (0 != iRet)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPriceAreasCount]", "{0:d}", iPriceAreasCount);
			
			if (0 != iRet)
			{
				return iRet;
			}
				
			// Same 0 to 48 bounds as pack and unpack, so visualizing a corrupt count fails instead
			// of indexing out of range.
			if (iPriceAreasCount < 0)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (iPriceAreasCount > 48)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < iPriceAreasCount; ++ i)
			{
				// A slot that a caller has set to null is skipped, and no index label is printed
				// for it.
				if (astPriceAreasInfos[i] == null) continue;
				
				// Prints the array label with its index i before the entry's own fields.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPriceAreasInfos]", i, true);
			
				if (0 != iRet)
				{
					return iRet;
				}
				
				// A negative indent is passed through unchanged; otherwise nested entries are
				// indented one level deeper, for example indent 2 gives 3 for each price area.
				if (indent < 0)
				{
					iRet = astPriceAreasInfos[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astPriceAreasInfos[i].visualize(ref destBuf, indent + 1, separator);
				} 
				if (0 != iRet)
				{
					return iRet;
				}
			}
				
			return iRet;
		}

        /// <summary>
        /// Checks the buffer in the same way as pack and unpack, then passes a new reader to the
        /// reader overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
            return iRet;
        }
        //return ErrorType
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and does not assign sizeInfo, so
            // callers keep whatever value they passed in.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
