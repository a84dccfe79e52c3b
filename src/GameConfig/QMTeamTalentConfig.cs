/*
 * Holds one talent entry and converts it to and from binary TDR form and readable text. The entry
 * has integer costs and IDs, up to eight nested AttributeItem rewards and a 128-byte
 * zero-terminated icon string. The byte-array overloads check the array and pass a read or write
 * buffer to the buffer overloads, which process fields in one fixed order and return the first
 * TdrError they meet. pack and unpack use a compact layout: only iRewardAttributeCount items, and
 * the icon as a length prefix plus its bytes. load reads a fixed layout of all eight items and all
 * 128 icon bytes.
 */
using System;


namespace GameConfig
{
    public class  QMTeamTalentConfig : tsf4g_csharp_interface
    {
        public   QMTeamTalentConfig()
        {
           // unpack and load call unpack or load on the item already in each slot rather than
           // creating one, so every slot they touch must already hold an item; this loop fills all
           // eight.
           astRewardAttributeList = new AttributeItem[8];
           for (int i = 0; i < 8;i++ )
           {
              astRewardAttributeList[i] = new AttributeItem();
           }
           
           // 128 bytes is the icon's capacity. pack refuses a string of 128 or more characters,
           // unpack refuses a length prefix above this array's length, and load reads exactly 128
           // bytes into it.
           szIcon = new byte[128];
           
        }

        public int iTalentIndex;
        public int iNameId;
        public int iConsumeStar;
        public int iConsumeTotalStar;
        public int iConsumeMoneyType;
        public int iConsumeMoneyValue;
        /// <summary>
        /// This is the number of leading entries in astRewardAttributeList that pack, unpack and
        /// visualize process. Each of them requires a value from 0 to 8 and returns an error
        /// otherwise.
        /// </summary>
        public int iRewardAttributeCount;
        public AttributeItem[] astRewardAttributeList;
        public byte[] szIcon;
        public int iColorType;
        public int iTeamNameId;
        public static readonly UInt32 BASEVERSION = (uint)(1);
        public static readonly UInt32 CURRVERSION = (uint)(1);

        /// <summary>
        /// Returns success without resetting anything; the array sizes come from the constructor.
        /// </summary>
        public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
        
            return ret;
        }



