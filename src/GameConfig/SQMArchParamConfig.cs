/*
 * Writes, reads and prints a configuration record made of four int32 values, then two counted
 * groups, each holding up to five nested elements. pack and unpack carry only the first
 * iIbullcount and iBoxnum elements of each group, so record length varies. load reads all five
 * slots of each group, so its layout has a fixed length. Every step returns a TdrError code and
 * stops at the first failure. The byte-array overloads wrap the array in a reader or writer and
 * pass it down. The nested elements then receive that same reader or writer.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
    public class SQMArchParamConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates both arrays at their fixed length of five and fills every slot, so pack,
        /// unpack and load can index slots 0 to 4 without meeting null.
        /// </summary>
        public SQMArchParamConfig()
        {
            astBull = new SingleBull[5];
            for (int i = 0; i < 5; i++)
            {
                astBull[i] = new SingleBull();
            }
            astBoxinfo = new SingleBoxInfo[5];
            for (int i = 0; i < 5; i++)
            {
                astBoxinfo[i] = new SingleBoxInfo();
            }
        }

		/// <summary>
		/// Both versions are 1, so the clamping in pack, unpack and load turns every cutVer into 1
		/// and the too-small branch is never taken with these values.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		public int iIarchtype;
		public int iIarchprice;
		public int iItenprice;
		public int iIpool;
		/// <summary>
		/// Number of leading astBull slots that pack, unpack and visualize handle; they reject
		/// values below 0 or above 5, while load does not check it.
		/// </summary>
		public int iIbullcount;
		public SingleBull[] astBull;
		/// <summary>
		/// Number of leading astBoxinfo slots that pack, unpack and visualize handle, with the same
		/// 0 to 5 range as iIbullcount.
		/// </summary>
		public int iBoxnum;
		public SingleBoxInfo[] astBoxinfo;

		public TdrError.ErrorType construct ()
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		    return iRet;
		}
		
		/// <summary>
		/// Rejects a null or empty array and a size larger than the array. Only on success are
		/// buffer and usedSize overwritten; on failure both keep the values the caller passed in.
		/// </summary>
		public TdrError.ErrorType pack (ref byte[]  buffer, int size, ref int usedSize, uint cutVer)
		{
		    if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		    
		    TdrError.ErrorType  iRet = pack(ref destBuf, cutVer);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		    {
		        buffer = destBuf.getBeginPtr();
		        usedSize = destBuf.getUsedSize();
		    }
		    
		    return iRet;
		}
 
		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		    
		    // A cutVer of 0 or above CURRVERSION is replaced by CURRVERSION, for example 0 becomes
		    // 1 and 7 becomes 1.
		    if (0 == cutVer || CURRVERSION < cutVer)
		    {
		        cutVer = CURRVERSION;
		    }
		    
		    if (BASEVERSION > cutVer)
		    {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }
		    
		    // The write order here is the wire order, and unpack and load read in the same order,
		    // so moving a field breaks existing data.
		    iRet = destBuf.writeInt32(iIarchtype);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		    
		    iRet = destBuf.writeInt32(iIarchprice);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		    
		    iRet = destBuf.writeInt32(iItenprice);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		    
		    iRet = destBuf.writeInt32(iIpool);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		    
		    iRet = destBuf.writeInt32(iIbullcount);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		    // The count has already been written when this check runs, so an out-of-range count
		    // leaves five int32 values in destBuf before the error comes back.
		    if ( 0 > iIbullcount )
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if ( 5 < iIbullcount )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // Only the leading slots go out: with iIbullcount = 2, slots 0 and 1 are packed and
            // slots 2 to 4 are left out of the record.
            for (int i=0; i < iIbullcount; i++)
            {
                iRet = astBull[i].pack(ref destBuf,cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
                }
            }
            
		    
		    // The box count follows the last packed bull record directly, so its offset depends on
		    // iIbullcount.
		    iRet = destBuf.writeInt32(iBoxnum);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		    if ( 0 > iBoxnum )
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if ( 5 < iBoxnum )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            for (int i=0; i < iBoxnum; i++)
            {
                iRet = astBoxinfo[i].pack(ref destBuf,cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
                }
            }
            
		    
		    return iRet;
		}
		
		/// <summary>
		/// Unlike the pack wrapper, usedSize is set even when unpacking fails, showing how far the
		/// reader got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[]  buffer, int size, ref int usedSize, uint cutVer)
		{
		    if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		    
		    TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		    
		    usedSize = srcBuf.getUsedSize();
		    
		    return iRet;
		}
		
		public TdrError.ErrorType unpack (ref  TdrReadBuf srcBuf,uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		    if ((0 == cutVer)|| (CURRVERSION < cutVer))
		    {
		        cutVer = CURRVERSION;
		    }
		    
		    if (BASEVERSION > cutVer)
		    {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }
		    
		    iRet = srcBuf.readInt32(ref iIarchtype);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		
		    iRet = srcBuf.readInt32(ref iIarchprice);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		
		    iRet = srcBuf.readInt32(ref iItenprice);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		
		    iRet = srcBuf.readInt32(ref iIpool);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		
		    iRet = srcBuf.readInt32(ref iIbullcount);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		    // Both counts come from the buffer, so these checks keep the loops inside the
		    // five-slot arrays. On failure the field keeps the bad value it just read.
		    if ( 0 > iIbullcount )
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if ( 5 < iIbullcount )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // Slots past the count are not touched and keep whatever they held before this call.
            for (int i=0; i < iIbullcount; i++)
            {
                iRet = astBull[i].unpack(ref  srcBuf,cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
                }
            }
            
		
		    iRet = srcBuf.readInt32(ref iBoxnum);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		    if ( 0 > iBoxnum )
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if ( 5 < iBoxnum )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            for (int i=0; i < iBoxnum; i++)
            {
                iRet = astBoxinfo[i].unpack(ref  srcBuf,cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
                }
            }
            
		    
		    return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		    if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		    
		    TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
		    
		    usedSize = srcBuf.getUsedSize();
		    
		    return iRet;
		}
		
		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
		    // Runs before any read, and the same reader is passed to every nested load, so the
		    // whole record is read under this setting.
		    srcBuf.disableEndian();
		    
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		    
		    if ((0 == cutVer)|| (CURRVERSION < cutVer))
		    {
		        cutVer = CURRVERSION;
		    }
		    
		    if (BASEVERSION > cutVer)
		    {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }
		    
		    iRet = srcBuf.readInt32(ref iIarchtype);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		
		    iRet = srcBuf.readInt32(ref iIarchprice);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		
		    iRet = srcBuf.readInt32(ref iItenprice);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		
		    iRet = srcBuf.readInt32(ref iIpool);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		
		    iRet = srcBuf.readInt32(ref iIbullcount);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		    	    
		    
		    // Reads all five slots whatever iIbullcount says, and applies no range check to it: a
		    // count of 2 still consumes five SingleBull records. Data for load must therefore
		    // contain every slot.
		    for (int __loop=0; __loop < 5; __loop++)
		    {
		        iRet = astBull[__loop].load(ref srcBuf,cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
                }
            }
            
    	    
		
		    iRet = srcBuf.readInt32(ref iBoxnum);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		    	    
		    
		    // Likewise all five box slots are read regardless of iBoxnum.
		    for (int __loop=0; __loop < 5; __loop++)
		    {
		        iRet = astBoxinfo[__loop].load(ref srcBuf,cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
                }
            }
            
    	    
		    
		    return iRet;
		}
		
		/// <summary>
		/// The string is assigned even when visualize fails, holding whatever text was printed up
		/// to that point.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
		    TdrVisualBuf destBuf = new TdrVisualBuf();
		    TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
		    buffer = destBuf.getVisualBuf();
		    return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		    
		
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iIarchtype]", "{0:d}", iIarchtype);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iIarchprice]", "{0:d}", iIarchprice);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iItenprice]", "{0:d}", iItenprice);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iIpool]", "{0:d}", iIpool);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		
		    // The count is printed before its range check, so on an out-of-range value the output
		    // ends with the count line.
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iIbullcount]", "{0:d}", iIbullcount);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
            
            if ( 0 > iIbullcount )
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if ( 5 < iIbullcount )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            
            for (int i=0; i < iIbullcount; i++)
            {
                // Skips a slot that has been set to null instead of failing.
                if (null == astBull[i])
                {
                    continue;
                }
                
                // Prints an index header for slot i, then the element itself below it.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[astBull]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		            {
		                return iRet;
                }
                
                // A negative indent is passed to nested elements unchanged, while a non-negative
                // one grows by one per level, for example 0 becomes 1.
                if (0 > indent)
                {
                    iRet = astBull[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
		            iRet = astBull[i].visualize(ref destBuf, indent + 1, separator);
                }
                
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		            {
		                return iRet;
                }
            }
            
		
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iBoxnum]", "{0:d}", iBoxnum);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
            
            if ( 0 > iBoxnum )
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if ( 5 < iBoxnum )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            
            for (int i=0; i < iBoxnum; i++)
            {
                if (null == astBoxinfo[i])
                {
                    continue;
                }
                
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[astBoxinfo]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		            {
		                return iRet;
                }
                
                if (0 > indent)
                {
                    iRet = astBoxinfo[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
		            iRet = astBoxinfo[i].visualize(ref destBuf, indent + 1, separator);
                }
                
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		            {
		                return iRet;
                }
            }
            
		    return iRet;
		}
		
		/// <summary>
		/// Returns the invalid-parameter error for an empty array or a size larger than the array,
		/// and otherwise the result of the reader overload.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[]  buffer, int size, ref uint sizeInfo)
		{
		    if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		    
		    TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

		    return iRet;
		}
		
		/// <summary>
		/// Always returns the not-set code and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
		    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
    }
}
