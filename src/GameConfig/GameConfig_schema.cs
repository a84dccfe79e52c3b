/*
 * Defines three configuration records in the GameConfig namespace that serialize themselves to and
 * from byte buffers through the tsf4g_tdr_csharp library. Each class pairs byte-array pack, unpack
 * and load entry points, which check the array and wrap it in a TdrWriteBuf or TdrReadBuf, with
 * buffer-level overloads that write or read fields in declaration order and stop at the first
 * error code. QMTimeLimitConvertConfig nests up to five ConvertConditionItem records and hands
 * each one to the item's own methods with the same cutVer. Its count field decides how many items
 * are written, read or printed, except in load, which reads all five. visualize renders fields as
 * text through TdrBufUtil.printVariable, and getSizeInfo is not supported by any of the three
 * classes.
 */
using tsf4g_tdr_csharp;


namespace GameConfig
{
/// <summary>
/// A fixed-layout record of three 32-bit integers; QMTimeLimitConvertConfig holds five of them and
/// serializes them inline through the buffer-level overloads below.
/// </summary>
public class  ConvertConditionItem : tsf4g_csharp_interface
{
    public int iType;
    public int iID;
    public int iCount;

    public ConvertConditionItem()
    {
    }

    /// <summary>
    /// Both versions are 1, so every method below normalizes the cutVer it receives to 1: 0 and
    /// anything above 1 become 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// Does no initialization; the fields keep the zero values the runtime gives them.
    /// </summary>
    public  TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        return (iRet);
    }
    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array, then packs into a
    /// TdrWriteBuf over the first size bytes. buffer and usedSize are written back only when
    /// packing succeeds, so after any error the caller's usedSize still holds its old value.
    /// </summary>
    public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    { 
        if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
           buffer = destBuf.getBeginPtr(); 
           usedSize = destBuf.getUsedSize(); 
        }
        return iRet;
    }
    /// <summary>
    /// Writes iType, iID and iCount in that order. Each write's code goes to iRet, and a failure
    /// breaks out of the do/while(false) block, so the first error is the one returned.
    /// </summary>
    public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    { 
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Example: a cutVer of 0 or 7 becomes 1, and a cutVer of 1 is kept.
        if (cutVer == 0 || (cutVer > CURRVERSION))
        {
        	cutVer = CURRVERSION;
        }

        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        {do
        {
        	iRet = destBuf.writeInt32(this.iType);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = destBuf.writeInt32(this.iID);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = destBuf.writeInt32(this.iCount);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        } while (false);}
        return (iRet);
    }
    /// <summary>
    /// Unlike pack, this sets usedSize after every attempt, including a failed one, so it shows how
    /// far the read got.
    /// </summary>
    public  TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    { 
        if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize(); 

        return (iRet);
    }
    /// <summary>
    /// Reads the three fields in the order pack wrote them. On a read error, the fields already
    /// read keep their new values and the rest keep their old ones.
    /// </summary>
    public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    { 
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || (cutVer > CURRVERSION))
        {
        	cutVer = CURRVERSION;
        }

        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        {do
        {
        	iRet = srcBuf.readInt32(ref this.iType);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = srcBuf.readInt32(ref this.iID);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = srcBuf.readInt32(ref this.iCount);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        } while (false);}
        return (iRet);
    }
    public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    { 
        if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize(); 

        return (iRet);
    }
    /// <summary>
    /// Reads the same three fields in the same order as unpack. The only difference is the
    /// disableEndian call on the source buffer. That call acts on the caller's buffer through ref,
    /// and nothing here undoes it.
    /// </summary>
    public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    { 
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || (cutVer > CURRVERSION))
        {
        	cutVer = CURRVERSION;
        }

        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        {do
        {
        	iRet = srcBuf.readInt32(ref this.iType);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = srcBuf.readInt32(ref this.iID);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = srcBuf.readInt32(ref this.iCount);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        } while (false);}
        return (iRet);
    }
    

    /// <summary>
    /// Renders into a fresh TdrVisualBuf and copies its text to buffer even when an error stops
    /// rendering part way.
    /// </summary>
    public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
	    buffer = destBuf.getVisualBuf();

	    return iRet;
    }

    /// <summary>
    /// Prints each field with its bracketed name in decimal format and returns at the first
    /// printVariable failure.
    /// </summary>
    public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    { 
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return (iRet);
		}



	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return (iRet);
		}



	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", iCount);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return (iRet);
		}



        return (iRet);
    }
    
    
    /// <summary>
    /// Checks the array and then delegates, so the result is either
    /// TDR_ERR_INVALID_BUFFER_PARAMETER or the unsupported code from the overload below. sizeInfo
    /// is never written.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {  
        if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return (iRet);
    }


    /// <summary>
    /// Size info is not set up for this type, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without
    /// touching srcBuf or sizeInfo.
    /// </summary>
    public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {  
    	return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}// end of namespace GameConfig

