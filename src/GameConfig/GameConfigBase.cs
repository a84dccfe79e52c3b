/*
 * Defines two records that turn their public fields into bytes and back through the
 * tsf4g_tdr_csharp buffer types, and render them as text. Each record has two ways to read: unpack
 * follows the variable layout that pack writes, where only as many array entries are stored as the
 * count field before them says, and load reads a fixed layout holding every array slot. The byte[]
 * overloads check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf and call the buffer overload.
 * QMHeroBirthConfig passes the same buffer object on to each nested QMBirthHeroInfo and
 * QMFixedItemConfig entry, so their bytes sit inline between its own fields, in declaration order.
 */
#pragma warning disable 162,219,414


namespace GameConfig {
/// <summary>
/// Starting values as a record of plain int fields plus three bounded arrays: two hero entries,
/// four cross IDs and eight item entries, each paired with a count field that must stay within
/// 0..capacity when packing, unpacking or visualizing.
/// </summary>
public class QMHeroBirthConfig : tsf4g_csharp_interface
{
	public int iIInitLevel;
	public int iIInitExp;
	public int iIInitCoin;
	public int iIInitDiamond;
	public int iIInitTalentPt;
	public int iIExtractCount;
	public int iWrestcount;
	public int iIInitEnergy;
	public int iIHeroMax;
	/// <summary>
	/// Number of astAstInitHeroInfo entries that pack, unpack and visualize handle. It is
	/// range-checked against 2, the array length the constructor sets.
	/// </summary>
	public int iITotalHeroNum;
	public QMBirthHeroInfo[] astAstInitHeroInfo;
	/// <summary>
	/// Number of iInitCrossIDs entries in use. Pack, unpack and visualize reject it below 0 or
	/// above 4.
	/// </summary>
	public int iIInitCrossNum;
	/// <summary>
	/// Always sized 4 here. Pack and unpack index it up to iIInitCrossNum, and load fills all four
	/// slots.
	/// </summary>
	public int[] iInitCrossIDs = new int[4];
	public int iIInitRepItemNum;
	public int iIInitVIPLevel;
	/// <summary>
	/// Number of astStInitItem entries in use, bounded 0..8 in the same way as the other counts.
	/// </summary>
	public int iIInitItemNum;
	public QMFixedItemConfig[] astStInitItem;
	/// <summary>
	/// Fills both arrays with new objects so that every slot is non-null before pack, unpack or
	/// load index into them. Replacing an array with a shorter one would break the fixed loops in
	/// load.
	/// </summary>
	public QMHeroBirthConfig()
	{
		astAstInitHeroInfo = new QMBirthHeroInfo [2] ;
 		for( int i=0; i<2; ++i )
 		{
			astAstInitHeroInfo[i] = new QMBirthHeroInfo();
 		}
		astStInitItem = new QMFixedItemConfig [8] ;
 		for( int i=0; i<8; ++i )
 		{
			astStInitItem[i] = new QMFixedItemConfig();
 		}
	}

	/// <summary>
	/// Both are 1. In every cutVer check below, a request of 0 or of anything above 1 becomes 1, so
	/// each call here runs at version 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Returns success and leaves every field as the constructor set it.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// On success, buffer is replaced by the write buffer's start and usedSize gets the bytes
	/// written. On any error, neither ref argument is touched, so callers must check the result
	/// before reading usedSize.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// A null or empty array, or a size larger than the array, is refused before any write. For
		// example, a 64-byte array with size 100 is rejected, while size 32 is accepted and
		// writing is bounded by 32.
		if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack( ref destBuf, cutVer );
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}

