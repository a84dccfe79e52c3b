/*
 * Holds one monster's reward settings, including up to 10 drop rewards and up to 6 boss rewards,
 * and converts them to and from binary buffers and a text dump. The constructor allocates each
 * array at full size, while iITotalDropNum and iITotalBossDropNum say how many leading entries
 * count. pack and unpack write and read only those counted entries, each count directly before its
 * entries, and reject counts outside 0 to 10 or 0 to 6. load instead reads every array slot
 * whatever the counts say and checks no range, so its input layout differs from pack output
 * whenever a count is below its array size. Work on each entry goes to that entry's own pack,
 * unpack, load or visualize, with the same cutVer.
 */
using System;
using tsf4g_tdr_csharp;
namespace GameConfig
{
public class QMMonsterRewardConfig : tsf4g_csharp_interface
{
		public 	int    	iIMonsterID ;
	 
		public 	int    	iIMonsterType ;
	 
		public 	int    	iINameID ;
	 
		public 	int    	iIDropRate ;
	 
		/// <summary>
		/// Number of leading astAstDropRewards entries that pack, unpack and visualize process;
		/// those methods accept only 0 to 10.
		/// </summary>
		public 	int    	iITotalDropNum ;
	 
	    	/// <summary>
	    	/// Sized to 10 slots by the constructor; entries past iITotalDropNum are neither
	    	/// written by pack nor cleared by unpack.
	    	/// </summary>
	    	public QMDropReward[] 	astAstDropRewards ; 
		public 	int    	iILuckyPoint ;
	 
		public 	int    	iIRewardLuckyPoint ;
	 
		/// <summary>
		/// Number of leading astAstBossRewards entries handled by pack, unpack and visualize, valid
		/// from 0 to 6.
		/// </summary>
		public 	int    	iITotalBossDropNum ;
	 
	    	/// <summary>
	    	/// Sized to 6 slots by the constructor, each a QMBossReward of three 32-bit integers.
	    	/// </summary>
	    	public QMBossReward[] 	astAstBossRewards ; 
		
		/// <summary>
		/// Fills every slot with a new object so that the element loops in pack, unpack, load and
		/// visualize never reach a null slot. The sizes 10 and 6 match the limits checked in those
		/// methods, so changing one means changing the others.
		/// </summary>
		public QMMonsterRewardConfig()
		{
			astAstDropRewards = new QMDropReward[10];
			for( int i = 0;i < 10; i++ )
            {
				astAstDropRewards[i] = new QMDropReward();
			}
			astAstBossRewards = new QMBossReward[6];
			for( int i = 0;i < 6; i++ )
            {
				astAstBossRewards[i] = new QMBossReward();
			}
		}
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        