namespace GameConfig
{
/// <summary>
/// A conversion rule with up to five condition entries and the item the conversion yields. The
/// nested conditions are serialized inline between iConvertConditionCount and iConvertItemType.
/// </summary>
public class  QMTimeLimitConvertConfig : tsf4g_csharp_interface
{
    public int iActivityId;
    public int iConvertId;
    /// <summary>
    /// The number of live entries in astConditionList. pack, unpack and visualize accept only 0
    /// through 5 and touch only that many entries.
    /// </summary>
    public int iConvertConditionCount;
    /// <summary>
    /// The constructor always allocates exactly five entries. The limit 5 in the methods below must
    /// stay equal to this length, or indexing past the end would throw.
    /// </summary>
    public ConvertConditionItem[] astConditionList;
    public int iConvertItemType;
    public int iConvertItemID;
    public int iConvertItemCount;
    public int iDailyConvertCount;

    public QMTimeLimitConvertConfig()
    {
		// Every slot gets an object, so unpack and load can read into any entry without a null
		// check.
		astConditionList = new ConvertConditionItem[5];
		for (int i1 = 0; i1 < 5; ++i1)
		{
		    astConditionList[i1] = new ConvertConditionItem();
		}
    }

    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    public  TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        return (iRet);
    }
    public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    { 
        if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
           buffer = destBuf.getBeginPtr(); 
           usedSize = destBuf.getUsedSize(); 
        }
        return iRet;
    }
    /// <summary>
    /// Writes the three leading ints, then iConvertConditionCount condition items, then the four
    /// trailing ints. Example: a count of 2 gives 3 + 2×3 + 4 = 13 int32 values in the buffer.
    /// </summary>
    public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    { 
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || (cutVer > CURRVERSION))
        {
        	cutVer = CURRVERSION;
        }

        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        {do
        {
        	iRet = destBuf.writeInt32(this.iActivityId);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = destBuf.writeInt32(this.iConvertId);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = destBuf.writeInt32(this.iConvertConditionCount);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }

        // The count is checked only after it has been written, so a rejected count leaves the
        // first three fields already in destBuf, and the wrapper then leaves usedSize unchanged.
        // Example: -1 gives TDR_ERR_MINUS_REFER_VALUE and 6 gives TDR_ERR_REFER_SURPASS_COUNT.
        if(iConvertConditionCount < 0)
        {
            iRet = TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            break;
        }

        if(iConvertConditionCount > 5)
        {
            iRet = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            break;
        }

	        // The inner break leaves only this for loop; the check right after it carries the
	        // item's error out of the do/while block.
	        for (int i1 = 0; i1 < this.iConvertConditionCount; ++i1)
	        {
	        	iRet = this.astConditionList[i1].pack(ref destBuf, cutVer);
	        	if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        	{
	        	    break;
	        	}
	        }
	        // Without this second check, a failed item would be followed by writes of the trailing
	        // fields, and a later success would overwrite the error code.
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = destBuf.writeInt32(this.iConvertItemType);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = destBuf.writeInt32(this.iConvertItemID);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = destBuf.writeInt32(this.iConvertItemCount);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = destBuf.writeInt32(this.iDailyConvertCount);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        } while (false);}
        return (iRet);
    }
    public  TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    { 
        if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize(); 

        return (iRet);
    }
    /// <summary>
    /// Reads the count and checks its range before reading any item, so an out-of-range count never
    /// indexes the array. Example: a count of 3 fills astConditionList[0] through [2] and leaves
    /// [3] and [4] holding whatever they held before.
    /// </summary>
    public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    { 
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || (cutVer > CURRVERSION))
        {
        	cutVer = CURRVERSION;
        }

        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        {do
        {
        	iRet = srcBuf.readInt32(ref this.iActivityId);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = srcBuf.readInt32(ref this.iConvertId);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = srcBuf.readInt32(ref this.iConvertConditionCount);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }

        // The same 0-to-5 rule as pack, applied here to the value just read from the buffer.
        if(iConvertConditionCount < 0)
        {
            iRet = TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            break;
        }

        if(iConvertConditionCount > 5)
        {
            iRet = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            break;
        }

	        for (int i1 = 0; i1 < this.iConvertConditionCount; ++i1)
	        {
	        	// Each nested item gets the already normalized cutVer of this record.
	        	iRet = this.astConditionList[i1].unpack(ref srcBuf, cutVer);
	        	if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        	{
	        	    break;
	        	}
	        }
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = srcBuf.readInt32(ref this.iConvertItemType);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = srcBuf.readInt32(ref this.iConvertItemID);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = srcBuf.readInt32(ref this.iConvertItemCount);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = srcBuf.readInt32(ref this.iDailyConvertCount);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        } while (false);}
        return (iRet);
    }
    public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    { 
        if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize(); 

        return (iRet);
    }
    /// <summary>
    /// Unlike unpack, load does not check iConvertConditionCount and always reads all five
    /// condition items. The layout it expects is therefore fixed at 3 + 5×3 + 4 = 22 int32 values,
    /// whatever the count says.
    /// </summary>
    public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    { 
        // Called on the caller's buffer before any field is read; the nested item loads below
        // repeat the call on the same buffer.
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || (cutVer > CURRVERSION))
        {
        	cutVer = CURRVERSION;
        }

        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        {do
        {
        	iRet = srcBuf.readInt32(ref this.iActivityId);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = srcBuf.readInt32(ref this.iConvertId);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = srcBuf.readInt32(ref this.iConvertConditionCount);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }

	        // The loop bound is the array length, not the count, so all five items are overwritten
	        // on success.
	        for (int i1 = 0; i1 < 5; ++i1)
	        {
	        	iRet = this.astConditionList[i1].load(ref srcBuf, cutVer);
	        	if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        	{
	        	    break;
	        	}
	        }
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = srcBuf.readInt32(ref this.iConvertItemType);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = srcBuf.readInt32(ref this.iConvertItemID);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = srcBuf.readInt32(ref this.iConvertItemCount);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = srcBuf.readInt32(ref this.iDailyConvertCount);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        } while (false);}
        return (iRet);
    }
    

    public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        // Output starts empty here, so the text returned holds only this record and its nested
        // items.
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
	    buffer = destBuf.getVisualBuf();

	    return iRet;
    }

    /// <summary>
    /// Prints the leading fields, then one indexed header and a nested block for each live
    /// condition, then the trailing fields. The count is range-checked before the loop, as in
    /// unpack.
    /// </summary>
    public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    { 
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActivityId]", "{0:d}", iActivityId);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return (iRet);
		}



	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConvertId]", "{0:d}", iConvertId);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return (iRet);
		}



	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConvertConditionCount]", "{0:d}", iConvertConditionCount);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return (iRet);
		}

        // These checks come after the count itself has been printed, so a rejected count still
        // appears in the output text.
        if(iConvertConditionCount < 0)
        {
            iRet = TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            return (iRet);
        }

        if(iConvertConditionCount > 5)
        {
            iRet = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            return (iRet);
        }

		for (int i1 = 0; i1 < this.iConvertConditionCount; ++i1)
		{
		    // Null slots are skipped. The constructor fills all five, so a slot is null only if a
		    // caller has replaced an entry with null.
		    if(this.astConditionList[i1] == null)
		    {
		        continue;
		    }
			    // This printVariable overload takes the index i1 in place of a format and value,
			    // labelling the entry as astConditionList at that position.
			    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astConditionList]", i1, true );
			    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			    {
			        return (iRet);
			    }
			    // A negative indent is passed through unchanged; otherwise nested items print one
			    // level deeper, so indent 2 gives the items indent 3.
			    if (indent < 0)
			    {
				    iRet = this.astConditionList[i1].visualize(ref destBuf, indent, separator);
			    }
			    else
			    {
				    iRet = this.astConditionList[i1].visualize(ref destBuf, indent + 1, separator);
			    }
			    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			    {
				    return (iRet);
			    }
		}



	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConvertItemType]", "{0:d}", iConvertItemType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return (iRet);
		}



	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConvertItemID]", "{0:d}", iConvertItemID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return (iRet);
		}



	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConvertItemCount]", "{0:d}", iConvertItemCount);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return (iRet);
		}



	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDailyConvertCount]", "{0:d}", iDailyConvertCount);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return (iRet);
		}



        return (iRet);
    }
    
    
    /// <summary>
    /// Follows the same check-then-delegate path as ConvertConditionItem, so it can only return
    /// invalid-buffer or the unsupported code.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {  
        if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return (iRet);
    }


    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and leaves sizeInfo as the caller set
    /// it.
    /// </summary>
    public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {  
    	return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}// end of namespace GameConfig

