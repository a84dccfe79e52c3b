/*
 * Holds six integer settings followed by a fixed pool of ten QMUpgradePosyPrice entries, and
 * serializes them through TDR buffers. The integer iUpgradeposycount decides how many pool entries
 * pack, unpack and visualize process. Those three reject a count below 0 or above 10 and then
 * delegate to each entry's own method with the same buffer and cutVer. load reads the six integers
 * and then always all ten entries, without looking at the count. The byte-array overloads only
 * check and wrap the caller's array before delegating.
 */
using System;

namespace GameConfig
{
	/// <summary>
	/// The six integers go over the wire in declaration order, followed by the price entries.
	/// iUpgradeposycount is both a value and the length prefix for astUpgradeposyprices, so it must
	/// stay written right before the entries.
	/// </summary>
	public class QMPosyParamConfig : tsf4g_csharp_interface
	{
		public  int	iInital_level;
		public  int	iHand_level;
		public  int	iAuto_maxlevel;
		public  int	iTarget_level;
		public  int	iUpgradeposycosttype;
		/// <summary>
		/// Number of astUpgradeposyprices entries in use. pack, unpack and visualize require 0 to
		/// 10.
		/// </summary>
		public  int 	iUpgradeposycount;
		/// <summary>
		/// Fixed-capacity array of ten entries. Code that indexes it relies on the constructor
		/// having filled every slot.
		/// </summary>
		public  QMUpgradePosyPrice[]	astUpgradeposyprices;

		public QMPosyParamConfig ()
		{
			// Allocates all ten slots and fills each with a new object up front. The loops in
			// pack, unpack and load then call entry methods without creating anything, and
			// visualize's null test never skips a slot set up here.
			astUpgradeposyprices = new QMUpgradePosyPrice[10];

			for (int i=0; i<10; i++) {
				astUpgradeposyprices [i] = new QMUpgradePosyPrice ();
			}

		}
		/// <summary>
		/// Both the minimum and current version are 1, so cutVer always settles at 1 and is passed
		/// unchanged to every entry.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Does nothing beyond returning TDR_NO_ERROR. The array is already built by the
		/// constructor.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// On success, buffer and usedSize are overwritten from the write buffer. On any failure,
		/// including a bad count or a failing entry, they stay as the caller passed them.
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
			
			// cutVer 0 or above 1 becomes 1. The normalized value is the one handed to each
			// entry's pack.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			error = destBuf.writeInt32(this.iInital_level);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = destBuf.writeInt32(this.iHand_level);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = destBuf.writeInt32(this.iAuto_maxlevel);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = destBuf.writeInt32(this.iTarget_level);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = destBuf.writeInt32(this.iUpgradeposycosttype);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			// The count is written before it is range-checked. If it is, say, 11, its four bytes
			// are already in destBuf when TDR_ERR_REFER_SURPASS_COUNT is returned.
			error = destBuf.writeInt32(this.iUpgradeposycount);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			
			// Range guard for the count. Negative values give TDR_ERR_MINUS_REFER_VALUE and values
			// above the ten-slot capacity give TDR_ERR_REFER_SURPASS_COUNT, so the loop below
			// never indexes past the array.
			if (0 > this.iUpgradeposycount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (10 < this.iUpgradeposycount)	
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Writes only the first iUpgradeposycount entries. With a count of 3, slots 0 to 2 are
			// packed and slots 3 to 9 are omitted, so the packed size depends on the count.
			for (Int32 i=0; i<this.iUpgradeposycount; ++i)
			{
				

			error = astUpgradeposyprices[i].pack(ref destBuf, cutVer);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			}
			

			
			return error;
		}

		/// <summary>
		/// Checks the array and wraps it. usedSize is updated from srcBuf whether unpacking
		/// succeeds or not.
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
			

