/*
 * Holds one record of three 32-bit integers and moves it to and from the TDR binary layout, or
 * into a readable text listing. Each byte-array entry point checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and hands it to the overload that does the field work. pack, unpack
 * and load all move the fields in the same fixed order, and that order is the binary layout.
 * getSizeInfo reports an error instead of a size.
 */
using tsf4g_tdr_csharp;


namespace GameConfig
{
public class SQMBuyEnergyPriceConfig : tsf4g_csharp_interface
{
	/// <summary>
	/// Each of the three fields is one 32-bit integer, moved in the order declared here: times,
	/// price, total, 12 bytes in all.
	/// </summary>
	public int iIBuyTimes;
	public int iIBuyPrice;
	public int iIBuyTotal;
	/// <summary>
	/// Both version constants are 1, so every cutVer the methods accept is normalized to 1 and
	/// there is one layout.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	
	/// <summary>
	/// Reports success without touching the fields, which keep their defaults or whatever was set
	/// before.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	
	/// <summary>
	/// Rejects a null or empty array and a size larger than the array, then serializes into at most
	/// size bytes.
	/// </summary>
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if( null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
	
		TdrError.ErrorType iRet = pack( ref destBuf, cutVer );
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize are written back only on success; after a failure usedSize keeps
			// the caller's value.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
	
		return iRet;
	}
	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Example: cutVer 0 or 7 becomes 1, the current version; with BASEVERSION also 1, the
		// too-small branch below is not taken.
		if ( (0 == cutVer) || (CURRVERSION < cutVer) )
		{
			cutVer = CURRVERSION;
		}
	
		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; ;
		}
	
		// This write order must match the read order in unpack and load; swapping two lines would
		// swap the values a reader gets.
		iRet = destBuf.writeInt32( iIBuyTimes );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = destBuf.writeInt32( iIBuyPrice );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = destBuf.writeInt32( iIBuyTotal );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		return iRet;
	}
	
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if( null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	
		TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer );
		// usedSize is set even when unpacking fails, giving the bytes consumed up to the failing
		// field.
		usedSize = srcBuf.getUsedSize();
	
		return iRet;
	}
	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if ( (0 == cutVer) || (CURRVERSION < cutVer) )
		{
			cutVer = CURRVERSION;
		}
	
		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; ;
		}
	
		iRet = srcBuf.readInt32( ref iIBuyTimes );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIBuyPrice );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIBuyTotal );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		return iRet;
	}
	
	public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if( null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = load( ref srcBuf, cutVer );
		usedSize = srcBuf.getUsedSize();
	
		return iRet;
	}
	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
	{
		// Unlike unpack, this calls disableEndian on the buffer before reading; the field reads
		// that follow are the same.
		srcBuf.disableEndian();
	
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if ( (0 == cutVer) || (CURRVERSION < cutVer) )
		{
			cutVer = CURRVERSION;
		}
	
		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; ;
		}
	
		iRet = srcBuf.readInt32( ref iIBuyTimes );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIBuyPrice );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIBuyTotal );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		return iRet;
	}
	
	public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
	
		TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator );
		// The text is assigned even when a field fails to print, so it may hold only the fields
		// printed before the failure.
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	/// <summary>
	/// Prints each field with its bracketed name and decimal value, in declaration order, stopping
	/// at the first failed print.
	/// </summary>
	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIBuyTimes]", "{0:d}", new object[]{ iIBuyTimes } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIBuyPrice]", "{0:d}", new object[]{ iIBuyPrice } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIBuyTotal]", "{0:d}", new object[]{ iIBuyTotal } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		return iRet;
	}
	
	public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
	{
		if( buffer.GetLength(0)==0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo );
		return iRet;
	}
	
	/// <summary>
	/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input, reads nothing from srcBuf and leaves
	/// sizeInfo unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
