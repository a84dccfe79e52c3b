/*
 * Holds two integer settings and converts them to and from the binary form used by the
 * tsf4g_tdr_csharp buffers, and to readable text. The byte-array pack, unpack and load overloads
 * check the array, wrap it in a write or read buffer and pass it to the buffer overloads. Those
 * overloads handle the fields in one fixed order: iStayTime_NoRewards, then iStayTime_HasRewards.
 * Reading must keep that order to get back the values that were written. Every step returns a
 * TdrError code and stops at the first failure instead of throwing.
 */
using System;


namespace GameConfig
{
    public class  QMMailParams : tsf4g_csharp_interface
    {
        public   QMMailParams()
        {
        }

        public int iStayTime_NoRewards;
        public int iStayTime_HasRewards;
        /// <summary>
        /// This is the version range the type accepts. A requested cut version is first clamped to
        /// CURRVERSION and then compared with BASEVERSION, before any field is read or written.
        /// </summary>
        public static readonly UInt32 BASEVERSION = (uint)(1);
        public static readonly UInt32 CURRVERSION = (uint)(1);

        /// <summary>
        /// Returns success without changing either field, so both integers keep their current
        /// values (zero on a new object).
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
            // A null or empty array, or a size larger than the array, is rejected before any
            // buffer is built; buffer and usedSize are then left as they were.
            if(buffer == null || buffer.GetLength(0)==0  || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet  = pack(ref destBuf, cutVer);
            // buffer and usedSize are replaced only when the inner pack succeeds, so a failed pack
            // leaves the caller's variables untouched.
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
        	// A cut version of 0, or one above CURRVERSION, selects the newest layout: with
        	// CURRVERSION at 1, a request of 0 and a request of 5 both become 1.
        	if(cutVer == 0 || CURRVERSION < cutVer  )
        	{
        		cutVer  = CURRVERSION;
        	}
        	
        	if (BASEVERSION > cutVer )
        	{
        		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        	}
        
        
            // Each field is written as a 32-bit integer. The first failed write is returned at
            // once, so the second field is never written after the first fails.
            ret = destBuf.writeInt32(iStayTime_NoRewards);

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }

            ret = destBuf.writeInt32(iStayTime_HasRewards);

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
            
            // usedSize is set even when unpacking fails, so the caller learns how far the read
            // buffer advanced before the error.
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
            


            // Reads in the same order that pack writes. If this read fails, its error is returned
            // and the second field is not read.
            ret = srcBuf.readInt32(ref this. iStayTime_NoRewards);
            

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }        


            ret = srcBuf.readInt32(ref this. iStayTime_HasRewards);
            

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
	  		// load differs from unpack only in this call, which turns off the read buffer's endian
	  		// handling before any read. The version clamp and the field order are the same.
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
            


            ret = srcBuf.readInt32(ref this. iStayTime_NoRewards);
            

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }        


            ret = srcBuf.readInt32(ref this. iStayTime_HasRewards);
            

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
        	tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        	tsf4g_tdr_csharp.TdrError.ErrorType iRet  = visualize(ref destBuf, indent, separator);
        	buffer = destBuf.getVisualBuf();
        	return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            
            // Each field is printed under its bracketed name with the decimal format {0:d}. The
            // string overload returns whatever text the visual buffer holds, even after an error.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStayTime_NoRewards]","{0:d}",iStayTime_NoRewards);

            if ((int)ret != (int)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }

            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStayTime_HasRewards]","{0:d}",iStayTime_HasRewards);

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
            // Only the array length and size are checked here. The read buffer built from them
            // goes to an overload that never reads it.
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
            // Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and never sets sizeInfo, so neither
            // overload yields a size for this type.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        
    }
}
