/*
 * Holds three integers of a config record and moves them between objects and bytes through the TDR
 * write and read buffers, with a text dump for inspection. Each byte-array entry point checks the
 * array, wraps it in a TdrWriteBuf or TdrReadBuf and hands it to the buffer overload, which does
 * the work. The fields go out and come back in declaration order: iPosycount, iPosylv,
 * iAttributepro. Every reader stops at the first error code, so a failed read can leave earlier
 * fields updated and later ones untouched.
 */
using System;

namespace GameConfig
{
	/// <summary>
	/// The declaration order of the three fields is also their byte order. pack, unpack, load and
	/// visualize each list them in the same sequence, so adding or reordering a field means editing
	/// all four together.
	/// </summary>
	public class QMPosyExtraAttribute : tsf4g_csharp_interface
	{
		

		public  int	iPosycount;
		public  int	iPosylv;
		public  int	iAttributepro;

		public QMPosyExtraAttribute ()
		{
		}
		/// <summary>
		/// These two constants bound cutVer. Both are 1, so every call here ends up working at
		/// version 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Does no setup and always returns TDR_NO_ERROR. The fields keep their C# default of 0
		/// until unpack or load fills them.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Rejects a null or empty array, and a size larger than the array, before wrapping it.
		/// buffer and usedSize are replaced only when packing succeeds, so on failure the caller's
		/// usedSize keeps its old value.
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
			
			// A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION. With both
			// constants at 1, the inputs 0, 1 and 7 all become 1, so the too-small branch below
			// can only fire if the constants change.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// On the first failing write the method returns that code. Bytes already written for
			// earlier fields stay in destBuf.
			error = destBuf.writeInt32(this.iPosycount);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = destBuf.writeInt32(this.iPosylv);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = destBuf.writeInt32(this.iAttributepro);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			
			return error;
		}

		/// <summary>
		/// Unlike pack, this wrapper assigns usedSize from srcBuf whether or not unpacking
		/// succeeds.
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
			

			// Reads must follow the write order in pack. A failed read returns at once, and the
			// remaining fields keep their previous values.
			error = srcBuf.readInt32(ref this.iPosycount);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = srcBuf.readInt32(ref this.iPosylv);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = srcBuf.readInt32(ref this.iAttributepro);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			return error;
		}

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
			// This is the only step that sets load apart from unpack: it calls disableEndian on
			// srcBuf before reading. The call acts on the caller's own buffer, which is passed by
			// ref.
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
			

			error = srcBuf.readInt32(ref this.iPosycount);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = srcBuf.readInt32(ref this.iPosylv);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = srcBuf.readInt32(ref this.iAttributepro);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			return error;
		}

		/// <summary>
		/// Builds a new TdrVisualBuf, fills it through the other overload and returns its text.
		/// buffer is assigned even when a field fails to print.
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

			// Each field prints as its bracketed name in decimal ({0:d}) at the given indent and
			// separator. Printing stops at the first error.
			error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosycount]", "{0:d}", this.iPosycount);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosylv]", "{0:d}", this.iPosylv);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttributepro]", "{0:d}", this.iAttributepro);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			return error;
		}

		/// <summary>
		/// Checks only the array length against size, then delegates. Because of that, the result
		/// is the fixed code of the overload below.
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
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing sizeInfo, so no
		/// size prefix can be obtained from this type.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
		
		
	}
}
