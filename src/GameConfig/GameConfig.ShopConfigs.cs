/*
 * Two configuration records are serialized to and from the TDR binary format through the
 * tsf4g_tdr_csharp buffer types. Each record offers the same operations: pack writes fields in
 * declaration order to a TdrWriteBuf, unpack reads them back in that same order, load reads a
 * fixed-size layout after calling disableEndian on the source buffer, and visualize renders the
 * fields as indented text. In pack, unpack and visualize, a count field decides how many array
 * elements are touched, while load always reads every array slot. The byte-array overloads check
 * and wrap the caller's array, then delegate to the buffer-based overloads. getSizeInfo returns
 * TDR_ERR_HAVE_NOT_SET_SIZEINFO in both records.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
/// <summary>
/// Record made of five Int32 header fields, a counted list of at most 20 SQMGuildShopFreshType
/// entries, and a counted list of at most 8 SQMBlackItemTypeConfig entries.
/// </summary>
public  class SQMGuildShopCommConfig :  tsf4g_csharp_interface 
{
	public int iIShoptype;
	public int iItype;
	public int iICalendarId;
	public int iPricetype;
	public int iPricecount;
	/// <summary>
	/// Only the first iPricecount entries are packed, unpacked or visualized, but load reads all 20
	/// slots.
	/// </summary>
	public SQMGuildShopFreshType[] astPrices;		//   size = 20 
	public int iITypeNum;
	/// <summary>
	/// Only the first iITypeNum entries are packed, unpacked or visualized, but load reads all 8
	/// slots.
	/// </summary>
	public SQMBlackItemTypeConfig[] astStItems;		//   size = 8 
	/// <summary>
	/// Every slot is filled here, so the nested pack, unpack and load calls never index a null
	/// element, and unpack and load write into these existing objects.
	/// </summary>
	public SQMGuildShopCommConfig()
	{
		astPrices = new SQMGuildShopFreshType[20];
		for(int i = 0; i < 20; ++i)
			astPrices[i] = new SQMGuildShopFreshType();
		astStItems = new SQMBlackItemTypeConfig[8];
		for(int i = 0; i < 8; ++i)
			astStItems[i] = new SQMBlackItemTypeConfig();
	}
	// base version
	public static readonly uint BASEVERSION = (1);
	// current version
	public static readonly uint CURRVERSION = (1);

	/// <summary>
	/// Returns TDR_NO_ERROR and leaves every field as it is.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType unRet = TdrError.ErrorType.TDR_NO_ERROR;

		return unRet;
	}

	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array, while a smaller size
		// limits how much of the array can be used.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size);
		TdrError.ErrorType iRet = pack( ref destBuf, cutVer);

		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// buffer and usedSize are replaced only on success, so a failed pack leaves the
			// caller's reference and usedSize as they were passed.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;	
	}


	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer) 
	{
		TdrError.ErrorType unRet = TdrError.ErrorType.TDR_NO_ERROR;

		// cut version to another begin version which is large then cutVer
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			// Both versions are 1, so a cutVer of 0 or 5 becomes 1 here, and cutVer 1 is kept as
			// it is.
			cutVer = CURRVERSION;
		}

		// verify the cutVer is large then base version
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Each field is written as an Int32 in declaration order, and unpack and load read them
		// back in exactly this order.
		unRet = destBuf.writeInt32(iIShoptype);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		unRet = destBuf.writeInt32(iItype);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		unRet = destBuf.writeInt32(iICalendarId);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		unRet = destBuf.writeInt32(iPricetype);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		unRet = destBuf.writeInt32(iPricecount);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		// The count is checked only after it has been written, so an iPricecount of 21 has already
		// put its Int32 into the buffer before TDR_ERR_REFER_SURPASS_COUNT is returned.
		if (0 > iPricecount)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (20 < iPricecount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// Only iPricecount elements are emitted, each through its own pack with the same cutVer.
		// With a count of 3, slots 3 to 19 add no bytes.
		for (int i = 0; i < iPricecount; ++i)
		{
			unRet = astPrices[i].pack( ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != unRet)
			{
				return unRet;
			}
		}


		// The item-type count comes straight after the last price element, so where it sits
		// depends on iPricecount.
		unRet = destBuf.writeInt32(iITypeNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		if (0 > iITypeNum)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (8 < iITypeNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i = 0; i < iITypeNum; ++i)
		{
			unRet = astStItems[i].pack( ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != unRet)
			{
				return unRet;
			}
		}

		return unRet;
	}


	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		// The read buffer covers the first size bytes of the caller's array.
		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);

		TdrError.ErrorType iRet = unpack( ref srcBuf,  cutVer);
		// usedSize is set even when unpack fails, so it shows how far reading got before the
		// error.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType unRet = TdrError.ErrorType.TDR_NO_ERROR;

		// cut version to another begin version which is large then cutVer
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		// verify the cutVer is large then base version
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Values are read straight into this object's fields, so a failure partway through leaves
		// the earlier fields overwritten and the later ones unchanged.
		unRet = srcBuf.readInt32(ref iIShoptype);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		unRet = srcBuf.readInt32(ref iItype);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		unRet = srcBuf.readInt32(ref iICalendarId);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		unRet = srcBuf.readInt32(ref iPricetype);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		unRet = srcBuf.readInt32(ref iPricecount);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		// The count read from the data is checked before it is used as a loop bound, so the loop
		// cannot index past the 20 allocated slots.
		if (0 > iPricecount)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (20 < iPricecount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i = 0; i < iPricecount; ++i)
		{
			// Entries beyond the count are not read, so they keep whatever values they already
			// held.
			unRet = astPrices[i].unpack( ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != unRet)
			{
				return unRet;
			}
		}


		unRet = srcBuf.readInt32(ref iITypeNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		if (0 > iITypeNum)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		// The 8-slot bound guards astStItems the same way the 20-slot bound guards astPrices.
		if (8 < iITypeNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i = 0; i < iITypeNum; ++i)
		{
			unRet = astStItems[i].unpack( ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != unRet)
			{
				return unRet;
			}
		}

		return unRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);

		TdrError.ErrorType iRet = load(ref  srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}


	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
	{
		// disableEndian is applied to the source buffer before any read, and this is the only
		// place where load differs from unpack in its setup.
		srcBuf.disableEndian();
		TdrError.ErrorType unRet = TdrError.ErrorType.TDR_NO_ERROR;

		// cut version to another begin version which is large then cutVer
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		// verify the cutVer is large then base version
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}



		unRet = srcBuf.readInt32(ref iIShoptype);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		unRet = srcBuf.readInt32(ref iItype);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		unRet = srcBuf.readInt32(ref iICalendarId);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		unRet = srcBuf.readInt32(ref iPricetype);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		// load does not check iPricecount, so a negative or oversized count is stored as it was
		// read.
		unRet = srcBuf.readInt32(ref iPricecount);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}

		// All 20 price slots are read whatever the count, so load expects a fixed layout: five
		// Int32 values, 20 price entries, one Int32, then 8 item entries.
		for (int i = 0; i < 20; ++i)
		{
			unRet = astPrices[i].load( ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != unRet)
			{
				return unRet;
			}
		}

		unRet = srcBuf.readInt32(ref iITypeNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}

		// Likewise all 8 item slots are read, regardless of iITypeNum.
		for (int i = 0; i < 8; ++i)
		{
			unRet = astStItems[i].load( ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != unRet)
			{
				return unRet;
			}
		}

		return unRet;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator);
		// The text gathered so far is copied back even when visualize returns an error.
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
	{
		TdrError.ErrorType unRet = TdrError.ErrorType.TDR_NO_ERROR;

		unRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iIShoptype" + "]", "{0:d}", iIShoptype);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}

		unRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iItype" + "]", "{0:d}", iItype);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}

		unRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iICalendarId" + "]", "{0:d}", iICalendarId);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}

		unRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iPricetype" + "]", "{0:d}", iPricetype);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}

		unRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iPricecount" + "]", "{0:d}", iPricecount);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		// The count is checked after it has been printed, so the output already shows an
		// out-of-range value when the error is returned.
		if (0 > iPricecount)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (20 < iPricecount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
		for (int i = 0; i < iPricecount; ++i )
		{
			// Slots can only be null if a caller has replaced them, because the constructor fills
			// every slot.
			if (null != astPrices[i])
			{
				unRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[" + "astPrices" + "]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
				{
					return unRet;
				}

				// A negative indent is passed on unchanged, while any other indent nests child
				// records one level deeper.
				if (0 > indent)
				{
					unRet = astPrices[i].visualize ( ref destBuf, indent, separator);
				}
				else
				{
					unRet = astPrices[i].visualize( ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
				{
					return unRet;
				}
			}
		}




		// The item-type section follows the same pattern as the prices: print the count, check its
		// range, then print each element.
		unRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iITypeNum" + "]", "{0:d}", iITypeNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		if (0 > iITypeNum)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (8 < iITypeNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
		for (int i = 0; i < iITypeNum; ++i )
		{
			if (null != astStItems[i])
			{
				unRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[" + "astStItems" + "]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
				{
					return unRet;
				}

				if (0 > indent)
				{
					unRet = astStItems[i].visualize ( ref destBuf, indent, separator);
				}
				else
				{
					unRet = astStItems[i].visualize( ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
				{
					return unRet;
				}
			}
		}


		return unRet;
	}

	/// <summary>
	/// Validates the array like the other wrappers, then delegates, and sizeInfo is left untouched.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}


	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo) 
	{
		// Always reports that no size-info field is set, without reading srcBuf.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
}

namespace GameConfig
{
/// <summary>
/// Record made of four Int32 fields followed by up to 20 Int32 item-type values, where iIItemNum
/// gives how many are in use.
/// </summary>
public  class SQMShopRefreshConfig :  tsf4g_csharp_interface 
{
	public int iIShopType;
	public int iIMaxLevel;
	public int iIMinLevel;
	public int iIItemNum;
	public int[] iShopItemType;	//   size = 20 
	public SQMShopRefreshConfig()
	{
		// The ints start at zero, and unused slots keep those zeros unless load fills them.
		iShopItemType = new int[20];
	}
	// base version
	public static readonly uint BASEVERSION = (1);
	// current version
	public static readonly uint CURRVERSION = (1);

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType unRet = TdrError.ErrorType.TDR_NO_ERROR;

		return unRet;
	}

	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		// The write buffer covers the first size bytes of the caller's array.
		TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size);
		TdrError.ErrorType iRet = pack( ref destBuf, cutVer);

		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;	
	}


	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer) 
	{
		TdrError.ErrorType unRet = TdrError.ErrorType.TDR_NO_ERROR;

		// cut version to another begin version which is large then cutVer
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		// verify the cutVer is large then base version
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		unRet = destBuf.writeInt32(iIShopType);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		unRet = destBuf.writeInt32(iIMaxLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		unRet = destBuf.writeInt32(iIMinLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		unRet = destBuf.writeInt32(iIItemNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		// As in the guild shop record, the count is checked after it has been written, so the
		// buffer already holds it when an error is returned.
		if (0 > iIItemNum)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (20 < iIItemNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// Only iIItemNum values are written. For example, a count of 3 emits seven Int32 values in
		// all: four header fields and three item types.
		for(int i = 0; i < iIItemNum; ++i )
		{
			unRet = destBuf.writeInt32(iShopItemType[i]);
			if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
			{
				return unRet;
			}
		}

		return unRet;
	}


	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);

		TdrError.ErrorType iRet = unpack( ref srcBuf,  cutVer);
		// usedSize reports how far reading got, even on failure.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType unRet = TdrError.ErrorType.TDR_NO_ERROR;

		// cut version to another begin version which is large then cutVer
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		// verify the cutVer is large then base version
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		unRet = srcBuf.readInt32(ref iIShopType);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		unRet = srcBuf.readInt32(ref iIMaxLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		unRet = srcBuf.readInt32(ref iIMinLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		unRet = srcBuf.readInt32(ref iIItemNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		// The count is checked before the loop, so the data cannot make the loop write past index
		// 19.
		if (0 > iIItemNum)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (20 < iIItemNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for(int i = 0; i < iIItemNum; ++i )
		{
			// Each value is read into the array slot in place, and slots at or beyond the count
			// are left unchanged.
			unRet = srcBuf.readInt32(ref iShopItemType[i]);
			if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
			{
				return unRet;
			}
		}

		return unRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);

		TdrError.ErrorType iRet = load(ref  srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}


	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
	{
		// disableEndian is applied before reading, as in the guild shop load.
		srcBuf.disableEndian();
		TdrError.ErrorType unRet = TdrError.ErrorType.TDR_NO_ERROR;

		// cut version to another begin version which is large then cutVer
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		// verify the cutVer is large then base version
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}



		unRet = srcBuf.readInt32(ref iIShopType);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		unRet = srcBuf.readInt32(ref iIMaxLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		unRet = srcBuf.readInt32(ref iIMinLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		unRet = srcBuf.readInt32(ref iIItemNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}

		// All 20 slots are read regardless of iIItemNum, so load always consumes 24 Int32 values:
		// four header fields plus twenty item types.
		for(int i = 0; i < 20; ++i )
		{
			unRet = srcBuf.readInt32(ref iShopItemType[i]);
			if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
			{
				return unRet;
			}
		}

		return unRet;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator);
		// The text is returned to the caller whatever the result code.
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
	{
		TdrError.ErrorType unRet = TdrError.ErrorType.TDR_NO_ERROR;

		unRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iIShopType" + "]", "{0:d}", iIShopType);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}

		unRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iIMaxLevel" + "]", "{0:d}", iIMaxLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}

		unRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iIMinLevel" + "]", "{0:d}", iIMinLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}

		unRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iIItemNum" + "]", "{0:d}", iIItemNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}
		if (0 > iIItemNum)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (20 < iIItemNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// printArray is given iIItemNum, then each in-range value is appended with sprintf.
		unRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[" + "iShopItemType" + "]",iIItemNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}

		for(int i = 0; i < iIItemNum; ++i )
		{
			unRet = destBuf.sprintf("{0:d}", iShopItemType[i]);
			if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
			{
				return unRet;
			}
		}
		// A single separator ends the array line after the last value.
		unRet = destBuf.sprintf("{0}", separator);
		if (TdrError.ErrorType.TDR_NO_ERROR != unRet)
		{
			return unRet;
		}

		return unRet;
	}

	/// <summary>
	/// Validates the array like the other wrappers before delegating.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}


	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo) 
	{
		// Always reports that no size-info field is set, so sizeInfo stays as the caller passed
		// it.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
