/*
 * Three record types turn fixed sets of 32-bit integers into bytes and back through the TDR buffer
 * classes. Each type pairs the same methods: pack writes fields in declaration order into a
 * TdrWriteBuf, unpack reads them back in that order, load reads them after calling disableEndian
 * on the read buffer, and visualize renders name/value text. The byte-array overloads only check
 * their arguments, wrap the array in a buffer object and delegate to the buffer overloads.
 * QMChestConfig also nests up to twenty QMRewardBoxItem records and calls each item's matching
 * method on the same buffer, so writer and reader must agree on field order and item count.
 */
using UnityEngine;
using tsf4g_tdr_csharp;

namespace GameConfig
{
/// <summary>
/// Holds an id, a count and a fixed 20-slot array of QMRewardBoxItem; pack, unpack and visualize
/// touch only the first iChestItemCount slots, while load walks all 20.
/// </summary>
public class QMChestConfig : tsf4g_csharp_interface
{
	public QMChestConfig()
	{
		// The array is allocated at full capacity and filled with instances up front, so unpack
		// and load can call into any slot; slots beyond iChestItemCount keep whatever they last
		// held.
		astChestItemList = new QMRewardBoxItem[20];
		for( int i=0; i<20; ++i )
		{
			astChestItemList[i] = new QMRewardBoxItem();
		}
	}
	
	/// <summary>
	/// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; both are 1,
	/// so every accepted request is normalized to version 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	
	/// <summary>
	/// Rejects a null or empty array or a size larger than the array, wraps the array in a
	/// TdrWriteBuf limited to size bytes, and delegates to the buffer overload.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null  || buffer.GetLength(0)==0 || size > buffer.GetLength(0)) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// Buffer and usedSize are written back only on success; on failure the caller's
			// usedSize is left as it was, so check the return code before using it.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// A cutVer of 0 means current, and anything newer than CURRVERSION is clamped down; for
		// example, cutVer 0 or 7 both become 1 here.
		if (cutVer == 0 || CURRVERSION < cutVer)
			cutVer = CURRVERSION;

		// With both constants at 1 the clamp above always leaves cutVer at 1, so this check
		// passes; it only matters if BASEVERSION is raised.
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		
		
		
		// Wire order is iId, then iChestItemCount, then that many items; unpack reads in exactly
		// this order, so reordering one side breaks the other.
		iRet = destBuf.writeInt32(iId);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = destBuf.writeInt32(iChestItemCount);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;


		// The count is validated only after it has been written, so an out-of-range count fails
		// with destBuf already holding iId and the count.
		if ( 0 > iChestItemCount)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		
		// 20 matches the array length; a count of 21 would index past astChestItemList, so it
		// returns TDR_ERR_REFER_SURPASS_COUNT instead.
		if (20 < iChestItemCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
			
		// Each item packs itself into the same destBuf with the normalized cutVer; the first
		// failing item stops the loop and its error is returned.
		for (int i1 = 0; i1 < iChestItemCount; ++i1)
		{
			iRet = astChestItemList[i1].pack(ref destBuf, cutVer);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}

		return iRet;
	}

	/// <summary>
	/// Read-side counterpart of the byte-array pack: wraps buffer in a TdrReadBuf of size bytes and
	/// reports consumed bytes through usedSize.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null  || buffer.GetLength(0)==0 || size > buffer.GetLength(0)) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

		// Unlike pack, usedSize is set even when reading fails, showing how far the read got
		// before the error.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}


