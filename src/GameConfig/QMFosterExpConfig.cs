/*
 * Holds one record of three 32-bit integers and converts it to and from byte buffers, and to text.
 * For pack, unpack and load, a byte-array wrapper checks the array against size, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and calls the buffer overload that does the work. Each codec overload
 * first clamps cutVer, then handles iIFosterLv, iIFosterExp and iISumFosterExp in that fixed
 * order, returning at the first non-success code. unpack and load read the fields in the order
 * pack writes them, so that call order defines the byte layout. visualize prints the same three
 * fields.
 */
using System;
namespace GameConfig {
public class QMFosterExpConfig : tsf4g_csharp_interface
{
    /// <summary>
    /// BASEVERSION and CURRVERSION bound the cutVer that every codec overload accepts; both are 1,
    /// so every call here encodes or decodes at version 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Declaration order matches the order in the method bodies, but the byte layout comes from the
    /// order of the writeInt32 and readInt32 calls, not from this list.
    /// </summary>
    public Int32 iIFosterLv;
    public Int32 iIFosterExp;
    public Int32 iISumFosterExp;
    
    public  QMFosterExpConfig()
    {

    }

    /// <summary>
    /// Returns TDR_NO_ERROR without touching any field, so values set earlier survive this call.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

       
        return iRet;
    }
    
    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array, before building the write
    /// buffer; a size of 0 on a non-empty array passes this check.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer  == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

        tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // buffer and usedSize are written back only on success; after an error, the caller's
            // usedSize keeps the value it had before the call.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        
        return iRet;
    }
    
    /// <summary>
    /// Writes the three fields in order and returns the first non-success code from writeInt32; if
    /// the second write fails, the first value is already in destBuf.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) 
	{

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0, or one above CURRVERSION, means the current version: 0 becomes 1, and 5
		// becomes 1.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
		  cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
		  	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = destBuf.writeInt32(iIFosterLv);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = destBuf.writeInt32(iIFosterExp);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = destBuf.writeInt32(iISumFosterExp);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		
		return iRet;
	}
    
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size); 
        
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // usedSize is assigned whether or not unpack succeeded, so the caller always gets srcBuf's
        // used size.
        usedSize = srcBuf.getUsedSize();        
        return iRet;
    }
    
	/// <summary>
	/// Fills the fields in the order pack writes them; a failure midway leaves earlier fields
	/// replaced and later ones unchanged.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) 
	{

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer)
		{
		  cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
		  	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readInt32(ref iIFosterLv);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref iIFosterExp);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref iISumFosterExp);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		
		return iRet;
	}
    
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size); 
        
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }

	/// <summary>
	/// Runs the same steps as unpack, except that it first calls disableEndian on srcBuf; this
	/// happens before the version check, so srcBuf is affected even when an error is returned.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) 
	{
		srcBuf.disableEndian();

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer)
		{
		  cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
		  	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readInt32(ref iIFosterLv);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref iIFosterExp);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref iISumFosterExp);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

    /// <summary>
    /// Builds a fresh TdrVisualBuf and always copies its text into buffer, so after an error buffer
    /// holds the lines printed before the failing field.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

        tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        
        buffer = destBuf.getVisualBuf();
        return iRet;

    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) 
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;





        // Each field is printed under its bracketed name with the format {0:d}, the decimal form
        // of the integer.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIFosterLv]", "{0:d}", iIFosterLv);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }



        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIFosterExp]", "{0:d}", iIFosterExp);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }



        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iISumFosterExp]", "{0:d}", iISumFosterExp);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Checks length and size as the other wrappers do, then returns whatever the overload below
    /// returns.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size); 
        
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);     
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) 
    {

        // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and never assigns sizeInfo, so
        // callers keep their own value.
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;       
    }

}
}
