/*
 * Holds one boss reward entry as three 32-bit integers and converts it to and from a binary buffer
 * and a readable text dump. The byte-array overloads of pack, unpack, load and getSizeInfo check
 * the array, wrap it in a writer or reader, and hand off to the buffer-based overloads that do the
 * work. Fields go out and come back in one fixed order, iIItemType, iIItemID, iIItemNum, and
 * changing that order breaks data written earlier. load reads the same layout as unpack, after
 * first calling disableEndian on the reader.
 */
using System;
using tsf4g_tdr_csharp;
namespace GameConfig
{
public class QMBossReward : tsf4g_csharp_interface
{
		public 	int    	iIItemType ;
	 
		public 	int    	iIItemID ;
	 
		public 	int    	iIItemNum ;
	 
		
    /// <summary>
    /// Both versions are 1, so after the clamping in pack, unpack and load, every cutVer, including
    /// 0 and anything above 1, ends up as 1.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;

    /// <summary>
    /// Does no setup and returns success; the fields keep their zero defaults.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        

        return iRet;
    }


    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array, before anything is written.
    /// buffer and usedSize are updated only on success, so on failure the caller's usedSize keeps
    /// its old value.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType	 iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }


    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer) 
    {
        
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // 0 means the current version, and a request newer than this type knows is lowered to the
        // current one too.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }



		
		// The first failed write stops packing and returns its error, leaving the earlier fields
		// already in the buffer.
		iRet = destBuf.writeInt32( iIItemType ) ; 

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
	
		
		iRet = destBuf.writeInt32( iIItemID ) ; 

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
	
		
		iRet = destBuf.writeInt32( iIItemNum ) ; 

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
	
        return iRet;
    }




    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // usedSize is set whether or not unpacking succeeded, unlike pack, which sets it only on
        // success.
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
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



		

        // Reads in exactly the order pack writes; a failed read returns at once, and the later
        // fields keep their previous values.
        iRet = srcBuf.readInt32( ref iIItemType ) ; 
			
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
		
		

        iRet = srcBuf.readInt32( ref iIItemID ) ; 
			
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
		
		

        iRet = srcBuf.readInt32( ref iIItemNum ) ; 
			
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
		
	
        return iRet;
    }


    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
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

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        // This call is the only difference from unpack, and it is made on the reader the caller
        // passed in.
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



		

        iRet = srcBuf.readInt32( ref iIItemType ) ; 
			
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
		
		

        iRet = srcBuf.readInt32( ref iIItemID ) ; 
			
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
		
		

        iRet = srcBuf.readInt32( ref iIItemNum ) ; 
			
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
		
	
        return iRet;
    }

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{	

		TdrVisualBuf destBuf = new TdrVisualBuf(); 
		
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();
		
		return iRet;

	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		
		// Each field is printed under its bracketed name in decimal format; printing stops at the
		// first error.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIItemType]" , "{0:d}" , iIItemType);
  		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

			
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIItemID]" , "{0:d}" , iIItemID);
  		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

			
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIItemNum]" , "{0:d}" , iIItemNum);
  		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		
		return iRet;
	}


    /// <summary>
    /// Checks only the array length and that size fits in it, then takes its result from the
    /// overload below.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[]  buffer, int size, ref UInt32 sizeInfo)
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
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input without reading, so this type cannot
    /// report a record's size from its bytes.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

  
}
}
