/*
 * Converts one configuration record between its fields and TDR byte buffers, and renders it as
 * text. The record holds an id, a chest count, three fixed-capacity null-terminated byte strings,
 * two more integers and twelve reward sub-records. pack writes the fields in a set order, with a
 * 4-byte length before each string; unpack reads that layout back and checks every length. load
 * reads a different fixed-width layout in which each string takes its full capacity. iIChestNum
 * decides how many rewards pack, unpack and visualize handle, while load always reads all twelve.
 * Each byte[] overload wraps the array in a buffer object and delegates to the overload that takes
 * the buffer.
 */
namespace GameConfig
{
	using System;
	using tsf4g_tdr_csharp;

	public class SQMPackActConfig
		:tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so a cutVer of 0 or above 1 is clamped to 1, and
		/// every call that goes on runs at version 1.
		/// </summary>
		public static readonly uint BASEVERSION = (uint)1;
		public static readonly uint CURRVERSION = (uint)1;
		public int iIId;
		/// <summary>
		/// Number of leading astStRewards entries that pack, unpack and visualize process; those
		/// three methods reject values below 0 or above 12.
		/// </summary>
		public int iIChestNum;
		/// <summary>
		/// Capacity includes the terminator: pack accepts at most 63 characters here, and unpack
		/// accepts a declared size up to the array length.
		/// </summary>
		public byte[] szStrActName;
		public byte[] szStrActDesc;
		public byte[] szStrConfigDesc;
		public int iITimeTick;
		public int iITimeInterval;
		/// <summary>
		/// Fixed twelve slots; the reward count itself is never written, because readers take it
		/// from iIChestNum, which comes earlier in the stream.
		/// </summary>
		public SQMRechargeRewardConfig[] astStRewards;

		/// <summary>
		/// Pre-sizes every array and reward object, because unpack and load read into these
		/// existing arrays and unpack uses their lengths as upper bounds.
		/// </summary>
		public SQMPackActConfig()
		{
			szStrActName = new byte[64];
			szStrActDesc = new byte[128];
			szStrConfigDesc = new byte[2048];
			astStRewards = new SQMRechargeRewardConfig[12];
			for (int i=0; i<12; ++i)
			{
				astStRewards[i] = new SQMRechargeRewardConfig();
			}
		}

