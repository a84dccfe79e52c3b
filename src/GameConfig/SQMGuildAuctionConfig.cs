/*
 * Holds four int auction settings (reward id, reward type, reward count and starting price) and
 * converts them to and from binary buffers with the tsf4g TDR library. pack writes the fields in
 * declaration order, while unpack and load read them back in that order, so all three sequences
 * must stay aligned. The byte[] overloads of pack, unpack and load check the array, wrap it in a
 * TdrWriteBuf or TdrReadBuf, and delegate to the buffer overload. visualize lists the fields as
 * labeled decimals.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
	public class SQMGuildAuctionConfig : tsf4g_csharp_interface 
	{
		/// <summary>
		/// Starts every field at zero, and construct leaves them unchanged, so an instance that is
		/// never unpacked or loaded serializes as four zeros.
		/// </summary>
		public SQMGuildAuctionConfig ()
		{
			this.iIRewardId = 0; 
			this.iIRewardType = 0; 
			this.iIRewardNum = 0; 
			this.iIBasePrice = 0; 
		}
		/// <summary>
		/// Both versions are 1: every cutVer clamps to 1, so TDR_ERR_CUTVER_TOO_SMALL is
		/// unreachable while the constants are equal.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public int        iIRewardId ;        //对应的道具或者包裹

		public int        iIRewardType ;        //奖励的类型

		public int        iIRewardNum ;        //奖励的数量

		/// <summary>
		/// No check ties this value to iIRewardNum or rejects negatives; it is stored exactly as
		/// read.
		/// </summary>
		public int        iIBasePrice ;        //起拍价


		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
			
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Returns the buffer error for a null or empty array, or when size exceeds its length;
			// other size values pass.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if ( TdrError.ErrorType.TDR_NO_ERROR == iRet )
			{
				// Only on success do the buffer reference and usedSize get updated, so a failed
				// pack leaves both as passed.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Treats cutVer 0 as the current version and lowers larger values to it, so 0 and 4
			// both become 1.
			if( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The write sequence fixes the layout of iIRewardId, iIRewardType, iIRewardNum and
			// iIBasePrice, which unpack and load read back in the same order.
			iRet = destBuf.writeInt32(this.iIRewardId);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iIRewardType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iIRewardNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iIBasePrice);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}




			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set even after an error, so it reflects the reader's position where
			// reading stopped.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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

			// Fields are overwritten one at a time, so a failed read leaves earlier fields updated
			// and later ones unchanged.
			iRet = srcBuf.readInt32(ref this.iIRewardId);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iIRewardType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iIRewardNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iIBasePrice);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}




			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Calling disableEndian first is all that separates load from unpack; it acts on the
			// caller's reader, which is passed by reference.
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

			iRet = srcBuf.readInt32(ref this.iIRewardId);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iIRewardType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iIRewardNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iIBasePrice);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}




			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Labels each field with its bracketed name and formats it as decimal with {0:d}; an
			// error from printVariable stops the listing at that field.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
			                          "[iIRewardId]", "{0:d}", this.iIRewardId);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet  )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
			                          "[iIRewardType]", "{0:d}", this.iIRewardType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet  )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
			                          "[iIRewardNum]", "{0:d}", this.iIRewardNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet  )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
			                          "[iIBasePrice]", "{0:d}", this.iIBasePrice);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet  )
			{
				return iRet;
			}


			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching srcBuf or sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