	/// <summary>
	/// Overwrites iId and iChestItemCount directly as it reads, so a failure partway leaves the
	/// object holding a mix of new and old values.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
			cutVer = CURRVERSION;

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		
		
		
		iRet = srcBuf.readInt32(ref iId);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readInt32(ref iChestItemCount);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		// The count comes from the input, so it is checked against 0..20 before it bounds the loop
		// over the fixed array; a read value of 25 stops here with TDR_ERR_REFER_SURPASS_COUNT.
		if ( 0 > iChestItemCount)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		
		if (20 < iChestItemCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
			
		for (int i1 = 0; i1 < iChestItemCount; ++i1)
		{
			// Slots are the instances made in the constructor; each item reads itself from the
			// shared srcBuf, which advances past it for the next one.
			iRet = astChestItemList[i1].unpack(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}

		return iRet;
	}
		


	/// <summary>
	/// Same argument checks and wrapping as the byte-array unpack, but dispatches to load and
	/// reports usedSize whatever the result.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null  || buffer.GetLength(0)==0 || size > buffer.GetLength(0)) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}
	
	
	/// <summary>
	/// Differs from unpack in two ways: it calls disableEndian on srcBuf before reading, and it
	/// does not range-check iChestItemCount.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();
		
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
			cutVer = CURRVERSION;

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		
		
		iRet = srcBuf.readInt32(ref iId);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readInt32(ref iChestItemCount);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

			
		{ 
			// Reads all 20 slots whatever iChestItemCount says, so this layout is fixed-size: id,
			// count, then twenty items; a count of 3 still consumes twenty item records.
			for (int i1 = 0; i1 < 20; ++i1)
			{
				iRet = astChestItemList[i1].load(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
		}
		
		return iRet;
	}
		
	/// <summary>
	/// Renders into a fresh TdrVisualBuf and returns its text through buffer even when rendering
	/// stopped partway with an error.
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
		
		
		// Each field is printed with a bracketed label and its value in decimal format.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iId]", "{0:d}", iId);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChestItemCount]", "{0:d}", iChestItemCount);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;


		// The count gets the same 0..20 check as pack, after both scalar fields have already been
		// printed.
		if ( 0 > iChestItemCount)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		
		if (20 < iChestItemCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
			
		// Only the first iChestItemCount slots are printed; a null slot is skipped without an
		// error.
		for (int i1 = 0; i1 < iChestItemCount; ++i1)
		{
			if( astChestItemList[i1] == null)
			{
				continue;
			}
			
			// Emits the array label together with index i1 before the item renders its own fields.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astChestItemList]", i1, true);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// if indent < 0, we assumed there is a parent caller( with recursive calling check ), orelse the result parsed will not be displayed completely
			if( 0 > indent)
			{
				iRet = astChestItemList[i1].visualize(ref destBuf, indent, separator);
			}
			else
			{
				// A non-negative indent nests the item's fields one level deeper; for example,
				// indent 2 prints them at indent 3.
				iRet = astChestItemList[i1].visualize(ref destBuf, indent+1, separator);
			}

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}
		

		return iRet;
	}
	
	/// <summary>
	/// Checks the arguments and wraps the array, but the buffer overload below returns
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never assigned.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0)==0 || size > buffer.GetLength(0)) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}
	
	
	/// <summary>
	/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or touching sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}	

	
	public int iId;
	/// <summary>
	/// Range 0..20 is enforced by pack, unpack and visualize, not by load.
	/// </summary>
	public int iChestItemCount;	/* [0 .. 20]*/
	/// <summary>
	/// Fixed length 20, created and filled in the constructor.
	/// </summary>
	public QMRewardBoxItem[] astChestItemList;	/*宝匣物品列表*/
};

/// <summary>
/// Flat record of four Int32 fields with no nested items or counts; pack, unpack, load and
/// visualize each walk iBoxID, iItemType, iItemID and iItemCount in that order.
/// </summary>
public class QMPVPRandomReward : tsf4g_csharp_interface
{
	/// <summary>
	/// Nothing to set up: the four int fields start at 0 by default.
	/// </summary>
	public QMPVPRandomReward()
	{
	}
	
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	
	/// <summary>
	/// Same argument checks and wrap-and-delegate as the chest record's pack; buffer and usedSize
	/// are written back only on success.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null  || buffer.GetLength(0)==0 || size > buffer.GetLength(0)) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// Same version normalization: 0 or any value above 1 becomes 1.
		if (cutVer == 0 || CURRVERSION < cutVer)
			cutVer = CURRVERSION;

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		
		
		
		// Fixed layout of four ints in declaration order; unpack and load read the same sequence
		// and must stay in step with it.
		iRet = destBuf.writeInt32(iBoxID);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = destBuf.writeInt32(iItemType);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = destBuf.writeInt32(iItemID);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = destBuf.writeInt32(iItemCount);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null  || buffer.GetLength(0)==0 || size > buffer.GetLength(0)) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

		// usedSize is reported whether or not the read succeeded.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}


	/// <summary>
	/// Fields are overwritten one by one, so a buffer that ends early can leave iBoxID and
	/// iItemType updated while iItemID and iItemCount keep older values.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
			cutVer = CURRVERSION;

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		
		
		
		iRet = srcBuf.readInt32(ref iBoxID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readInt32(ref iItemType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readInt32(ref iItemID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readInt32(ref iItemCount);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		return iRet;
	}
		


	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null  || buffer.GetLength(0)==0 || size > buffer.GetLength(0)) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}
	
	
	/// <summary>
	/// With no counted array here, the only difference from unpack is the disableEndian call on
	/// srcBuf before the four reads.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();
		
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
			cutVer = CURRVERSION;

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		
		
		iRet = srcBuf.readInt32(ref iBoxID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readInt32(ref iItemType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readInt32(ref iItemID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readInt32(ref iItemCount);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

			
		return iRet;
	}
		
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();

		return iRet;
	}
	
	/// <summary>
	/// Prints the four fields in layout order, each in decimal, stopping at the first print error.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBoxID]", "{0:d}", iBoxID);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemType]", "{0:d}", iItemType);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemID]", "{0:d}", iItemID);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemCount]", "{0:d}", iItemCount);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;


		return iRet;
	}
	
	/// <summary>
	/// After the argument checks this always ends in TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is
	/// never assigned.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0)==0 || size > buffer.GetLength(0)) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}
	
	
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}	

	
	public int iBoxID;
	public int iItemType;
	public int iItemID;
	public int iItemCount;
};