        return iRet;
    }


    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType	 iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }


    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer) 
    {
        
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // With both versions at 1, any cutVer becomes 1, and that value is passed down to every
        // element.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }



		
		// The order of writes here is the wire order; unpack and load read back in the same
		// sequence, so all three must change together.
		iRet = destBuf.writeInt32( iIMonsterID ) ; 

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
	
		
		iRet = destBuf.writeInt32( iIMonsterType ) ; 

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
	
		
		iRet = destBuf.writeInt32( iINameID ) ; 

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
	
		
		iRet = destBuf.writeInt32( iIDropRate ) ; 

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
	
		
		iRet = destBuf.writeInt32( iITotalDropNum ) ; 

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
	
        // The count is checked only after it has been written, so a negative or too-large count
        // returns an error with the bytes up to and including the count left in the buffer.
        if (0 > iITotalDropNum)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
 
        if (10 < iITotalDropNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
 
       

        
        // Example: with iITotalDropNum 3, entries 0, 1 and 2 are packed right after the count and
        // entries 3 to 9 are not written, so the packed length depends on the count.
        for (int i = 0;i < iITotalDropNum; i++)
        {
            iRet = astAstDropRewards[i].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
        }
		
		
		iRet = destBuf.writeInt32( iILuckyPoint ) ; 

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
	
		
		iRet = destBuf.writeInt32( iIRewardLuckyPoint ) ; 

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
	
		
		iRet = destBuf.writeInt32( iITotalBossDropNum ) ; 

        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
	
        // Same checks as for the drop rewards, with the limit 6 matching the boss array size.
        if (0 > iITotalBossDropNum)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
 
        if (6 < iITotalBossDropNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
 
       

        
        for (int i = 0;i < iITotalBossDropNum; i++)
        {
            iRet = astAstBossRewards[i].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
        }
	
        return iRet;
    }




    /// <summary>
    /// Checks the array as pack does, then sets usedSize whether or not unpacking succeeded.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }



		

        iRet = srcBuf.readInt32( ref iIMonsterID ) ; 
			
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
		
		

        iRet = srcBuf.readInt32( ref iIMonsterType ) ; 
			
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
		
		

        iRet = srcBuf.readInt32( ref iINameID ) ; 
			
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
		
		

        iRet = srcBuf.readInt32( ref iIDropRate ) ; 
			
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
		
		

        iRet = srcBuf.readInt32( ref iITotalDropNum ) ; 
			
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
		
        // The count is validated before any entry is read, so a bad value from the buffer stops
        // unpacking before indexing past the 10-slot array; iITotalDropNum still holds the bad
        // value afterwards.
        if (0 > iITotalDropNum)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
 
        if (10 < iITotalDropNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
 
       

        // Only the first iITotalDropNum entries are refilled; later slots keep whatever they held,
        // so a reused object carries stale entries beyond the count.
        for (int i = 0;i < iITotalDropNum; i++)
        {
            iRet = astAstDropRewards[i].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

		
		

        iRet = srcBuf.readInt32( ref iILuckyPoint ) ; 
			
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
		
		

        iRet = srcBuf.readInt32( ref iIRewardLuckyPoint ) ; 
			
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
		
		

        iRet = srcBuf.readInt32( ref iITotalBossDropNum ) ; 
			
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
		
        if (0 > iITotalBossDropNum)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
 
        if (6 < iITotalBossDropNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
 
       

        // Example: a count of 2 unpacks boss entries 0 and 1 and leaves entries 2 to 5 untouched.
        for (int i = 0;i < iITotalBossDropNum; i++)
        {
            iRet = astAstBossRewards[i].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
	
        return iRet;
    }


    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        // Called on the caller's reader before any field is read; QMBossReward.load calls it again
        // on the same reader for each boss entry.
        srcBuf.disableEndian();
        
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }



		

        iRet = srcBuf.readInt32( ref iIMonsterID ) ; 
			
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
		
		

        iRet = srcBuf.readInt32( ref iIMonsterType ) ; 
			
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
		
		

        iRet = srcBuf.readInt32( ref iINameID ) ; 
			
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
		
		

        iRet = srcBuf.readInt32( ref iIDropRate ) ; 
			
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
		
		

        // Unlike in unpack, the count read here is neither range-checked nor used to bound the
        // loop below.
        iRet = srcBuf.readInt32( ref iITotalDropNum ) ; 
			
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        // All 10 drop entries are read whatever the count says. Example: with iITotalDropNum 3 the
        // reader still consumes 10 entries, so the input must hold every slot, not the shorter
        // form that pack writes.
        for (int i = 0;i < 10; i++)
        {
            iRet = astAstDropRewards[i].load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

		
		

        iRet = srcBuf.readInt32( ref iILuckyPoint ) ; 
			
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
		
		

        iRet = srcBuf.readInt32( ref iIRewardLuckyPoint ) ; 
			
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
		
		

        iRet = srcBuf.readInt32( ref iITotalBossDropNum ) ; 
			
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        // All 6 boss entries are likewise read, each as three 32-bit integers through
        // QMBossReward.load.
        for (int i = 0;i < 6; i++)
        {
            iRet = astAstBossRewards[i].load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
	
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
	/// Prints the scalar fields in wire order, and after each count prints that many entries with a
	/// header and deeper indent.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMonsterID]" , "{0:d}" , iIMonsterID);
  		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

			
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMonsterType]" , "{0:d}" , iIMonsterType);
  		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

			
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iINameID]" , "{0:d}" , iINameID);
  		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

			
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDropRate]" , "{0:d}" , iIDropRate);
  		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

			
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iITotalDropNum]" , "{0:d}" , iITotalDropNum);
  		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

				// Counts are range-checked after being printed, so an out-of-range count appears
				// in the output before the error is returned.
				if (0 > iITotalDropNum)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (10 < iITotalDropNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i = 0;i < iITotalDropNum; i++)
        {
			// A null slot is skipped without printing its index header.
			if(null == astAstDropRewards[i])
			{
				continue;
			}
			
        	// Prints a header naming the array and index i before the entry's own fields.
        	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAstDropRewards]" ,i, true);
  			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// A negative indent is passed to the entry unchanged; otherwise entries print one
			// level deeper, so indent 2 prints them at 3.
			if (0 > indent)
			{
        		iRet = astAstDropRewards[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = astAstDropRewards[i].visualize(ref destBuf, indent + 1, separator);
        	}
       
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}
        
		}
			
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iILuckyPoint]" , "{0:d}" , iILuckyPoint);
  		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

			
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRewardLuckyPoint]" , "{0:d}" , iIRewardLuckyPoint);
  		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

			
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iITotalBossDropNum]" , "{0:d}" , iITotalBossDropNum);
  		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

				if (0 > iITotalBossDropNum)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (6 < iITotalBossDropNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i = 0;i < iITotalBossDropNum; i++)
        {
			if(null == astAstBossRewards[i])
			{
				continue;
			}
			
        	iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAstBossRewards]" ,i, true);
  			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if (0 > indent)
			{
        		iRet = astAstBossRewards[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = astAstBossRewards[i].visualize(ref destBuf, indent + 1, separator);
        	}
       
        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        	{
            	return iRet;
        	}
        
		}
			
		return iRet;
	}


    /// <summary>
    /// Checks the array length and that size fits, then takes its result from the overload below.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[]  buffer, int size, ref UInt32 sizeInfo)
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
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input without reading, so the record's size
    /// cannot be read from its bytes through this type.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

  
}
}
