/*
 * Serializes a mail parameter record of three 32-bit integers (a maximum mail count and two keep
 * times) to and from TDR buffers, and prints it as text. The byte[] overloads check and wrap the
 * array, then call the buffer overloads. Those handle the fields in declaration order and return
 * at the first failing read or write. pack, unpack and load all use the same three-field sequence;
 * load differs only in calling disableEndian on the buffer first.
 */
namespace GameConfig
{
	using tsf4g_tdr_csharp;
	
	
	public class SQMMailParamConfig:tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION=1;
		public static readonly uint CURRVERSION=1;
		public int iIMaxMailNum;
		public int iIKeepTimeNormal;
		public int iIKeepTimeAttachment;

		public SQMMailParamConfig()
		{
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
			
		/// <summary>
		/// On success the caller's array is replaced with the writer's begin pointer and usedSize
		/// gets the byte count; on error neither is changed.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if( (null==buffer) || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR == ret )
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
	
			return ret;
		}
		
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
			// With both version constants at 1, any cutVer ends up as 1 and the following check
			// cannot fail; the version does not change which fields are written.
			if( 0 == cutVer || CURRVERSION < cutVer ) cutVer = CURRVERSION;
			if( BASEVERSION > cutVer ) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = destBuf.writeInt32( this.iIMaxMailNum );
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )  return ret;
			ret = destBuf.writeInt32( this.iIKeepTimeNormal );
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )  return ret;
			ret = destBuf.writeInt32( this.iIKeepTimeAttachment );
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )  return ret;
			return ret;
		}
		
		/// <summary>
		/// usedSize receives the read position even when unpacking fails partway; the array
		/// reference is not replaced.
		/// </summary>
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if( (null==buffer) || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
	
			return ret;
		}
		
		/// <summary>
		/// Reads the three fields back in the order pack wrote them; no range checks are applied to
		/// the values.
		/// </summary>
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
			if( 0 == cutVer || CURRVERSION < cutVer ) cutVer = CURRVERSION;
			if( cutVer < BASEVERSION ) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readInt32( ref this.iIMaxMailNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
			ret = srcBuf.readInt32( ref this.iIKeepTimeNormal);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
			ret = srcBuf.readInt32( ref this.iIKeepTimeAttachment);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
	
			return ret;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if( (null==buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) ) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
	
			return ret;
		}
	
	
		/// <summary>
		/// Same field sequence as unpack, but disableEndian is called on the caller's buffer before
		/// the first read.
		/// </summary>
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
			if( 0 == cutVer || CURRVERSION < cutVer ) cutVer = CURRVERSION;
			if( cutVer < BASEVERSION ) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readInt32( ref this.iIMaxMailNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
			ret = srcBuf.readInt32( ref this.iIKeepTimeNormal);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
			ret = srcBuf.readInt32( ref this.iIKeepTimeAttachment);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
	
			return ret;
		}
		
		public TdrError.ErrorType visualize( ref string buffer, int indent , char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
	
	
		/// <summary>
		/// Prints each field under its bracketed name in decimal format, in declaration order,
		/// stopping at the first print error.
		/// </summary>
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMaxMailNum]",
										"{0:d}",
										this.iIMaxMailNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )  return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIKeepTimeNormal]",
										"{0:d}",
										this.iIKeepTimeNormal);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )  return ret;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIKeepTimeAttachment]",
										"{0:d}",
										this.iIKeepTimeAttachment);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )  return ret;
			return ret;
		}
	
	
		/********************************************获取结构体信息********************************************/
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Checks only the array length before wrapping it; the result comes from the overload
			// below.
			if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; srcBuf is not read and sizeInfo is not
		/// set.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	}

}
