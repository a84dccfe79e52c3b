/*
 * Holds eight int settings for the shop trigger, covering duration, interval, rate, level, two
 * unlock values and two lucky-point counters, and converts them to and from binary buffers with
 * the tsf4g TDR library. pack writes the fields in declaration order, and unpack and load read
 * them back in the same order. load differs from unpack only in calling disableEndian on the
 * reader first. The byte[] overloads of pack, unpack and load check the array, wrap it in a TDR
 * buffer and delegate to the buffer overload. visualize prints each field as a labeled decimal,
 * and getSizeInfo reports that no size info is set.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
	public class SQMBlackMarketShopConfig : tsf4g_csharp_interface 
	{
		/// <summary>
		/// Sets all eight fields to zero; construct changes none of them, so a new instance is the
		/// only place these defaults come from.
		/// </summary>
		public SQMBlackMarketShopConfig ()
		{
			this.iILastTime = 0; 
			this.iITrigInterval = 0; 
			this.iITrigRate = 0; 
			this.iITrigLevel = 0; 
			this.iIUnlockVipLevel = 0; 
			this.iIUnLockVipLv = 0; 
			this.iIAddLuckyPoint = 0; 
			this.iITrigLuckyPoint = 0; 
		}
		/// <summary>
		/// With both versions at 1, any cutVer is clamped to 1, so the version-too-small checks
		/// below cannot trigger unless these constants change.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public int        iILastTime ;        //持续时间						

		public int        iITrigInterval ;        //触发间隔

		/// <summary>
		/// Stored and serialized as a raw integer; nothing in this class scales it or checks that
		/// it stays within 0 to 10000.
		/// </summary>
		public int        iITrigRate ;        //触发概率 万分比 2000 -- 20%						

		public int        iITrigLevel ;        //触发等级

		public int        iIUnlockVipLevel ;        //vip解锁

		/// <summary>
		/// This field and iIUnlockVipLevel are separate values, written fifth and sixth in that
		/// order; swapping their order on one side only would exchange their values on read.
		/// </summary>
		public int        iIUnLockVipLv ;        //解锁花费的vip等级

		public int        iIAddLuckyPoint ;        //每次登陆增加多少橙装点

		public int        iITrigLuckyPoint ;        //橙装点数触发


		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
			
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Accepts only a non-null, non-empty array whose length is at least size; a zero or
			// negative size passes this check.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if ( TdrError.ErrorType.TDR_NO_ERROR == iRet )
			{
				// Only a successful pack copies back the buffer reference and the byte count, so
				// on error the caller's buffer and usedSize keep their earlier values.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Clamps cutVer: 0 and any value above CURRVERSION both become CURRVERSION, so 0 or 9
			// become 1.
			if( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The eight writes define the binary layout, from iILastTime to iITrigLuckyPoint.
			// unpack and load must read in exactly this order, or every field after the first
			// mismatch gets its neighbour's value.
			iRet = destBuf.writeInt32(this.iILastTime);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iITrigInterval);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iITrigRate);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iITrigLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iIUnlockVipLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iIUnLockVipLv);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iIAddLuckyPoint);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iITrigLuckyPoint);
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
			// usedSize is assigned whether or not unpack succeeded, so after a failure it shows
			// how far the reader got.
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

			// Each read fills a field directly, so a failure partway through leaves the earlier
			// fields updated and the later ones unchanged.
			iRet = srcBuf.readInt32(ref this.iILastTime);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iITrigInterval);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iITrigRate);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iITrigLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iIUnlockVipLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iIUnLockVipLv);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iIAddLuckyPoint);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iITrigLuckyPoint);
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
			// The only step that separates load from unpack. It acts on the reader the caller
			// supplied, so the change is visible on that reader after load returns.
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

			iRet = srcBuf.readInt32(ref this.iILastTime);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iITrigInterval);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iITrigRate);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iITrigLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iIUnlockVipLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iIUnLockVipLv);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iIAddLuckyPoint);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}


			iRet = srcBuf.readInt32(ref this.iITrigLuckyPoint);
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
			// The string receives whatever text was built, even when visualize stopped on an
			// error.
			buffer = visualBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// Adds entries in field order, labeled with the field name in brackets and formatted as
		/// decimal by {0:d}; the first printVariable error ends the method and keeps the earlier
		/// entries.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
			                          "[iILastTime]", "{0:d}", this.iILastTime);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet  )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
			                          "[iITrigInterval]", "{0:d}", this.iITrigInterval);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet  )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
			                          "[iITrigRate]", "{0:d}", this.iITrigRate);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet  )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
			                          "[iITrigLevel]", "{0:d}", this.iITrigLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet  )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
			                          "[iIUnlockVipLevel]", "{0:d}", this.iIUnlockVipLevel);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet  )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
			                          "[iIUnLockVipLv]", "{0:d}", this.iIUnLockVipLv);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet  )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
			                          "[iIAddLuckyPoint]", "{0:d}", this.iIAddLuckyPoint);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet  )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
			                          "[iITrigLuckyPoint]", "{0:d}", this.iITrigLuckyPoint);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet  )
			{
				return iRet;
			}


			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Checks only the length and size relation, then builds a reader that the inner
			// overload never reads.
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
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as the caller
			// passed it.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