/// <summary>
/// Another flat four-int record with the same method shapes as QMPVPRandomReward, over iName,
/// iStartTime, iEndTime and iRecoverEnergyCount.
/// </summary>
public class QMGetEnergyConfig : tsf4g_csharp_interface
{
	public QMGetEnergyConfig()
	{
	}
	
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	
	/// <summary>
	/// Validates the array and size, wraps and delegates, and writes buffer and usedSize back only
	/// on success.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null  || buffer.GetLength(0)==0 || size > buffer.GetLength(0)) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// Same normalization as the other two types; for example, cutVer 3 becomes 1.
		if (cutVer == 0 || CURRVERSION < cutVer)
			cutVer = CURRVERSION;

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		
		
		
		// Layout order is iName, iStartTime, iEndTime, iRecoverEnergyCount, one Int32 each; the
		// code does not compare iStartTime with iEndTime, so any pair is written as given.
		iRet = destBuf.writeInt32(iName);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = destBuf.writeInt32(iStartTime);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = destBuf.writeInt32(iEndTime);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = destBuf.writeInt32(iRecoverEnergyCount);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		return iRet;
	}

	/// <summary>
	/// Read wrapper: usedSize is set from srcBuf whether or not the read succeeded.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null  || buffer.GetLength(0)==0 || size > buffer.GetLength(0)) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}


	/// <summary>
	/// Reads in the pack order and overwrites fields as it goes, so a failure midway leaves earlier
	/// fields updated and later ones unchanged.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
			cutVer = CURRVERSION;

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		
		
		
		iRet = srcBuf.readInt32(ref iName);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readInt32(ref iStartTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readInt32(ref iEndTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readInt32(ref iRecoverEnergyCount);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		return iRet;
	}
		


	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null  || buffer.GetLength(0)==0 || size > buffer.GetLength(0)) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}
	
	
	/// <summary>
	/// Calls disableEndian on srcBuf, then performs the same four reads as unpack.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();
		
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
			cutVer = CURRVERSION;

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		
		
		iRet = srcBuf.readInt32(ref iName);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readInt32(ref iStartTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readInt32(ref iEndTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

		iRet = srcBuf.readInt32(ref iRecoverEnergyCount);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;

			
		return iRet;
	}
		
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();

		return iRet;
	}
	
	/// <summary>
	/// Prints each of the four fields in decimal, in layout order, returning the first error from
	/// printVariable.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iName]", "{0:d}", iName);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartTime]", "{0:d}", iStartTime);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndTime]", "{0:d}", iEndTime);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;


		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRecoverEnergyCount]", "{0:d}", iRecoverEnergyCount);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;


		return iRet;
	}
	
	/// <summary>
	/// Ends in TDR_ERR_HAVE_NOT_SET_SIZEINFO from the overload below once the arguments pass,
	/// leaving sizeInfo untouched.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0)==0 || size > buffer.GetLength(0)) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}
	
	
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}	

	
	public int iName;	/*活动名称*/
	public int iStartTime;	/*活动开始时间*/
	public int iEndTime;	/*活动结束时间*/
	public int iRecoverEnergyCount;	/*恢复体力值*/
};

}