		/// <summary>
		/// Does no work and always reports success; the fields keep the values set by the
		/// constructor.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}


		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array; buffer and usedSize
		/// change only when packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, 
			ref int usedSize, uint cutVer)
		{
			if (null == buffer
				|| 0 == buffer.GetLength(0)
				|| size > buffer.GetLength(0))
			{
				return (TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

			TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}

		/// <summary>
		/// The write order here must match unpack exactly, since nothing in the stream names the
		/// fields.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, 
			uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer)
				|| (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
			}

			ret = destBuf.writeInt32(iIId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iIChestNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// Records the offset of a 4-byte length slot, reserves it, writes the string and its
			// terminator, then goes back and fills in the byte count. Example: "abc" gives cstrlen
			// 3, writes 3 bytes plus a 0, and stores 4 in the slot.
			int szStrActNameOldUsedSize = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int szStrActNameUsedSize = destBuf.getUsedSize();
			int szStrActNameCount = TdrTypeUtil.cstrlen(szStrActName);
			// A count of 64 would mean no null was found within the 64-byte array, so such a
			// string is rejected rather than written.
			if (szStrActNameCount >= 64)
			{
				return (TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG);
			}
			ret = destBuf.writeCString(szStrActName, szStrActNameCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int szStrActNameActUsedSize = destBuf.getUsedSize() - szStrActNameUsedSize;
			ret = destBuf.writeUInt32((uint)szStrActNameActUsedSize, szStrActNameOldUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// Same reserve-then-backfill length scheme as the name, with a limit of 127
			// characters.
			int szStrActDescOldUsedSize = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int szStrActDescUsedSize = destBuf.getUsedSize();
			int szStrActDescCount = TdrTypeUtil.cstrlen(szStrActDesc);
			if (szStrActDescCount >= 128)
			{
				return (TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG);
			}
			ret = destBuf.writeCString(szStrActDesc, szStrActDescCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int szStrActDescActUsedSize = destBuf.getUsedSize() - szStrActDescUsedSize;
			ret = destBuf.writeUInt32((uint)szStrActDescActUsedSize, szStrActDescOldUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// Same scheme again, with a limit of 2047 characters.
			int szStrConfigDescOldUsedSize = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int szStrConfigDescUsedSize = destBuf.getUsedSize();
			int szStrConfigDescCount = TdrTypeUtil.cstrlen(szStrConfigDesc);
			if (szStrConfigDescCount >= 2048)
			{
				return (TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG);
			}
			ret = destBuf.writeCString(szStrConfigDesc, szStrConfigDescCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int szStrConfigDescActUsedSize = destBuf.getUsedSize() - szStrConfigDescUsedSize;
			ret = destBuf.writeUInt32((uint)szStrConfigDescActUsedSize, szStrConfigDescOldUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iITimeTick);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeInt32(iITimeInterval);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// The count is checked only after the earlier fields are already in destBuf; on this
			// error the byte[] overload leaves buffer and usedSize unchanged.
			if (0 > iIChestNum)
			{
				return (TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE);
			}
			if (12 < iIChestNum)
			{
				return (TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT);
			}

			// Writes only the first iIChestNum rewards, with nothing between them, so the reader
			// needs iIChestNum to know where the stream ends.
			for (int i1=0; i1<iIChestNum; ++i1)
			{
				ret = astStRewards[i1].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			return ret;
		}

		/// <summary>
		/// usedSize is set even when unpacking fails, and then gives the bytes consumed up to the
		/// failing field.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, 
			int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer
				|| 0 == buffer.GetLength(0)
				|| size > buffer.GetLength(0))
			{
				return (TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		/// <summary>
		/// Fields are overwritten as they are read, so a failure partway through leaves a mix of
		/// new and old values.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, 
			uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer)
				|| (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
			}

			ret = srcBuf.readInt32(ref iIId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iIChestNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// The declared size must fit in the remaining input and in the target array, and must
			// be at least 1 to leave room for the terminator.
			UInt32 szStrActNameSize = 0;
			ret = srcBuf.readUInt32(ref szStrActNameSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if ((int)szStrActNameSize > srcBuf.getLeftSize())
			{
				return (TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ);
			}
			if ((int)szStrActNameSize > szStrActName.GetLength(0))
			{
				return (TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG);
			}
			if (1 > szStrActNameSize)
			{
				return (TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL);
			}
			ret = srcBuf.readCString(ref szStrActName, (int)szStrActNameSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// The last declared byte must be 0, and cstrlen + 1 must equal the declared size, so
			// an embedded null is rejected. Example: a size of 4 with bytes a, b, 0, 0 gives 2 + 1
			// = 3, not 4, which is a conflict.
			if (0 != szStrActName[szStrActNameSize - 1])
			{
				return (TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT);
			}
			Int32 actSzStrActNameSize = TdrTypeUtil.cstrlen(szStrActName) + 1;
			if (szStrActNameSize != actSzStrActNameSize)
			{
				return (TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT);
			}

			// Same size checks and terminator checks as the name, bounded here by the 128-byte
			// array.
			UInt32 szStrActDescSize = 0;
			ret = srcBuf.readUInt32(ref szStrActDescSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if ((int)szStrActDescSize > srcBuf.getLeftSize())
			{
				return (TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ);
			}
			if ((int)szStrActDescSize > szStrActDesc.GetLength(0))
			{
				return (TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG);
			}
			if (1 > szStrActDescSize)
			{
				return (TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL);
			}
			ret = srcBuf.readCString(ref szStrActDesc, (int)szStrActDescSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			if (0 != szStrActDesc[szStrActDescSize - 1])
			{
				return (TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT);
			}
			Int32 actSzStrActDescSize = TdrTypeUtil.cstrlen(szStrActDesc) + 1;
			if (szStrActDescSize != actSzStrActDescSize)
			{
				return (TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT);
			}

			// Same checks again, bounded by the 2048-byte array.
			UInt32 szStrConfigDescSize = 0;
			ret = srcBuf.readUInt32(ref szStrConfigDescSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if ((int)szStrConfigDescSize > srcBuf.getLeftSize())
			{
				return (TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ);
			}
			if ((int)szStrConfigDescSize > szStrConfigDesc.GetLength(0))
			{
				return (TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG);
			}
			if (1 > szStrConfigDescSize)
			{
				return (TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL);
			}
			ret = srcBuf.readCString(ref szStrConfigDesc, (int)szStrConfigDescSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			if (0 != szStrConfigDesc[szStrConfigDescSize - 1])
			{
				return (TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT);
			}
			Int32 actSzStrConfigDescSize = TdrTypeUtil.cstrlen(szStrConfigDesc) + 1;
			if (szStrConfigDescSize != actSzStrConfigDescSize)
			{
				return (TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT);
			}

			ret = srcBuf.readInt32(ref iITimeTick);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iITimeInterval);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// The range check happens after every scalar field and string has already been stored.
			if (0 > iIChestNum)
			{
				return (TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE);
			}
			if (12 < iIChestNum)
			{
				return (TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT);
			}

			for (int i1=0; i1<iIChestNum; ++i1)
			{
				ret = astStRewards[i1].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			return ret;
		}

		/// <summary>
		/// usedSize is set whether or not the load succeeded.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, 
			int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer
				|| 0 == buffer.GetLength(0)
				|| size > buffer.GetLength(0))
			{
				return (TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, 
			uint cutVer)
		{
			// Endian conversion is switched off on srcBuf before any field is read.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer)
				|| (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
			}

			ret = srcBuf.readInt32(ref iIId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iIChestNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// Reads exactly 64 bytes, with no length prefix and no terminator check, so this
			// layout cannot be read by unpack and pack does not produce it.
			int szStrActNameCount = 64;
			ret = srcBuf.readCString(ref szStrActName, szStrActNameCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szStrActDescCount = 128;
			ret = srcBuf.readCString(ref szStrActDesc, szStrActDescCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int szStrConfigDescCount = 2048;
			ret = srcBuf.readCString(ref szStrConfigDesc, szStrConfigDescCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iITimeTick);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readInt32(ref iITimeInterval);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// Reads all twelve reward slots no matter what iIChestNum holds, and iIChestNum is not
			// range-checked on this path.
			for (int i1=0; i1<12; ++i1)
			{
				ret = astStRewards[i1].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			return ret;
		}

		/// <summary>
		/// The text is copied into buffer even when visualize fails partway, so it may be cut
		/// short.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer,
			int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType ret = this.visualize(ref destBuf,indent,separator);

			buffer = destBuf.getVisualBuf();

			return ret;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
			int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIId]",
				"{0:d}",iIId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIChestNum]",
				"{0:d}",iIChestNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szStrActName]",szStrActName);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szStrActDesc]",szStrActDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printString(ref destBuf,indent,separator,"[szStrConfigDesc]",szStrConfigDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iITimeTick]",
				"{0:d}",iITimeTick);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iITimeInterval]",
				"{0:d}",iITimeInterval);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// Scalar fields and strings are printed before this check, so an out-of-range count
			// returns an error after partial output.
			if (0 > iIChestNum)
			{
				return (TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE);
			}
			if (12 < iIChestNum)
			{
				return (TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT);
			}

			for (int i1=0; i1<iIChestNum; ++i1)
			{
				// The constructor fills every slot, so a null entry appears only if a caller
				// replaced it; such an entry is skipped along with its header.
				if (null == astStRewards[i1])
				{
					continue;
				}
				// Prints the field label together with the index i1 before the nested reward
				// fields.
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStRewards]", i1, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				// A negative indent is passed on unchanged; otherwise the nested reward is
				// indented one level deeper.
				if (0 > indent)
				{
					ret = astStRewards[i1].visualize(ref destBuf, indent, separator);
				} else
				{
					ret = astStRewards[i1].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}

			return ret;
		}

		/// <summary>
		/// Checks the array length against size, wraps the array, and returns whatever the buffer
		/// overload reports.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, 
			ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return (TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

			TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, and leaves sizeInfo
		/// unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,
			ref UInt32 sizeInfo)
		{
			return (TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO);
		}


	}
}
