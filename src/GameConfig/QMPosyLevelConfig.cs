/*
 * Stores five integers of a config record, a level followed by two cost-type and price pairs, and
 * converts them to and from TDR byte buffers or a printable dump. The byte-array overloads of
 * pack, unpack and load check the caller's array, wrap it in a write or read buffer and delegate
 * to the overloads taking that buffer. Those overloads clamp cutVer, then handle iPosylv,
 * iComposecosttype, iComposeprice, iTransformcosttype and iTransformprice in that order, one
 * 32-bit integer each. Any error ends the sequence at once and is returned unchanged.
 */
using System;

namespace GameConfig
{
	/// <summary>
	/// The field order here defines the byte layout. pack writes it, while unpack and load must
	/// read it back in exactly the same sequence, or values land in the wrong fields.
	/// </summary>
	public class QMPosyLevelConfig : tsf4g_csharp_interface
	{
		

		public  int	iPosylv;
		public  int	iComposecosttype;
		public  int	iComposeprice;
		public  int	iTransformcosttype;
		public  int	iTransformprice;

		/// <summary>
		/// Creates a record with every field at 0. No default values are set here or in construct.
		/// </summary>
		public QMPosyLevelConfig ()
		{
		}
		/// <summary>
		/// BASEVERSION is the lowest cutVer accepted and CURRVERSION the highest. Both are 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Performs no work and always reports TDR_NO_ERROR.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER for a null array, a zero-length array, or a
		/// size beyond the array's length. On success, buffer takes the write buffer's begin
		/// pointer and usedSize its used count. On any error neither is touched.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
			if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType error=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// Normalizes cutVer: 0 means "current", and anything newer than CURRVERSION is lowered
			// to it. For example, 3 becomes 1, and 0 becomes 1. With BASEVERSION also 1, the
			// following check cannot fail under the present constants.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The first of five writes. A failure here or later returns immediately, leaving
			// whatever earlier writes produced in destBuf.
			error = destBuf.writeInt32(this.iPosylv);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = destBuf.writeInt32(this.iComposecosttype);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = destBuf.writeInt32(this.iComposeprice);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = destBuf.writeInt32(this.iTransformcosttype);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = destBuf.writeInt32(this.iTransformprice);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			
			return error;
		}

		/// <summary>
		/// Same array checks as pack. usedSize is copied from srcBuf after the call even when
		/// unpacking fails, so it reflects how far the read advanced.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType error=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			

			// Reads in pack's order. If, say, the third read fails, iPosylv and iComposecosttype
			// hold new values while the last three keep their old ones.
			error = srcBuf.readInt32(ref this.iPosylv);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = srcBuf.readInt32(ref this.iComposecosttype);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = srcBuf.readInt32(ref this.iComposeprice);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = srcBuf.readInt32(ref this.iTransformcosttype);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = srcBuf.readInt32(ref this.iTransformprice);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			return error;
		}

		/// <summary>
		/// Mirrors the unpack wrapper, including setting usedSize on failure, but routes to load
		/// instead of unpack.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer)
		{
			// Calling disableEndian on srcBuf is the only difference from unpack. It changes the
			// caller's buffer, which is passed by ref, before any field is read.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType error=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			

			error = srcBuf.readInt32(ref this.iPosylv);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = srcBuf.readInt32(ref this.iComposecosttype);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = srcBuf.readInt32(ref this.iComposeprice);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = srcBuf.readInt32(ref this.iTransformcosttype);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = srcBuf.readInt32(ref this.iTransformprice);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			return error;
		}

		/// <summary>
		/// Creates a fresh visual buffer on each call, so no text from earlier calls carries over.
		/// The returned string is taken even if printing stopped early.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destVisualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref destVisualBuf, indent, separator);
			buffer = destVisualBuf.getVisualBuf();
			return ret;
		}

		
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Prints each field as a bracketed label plus a decimal value ({0:d}), using the
			// caller's indent and separator. The first failure returns without printing the rest.
			error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosylv]", "{0:d}", this.iPosylv);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iComposecosttype]", "{0:d}", this.iComposecosttype);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iComposeprice]", "{0:d}", this.iComposeprice);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTransformcosttype]", "{0:d}", this.iTransformcosttype);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTransformprice]", "{0:d}", this.iTransformprice);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			return error;
		}

		/// <summary>
		/// Checks only length and size before delegating, so a successful check still yields the
		/// fixed code returned below.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(Byte[] buffer,int size,ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
			
			return ret;
		}

		/// <summary>
		/// Never reads srcBuf or writes sizeInfo. It always answers TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
		
		
	}
}
