/*
 * Stores a count and a 48-slot integer array of time points and converts them to and from TDR byte
 * buffers and text. pack and unpack move the count and then only the first iTimePointAmount
 * entries, after rejecting counts outside 0 to 48, so their record is 4 + 4×count bytes. load
 * reads the count and then all 48 slots with no range check, a fixed 4 + 48×4 = 196 bytes. pack's
 * output therefore matches unpack's layout, while load expects every slot to be present. visualize
 * prints the count and then the used entries.
 */
using tsf4g_tdr_csharp;
namespace GameConfig
{
	public class QMMysteriousStoreFreeRefreshCountAddingConfig: tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		//数成员
		public int iTimePointAmount;//时间点数量;
		/// <summary>
		/// Only indexes below iTimePointAmount are packed, unpacked or printed, while load fills
		/// all 48 slots.
		/// </summary>
		public int[] TimePoint;//TimePointAmount定义的数组长度为当数组使用;;神秘商品刷新时间点;

		public QMMysteriousStoreFreeRefreshCountAddingConfig()
		{
			// This 48 is the same bound checked against iTimePointAmount in pack, unpack and
			// visualize and looped over in load.
			TimePoint = new int[48];

		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// On success, buffer becomes the write buffer's start array and usedSize its used bytes;
		/// for example, a count of 3 gives 4 + 3×4 = 16. On failure both keep the values passed in.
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

			// The count is written before it is range-checked, so a count of -1 or 49 leaves those
			// 4 bytes in destBuf when the error returns.
			iRet = destBuf.writeInt32(iTimePointAmount);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}


			// Checking the range before the loop keeps every index inside the 48 slots.
			if (0 > iTimePointAmount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (48 < iTimePointAmount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}


			for (int i_iTimePointAmount = 0; i_iTimePointAmount < iTimePointAmount; i_iTimePointAmount++)
			{
				iRet = destBuf.writeInt32(TimePoint[i_iTimePointAmount]);

				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet; 

		}

		/// <summary>
		/// usedSize is updated whether or not the read succeeds.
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

			// The value read replaces iTimePointAmount before the checks below, so an out-of-range
			// count stays in the field after the error is returned.
			iRet = srcBuf.readInt32(ref  iTimePointAmount);

			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}


			if (0 > iTimePointAmount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (48 < iTimePointAmount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only the first count slots are overwritten; later slots keep whatever they held
			// before.
			for (int i_iTimePointAmount = 0; i_iTimePointAmount < iTimePointAmount; i_iTimePointAmount++)
			{
				iRet = srcBuf.readInt32(ref  TimePoint[i_iTimePointAmount]);

				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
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

		public TdrError.ErrorType load( ref 	TdrReadBuf srcBuf, uint cutVer )
		{
			// The caller's buffer has its endian handling switched off before any read.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ( 0 == cutVer || cutVer > CURRVERSION)
				cutVer = CURRVERSION;

			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref  iTimePointAmount);

			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}




			// All 48 slots are read regardless of the count just loaded; a count of 2 still
			// consumes 196 bytes.
			for (int i_iTimePointAmount = 0; i_iTimePointAmount < 48; i_iTimePointAmount++)
			{
				iRet = srcBuf.readInt32(ref  TimePoint[i_iTimePointAmount]);

				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet; 
		}
		public TdrError.ErrorType visualize( ref 	string buffer, int indent, char separator )
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// The count is printed before it is range-checked, so a bad count appears in the output
		/// ahead of the error.
		/// </summary>
		public TdrError.ErrorType visualize( ref 	TdrVisualBuf destBuf, int indent, char separator )
		{




			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;




			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
				"[iTimePointAmount]", "{0:d}" , iTimePointAmount);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}




			if (0 > iTimePointAmount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (48 < iTimePointAmount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}



			// Writes the array label with the count, then each used entry in decimal, then closes
			// with a single separator character.
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator,"[TimePoint]", iTimePointAmount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			for (int i_iTimePointAmount = 0; i_iTimePointAmount < iTimePointAmount; i_iTimePointAmount++)
			{

				iRet = destBuf.sprintf( "{0:d}" , TimePoint[i_iTimePointAmount]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet ;
				}

			}
			iRet = destBuf.sprintf("{0}", separator);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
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
		/// No size summary is defined, so this is always TDR_ERR_HAVE_NOT_SET_SIZEINFO once the
		/// other overload's array check passes.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref 	uint sizeInfo )
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}; //end of class QMMysteriousStoreFreeRefreshCountAddingConfig

}
