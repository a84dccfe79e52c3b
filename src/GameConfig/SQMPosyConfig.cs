/*
 * Holds fourteen integer fields of one SQMPosyConfig record and copies them to and from a byte
 * buffer, or into readable text, through the tsf4g TDR buffer types. Byte-array entry points check
 * the array and size, wrap it in a TdrWriteBuf or TdrReadBuf, and pass it to a buffer overload.
 * That overload clamps the cut version, then handles the fields one at a time from iIPosyID to
 * iIShowTag, stopping at the first error. Only the values are written, so pack, unpack, load and
 * visualize must all list the fields in the same order. load differs from unpack only in disabling
 * endian handling on the reader first.
 */
namespace GameConfig
{
	using tsf4g_tdr_csharp;

	public class SQMPosyConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// These are the version bounds for cutVer. Both are 1, and no field is conditional on the
		/// version, so every accepted call handles all fourteen fields.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// This is the first value written and read. The method bodies, not this declaration order,
		/// fix the layout, so reordering declarations alone changes nothing on the wire.
		/// </summary>
		public int iIPosyID;
		public int iINameID;
		public int iIPosyType;
		public int iIPosyLv;
		public int iIQuality;
		public int iIBagType;
		public int iICanStack;
		public int iIMaxStack;
		public int iICanSell;
		public int iISellType;
		public int iISellPrice;
		public int iITarit;
		public int iIStars;
		/// <summary>
		/// This is the last of the fourteen values written and read.
		/// </summary>
		public int iIShowTag;
		public SQMPosyConfig()
		{
		}

		/// <summary>
		/// Performs no initialisation and returns TDR_NO_ERROR, so the fields stay at their current
		/// values (0 on a new object).
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array or a size
			// beyond its length; a 40-byte array with size 64 is rejected before any writing.
			if ((null != buffer && 0 != buffer.GetLength(0)) && size <= buffer.GetLength(0))
			{
				tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
				tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
				// On a write error, neither buffer nor usedSize is touched, so the caller's
				// usedSize still holds its previous value.
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
				{
					// The caller's variable is replaced by whatever destBuf.getBeginPtr() returns,
					// not left as the array passed in.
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
			// cutVer 0 or 3 becomes CURRVERSION (1); cutVer 1 is kept, and the check below then
			// passes.
			if (((uint)(0) == cutVer) || (SQMPosyConfig.CURRVERSION < cutVer))
			{
				cutVer = SQMPosyConfig.CURRVERSION;
			}

			if (SQMPosyConfig.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Fields go out in declaration order, each as one writeInt32 call. Any failure returns
			// at once, so the output then holds only the fields before the one that failed.
			ret = destBuf.writeInt32(this.iIPosyID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iINameID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iIPosyType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iIPosyLv);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iIQuality);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iIBagType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// iICanStack is written before iIMaxStack. Swapping these two writes without swapping
			// the matching reads in unpack and load would exchange the two values on a round trip.
			ret = destBuf.writeInt32(this.iICanStack);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iIMaxStack);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iICanSell);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iISellType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// iISellPrice is the eleventh value, so its position depends on every field before it;
			// inserting a field earlier shifts it and all later values.
			ret = destBuf.writeInt32(this.iISellPrice);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iITarit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(this.iIStars);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// This is the last write. If it succeeds, the whole record has been written and ret is
			// TDR_NO_ERROR.
			ret = destBuf.writeInt32(this.iIShowTag);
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
				// usedSize is assigned even when unpack fails, showing how much of the buffer was
				// consumed before the error.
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
			if (((uint)(0) == cutVer) || (SQMPosyConfig.CURRVERSION < cutVer))
			{
				cutVer = SQMPosyConfig.CURRVERSION;
			}

			if (SQMPosyConfig.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Reads overwrite the object in place. A failure at the fifth read (iIQuality) leaves
			// iIPosyID to iIPosyLv already updated and returns before iIBagType or any later field
			// is read.
			ret = srcBuf.readInt32(ref this.iIPosyID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iINameID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iIPosyType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iIPosyLv);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iIQuality);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iIBagType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iICanStack);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iIMaxStack);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iICanSell);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iISellType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iISellPrice);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iITarit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iIStars);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// This is the final read. Its error, or TDR_NO_ERROR, becomes the method's result.
			ret = srcBuf.readInt32(ref this.iIShowTag);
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
				// As with unpack, usedSize is reported whether or not loading succeeded.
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
			// Endian handling is switched off on the caller's reader before anything is read.
			// Because srcBuf is passed by ref, the setting persists for any later reads the caller
			// makes.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (((uint)(0) == cutVer) || (SQMPosyConfig.CURRVERSION < cutVer))
			{
				cutVer = SQMPosyConfig.CURRVERSION;
			}

			if (SQMPosyConfig.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// This uses the same field sequence as unpack, so the two methods stay in step only
			// while both lists match pack.
			ret = srcBuf.readInt32(ref this.iIPosyID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iINameID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iIPosyType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iIPosyLv);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iIQuality);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iIBagType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iICanStack);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iIMaxStack);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iICanSell);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iISellType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iISellPrice);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iITarit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iIStars);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iIShowTag);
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
			// The text is copied out even if a field fails to print, so buffer can end with only
			// the lines produced before the failure.
			buffer = visualBuf.getVisualBuf();
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Each field is printed as decimal ({0:d}) under its bracketed name, at the given
			// indent and with the given separator. The printing stops at the first error.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPosyID]", "{0:d}", this.iIPosyID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iINameID]", "{0:d}", this.iINameID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPosyType]", "{0:d}", this.iIPosyType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPosyLv]", "{0:d}", this.iIPosyLv);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIQuality]", "{0:d}", this.iIQuality);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIBagType]", "{0:d}", this.iIBagType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICanStack]", "{0:d}", this.iICanStack);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMaxStack]", "{0:d}", this.iIMaxStack);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICanSell]", "{0:d}", this.iICanSell);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iISellType]", "{0:d}", this.iISellType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iISellPrice]", "{0:d}", this.iISellPrice);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iITarit]", "{0:d}", this.iITarit);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIStars]", "{0:d}", this.iIStars);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// This is the last line printed. Its result becomes the overall result.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIShowTag]", "{0:d}", this.iIShowTag);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Only the array and size are validated here; a valid buffer still receives the error
			// from the overload below.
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
			// Ignores srcBuf, leaves sizeInfo unchanged, and returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
			// for any input that reaches it.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

}
