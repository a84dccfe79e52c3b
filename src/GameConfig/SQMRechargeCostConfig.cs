/*
 * Holds one recharge-cost activity record and converts it to and from TDR binary buffers and
 * readable text. The record has two integers, three fixed-capacity byte string buffers and twelve
 * preallocated reward sub-records. pack and unpack share one layout: id, chest count, then each
 * string with a 4-byte length prefix, then the first iIChestNum rewards. load reads a different
 * layout of full-width strings and all twelve rewards, after calling disableEndian on the read
 * buffer. Each byte-array overload checks the buffer, wraps it in a TDR buffer object and calls
 * the matching overload that does the work.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
	public class SQMRechargeCostConfig : tsf4g_csharp_interface
	{
		public	int	iIId;
		/// <summary>
		/// Number of rewards that pack, unpack and visualize process. Those three reject values
		/// outside 0..12; load neither checks it nor uses it as a count.
		/// </summary>
		public	int	iIChestNum;
		/// <summary>
		/// Capacity is 64 bytes including the terminating zero, so pack accepts at most 63
		/// characters.
		/// </summary>
		public	byte[]	szStrActName;
		public	byte[]	szStrActDesc;
		public	byte[]	szStrConfigDesc;
		/// <summary>
		/// Always twelve elements, filled by the constructor. pack and unpack touch only the first
		/// iIChestNum, while load reads all twelve.
		/// </summary>
		public	SQMRechargeRewardConfig[]	astStRewards;

		public	SQMRechargeCostConfig()
		{
			// These capacities must match the limits in pack (64, 128, 2048), the size checks in
			// unpack and the fixed widths in load.
			szStrActName		 = new byte[64] ;
			szStrActDesc		 = new byte[128] ;
			szStrConfigDesc		 = new byte[2048] ;
			astStRewards		 = new SQMRechargeRewardConfig[12] ;
			for (int i = 0; i < 12; i++)
			{
				astStRewards[i] = new SQMRechargeRewardConfig();
			}
		}

		public	static readonly uint BASEVERSION = 1;
		public	static readonly uint CURRVERSION = 1;

		/// <summary>
		/// All fields are already allocated by the constructor, so this does nothing and reports
		/// success.
		/// </summary>
		public TdrError.ErrorType construct()

		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}


		/// <summary>
		/// On success, buffer is replaced with the write buffer's start and usedSize with its byte
		/// count. On any error, both are left as they were.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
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

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or one above CURRVERSION, means the current version. For example, 5
			// becomes 1.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeInt32((int)iIId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32((int)iIChestNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Records the offset of a 4-byte length slot and skips past it. After the string and
			// its terminator are written, the real length is written back into that offset. For
			// "abc" that is 3 bytes plus 1 zero, so the prefix is 4.
			int iUsedSize_szStrActName	= destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(UInt32));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iPackedSize_szStrActName	= destBuf.getUsedSize();

			int iStrLen_szStrActName	= TdrTypeUtil.cstrlen(szStrActName);
			// A length of 64 or more is refused, because the string and its zero must fit the
			// 64-byte buffer that unpack reads into.
			if (iStrLen_szStrActName >= 64)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szStrActName, iStrLen_szStrActName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte)(0));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int iPackInfoSize_szStrActName	= destBuf.getUsedSize() - iPackedSize_szStrActName;
			iRet = destBuf.writeUInt32((uint)iPackInfoSize_szStrActName, iUsedSize_szStrActName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int iUsedSize_szStrActDesc	= destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(UInt32));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iPackedSize_szStrActDesc	= destBuf.getUsedSize();

			int iStrLen_szStrActDesc	= TdrTypeUtil.cstrlen(szStrActDesc);
			if (iStrLen_szStrActDesc >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szStrActDesc, iStrLen_szStrActDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte)(0));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int iPackInfoSize_szStrActDesc	= destBuf.getUsedSize() - iPackedSize_szStrActDesc;
			iRet = destBuf.writeUInt32((uint)iPackInfoSize_szStrActDesc, iUsedSize_szStrActDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int iUsedSize_szStrConfigDesc	= destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(UInt32));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iPackedSize_szStrConfigDesc	= destBuf.getUsedSize();

			int iStrLen_szStrConfigDesc	= TdrTypeUtil.cstrlen(szStrConfigDesc);
			if (iStrLen_szStrConfigDesc >= 2048)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szStrConfigDesc, iStrLen_szStrConfigDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte)(0));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int iPackInfoSize_szStrConfigDesc	= destBuf.getUsedSize() - iPackedSize_szStrConfigDesc;
			iRet = destBuf.writeUInt32((uint)iPackInfoSize_szStrConfigDesc, iUsedSize_szStrConfigDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The count is checked only after the strings have been written. A bad count therefore
			// leaves partial bytes in destBuf, and the byte-array overload then does not update
			// buffer or usedSize.
			if (0 > iIChestNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (12 < iIChestNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i=0; i<iIChestNum; ++i)
			{
				// Each reward writes its own bytes directly after the previous one, with no count
				// or separator, so the reader relies on iIChestNum alone.
				iRet = astStRewards[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}


		/// <summary>
		/// Unlike pack, this sets usedSize even when unpacking fails, showing how far reading got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize	= srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))        
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref iIId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iIChestNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			uint	szStrActNameSize = 0;
			iRet = srcBuf.readUInt32(ref szStrActNameSize);	// packInfo
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The prefix must fit both the remaining input and the 64-byte capacity, and must be
			// at least 1 for the terminator. This guards the read and the index at [size - 1]
			// below.
			if ((int)szStrActNameSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)szStrActNameSize > szStrActName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > szStrActNameSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szStrActName, (int)szStrActNameSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The last byte must be zero, and the prefix must equal strlen + 1, so no zero may
			// appear earlier. A prefix of 4 with bytes "ab\0\0" gives strlen 2, and 3 ≠ 4 is a
			// conflict.
			if (0 != szStrActName[szStrActNameSize - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			if (szStrActNameSize != TdrTypeUtil.cstrlen(szStrActName) + 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			uint	szStrActDescSize = 0;
			iRet = srcBuf.readUInt32(ref szStrActDescSize);	// packInfo
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if ((int)szStrActDescSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)szStrActDescSize > szStrActDesc.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > szStrActDescSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szStrActDesc, (int)szStrActDescSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 != szStrActDesc[szStrActDescSize - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			if (szStrActDescSize != TdrTypeUtil.cstrlen(szStrActDesc) + 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			uint	szStrConfigDescSize = 0;
			iRet = srcBuf.readUInt32(ref szStrConfigDescSize);	// packInfo
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if ((int)szStrConfigDescSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)szStrConfigDescSize > szStrConfigDesc.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > szStrConfigDescSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szStrConfigDesc, (int)szStrConfigDescSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 != szStrConfigDesc[szStrConfigDescSize - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			if (szStrConfigDescSize != TdrTypeUtil.cstrlen(szStrConfigDesc) + 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// The count was read before the strings but is checked only now. The loop unpacks into
			// the preallocated elements, overwriting their previous contents.
			if (0 > iIChestNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (12 < iIChestNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i=0; i<iIChestNum; ++i)
			{
				iRet = astStRewards[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}


		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize	= srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// In this layout each string takes its full width (64, 128, 2048 bytes) with no length
		/// prefix, and no terminator or length checks are made.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))        
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref iIId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iIChestNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Reads exactly the buffer's capacity, whatever text the data holds.
			int	iSzStrActNameSize = 64;
			iRet = srcBuf.readCString(ref szStrActName, iSzStrActNameSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int	iSzStrActDescSize = 128;
			iRet = srcBuf.readCString(ref szStrActDesc, iSzStrActDescSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			int	iSzStrConfigDescSize = 2048;
			iRet = srcBuf.readCString(ref szStrConfigDesc, iSzStrConfigDescSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Always reads twelve rewards, so the input must contain all of them even if
			// iIChestNum is smaller.
			for (int i=0; i<12; ++i)
			{
				iRet = astStRewards[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}


		/// <summary>
		/// buffer is assigned even when visualization fails, so it may hold partial text.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Fields are printed in pack order, each labelled with its field name.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIId]", "{0:d}", iIId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIChestNum]", "{0:d}", iIChestNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szStrActName]", szStrActName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szStrActDesc]", szStrActDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szStrConfigDesc]", szStrConfigDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The count is checked only after the scalars and strings have been printed. An
			// out-of-range count returns an error after partial output.
			if (0 > iIChestNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (12 < iIChestNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i=0; i<iIChestNum; ++i)
			{
				// The constructor fills every slot, but the array field is public, so a null entry
				// is skipped rather than dereferenced.
				if (null == astStRewards[i])
				{
					continue;
				}
				// Prints the element's index under the array label before printing its contents.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStRewards]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// A negative indent is passed on unchanged. Otherwise the nested reward is printed
				// one level deeper.
				if (0 > indent)
				{
					iRet = astStRewards[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astStRewards[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}

		/// <summary>
		/// Wraps the buffer for the other overload. That overload always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never changed.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}

		/// <summary>
		/// Ignores srcBuf: this record has no size-info field to read.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