        /// <summary>
        /// 
        /// 功能：tdr类型打包函数
        /// 
        /// </summary> 

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) 
        {
            // An invalid array or size returns early. buffer and usedSize change only when the
            // inner pack succeeds.
            if(buffer == null || buffer.GetLength(0)==0  || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet  = pack(ref destBuf, cutVer);
            if((int)iRet ==  (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
            	buffer = destBuf.getBeginPtr();
            	usedSize = destBuf.getUsedSize();
            }
        	
            return iRet;
        }
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer) 
        {
        	tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        	// Uses the same clamp as every other method here: a cut version of 0, or anything
        	// above 1, becomes 1.
        	if(cutVer == 0 || CURRVERSION < cutVer  )
        	{
        		cutVer  = CURRVERSION;
        	}
        	
        	if (BASEVERSION > cutVer )
        	{
        		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        	}
        
        
            ret = destBuf.writeInt32(iTalentIndex);

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }

            ret = destBuf.writeInt32(iNameId);

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }

            ret = destBuf.writeInt32(iConsumeStar);

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }

            ret = destBuf.writeInt32(iConsumeTotalStar);

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }

            ret = destBuf.writeInt32(iConsumeMoneyType);

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }

            ret = destBuf.writeInt32(iConsumeMoneyValue);

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }

            // The count is written before its range is checked. A count of -1 or 9 therefore
            // returns an error after its four bytes are already in the buffer.
            ret = destBuf.writeInt32(iRewardAttributeCount);

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }


            if(0 > iRewardAttributeCount)
            {
                 return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
                    
                    
            if(8 < iRewardAttributeCount)
            {
                 return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }


            // Only the first iRewardAttributeCount items are written. With a count of 3, items 0
            // to 2 are packed and items 3 to 7 are left out; unpack reads the same count back and
            // expects exactly that many.
            for (int i = 0; i < iRewardAttributeCount; i++)
            {
                ret = astRewardAttributeList[i].pack(ref destBuf,  cutVer);

                if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }

            // Saves the position before reserving four bytes for the icon length, because the
            // length is known only after the string has been written.
            int sizeOfszIcon;
            sizeOfszIcon = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            int usedSizeOfszIcon;
            usedSizeOfszIcon = destBuf.getUsedSize();
            // cstrlen counts the bytes before the first zero. A count of 128 or more would leave
            // no room for the terminator in the 128-byte field, so it is rejected.
            int cnt = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIcon);
            if(cnt >= 128)
            {
                 return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
                    

            ret = destBuf.writeCString(szIcon, cnt);
            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }

            // A single zero byte is appended as the terminator after the cnt string bytes.
            ret = destBuf.writeUInt8((byte)(0));
            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }

            int iSizeOfszIcon;
            // The stored length covers the string plus its terminator. For a 3-byte icon name, cnt
            // is 3, four bytes follow the slot, and 4 is written back into the slot at the
            // position saved in sizeOfszIcon.
            iSizeOfszIcon = (destBuf.getUsedSize() - usedSizeOfszIcon);
            ret = destBuf.writeUInt32((UInt32)iSizeOfszIcon, sizeOfszIcon);
            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }


            // The remaining integers follow the icon. Moving a field here changes the byte layout
            // that unpack and load read.
            ret = destBuf.writeInt32(iColorType);

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }

            ret = destBuf.writeInt32(iTeamNameId);

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }

              return ret;
            
    	}	




        /// <summary>
        /// 
        /// 功能：tdr类型解包函数
        /// 
        /// </summary>  

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,UInt32 cutVer)
        {
        	if(buffer == null || buffer.GetLength(0)==0  || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet  = unpack(ref srcBuf,  cutVer);
            
            // usedSize is reported even when unpack fails partway through.
            usedSize = srcBuf.getUsedSize();
        	
            return iRet;
        }
        
        
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {    
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || CURRVERSION < cutVer  )
        	{
        		cutVer  = CURRVERSION;
        	}
        	
        	if (BASEVERSION > cutVer )
        	{
        		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        	}
            


            ret = srcBuf.readInt32(ref this. iTalentIndex);
            

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }        


            ret = srcBuf.readInt32(ref this. iNameId);
            

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }        


            ret = srcBuf.readInt32(ref this. iConsumeStar);
            

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }        


            ret = srcBuf.readInt32(ref this. iConsumeTotalStar);
            

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }        


            ret = srcBuf.readInt32(ref this. iConsumeMoneyType);
            

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }        


            ret = srcBuf.readInt32(ref this. iConsumeMoneyValue);
            

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }        


            // The count comes from the buffer and is range-checked before it bounds the loop, so
            // indices stay within the eight preallocated items.
            ret = srcBuf.readInt32(ref this. iRewardAttributeCount);
            

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }        

            if(0 > iRewardAttributeCount)
            {
		         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
                    
                    
            if(8 < iRewardAttributeCount)
            {
		         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }


            for (int i = 0; i < iRewardAttributeCount; i++)
            {
                // Each item is unpacked into the object already in its slot. Slots at or past the
                // count keep their previous contents.
                ret = astRewardAttributeList[i].unpack(ref srcBuf,cutVer);

                if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }
                    
            // The icon arrives as a four-byte length followed by that many bytes, mirroring what
            // pack writes.
            UInt32 n_sizeOfszIcon = 0;
            ret = srcBuf.readUInt32(ref n_sizeOfszIcon);
            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            // Three checks run before reading: the length must fit in the unread part of the
            // buffer, must fit in szIcon, and must be at least 1 so the terminator has a place. A
            // length of 0 or 200 is rejected.
            if((int)n_sizeOfszIcon > srcBuf.getLeftSize())
            {
                 return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
                    
                    
            if((int)n_sizeOfszIcon > szIcon.GetLength(0))
            {
                 return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
                    
            if(1 > n_sizeOfszIcon)
            {
                 return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
                    

            // Reads exactly the prefixed number of bytes into the preallocated szIcon array.
            ret = srcBuf.readCString(ref  szIcon, (int)n_sizeOfszIcon);
            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            // The last byte read must be the terminator, and cstrlen plus one must equal the
            // length, so a zero earlier in the string also fails. With length 4, the bytes a, b,
            // c, 0 pass; the bytes a, 0, c, 0 give 1 + 1 = 2 and return TDR_ERR_STR_LEN_CONFLICT.
            if(szIcon[(int)n_sizeOfszIcon - 1] != 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            int strLenOfszIcon = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIcon) + 1;
            if(n_sizeOfszIcon != strLenOfszIcon)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }            


            ret = srcBuf.readInt32(ref this. iColorType);
            

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }        


            ret = srcBuf.readInt32(ref this. iTeamNameId);
            

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }        


     	     return ret;
	     }
        
        /// <summary>
        /// 
        /// 功能：tdr类型加载函数
        /// 
        /// </summary> 
        
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
	        if(buffer == null || buffer.GetLength(0)==0  || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet  = load(ref srcBuf,  cutVer);
            usedSize = srcBuf.getUsedSize();
        	
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,UInt32 cutVer)
        {
	  		// Turns off the buffer's endian handling, then reads a fixed layout with no range
	  		// check on the count and no length check on the icon.
	  		srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || CURRVERSION < cutVer  )
        	{
        		cutVer  = CURRVERSION;
        	}
        	
        	if (BASEVERSION > cutVer )
        	{
        		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        	}
            


            ret = srcBuf.readInt32(ref this. iTalentIndex);
            

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }        


            ret = srcBuf.readInt32(ref this. iNameId);
            

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }        


            ret = srcBuf.readInt32(ref this. iConsumeStar);
            

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }        


            ret = srcBuf.readInt32(ref this. iConsumeTotalStar);
            

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }        


            ret = srcBuf.readInt32(ref this. iConsumeMoneyType);
            

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }        


            ret = srcBuf.readInt32(ref this. iConsumeMoneyValue);
            

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }        


            ret = srcBuf.readInt32(ref this. iRewardAttributeCount);
            

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }        


            // All eight items are loaded whatever iRewardAttributeCount holds, so this layout
            // always spans eight item records.
            for (int i = 0; i < 8; i++)
            {
                ret = astRewardAttributeList[i].load(ref srcBuf,cutVer);

                if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }

            // Here the icon takes exactly 128 bytes, with no length prefix and no terminator
            // check.
            int cnt = 128;
            ret = srcBuf.readCString(ref  szIcon, cnt);
            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            


            ret = srcBuf.readInt32(ref this. iColorType);
            

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }        


            ret = srcBuf.readInt32(ref this. iTeamNameId);
            

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }        


     	     return ret;
		}
        
        /// <summary>
        /// 
        /// 功能：tdr类型原理显示函数
        /// 
        /// </summary>  

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
        	// Builds a new visual buffer and returns its text even if printing stopped at an
        	// error.
        	tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        	tsf4g_tdr_csharp.TdrError.ErrorType iRet  = visualize(ref destBuf, indent, separator);
        	buffer = destBuf.getVisualBuf();
        	return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTalentIndex]","{0:d}",iTalentIndex);

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNameId]","{0:d}",iNameId);

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConsumeStar]","{0:d}",iConsumeStar);

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConsumeTotalStar]","{0:d}",iConsumeTotalStar);

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConsumeMoneyType]","{0:d}",iConsumeMoneyType);

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConsumeMoneyValue]","{0:d}",iConsumeMoneyValue);

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardAttributeCount]","{0:d}",iRewardAttributeCount);

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }

            // visualize repeats the 0 to 8 range check. An out-of-range count stops output after
            // the count line has already been printed.
            if(0 > iRewardAttributeCount)
            {
                 return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
                    
                    
            if(8 < iRewardAttributeCount)
            {
                 return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }


            for (int i = 0; i < iRewardAttributeCount; i++)
            {
            	// Null slots are skipped, and their index line is not printed.
            	if(astRewardAttributeList[i] == null)
            	continue;
            	
                // Prints the array name with index i as a header for the nested item's fields.
                ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRewardAttributeList]",i, true);
                if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
                // A negative indent is passed to the nested item unchanged. Otherwise nesting adds
                // one level: with indent 2, the item's fields print at 3.
                if( 0 > indent)
                {
                    ret = astRewardAttributeList[i].visualize(ref destBuf, indent , separator);
                }
                else
                {
                    ret = astRewardAttributeList[i].visualize(ref destBuf, (indent + 1), separator);
                }
                if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }
                    

            // The icon is printed as one string, not as 128 separate byte values.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", szIcon);
            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }


            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iColorType]","{0:d}",iColorType);

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTeamNameId]","{0:d}",iTeamNameId);

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }

            
        	return ret;

	   		 
        }



        /// <summary>
        /// 
        /// 功能：tdr类型 获取对象的元素个数信息
        /// 
        /// </summary> 

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[]  buffer, int size, ref UInt32 sizeInfo)
        {
            // Only the array length and size are checked. The read buffer built here goes to an
            // overload that ignores it.
            if(buffer.GetLength(0)==0  || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf destBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(destBuf, ref sizeInfo);
        	
            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting
            // sizeInfo.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        
    }
}