	/// <summary>
	/// Writes the fields in declaration order and stops at the first failed write. This order is
	/// the wire layout, and unpack must read in exactly the same sequence.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// Worked case: cutVer 0 becomes 1, cutVer 7 becomes 1, and cutVer 1 stays 1. The version
		// is then handed down unchanged to each nested entry's pack.
		if( 0 == cutVer || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = destBuf.writeInt32(iIInitLevel);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iIInitExp);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iIInitCoin);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iIInitDiamond);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iIInitTalentPt);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iIExtractCount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iWrestcount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iIInitEnergy);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iIHeroMax);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		// The count goes onto the wire before its range is checked. If it is out of range, destBuf
		// has already advanced past the count when the error is returned.
		iRet = destBuf.writeInt32(iITotalHeroNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if( 0 > iITotalHeroNum )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if( 2 < iITotalHeroNum)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Only the first iITotalHeroNum entries are written. With a count of 1,
		// astAstInitHeroInfo[1] is left out entirely, and unpack expects no bytes for it.
		for(int i=0;i<iITotalHeroNum;++i)
		{
			iRet = astAstInitHeroInfo[i].pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		iRet = destBuf.writeInt32(iIInitCrossNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if( 0 > iIInitCrossNum )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if( 4 < iIInitCrossNum)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Each ID used takes one 32-bit slot. With iIInitCrossNum = 2, this part is 4 bytes for
		// the count plus 8 for the IDs, and slots 2 and 3 are not written.
		for(int i=0;i<iIInitCrossNum;++i)
		{
			iRet = destBuf.writeInt32(iInitCrossIDs[i]);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}


		iRet = destBuf.writeInt32(iIInitRepItemNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iIInitVIPLevel);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iIInitItemNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if( 0 > iIInitItemNum )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if( 8 < iIInitItemNum)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Item entries follow the last three int fields. The same rule applies: only the first
		// iIInitItemNum entries are packed, each through its own pack with the same cutVer.
		for(int i=0;i<iIInitItemNum;++i)
		{
			iRet = astStInitItem[i].pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		
		return iRet;
	}


	/// <summary>
	/// Unlike pack, this sets usedSize even when unpack fails, so on error it tells how far reading
	/// got before stopping.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}


	/// <summary>
	/// Reads fields back in the exact order pack wrote them. The fields are overwritten one by one,
	/// so a failure partway leaves the earlier fields updated and the later ones at their previous
	/// values.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if( 0 == cutVer || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readInt32(ref iIInitLevel);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iIInitExp);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iIInitCoin);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iIInitDiamond);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iIInitTalentPt);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iIExtractCount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iWrestcount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iIInitEnergy);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iIHeroMax);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		// The count is stored into the field before its range check. After a MINUS_REFER_VALUE or
		// REFER_SURPASS_COUNT error, iITotalHeroNum holds the bad value that was read.
		iRet = srcBuf.readInt32(ref iITotalHeroNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if( 0 > iITotalHeroNum )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if( 2 < iITotalHeroNum)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Fills only the first count entries. The slots past the count keep whatever they held
		// before, since this call does not reset them.
		for(int i=0;i<iITotalHeroNum;++i)
		{
			iRet = astAstInitHeroInfo[i].unpack(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		iRet = srcBuf.readInt32(ref iIInitCrossNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if( 0 > iIInitCrossNum )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if( 4 < iIInitCrossNum)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for(int i=0;i<iIInitCrossNum;++i)
		{
			// Reads straight into the array slot by ref. The bound of 4 checked just above keeps i
			// inside the four-element array.
			iRet = srcBuf.readInt32(ref iInitCrossIDs[i]);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}


		iRet = srcBuf.readInt32(ref iIInitRepItemNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iIInitVIPLevel);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		// Last count of the record. The item entries after it finish the variable layout.
		iRet = srcBuf.readInt32(ref iIInitItemNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if( 0 > iIInitItemNum )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if( 8 < iIInitItemNum)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for(int i=0;i<iIInitItemNum;++i)
		{
			iRet = astStInitItem[i].unpack(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		
		return iRet;
	}

	/// <summary>
	/// Same checks as the unpack wrapper. usedSize is set whether or not load succeeds.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}


	/// <summary>
	/// Reads the fixed layout, which has every array slot whatever the counts say. The counts are
	/// read but never range-checked, so any value, negative included, is stored as it is.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		// Set before the first read. Nested entry loads get this same srcBuf, so the setting holds
		// for their reads as well.
		srcBuf.disableEndian();

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if( 0 == cutVer || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readInt32(ref iIInitLevel);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iIInitExp);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iIInitCoin);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iIInitDiamond);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iIInitTalentPt);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iIExtractCount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iWrestcount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iIInitEnergy);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iIHeroMax);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iITotalHeroNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Always two hero records. Worked size: the int fields alone take 72 bytes here (10 ints
		// before the heroes, the cross count, four IDs and three ints), against pack's 56 + 4 ×
		// iIInitCrossNum.
		for(int i=0; i<2;++i )
		{
			iRet = astAstInitHeroInfo[i].load(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		iRet = srcBuf.readInt32(ref iIInitCrossNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// All four ID slots are read even when iIInitCrossNum is smaller, so load overwrites slots
		// that unpack would leave alone.
		for(int i=0; i<4;++i )
		{
			iRet = srcBuf.readInt32(ref iInitCrossIDs[i]);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}


		iRet = srcBuf.readInt32(ref iIInitRepItemNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iIInitVIPLevel);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iIInitItemNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// All eight item records are read in turn, each through its own load with the normalized
		// cutVer.
		for(int i=0; i<8;++i )
		{
			iRet = astStInitItem[i].load(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		
		return iRet;
	}

	/// <summary>
	/// Renders into a new TdrVisualBuf and copies the text out even when rendering fails, so a
	/// partial dump is returned along with the error.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	

	/// <summary>
	/// Writes one labelled line per field in wire order. The count checks here match those in pack,
	/// so an out-of-range count ends the dump at that point.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIInitLevel]", "{0:d}", iIInitLevel);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIInitExp]", "{0:d}", iIInitExp);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIInitCoin]", "{0:d}", iIInitCoin);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIInitDiamond]", "{0:d}", iIInitDiamond);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIInitTalentPt]", "{0:d}", iIInitTalentPt);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIExtractCount]", "{0:d}", iIExtractCount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iWrestcount]", "{0:d}", iWrestcount);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIInitEnergy]", "{0:d}", iIInitEnergy);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIHeroMax]", "{0:d}", iIHeroMax);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iITotalHeroNum]", "{0:d}", iITotalHeroNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if( 0 > iITotalHeroNum )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if( 2 < iITotalHeroNum)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Each entry gets an index header before its own fields. Null slots are skipped without a
		// header, so the printed indices can have gaps.
		for(int i=0; i<iITotalHeroNum;++i )
		{
			if (null == astAstInitHeroInfo[i])
			{
				continue;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astAstInitHeroInfo]", i, true);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// A negative indent is passed to nested entries unchanged. Otherwise each nesting
			// level adds 1, so an entry under indent 2 prints at 3.
			if( 0 > indent )
			{
				iRet = astAstInitHeroInfo[i].visualize( ref destBuf, indent, separator);
			}
			else
			{
				iRet = astAstInitHeroInfo[i].visualize( ref destBuf, indent+1, separator);
			}
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIInitCrossNum]", "{0:d}", iIInitCrossNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if( 0 > iIInitCrossNum )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if( 4 < iIInitCrossNum)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// The array is printed as a header carrying the count, then each used ID in turn, then one
		// separator that ends the whole array rather than each value.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray( ref destBuf, indent, separator, "[iInitCrossIDs]", iIInitCrossNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		for(int i=0; i<iIInitCrossNum;++i )
		{
			iRet = destBuf.sprintf("{0:d}", iInitCrossIDs[i]);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		iRet = destBuf.sprintf("{0}", separator);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIInitRepItemNum]", "{0:d}", iIInitRepItemNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIInitVIPLevel]", "{0:d}", iIInitVIPLevel);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIInitItemNum]", "{0:d}", iIInitItemNum);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if( 0 > iIInitItemNum )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if( 8 < iIInitItemNum)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Shown the same way as the hero entries: only slots below the count, with null slots
		// skipped and the same indent rule.
		for(int i=0; i<iIInitItemNum;++i )
		{
			if (null == astStInitItem[i])
			{
				continue;
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astStInitItem]", i, true);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if( 0 > indent )
			{
				iRet = astStInitItem[i].visualize( ref destBuf, indent, separator);
			}
			else
			{
				iRet = astStInitItem[i].visualize( ref destBuf, indent+1, separator);
			}
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;
	}

	/// <summary>
	/// Checks the buffer like the other wrappers and builds a read buffer, but gives back whatever
	/// the buffer overload returns and leaves sizeInfo to it.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
	{
		if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo);

		return iRet;
	}


	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or writing sizeInfo, so
	/// a caller can never get a size from this record.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}

/// <summary>
/// A record of two 32-bit fields, iIStar and iIChestId, always 8 bytes on the wire. With no arrays,
/// its variable and fixed layouts are the same.
/// </summary>
public class QMPinsStarReward : tsf4g_csharp_interface
{
	public int iIStar;
	public int iIChestId;
	public QMPinsStarReward()
	{
	}

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// Same contract as the larger record's wrapper: buffer and usedSize change only on success,
	/// where usedSize becomes 8 for a single record.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack( ref destBuf, cutVer );
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}

	/// <summary>
	/// Normalizes cutVer to 1 as above, then writes iIStar before iIChestId. Swapping them would
	/// change the bytes that unpack and load expect.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if( 0 == cutVer || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = destBuf.writeInt32(iIStar);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iIChestId);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		
		return iRet;
	}


	/// <summary>
	/// usedSize is set even on failure. If only 5 bytes are available, the second read fails after
	/// the first 4 bytes have been consumed.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}


	/// <summary>
	/// Mirrors pack's field order. On a failed second read, iIStar is already updated while
	/// iIChestId keeps its old value.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if( 0 == cutVer || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readInt32(ref iIStar);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iIChestId);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}


	/// <summary>
	/// Reads the same two fields as unpack. The only difference is that disableEndian is called on
	/// the buffer before any read.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if( 0 == cutVer || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}
		if( BASEVERSION > cutVer )
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readInt32(ref iIStar);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iIChestId);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		
		return iRet;
	}

	/// <summary>
	/// Builds a fresh visual buffer and returns its text along with the result code, including on
	/// error.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	

	/// <summary>
	/// Prints both fields at the given indent with no nesting. The first failed print ends the
	/// output.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIStar]", "{0:d}", iIStar);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIChestId]", "{0:d}", iIChestId);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Fails on a bad buffer. Otherwise it returns what the buffer overload returns, which never
	/// sets sizeInfo.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
	{
		if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo);

		return iRet;
	}


	/// <summary>
	/// Unconditionally reports that no size information is defined. Neither argument is read or
	/// written.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
}
