/*
 * Serializes a record of six 32-bit integer fields to and from TDR buffers, always in their
 * declaration order. pack writes them through a TdrWriteBuf, and unpack reads them back in the
 * same order through a TdrReadBuf; load follows the same read order after calling disableEndian on
 * the reader. The byte-array overloads check the array, wrap it in a reader or writer and delegate
 * to the buffer-object overloads. visualize renders the fields as labelled text lines, and
 * getSizeInfo reports that the record carries no size prefix.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
	public class QMPropBoxLuckValueConfig : tsf4g_csharp_interface
	{
		public QMPropBoxLuckValueConfig()
		{		
		}
		
		/// <summary>
		/// Both bounds are 1. pack, unpack and load each clamp cutVer before using it, so 0 becomes
		/// 1, 7 becomes 1, and the clamped value passes the BASEVERSION check.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Does no work and reports TDR_NO_ERROR; the fields keep the zero values the runtime gives
		/// new objects.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}


		/// <summary>
		/// A null or empty array, or a size larger than the array, is rejected before anything is
		/// written. buffer and usedSize are reassigned only on success, so after a failed write
		/// usedSize keeps the caller's value.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) ||
			     (0 == buffer.GetLength(0)) ||
			     (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer	= destBuf.getBeginPtr();
				usedSize	= destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Writes the fields in the order unpack and load read them. The first failing write ends
		/// the method with that error, and the fields written before it stay in the buffer.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType	iRet	= TdrError.ErrorType.TDR_NO_ERROR;

            if((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer    = CURRVERSION;
            }

			// 判定是否能兼容指定的版本。
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet			= destBuf.writeInt32(iBox_param);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet			= destBuf.writeInt32(iBox_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet			= destBuf.writeInt32(iBox_buy_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet			= destBuf.writeInt32(iKey_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet			= destBuf.writeInt32(iKey_count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet			= destBuf.writeInt32(iKey_buy_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}

		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) ||
			     (0 == buffer.GetLength(0)) ||
			     (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// Unlike the pack wrapper, usedSize is set even when unpack fails, giving how many
			// bytes were consumed before the error.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// On a failed read, the fields before it already hold new values and the rest keep their
		/// old ones, so the object can be left partly updated.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet				= TdrError.ErrorType.TDR_NO_ERROR;

            if((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer    = CURRVERSION;
            }

			// 判定是否能兼容指定的版本。
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32( ref iBox_param);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iBox_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iBox_buy_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iKey_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iKey_count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iKey_buy_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}

		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) ||
			     (0 == buffer.GetLength(0)) ||
			     (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
            // Called before the version check and every read; apart from this call, the read
            // sequence and error handling match unpack.
            srcBuf.disableEndian();

			TdrError.ErrorType iRet				= TdrError.ErrorType.TDR_NO_ERROR;

			if((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer    = CURRVERSION;
            }

			// 判定是否能兼容指定的版本。
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32( ref iBox_param);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iBox_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iBox_buy_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iKey_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iKey_count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iKey_buy_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}
		
		/// <summary>
		/// The text is copied out of a fresh TdrVisualBuf even when a field fails to print, so a
		/// partial listing can come back together with an error code.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		
		/// <summary>
		/// Each field is printed with its bracketed name in {0:d} decimal format at the given
		/// indent, and the first failing print stops the listing.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBox_param]", "{0:d}", iBox_param);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBox_id]", "{0:d}", iBox_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBox_buy_id]", "{0:d}", iBox_buy_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iKey_id]", "{0:d}", iKey_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iKey_count]", "{0:d}", iKey_count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iKey_buy_id]", "{0:d}", iKey_buy_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// Checks only the array length and size; when those pass, the result is
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO because the overload below returns it for every reader.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) ||
			     (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			//do not have sizeinfo
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
		/// <summary>
		/// Plain public ints that pack and unpack write and read without any range check; their
		/// order here matches the wire order.
		/// </summary>
		public int		iBox_param;
		public int		iBox_id;
		public int		iBox_buy_id;
		public int		iKey_id;
		public int		iKey_count;
		public int		iKey_buy_id;
	};
	

}
