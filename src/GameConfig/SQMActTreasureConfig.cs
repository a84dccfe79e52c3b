/*
 * Holds one configuration record and moves it between the object, binary buffers and readable
 * text. Each byte[] entry point checks the array, wraps it in a TDR read or write buffer and calls
 * its buffer overload. Those overloads go through the scalar fields and the nested
 * SQMEquipBoardIdConfig entries in one fixed order and stop at the first error code. pack and
 * unpack follow iIEquipBulltinNum, bounded to the three preallocated slots, while load always
 * reads all three slots after turning off the buffer's endian handling. visualize prints each
 * field as a labelled line and indents nested entries one level deeper.
 */
using tsf4g_tdr_csharp;
using ErrorType = tsf4g_tdr_csharp.TdrError.ErrorType;

namespace GameConfig
{
public class SQMActTreasureConfig : tsf4g_csharp_interface
{
	/// <summary>
	/// Fields are serialized in declaration order, with the astStEquipBulltin entries placed
	/// between iIEquipBulltinNum and iIPropBulltinId, so reordering fields changes the binary
	/// layout that unpack and load expect.
	/// </summary>
	public int iIActId;
	public int iIExtractPrice;
	public int iIExtract10Price;
	public int iIAddScore;
	public int iIFreeExtractTime;
	public int iIInitExtractTime;
	public int iINormalChestID;
	public int iIRewardExtractTimes;
	public int iIRewardChestID;
	public int iIRewardBulltinId;
	/// <summary>
	/// Count of astStEquipBulltin entries in use; pack, unpack and visualize reject values below 0
	/// or above 3, while load reads it without any range check.
	/// </summary>
	public int iIEquipBulltinNum;
	/// <summary>
	/// The constructor fixes this at three elements; pack, unpack and visualize handle only the
	/// first iIEquipBulltinNum of them.
	/// </summary>
	public SQMEquipBoardIdConfig[] astStEquipBulltin ;
	public int iIPropBulltinId;
	public int iICoinBulltinId;
	public int iICoinBuiltinNum;

	public SQMActTreasureConfig()
	{
		// Preallocating all three entries lets pack, unpack and load call into any slot directly;
		// the length 3 must match the bound of 3 checked in those methods.
		astStEquipBulltin = new SQMEquipBoardIdConfig[3];
		for (int i=0; i<3; ++i)
		{
			astStEquipBulltin[i] = new SQMEquipBoardIdConfig();
		}
	}

	/// <summary>
	/// Both versions are 1, so the clamping in pack, unpack and load turns every cutVer into 1.
	/// </summary>
	public static readonly uint BASEVERSION = 0X1;
	public static readonly uint CURRVERSION = 0X1;

	/// <summary>
	/// Reports success without touching any field; the starting values come from the constructor.
	/// </summary>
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
			// buffer and usedSize are updated only on success, so after a failed pack the caller's
			// usedSize keeps its earlier value.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return ret;
	}

