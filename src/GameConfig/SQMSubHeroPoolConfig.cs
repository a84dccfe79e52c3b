/*
 * Serializes a sub-pool entry, made of iIheroid, iIRate and iId, as three 32-bit integers, 12
 * bytes in all. It follows the same pattern as the pool classes: byte-array wrappers check the
 * buffer and call the buffer overloads of pack, unpack and load. Those overloads clamp cutVer to 1
 * and stop at the first failing read or write. Load differs from unpack only by calling
 * disableEndian on the read buffer first. Visualize prints one decimal line per field.
 */
using tsf4g_tdr_csharp;


namespace GameConfig{
	public class SQMSubHeroPoolConfig: tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// The three fields are serialized in declaration order, iIheroid, iIRate, then iId. Pack,
		/// unpack, load and visualize all depend on that order.
		/// </summary>
		public int iIheroid;
		public int iIRate;
		public int iId;
		public SQMSubHeroPoolConfig()
		{
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// Returns an error when buffer is null or empty, or when size is larger than its length.
		/// buffer and usedSize are updated only when every write succeeds.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0) ) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
		    TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer,size);
		    TdrError.ErrorType ret = pack(ref srcBuf, cutVer);
		    if(ret == TdrError.ErrorType.TDR_NO_ERROR)
		    {
		    	buffer = srcBuf.getBeginPtr();
		    	usedSize = srcBuf.getUsedSize();
		    }
		    
			return ret;
		}
		 
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// With both version bounds at 1, any cutVer becomes 1 here, so the too-small check
			// below never fires.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeInt32(iIheroid);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iIRate);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// usedSize is set whether or not unpack succeeds. If iIRate fails to read, it reports only
		/// the 4 bytes consumed by iIheroid.
		/// </summary>
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0) ) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		    TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
		    return ret;
		}
		 
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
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
			iRet = srcBuf.readInt32(ref iIheroid);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iIRate);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0) ) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		    TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		    usedSize = srcBuf.getUsedSize();
		    return ret;
		}
		 
		/// <summary>
		/// disableEndian is called before the version check, so the shared buffer's endian setting
		/// changes even when an error is returned.
		/// </summary>
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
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
			iRet = srcBuf.readInt32(ref iIheroid);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iIRate);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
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
		/// <summary>
		/// Stops at the first printVariable failure, so the text may hold only the fields printed
		/// before it.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIheroid]", "{0:d}", new object[]{iIheroid});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRate]", "{0:d}", new object[]{iIRate});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iId]", "{0:d}", new object[]{iId});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// Only the length and size are checked here. The overload called always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{

			if (buffer.GetLength(0)==0 || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
