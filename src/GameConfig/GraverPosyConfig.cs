/*
 * Holds two integer settings, iPosylv and iPro, and moves them between the object and a byte
 * buffer, or into readable text, through the tsf4g TDR buffer types. Each byte-array entry point
 * checks the array and size, wraps it in a TdrWriteBuf or TdrReadBuf, and passes it to a buffer
 * overload. That overload clamps the cut version, then writes or reads iPosylv and then iPro,
 * stopping at the first error. Only the values are written, so pack, unpack and load must keep the
 * same field order.
 */
namespace GameConfig
{
	using tsf4g_tdr_csharp;

	public class GraverPosyConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cut version; with both at 1, a cutVer of 0 or 7 is
		/// clamped to 1 and passes the check.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Handled before iPro in pack, unpack, load and visualize.
		/// </summary>
		public int iPosylv;
		public int iPro;
		public GraverPosyConfig()
		{
		}

		/// <summary>
		/// Does no setup and returns TDR_NO_ERROR, so the fields keep their current values (0 on a
		/// new object).
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array, with
			// TDR_ERR_INVALID_BUFFER_PARAMETER; a 4-byte array with size 8 fails here.
			if ((null != buffer && 0 != buffer.GetLength(0)) && size <= buffer.GetLength(0))
			{
				tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
				tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
				// buffer and usedSize change only on success, so after a write error the caller's
				// usedSize keeps its old value.
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
				{
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}

				return ret;
			}
			else
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 means the current version, and anything above CURRVERSION is lowered
			// to it.
			if (((uint)(0) == cutVer) || (GraverPosyConfig.CURRVERSION < cutVer))
			{
				cutVer = GraverPosyConfig.CURRVERSION;
			}

			if (GraverPosyConfig.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Each write returns early on error, so destBuf holds only the fields written before
			// the failure.
			ret = destBuf.writeInt32(this.iPosylv);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iPro);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null != buffer && 0 != buffer.GetLength(0)) && size <= buffer.GetLength(0))
			{
				tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
				tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
				// usedSize is set even when unpacking fails, which reports how far the reader got
				// before the error.
				usedSize = srcBuf.getUsedSize();
				return ret;
			}
			else
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (((uint)(0) == cutVer) || (GraverPosyConfig.CURRVERSION < cutVer))
			{
				cutVer = GraverPosyConfig.CURRVERSION;
			}

			if (GraverPosyConfig.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref this.iPosylv);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// If this read fails, iPosylv has already been overwritten, so the object can be left
			// half updated.
			ret = srcBuf.readInt32(ref this.iPro);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null != buffer && 0 != buffer.GetLength(0)) && size <= buffer.GetLength(0))
			{
				tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
				tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				return ret;
			}
			else
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Unlike unpack, load first turns off endian handling on the caller's reader, and that
			// setting persists after load returns.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (((uint)(0) == cutVer) || (GraverPosyConfig.CURRVERSION < cutVer))
			{
				cutVer = GraverPosyConfig.CURRVERSION;
			}

			if (GraverPosyConfig.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref this.iPosylv);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iPro);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref visualBuf, indent, separator);
			// The text is copied out even when a field fails to print, so buffer may hold only the
			// lines produced before the error.
			buffer = visualBuf.getVisualBuf();
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Prints the value in decimal ({0:d}) under the label [iPosylv], using the given
			// indent and separator.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosylv]", "{0:d}", this.iPosylv);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPro]", "{0:d}", this.iPro);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Only the array is checked here; a valid buffer still gets the error from the
			// overload below.
			if ((null != buffer && 0 != buffer.GetLength(0)) && size <= buffer.GetLength(0))
			{
				tsf4g_tdr_csharp.TdrReadBuf __pstSrcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
				tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(__pstSrcBuf, ref sizeInfo);
				return ret;
			}
			else
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Reads nothing and leaves sizeInfo untouched, returning TDR_ERR_HAVE_NOT_SET_SIZEINFO
			// whatever srcBuf holds.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

}