namespace GameConfig
{
/// <summary>
/// A flat record of three int32 values that uses the same serialization scheme as
/// ConvertConditionItem and has no nested members.
/// </summary>
public class  QMArchaeologyBasicConfig : tsf4g_csharp_interface
{
    public int iArchaeologyType;
    public int iOperateOnceCost;
    public int iOperateTenCost;

    public QMArchaeologyBasicConfig()
    {
    }

    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    public  TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        return (iRet);
    }
    /// <summary>
    /// Checks buffer and size as the other pack wrappers do and updates buffer and usedSize only
    /// when packing succeeds.
    /// </summary>
    public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    { 
        if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
           buffer = destBuf.getBeginPtr(); 
           usedSize = destBuf.getUsedSize(); 
        }
        return iRet;
    }
    /// <summary>
    /// The field order here is the order in the buffer. unpack and load read the values back in the
    /// same order, so reordering one side alone would shift every value into the wrong field.
    /// </summary>
    public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    { 
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Example: a cutVer of 0 or 2 becomes 1 before any field is written.
        if (cutVer == 0 || (cutVer > CURRVERSION))
        {
        	cutVer = CURRVERSION;
        }

        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        {do
        {
        	iRet = destBuf.writeInt32(this.iArchaeologyType);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = destBuf.writeInt32(this.iOperateOnceCost);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = destBuf.writeInt32(this.iOperateTenCost);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        } while (false);}
        return (iRet);
    }
    /// <summary>
    /// usedSize receives the read buffer's used size whether or not unpack succeeded.
    /// </summary>
    public  TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    { 
        if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize(); 

        return (iRet);
    }
    /// <summary>
    /// A failed read stops at that field and leaves the later fields unchanged.
    /// </summary>
    public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    { 
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || (cutVer > CURRVERSION))
        {
        	cutVer = CURRVERSION;
        }

        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        {do
        {
        	iRet = srcBuf.readInt32(ref this.iArchaeologyType);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = srcBuf.readInt32(ref this.iOperateOnceCost);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = srcBuf.readInt32(ref this.iOperateTenCost);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        } while (false);}
        return (iRet);
    }
    /// <summary>
    /// Same checks as unpack; the only difference is that it delegates to load, which switches off
    /// endian handling first.
    /// </summary>
    public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    { 
        if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize(); 

        return (iRet);
    }
    /// <summary>
    /// Same order as unpack, preceded by disableEndian on the caller's buffer, which stays in that
    /// state after this returns.
    /// </summary>
    public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    { 
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || (cutVer > CURRVERSION))
        {
        	cutVer = CURRVERSION;
        }

        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        {do
        {
        	iRet = srcBuf.readInt32(ref this.iArchaeologyType);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = srcBuf.readInt32(ref this.iOperateOnceCost);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        	iRet = srcBuf.readInt32(ref this.iOperateTenCost);
	        if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            break;
	        }
        } while (false);}
        return (iRet);
    }
    

    public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
	    buffer = destBuf.getVisualBuf();

	    return iRet;
    }

    /// <summary>
    /// Makes three printVariable calls in field order; the string overload above turns the result
    /// into text.
    /// </summary>
    public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    { 
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iArchaeologyType]", "{0:d}", iArchaeologyType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return (iRet);
		}



	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOperateOnceCost]", "{0:d}", iOperateOnceCost);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return (iRet);
		}



	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOperateTenCost]", "{0:d}", iOperateTenCost);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return (iRet);
		}



        return (iRet);
    }
    
    
    /// <summary>
    /// Same check-then-delegate path as the other two byte-array getSizeInfo overloads.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {  
        if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return (iRet);
    }


    /// <summary>
    /// Returns the unsupported code for every input, so callers must not rely on sizeInfo from this
    /// type.
    /// </summary>
    public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {  
    	return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}// end of namespace GameConfig