	public ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
	{
		ErrorType ret = ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION: 0 becomes 1, 5 becomes 1,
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

		ret = destBuf.writeInt32(iIExtractPrice);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iIExtract10Price);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iIAddScore);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iIFreeExtractTime);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iIInitExtractTime);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iINormalChestID);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iIRewardExtractTimes);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iIRewardChestID);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iIRewardBulltinId);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		// The count is written before its range check, so an out-of-range count is already in
		// destBuf when the error is returned.
		ret = destBuf.writeInt32(iIEquipBulltinNum);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		if (0 > iIEquipBulltinNum)
		{
			return ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (3 < iIEquipBulltinNum)
		{
			return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Only the used prefix is written: with iIEquipBulltinNum 2, entries 0 and 1 are packed
		// and entry 2 is skipped, so the record's packed length depends on the count.
		for(int i=0; i<iIEquipBulltinNum; ++i)
		{
			ret = astStEquipBulltin[i].pack(ref destBuf,cutVer); 
			if (ret != ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
		}
		

		ret = destBuf.writeInt32(iIPropBulltinId);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iICoinBulltinId);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeInt32(iICoinBuiltinNum);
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
		// usedSize is set even when unpacking fails, showing how far reading got before the error.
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

		// Each field is assigned as soon as it is read, so a failure partway leaves the earlier
		// fields overwritten and the later ones unchanged.
		ret = srcBuf.readInt32(ref iIActId);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iIExtractPrice);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iIExtract10Price);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iIAddScore);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iIFreeExtractTime);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iIInitExtractTime);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iINormalChestID);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iIRewardExtractTimes);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iIRewardChestID);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iIRewardBulltinId);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iIEquipBulltinNum);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		// The value has already been stored in iIEquipBulltinNum, so a rejected count stays in the
		// field after this error return.
		if (0 > iIEquipBulltinNum)
		{
			return ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (3 < iIEquipBulltinNum)
		{
			return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Slots at or beyond the count are not read and keep their previous contents.
		for(int i=0; i<iIEquipBulltinNum; ++i)
		{
			ret = astStEquipBulltin[i].unpack(ref srcBuf,cutVer); 
			if (ret != ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
		}
		

		ret = srcBuf.readInt32(ref iIPropBulltinId);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iICoinBulltinId);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iICoinBuiltinNum);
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


		ret = srcBuf.readInt32(ref iIExtractPrice);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = srcBuf.readInt32(ref iIExtract10Price);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = srcBuf.readInt32(ref iIAddScore);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = srcBuf.readInt32(ref iIFreeExtractTime);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = srcBuf.readInt32(ref iIInitExtractTime);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = srcBuf.readInt32(ref iINormalChestID);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = srcBuf.readInt32(ref iIRewardExtractTimes);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = srcBuf.readInt32(ref iIRewardChestID);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = srcBuf.readInt32(ref iIRewardBulltinId);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = srcBuf.readInt32(ref iIEquipBulltinNum);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		// Unlike unpack, all three slots are read whatever iIEquipBulltinNum holds, so this layout
		// always carries three entries; for example, a count of 1 still consumes slots 0, 1 and 2.
		for(int i=0; i<3; ++i)
		{
			ret = astStEquipBulltin[i].load(ref srcBuf,cutVer); 
			if (ret != ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
		}
		

		ret = srcBuf.readInt32(ref iIPropBulltinId);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = srcBuf.readInt32(ref iICoinBulltinId);
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = srcBuf.readInt32(ref iICoinBuiltinNum);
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

		ret = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[iIActId]", "{0:d}", new object[]{iIActId});
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[iIExtractPrice]", "{0:d}", new object[]{iIExtractPrice});
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[iIExtract10Price]", "{0:d}", new object[]{iIExtract10Price});
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[iIAddScore]", "{0:d}", new object[]{iIAddScore});
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[iIFreeExtractTime]", "{0:d}", new object[]{iIFreeExtractTime});
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[iIInitExtractTime]", "{0:d}", new object[]{iIInitExtractTime});
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[iINormalChestID]", "{0:d}", new object[]{iINormalChestID});
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[iIRewardExtractTimes]", "{0:d}", new object[]{iIRewardExtractTimes});
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[iIRewardChestID]", "{0:d}", new object[]{iIRewardChestID});
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[iIRewardBulltinId]", "{0:d}", new object[]{iIRewardBulltinId});
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[iIEquipBulltinNum]", "{0:d}", new object[]{iIEquipBulltinNum});
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		// This check comes after the count line is printed, so an out-of-range count still shows
		// in the output before the error return.
		if (0 > iIEquipBulltinNum)
		{
			return ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (3 < iIEquipBulltinNum)
		{
			return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for(int i=0; i<iIEquipBulltinNum; ++i)
		{
			// A null slot is skipped without a header line.
			if (null == astStEquipBulltin[i])
			{
				continue;	
			}
			
			// Prints the labelled header for entry i before its nested fields.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[astStEquipBulltin]",i, true);
			if (ret != ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			// A negative indent is passed through unchanged, while a non-negative one grows by 1
			// for the nested entry; indent 0 prints the entry's fields at 1.
			if (0 > indent)
			{
				ret = astStEquipBulltin[i].visualize(ref destBuf,indent, separator); 
			}
			else
			{
				ret = astStEquipBulltin[i].visualize(ref destBuf,indent+1, separator); 
			}
			if (ret != ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
		}
		

		ret = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[iIPropBulltinId]", "{0:d}", new object[]{iIPropBulltinId});
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[iICoinBulltinId]", "{0:d}", new object[]{iICoinBulltinId});
		if (ret != ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable(ref destBuf,indent, separator,"[iICoinBuiltinNum]", "{0:d}", new object[]{iICoinBuiltinNum});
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
