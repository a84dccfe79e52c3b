/*
 * Holds three 32-bit integers, a low and a high buy-count limit and a unit price, and converts
 * them between these public fields, TDR byte buffers and readable text. The byte-array overloads
 * of pack, unpack and load check the array, wrap it in a TDR write or read buffer and pass it to
 * the buffer overloads. Those overloads handle the fields in the fixed order iLimitBuyCount_Min,
 * iLimitBuyCount_Max, iPrice and stop at the first error. A record therefore takes 12 bytes, and
 * QMMysteriousStoreRefreshConfig calls the buffer overloads once per array element.
 */
using tsf4g_tdr_csharp;
namespace GameConfig
{
	public class MoneyListCount: tsf4g_csharp_interface
	{
		/// <summary>
		/// Version bounds for cutVer: pack, unpack and load each lower 0 or any value above
		/// CURRVERSION to CURRVERSION, then reject anything below BASEVERSION. With both at 1, a
		/// cutVer of 0, 1 or 5 ends as 1 and passes.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		//数成员
		public int iLimitBuyCount_Min;//低VIP限制购买次数;
		public int iLimitBuyCount_Max;//高VIP限制购买次数;
		public int iPrice;//单价;

		public MoneyListCount()
		{


		}

		/// <summary>
		/// There is no state to set up, so this always reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before wrapping it. Only
		/// on success is buffer replaced by the write buffer's start array and usedSize set to the
		/// bytes written, 12 for this record; on failure both keep the values passed in.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref  destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public TdrError.ErrorType pack( ref 	TdrWriteBuf destBuf, uint cutVer )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ( 0 == cutVer || cutVer > CURRVERSION)
				cutVer = CURRVERSION;

			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The write order here must match unpack and load, since the bytes carry no field
			// names or tags.
			iRet = destBuf.writeInt32(iLimitBuyCount_Min);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = destBuf.writeInt32(iLimitBuyCount_Max);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = destBuf.writeInt32(iPrice);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}

			return iRet; 

		}

		/// <summary>
		/// Unlike pack, this sets usedSize even when reading fails, so the caller sees how far the
		/// read got.
		/// </summary>
		public TdrError.ErrorType unpack(ref 	byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref  srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack( ref 	TdrReadBuf srcBuf, uint cutVer )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ( 0 == cutVer || cutVer > CURRVERSION)
				cutVer = CURRVERSION;

			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref  iLimitBuyCount_Min);

			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = srcBuf.readInt32(ref  iLimitBuyCount_Max);

			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = srcBuf.readInt32(ref  iPrice);

			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}


			return iRet; 
		}

		public TdrError.ErrorType load(ref 	byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref  srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;


		}

		/// <summary>
		/// disableEndian is called on the caller's buffer before anything else, and nothing here
		/// turns it back on, so later reads on the same buffer are affected too.
		/// </summary>
		public TdrError.ErrorType load( ref 	TdrReadBuf srcBuf, uint cutVer )
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ( 0 == cutVer || cutVer > CURRVERSION)
				cutVer = CURRVERSION;

			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref  iLimitBuyCount_Min);

			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = srcBuf.readInt32(ref  iLimitBuyCount_Max);

			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = srcBuf.readInt32(ref  iPrice);

			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}


			return iRet; 
		}
		/// <summary>
		/// Creates a fresh visual buffer, fills it through the overload below and returns its text
		/// even if printing stopped partway.
		/// </summary>
		public TdrError.ErrorType visualize( ref 	string buffer, int indent, char separator )
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize( ref 	TdrVisualBuf destBuf, int indent, char separator )
		{




			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;




			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
				"[iLimitBuyCount_Min]", "{0:d}" , iLimitBuyCount_Min);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
				"[iLimitBuyCount_Max]", "{0:d}" , iLimitBuyCount_Max);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
				"[iPrice]", "{0:d}" , iPrice);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}




			return iRet; 
		}

		//取结构配置文件的信息摘要
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref  sizeInfo);
			return iRet;
		}
		/// <summary>
		/// No size summary is defined for this record, so once the array check in the other
		/// overload passes, the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref 	uint sizeInfo )
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}; //end of class MoneyListCount

}
