/*
 * Holds a record of five 32-bit integers followed by up to seven nested QMFixedItemConfig entries,
 * and converts it to and from byte buffers, and to text. The byte-array wrappers validate the
 * array, wrap it, and call the buffer overloads. Those overloads handle the scalars in fixed
 * order, then pass the same buffer and clamped cutVer to each nested entry's matching method.
 * iICostItemNum is both a field and the count of entries: pack, unpack and visualize reject values
 * outside 0 to 7 and process only that many entries, while load reads the count without checking
 * it and then loads all seven. Every path indexes astStCostItems, which the constructor fills.
 */
using System;
namespace GameConfig {
public class QMStepUpHeroConfig : tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// The five scalars are written, read and printed in this order, ahead of any nested entries.
    /// </summary>
    public Int32 iIProfType;
    public Int32 iIStepLv;
    public Int32 iINeedHeroLevel;
    public Int32 iINeedLevel;
    /// <summary>
    /// Counts the used entries of astStCostItems; pack, unpack and visualize require a value from 0
    /// to 7.
    /// </summary>
    public Int32 iICostItemNum;
    /// <summary>
    /// Fixed capacity of seven; entries at or past iICostItemNum stay in memory but are not packed,
    /// unpacked or printed.
    /// </summary>
    public QMFixedItemConfig[] astStCostItems;
    
    /// <summary>
    /// Allocates all seven entries up front, so each index from 0 to 6 is non-null and none of the
    /// loops below has to create items.
    /// </summary>
    public  QMStepUpHeroConfig()
    {
        astStCostItems = new QMFixedItemConfig[7];
        for (int i = 0; i < 7; ++i)
        {
             astStCostItems[i] = new QMFixedItemConfig(); 
        }
    }

    /// <summary>
    /// Returns success without resetting the scalars or the nested entries.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

       
        return iRet;
    }
    
    /// <summary>
    /// Rejects a null or empty array, or a size beyond its length; on success it copies back the
    /// buffer and used size, and on failure it leaves usedSize as it was.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer  == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

        tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        
        return iRet;
    }
    
    /// <summary>
    /// Writes the five scalars, then the counted entries, stopping at the first non-success code.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) 
	{

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer)
		{
		  cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
		  	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = destBuf.writeInt32(iIProfType);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = destBuf.writeInt32(iIStepLv);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = destBuf.writeInt32(iINeedHeroLevel);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = destBuf.writeInt32(iINeedLevel);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = destBuf.writeInt32(iICostItemNum);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// A negative count returns TDR_ERR_MINUS_REFER_VALUE, and a count above 7 returns
		// TDR_ERR_REFER_SURPASS_COUNT; both checks run after the count itself has gone into
		// destBuf.
		if(0 > iICostItemNum)
		{
		     return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (7 < iICostItemNum)
		{
		    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// Only the first iICostItemNum entries are written: a count of 3 packs entries 0, 1 and 2
		// and skips 3 to 6, which is why unpack needs the count ahead of them.
		for(int i1 = 0; i1 < iICostItemNum; ++i1)
		{
		    
		    // Each nested item gets the already clamped cutVer and writes into the same destBuf,
		    // so its bytes follow those of the item before it.
		    iRet = astStCostItems[i1].pack(ref destBuf, cutVer);
		    if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		}

		return iRet;
	}
    
	/// <summary>
	/// Validates the array like pack, and sets usedSize from the read buffer whether or not the
	/// read succeeded.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size); 
        
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();        
        return iRet;
    }
    
	/// <summary>
	/// Reads the five scalars, then the count of entries, then that many nested entries, in the
	/// order pack wrote them.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) 
	{

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer)
		{
		  cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
		  	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readInt32(ref iIProfType);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref iIStepLv);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref iINeedHeroLevel);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref iINeedLevel);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref iICostItemNum);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The count just read is range-checked before it bounds the loop, so a value such as 9 or
		// -1 stops here instead of indexing past the seven-slot array.
		if(0 > iICostItemNum)
		{
		     return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (7 < iICostItemNum)
		{
		    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// Entries at or beyond the count are not touched, so after reading a count of 2, entries 2
		// to 6 keep whatever they held before.
		for(int i1 = 0; i1 < iICostItemNum; ++i1)
		{
		    
		    iRet = astStCostItems[i1].unpack(ref srcBuf, cutVer);
		    if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		}

		
		return iRet;
	}
    
    /// <summary>
    /// Same array checks as unpack; the two paths differ only inside the buffer overloads.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size); 
        
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) 
	{
		// Called on srcBuf before the version clamp, so it takes effect even if the method then
		// returns an error.
		srcBuf.disableEndian();

		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer)
		{
		  cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
		  	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readInt32(ref iIProfType);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref iIStepLv);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref iINeedHeroLevel);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref iINeedLevel);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		// Unlike in unpack, the count read here is stored without a range check and does not bound
		// the loop below.
		iRet = srcBuf.readInt32(ref iICostItemNum);
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		// All seven entries are loaded whatever iICostItemNum holds, so a count of 2 still reads
		// entries 0 to 6 from srcBuf.
		for(int i1 = 0; i1 < 7; ++i1)
		{
		    
		    iRet = astStCostItems[i1].load(ref srcBuf, cutVer);
		    if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		}

		return iRet;
	}

    /// <summary>
    /// Returns the text built in a fresh TdrVisualBuf through buffer; on error, that text ends
    /// where printing stopped.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

        tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        
        buffer = destBuf.getVisualBuf();
        return iRet;

    }

    /// <summary>
    /// Prints the five scalars, then a header and the nested fields for each counted entry.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) 
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;





        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIProfType]", "{0:d}", iIProfType);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }



        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIStepLv]", "{0:d}", iIStepLv);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }



        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iINeedHeroLevel]", "{0:d}", iINeedHeroLevel);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }



        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iINeedLevel]", "{0:d}", iINeedLevel);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }



        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICostItemNum]", "{0:d}", iICostItemNum);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // Applies the same bounds of 0 to 7 as pack and unpack; a bad count returns after the
        // scalars have been printed, so the text ends at iICostItemNum.
        if (0 > iICostItemNum)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if (7 < iICostItemNum)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        for (int i = 0; i < iICostItemNum; ++i)
        {
            
            // A null entry is skipped without a header line; the constructor fills every slot, so
            // this only applies if an entry was later replaced with null.
            if (astStCostItems[i] == null)
            {
                continue;
            }
            // Writes a header naming astStCostItems and index i before that entry's own fields.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStCostItems]", i, true);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // A negative indent is passed to nested items unchanged, while an indent of 0 or more
            // grows by one per level: an indent of 2 prints the entry's fields at 3.
            if (0 > indent)
            {
                iRet = astStCostItems[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = astStCostItems[i].visualize(ref destBuf, indent + 1, separator);
            }
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        return iRet;
    }

    /// <summary>
    /// Checks the array length and size, wraps the array, and returns the overload's answer
    /// unchanged.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size); 
        
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);     
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) 
    {

        // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, whatever srcBuf
        // holds.
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;       
    }

}
}
