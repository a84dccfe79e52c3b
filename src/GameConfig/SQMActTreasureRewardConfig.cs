/*
 * Holds a flat record of seven 32-bit integers and converts it to and from TDR binary buffers and
 * labelled text. The byte[] overloads check the array, wrap it and call the buffer overloads.
 * Those handle the fields in declaration order and stop at the first error code. load turns off
 * the buffer's endian handling before reading, which unpack does not do, and visualize writes one
 * labelled line per field.
 */
using tsf4g_tdr_csharp;
using ErrorType = tsf4g_tdr_csharp.TdrError.ErrorType;

namespace GameConfig
{
public class SQMActTreasureRewardConfig : tsf4g_csharp_interface
{
	/// <summary>
	/// Declaration order is the order pack, unpack and load use on the wire, so moving a field
	/// changes the layout; iIMinRank and iIMaxRank are stored as given, with no check between them.
	/// </summary>
	public int iIActId;
	public int iIMinRank;
	public int iIMaxRank;
	public int iIRewardChestId;
	public int iIRewardType;
	public int iIRewardId;
	public int iIRewardAmt;

	/// <summary>
	/// There are no arrays or nested records to allocate, so every field starts at 0.
	/// </summary>
	public SQMActTreasureRewardConfig()
	{
	}

	public static readonly uint BASEVERSION = 0X1;
	public static readonly uint CURRVERSION = 0X1;

	public ErrorType construct()
	{
		ErrorType ret = ErrorType.TDR_NO_ERROR;
		return ret;
	}

	public ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array, before anything is
		// written.
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		ErrorType ret = pack(ref destBuf,cutVer);
		if (ErrorType.TDR_NO_ERROR  == ret)
		{
			// buffer and usedSize change only on success, so after a failed pack the caller's
			// usedSize keeps its earlier value.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return ret;
	}

	public ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
	{
		ErrorType ret = ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION: 0 becomes 1, 7 becomes 1,
		// and 1 stays 1.
		if (0==cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION>cutVer)
		{
			return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = destBuf.writeInt32(iIActId);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iIMinRank);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iIMaxRank);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iIRewardChestId);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iIRewardType);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iIRewardId);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iIRewardAmt);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		return ret;
	}

	public ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf= new TdrReadBuf(ref buffer,size);
		ErrorType ret = unpack(ref srcBuf,cutVer);
		// usedSize is set even on failure, showing how far reading got.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	
	public ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
	{
		ErrorType ret = ErrorType.TDR_NO_ERROR;

		if (0==cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION>cutVer)
		{
			return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Each field is assigned as it is read, so a failure partway leaves the earlier fields
		// overwritten and the later ones unchanged.
		ret = srcBuf.readInt32(ref iIActId);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iIMinRank);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iIMaxRank);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iIRewardChestId);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iIRewardType);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iIRewardId);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iIRewardAmt);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		return ret;
	}

	public ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		ErrorType ret = load(ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
	{

		// Endian handling is turned off on srcBuf before any read, and this method does not turn
		// it back on.
		srcBuf.disableEndian();

		ErrorType ret = ErrorType.TDR_NO_ERROR;

		if (0==cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION>cutVer)
		{
			return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt32(ref iIActId);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = srcBuf.readInt32(ref iIMinRank);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = srcBuf.readInt32(ref iIMaxRank);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = srcBuf.readInt32(ref iIRewardChestId);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = srcBuf.readInt32(ref iIRewardType);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = srcBuf.readInt32(ref iIRewardId);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = srcBuf.readInt32(ref iIRewardAmt);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		return ret;
	}

	public ErrorType visualize (ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		ErrorType ret = visualize(ref destBuf,indent, separator);
		// The text is copied out even when printing fails, so buffer can hold partial output.
		buffer = destBuf.getVisualBuf();
		return ret;
	}

	public ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
	{
		ErrorType ret = ErrorType.TDR_NO_ERROR;

		// Each line pairs the bracketed field name with its value in decimal form.
		ret = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[iIActId]", "{0:d}", new object[]{iIActId});
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[iIMinRank]", "{0:d}", new object[]{iIMinRank});
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[iIMaxRank]", "{0:d}", new object[]{iIMaxRank});
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[iIRewardChestId]", "{0:d}", new object[]{iIRewardChestId});
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[iIRewardType]", "{0:d}", new object[]{iIRewardType});
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[iIRewardId]", "{0:d}", new object[]{iIRewardId});
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[iIRewardAmt]", "{0:d}", new object[]{iIRewardAmt});
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		return ret;
	}
		public ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Checks the array and delegates, so even a valid buffer yields
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}
		
		public ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO in every case, without reading srcBuf or
			// setting sizeInfo.
			return ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
}
}
