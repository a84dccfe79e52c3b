/*
 * Serializes a three-field record of Int32 values, iPosycount, iPosylv and iAttributepro, to and
 * from byte buffers, and prints it as labeled text. Byte-array wrappers validate the array, build
 * a TdrWriteBuf or TdrReadBuf, and hand off to buffer overloads that process the fields in one
 * fixed order. pack, unpack and load must agree on that order, and every packed record is 3 × 4 =
 * 12 bytes.
 */
namespace GameConfig
{
	using tsf4g_tdr_csharp;
	
	/// <summary>
	/// Fixed-size record with no counts or nested entries; both version constants are 1, so every
	/// cutVer resolves to 1.
	/// </summary>
	public class PosyExtraAttribute : tsf4g_csharp_interface
	{
		public PosyExtraAttribute ()
		{
		}
	
		public int iPosycount;
		public int iPosylv;
		public int iAttributepro;

		
		public  static readonly uint BASEVERSION = 1;
		public  static readonly uint CURRVERSION = 1;
	
		public  TdrError.ErrorType construct()
		{
			TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
			return terrRet;
		}
	
		public  TdrError.ErrorType pack(ref byte[] buffer, int size, 
													ref int usedSize, uint cutVer)
		{
			if (buffer == null || (buffer.GetLength(0)==0) || size > buffer.GetLength(0)) 
			{ 
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType terrRet = this.pack(ref destBuf, cutVer);
	
			if ( TdrError.ErrorType.TDR_NO_ERROR == terrRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
	
			return terrRet;
		}
	
		/// <summary>
		/// Writes iPosycount, iPosylv and iAttributepro in that order, and returns the writer's
		/// first error unchanged.
		/// </summary>
		public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			if ( 0 == cutVer || cutVer > CURRVERSION ) 
			{
				cutVer = CURRVERSION;
			}
			
			if ( cutVer < BASEVERSION) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terrRet = destBuf.writeInt32(this.iPosycount);
			if ( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = destBuf.writeInt32(this.iPosylv);
			if ( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = destBuf.writeInt32(this.iAttributepro);
			if ( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			return terrRet;
		}
	
		
		public  TdrError.ErrorType unpack(ref byte[] buffer, int size, 
												ref int usedSize, uint cutVer)
		{
			if (null == buffer || (buffer.GetLength(0)==0) || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terrRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
	
			return terrRet;
		}
	
		/// <summary>
		/// Reads the three fields back in pack's order; a short buffer fails partway and leaves the
		/// earlier fields already overwritten.
		/// </summary>
		public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			//获取当前版本
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terrRet = srcBuf.readInt32(ref this.iPosycount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = srcBuf.readInt32(ref this.iPosylv);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = srcBuf.readInt32(ref this.iAttributepro);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			return terrRet;
		}
		
		public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || (buffer.GetLength(0)==0) || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terrRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
		
			return terrRet;
		}
		
		/// <summary>
		/// Same reads as unpack, but calls disableEndian on the reader before the version clamp.
		/// </summary>
		public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			///获取当前版本
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terrRet = srcBuf.readInt32(ref this.iPosycount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = srcBuf.readInt32(ref this.iPosylv);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = srcBuf.readInt32(ref this.iAttributepro);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
		
			return terrRet;
		}
	
	
		public  TdrError.ErrorType visualize(ref string buffer, int indent,char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType terrRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return terrRet;
		}
	
		/// <summary>
		/// Emits each field as a "[name]" line with "{0:d}" formatting at the given indent and
		/// separator, stopping at the first failure.
		/// </summary>
		public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosycount]", "{0:d}", iPosycount);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
		
			terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosylv]", "{0:d}", iPosylv);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
		
			terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttributepro]", "{0:d}", iAttributepro);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
		
			
			return terrRet;
		}

		/// <summary>
		/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or a size beyond its length;
		/// otherwise the inner call decides.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; }

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType terrRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return terrRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or writing sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}




	}	/* PosyExtraAttribute */
	
}