			error = srcBuf.readInt32(ref this.iInital_level);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = srcBuf.readInt32(ref this.iHand_level);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = srcBuf.readInt32(ref this.iAuto_maxlevel);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = srcBuf.readInt32(ref this.iTarget_level);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = srcBuf.readInt32(ref this.iUpgradeposycosttype);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			// Once read, this count decides how many entries follow in the stream. The checks
			// below run before any entry is touched.
			error = srcBuf.readInt32(ref this.iUpgradeposycount);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			
			if (0 > this.iUpgradeposycount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (10 < this.iUpgradeposycount)	
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Reads exactly iUpgradeposycount entries into the existing objects. With a count of
			// 3, slots 3 to 9 keep whatever values they held before this call.
			for (Int32 i=0; i<this.iUpgradeposycount; ++i)
			{
				

			error = astUpgradeposyprices[i].unpack(ref srcBuf, cutVer);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			}

			return error;
		}

		/// <summary>
		/// Same validation and usedSize handling as the unpack wrapper, delegating to load.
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
			// disableEndian is applied to the caller's srcBuf before the header reads, and srcBuf
			// is then passed on to each entry's load.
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
			

			error = srcBuf.readInt32(ref this.iInital_level);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = srcBuf.readInt32(ref this.iHand_level);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = srcBuf.readInt32(ref this.iAuto_maxlevel);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = srcBuf.readInt32(ref this.iTarget_level);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			error = srcBuf.readInt32(ref this.iUpgradeposycosttype);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			// In load the count is read but not range-checked, and it does not limit the loop that
			// follows.
			error = srcBuf.readInt32(ref this.iUpgradeposycount);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			

			// Always loads ten entries regardless of iUpgradeposycount. This layout has a fixed
			// length, unlike the count-driven one read by unpack.
			for (int i=0; i<10; ++i)
			{
				
			error = astUpgradeposyprices[i].load(ref srcBuf, cutVer);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			}

			return error;
		}

		/// <summary>
		/// Wraps the other overload with a new TdrVisualBuf. The string output is assigned even
		/// when the returned code is an error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destVisualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref destVisualBuf, indent, separator);
			buffer = destVisualBuf.getVisualBuf();
			return ret;
		}

		
		
		/// <summary>
		/// Prints the six integers, then applies the same count checks as pack. The array is dumped
		/// only if the count is between 0 and 10, so a bad count yields an error after the integers
		/// are already printed.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iInital_level]", "{0:d}", this.iInital_level);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHand_level]", "{0:d}", this.iHand_level);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAuto_maxlevel]", "{0:d}", this.iAuto_maxlevel);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTarget_level]", "{0:d}", this.iTarget_level);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUpgradeposycosttype]", "{0:d}", this.iUpgradeposycosttype);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUpgradeposycount]", "{0:d}", this.iUpgradeposycount);

			if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}
			
			if (0 > this.iUpgradeposycount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (10 < this.iUpgradeposycount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only slots below the count are printed. A null slot is skipped without output rather
			// than stopping the dump.
			for (int rof_cursor = 0; rof_cursor < this.iUpgradeposycount; ++rof_cursor)
			{
				if (null == this.astUpgradeposyprices[rof_cursor])
				{
					continue;
				}

				
				
				// Prints an index header for the entry before its contents. The true argument
				// marks this header form.
				error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astUpgradeposyprices]", rof_cursor, true);
				if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return error;
				}

				// A negative indent is passed through unchanged, while a non-negative one is
				// increased by one. For example, indent 2 prints the entry's fields at indent 3,
				// nested under the header line.
				if (0 > indent)
				{
					error = astUpgradeposyprices[rof_cursor].visualize(ref destBuf, indent, separator);
				}
				else
				{
					error = astUpgradeposyprices[rof_cursor].visualize(ref destBuf, indent + 1, separator);
				}

				if (error != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return error;
				}
			}

			return error;
		}

		/// <summary>
		/// Checks length and size only and then delegates, so once the checks pass the result is
		/// the fixed code below.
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
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, and sizeInfo keeps the
		/// value the caller passed in.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
		
		
	}
}
