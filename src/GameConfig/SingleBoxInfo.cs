/*
 * Holds three integer settings, iBoxid, iBoxpro and iLimit, and moves them between fields, a TDR
 * binary buffer and a text dump. The byte[] overloads check the array, wrap it in a reader or
 * writer, and delegate to the buffer overloads. Those clamp the cut version, then handle the three
 * fields as 32-bit integers in declaration order. load is unpack with disableEndian called on the
 * reader first, and getSizeInfo yields only an error code.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
public class SingleBoxInfo : tsf4g_csharp_interface
{
	/// <summary>
	/// pack, unpack, load and visualize all walk these three fields in this order, so a packed
	/// record is three 32-bit values, 12 bytes.
	/// </summary>
	public int	iBoxid;
	public int	iBoxpro;
	public int	iLimit;

 	public SingleBoxInfo()
	{
	}

	/// <summary>
	/// Both versions are 1, so a cutVer of 0 or any value above 1 is treated as 1, and no value is
	/// left below BASEVERSION.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

 	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

 	/// <summary>
 	/// A null or empty array, or a size beyond its length, returns
 	/// TDR_ERR_INVALID_BUFFER_PARAMETER. buffer and usedSize change only when packing succeeds, and
 	/// usedSize is then 12.
 	/// </summary>
 	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
	{
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{       
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}       

		TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer,size);

		TdrError.ErrorType iRet = pack(ref srcBuf,cutVer);

		if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = srcBuf.getBeginPtr();
			usedSize = srcBuf.getUsedSize();
		}
		
		return iRet;
	}

	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer) 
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


		// The first failing write returns its error at once, leaving the fields before it already
		// written to destBuf.
		iRet = destBuf.writeInt32( iBoxid );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32( iBoxpro );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32( iLimit );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}

 	/// <summary>
 	/// usedSize is updated even after a failed read, and any fields read before the failure already
 	/// hold their new values.
 	/// </summary>
 	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize,uint cutVer )
	{

		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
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


		iRet = srcBuf.readInt32( ref iBoxid );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iBoxpro );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iLimit );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}


 	public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize,uint cutVer )
	{
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

		TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	/// disableEndian runs before the version check, so it takes effect on srcBuf even if the method
	/// returns early.
	/// </summary>
	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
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

		iRet = srcBuf.readInt32( ref iBoxid );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iBoxpro );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iLimit );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}

 	/// <summary>
 	/// buffer receives the collected text even when printing stops on an error.
 	/// </summary>
 	public TdrError.ErrorType visualize( ref string buffer,  int indent, char separator=';')
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

 	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf,  int indent, char separator=';')
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBoxid]", "{0:d}", iBoxid  );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBoxpro]", "{0:d}", iBoxpro  );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLimit]", "{0:d}", iLimit  );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}

 
	/// <summary>
	/// Checks only for an empty array or an oversized size before forwarding to the reader
	/// overload.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( byte[] buffer, 
		     int size, 
		     ref uint sizeInfo ) 
	{ 
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
		
		return iRet;
	}

	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo) 
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}

}
