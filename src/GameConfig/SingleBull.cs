/*
 * Holds two integers, iIbullid and iIquality, and converts them to and from a TDR binary buffer
 * and a readable text form. The byte[] overloads validate the array and wrap it for the buffer
 * overloads. Those clamp the cut version to 1, then handle both fields as 32-bit integers,
 * iIbullid first. load matches unpack except that it calls disableEndian on the reader before
 * reading, and getSizeInfo returns only an error code.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
public class SingleBull : tsf4g_csharp_interface
{
	/// <summary>
	/// Field order here is the wire order: a packed record is iIbullid then iIquality, 8 bytes in
	/// all.
	/// </summary>
	public int	iIbullid;
	public int	iIquality;

 	public SingleBull()
	{
	}

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

 	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

 	/// <summary>
 	/// On success buffer and usedSize are replaced, with usedSize 8; on any error, including the
 	/// invalid-buffer check, they keep the caller's values.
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

		// Since BASEVERSION and CURRVERSION are both 1, cutVer 0 and cutVer 3 both become 1 here.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = destBuf.writeInt32( iIbullid );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32( iIquality );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}

 	/// <summary>
 	/// usedSize is set even when unpacking fails; if iIquality fails to read, iIbullid has already
 	/// been overwritten.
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


		iRet = srcBuf.readInt32( ref iIbullid );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iIquality );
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
	/// disableEndian is called before the version check, so it has run even on an early return.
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

		iRet = srcBuf.readInt32( ref iIbullid );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iIquality );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}

 	/// <summary>
 	/// buffer gets the accumulated text even when an error stops printing partway.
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


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIbullid]", "{0:d}", iIbullid  );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIquality]", "{0:d}", iIquality  );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}

 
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
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is never written.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo) 
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}

}
