/*
 * Holds a record of integer fields plus two ten-slot arrays of nested records, and moves it
 * between TDR byte buffers and text. pack and unpack handle iLasttime, iCosttype, a price count,
 * that many FindTreasurePrice records, a fight count, that many FightArea records, then iSucboxid,
 * and reject counts outside 0 to 10. load reads the same sequence but always reads ten of each
 * nested record, giving a fixed size. visualize prints fields in that order with nested records
 * one level deeper. Every method relies on the constructor having filled both arrays.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
    public class SQMFindTreasureConfig:tsf4g_csharp_interface
    {
      public SQMFindTreasureConfig()
      {
      // Both arrays have capacity 10, matching the count limit in pack and unpack. Every slot gets
      // an instance because unpack and load call methods on astPrices[i] and astFight[i] without
      // creating them.
      astPrices = new FindTreasurePrice[10];
      for( int i=0;i<10;i++ )
      {
        astPrices[i] = new FindTreasurePrice();
      }
      astFight = new FightArea[10];
      for( int i=0;i<10;i++ )
      {
        astFight[i] = new FightArea();
      }
      }

      public static readonly uint BASEVERSION = 1;
      public static readonly uint CURRVERSION = 1;
      public TdrError.ErrorType construct()
      {
      	   TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
           return iRet;
      }

      public TdrError.ErrorType pack(
      	ref byte[] buffer,
      	int    size,
      	ref int     usedSize,
      	uint    cutVer      
      )
      {
      	   // Rejects a null or empty array, or a size beyond the array's length; no writer is
      	   // built and usedSize is unchanged.
      	   if (   buffer == null
                  || buffer.GetLength(0) == 0
                  || size > buffer.GetLength(0))
              {
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
              }

              TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
              TdrError.ErrorType ret = pack(ref destBuf, cutVer);
              if (TdrError.ErrorType.TDR_NO_ERROR == ret)
              {
                  // Output parameters are updated only on success, so a failed pack leaves the
                  // caller's usedSize as it was.
                  buffer = destBuf.getBeginPtr();
                  usedSize = destBuf.getUsedSize();
              }

              return ret;
      }

      public TdrError.ErrorType pack(
      	ref TdrWriteBuf destBuf,
      	uint    cutVer  
      )
      {
          TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

          // cutVer 0, or anything above CURRVERSION, becomes CURRVERSION; the clamped value is
          // also passed to every nested pack.
          if (cutVer == 0 || CURRVERSION < cutVer)
          {
              cutVer = CURRVERSION;
          }

          if (BASEVERSION > cutVer)
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

		  // Fixed prefix: iLasttime, iCosttype, then iPricecount, four bytes each.
		  iRet = destBuf.writeInt32(iLasttime);
		  if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  {
		  	   return iRet;
		  }
          
          iRet = destBuf.writeInt32(iCosttype);
          if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
          	   return iRet;
          }
          
          iRet = destBuf.writeInt32(iPricecount);
          if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
          	   return iRet;
          }

          // The count is written before this range check, so a count below 0 or above 10 returns
          // an error with those four bytes already in the writer. The bound keeps the loop below
          // inside the ten-slot array.
          if (0 > iPricecount)
          {
              return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
          }

          if (10 < iPricecount)
          {
              return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
          }
          
          
          
		  // Only the first iPricecount elements are written, 12 bytes each; later slots are not
		  // serialized. Example: iPricecount 2 and iFightcount 1 give 4+4+4+2×12+4+1×8+4 = 52
		  // bytes.
		  for (int i=0; i<iPricecount; ++i)
		  {
              iRet = astPrices[i].pack(ref destBuf, cutVer);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
              {
                  return iRet;
              }
		  }
          
          // The fight section mirrors the price section: a count, a range check, then iFightcount
          // FightArea records of eight bytes each.
          iRet = destBuf.writeInt32(iFightcount);
          if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
          	   return iRet;
          }

          if (0 > iFightcount)
          {
              return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
          }

          if (10 < iFightcount)
          {
              return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
          }
          
          
          
		  for (int i=0; i<iFightcount; ++i)
		  {
              iRet = astFight[i].pack(ref destBuf, cutVer);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
              {
                  return iRet;
              }
		  }
          
          // iSucboxid comes after both variable-length sections, so its offset depends on both
          // counts.
          iRet = destBuf.writeInt32(iSucboxid);
          if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
          	   return iRet;
          }

      	return iRet;
      }

      public TdrError.ErrorType unpack(
      	ref byte[] buffer,
      	int    size,
      	ref int     usedSize,
      	uint    cutVer  
      )
      {
          if (   buffer == null
              || buffer.GetLength(0) == 0
              || size > buffer.GetLength(0))
          {
              return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
          }

          TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
          TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

          // usedSize comes from the reader even on failure, showing how many bytes were consumed
          // before the error.
          usedSize = srcBuf.getUsedSize();

          return ret;
      }

      public TdrError.ErrorType unpack(
      	ref TdrReadBuf srcBuf,
      	uint    cutVer    
      )
      {
          TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

          if (cutVer == 0 || CURRVERSION < cutVer)
          {
              cutVer = CURRVERSION;
          }

          if (BASEVERSION > cutVer)
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }            

		  iRet = srcBuf.readInt32(ref iLasttime);
		  if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  {
		  	   return iRet;
		  }
          
          iRet = srcBuf.readInt32(ref iCosttype);
          if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
          	   return iRet;
          }
          
          iRet = srcBuf.readInt32(ref iPricecount);
          if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
          	   return iRet;
          }

          // The range check runs before the loop. A stored count of 11, or a negative one, aborts
          // after only the leading fields and the count have been updated, so no slot past 9 is
          // ever indexed.
          if (0 > iPricecount)
          {
              return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
          }

          if (10 < iPricecount)
          {
              return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
          }
          
          
          
		  // Each element is decoded into the instance already in its slot. Slots at or beyond
		  // iPricecount keep their previous contents.
		  for (int i=0; i<iPricecount; ++i)
		  {
              iRet = astPrices[i].unpack(ref srcBuf, cutVer);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
              {
                  return iRet;
              }
		  }

          iRet = srcBuf.readInt32(ref iFightcount);
          if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
          	   return iRet;
          }

          if (0 > iFightcount)
          {
              return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
          }

          if (10 < iFightcount)
          {
              return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
          }
          
          
          
		  // Same pattern for astFight: the first iFightcount slots are overwritten and the rest
		  // keep their old values.
		  for (int i=0; i<iFightcount; ++i)
		  {
              iRet = astFight[i].unpack(ref srcBuf, cutVer);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
              {
                  return iRet;
              }
		  }

          // Read last; its position depends on both counts having been decoded correctly.
          iRet = srcBuf.readInt32(ref iSucboxid);
          if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
          	   return iRet;
          }

      	return iRet;
      }

      public TdrError.ErrorType load(
      	ref byte[] buffer,
      	int    size,
      	ref int     usedSize,
      	uint    cutVer  
      )
      {            
          if (   buffer == null
              || buffer.GetLength(0) == 0
              || size > buffer.GetLength(0))
          {
              return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
          }

          TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
          TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            
          usedSize = srcBuf.getUsedSize();

          return ret;
      }

      public TdrError.ErrorType load(
      	ref TdrReadBuf srcBuf,
      	uint    cutVer 
      )
      {
          // Unlike unpack, load turns off the reader's endian handling. Each nested load it calls
          // does the same on the shared reader.
          srcBuf.disableEndian();

          TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

          
          

          if (cutVer == 0 || CURRVERSION < cutVer)
          {
              cutVer = CURRVERSION;
          }

          if (BASEVERSION > cutVer)
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }            

		  iRet = srcBuf.readInt32(ref iLasttime);
		  if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
		  {
		  	   return iRet;
		  }
          
          iRet = srcBuf.readInt32(ref iCosttype);
          if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
          	   return iRet;
          }
          
          // The counts are stored but neither range-checked nor used to bound the loops below.
          iRet = srcBuf.readInt32(ref iPricecount);
          if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
          	   return iRet;
          }

          
          
          
		  // Always reads all ten price records regardless of iPricecount. With the ten fight
		  // records below, a load input is a fixed 3×4 + 10×12 + 4 + 10×8 + 4 = 220 bytes.
		  for (int i=0; i<10; ++i)
		  {
              iRet = astPrices[i].load(ref srcBuf, cutVer);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
              {
                  return iRet;
              }
		  }

          iRet = srcBuf.readInt32(ref iFightcount);
          if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
          	   return iRet;
          }

          
          
          
		  // Also a fixed ten-element read; entries past iFightcount are still filled from the
		  // buffer.
		  for (int i=0; i<10; ++i)
		  {
              iRet = astFight[i].load(ref srcBuf, cutVer);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
              {
                  return iRet;
              }
		  }

          iRet = srcBuf.readInt32(ref iSucboxid);
          if ( iRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
          	   return iRet;
          }

      	return iRet;
      }

      public TdrError.ErrorType visualize(
      	ref string buffer,
      	int 	   indent,
      	char    separator
      )
      {
          TdrVisualBuf destBuf = new TdrVisualBuf();

          TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
         
          // The text is returned even when a print step failed, so partial output reaches the
          // caller.
          buffer = destBuf.getVisualBuf(); 

          return iRet;
      }


      public TdrError.ErrorType visualize(
      	ref TdrVisualBuf destBuf,
      	int 		 indent,
      	char 	 separator
      )
      {
          TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
          
          iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLasttime]", "{0:d}", iLasttime);

          if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return iRet;
          }
          
          
          iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCosttype]", "{0:d}", iCosttype);

          if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return iRet;
          }
          
          
          // Each count is printed before its range check, so an out-of-range value shows up in the
          // output just before the error return.
          iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPricecount]", "{0:d}", iPricecount);

          if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return iRet;
          }

          if (0 > iPricecount)
          {
              return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
          }

          if (10 < iPricecount)
          {
              return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
          }
          
          
          
		  	  	
		  for (int i=0; i<iPricecount; ++i)
		  {              
              // Null slots are skipped without output; with the constructor's allocation, this
              // only happens if an element was set to null afterwards.
              if (astPrices[i] == null)
              {
                  continue;
              }              
              
              // An index header for the element is printed before its nested fields.
              iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPrices]", i, true);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
              {
                  return iRet;
              }
		  
              // A negative indent is passed through unchanged; otherwise nested fields go one
              // level deeper, so indent 2 gives children indent 3.
              if (0 > indent)
              {
   			      iRet = astPrices[i].visualize(ref destBuf, indent, separator);
              }
              else
              {
   			      iRet = astPrices[i].visualize(ref destBuf, indent + 1, separator);
              }              

              if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
              {
                  return iRet;
              }
		  }
          
          iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFightcount]", "{0:d}", iFightcount);

          if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return iRet;
          }

          if (0 > iFightcount)
          {
              return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
          }

          if (10 < iFightcount)
          {
              return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
          }
          
          
          
		  	  	
		  // Fight elements are printed the same way as prices: null slots skipped, an index
		  // header, then fields at the deeper indent.
		  for (int i=0; i<iFightcount; ++i)
		  {              
              if (astFight[i] == null)
              {
                  continue;
              }              
              
              iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFight]", i, true);
              if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
              {
                  return iRet;
              }
		  
              if (0 > indent)
              {
   			      iRet = astFight[i].visualize(ref destBuf, indent, separator);
              }
              else
              {
   			      iRet = astFight[i].visualize(ref destBuf, indent + 1, separator);
              }              

              if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
              {
                  return iRet;
              }
		  }
          
          // Printed last, matching its position in the binary layout.
          iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSucboxid]", "{0:d}", iSucboxid);

          if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return iRet;
          }

          return iRet;
      }

      public TdrError.ErrorType getSizeInfo(
	      byte[] buffer,
	      int      size,
	      ref uint sizeInfo
        )
      {
          if (  buffer.GetLength(0)== 0
              || size > buffer.GetLength(0))
          {
              return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
          }

          TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

          TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

          return iRet;
      }

      public TdrError.ErrorType getSizeInfo(
	      TdrReadBuf srcBuf,
	      ref uint   sizeInfo	
      )
      {              
          // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting
          // sizeInfo.
          return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
      }        
                 
        public Int32 iLasttime;
        public Int32 iCosttype;
        /// <summary>
        /// pack, unpack and visualize process only the leading iPricecount elements of astPrices,
        /// and those calls succeed only while the count is between 0 and 10.
        /// </summary>
        public Int32 iPricecount;
        /// <summary>
        /// unpack and load index this array and astFight up to slot 9 without checking length, so a
        /// shorter replacement array would throw.
        /// </summary>
        public FindTreasurePrice[] astPrices;
        /// <summary>
        /// Plays the same role for astFight as iPricecount does for astPrices.
        /// </summary>
        public Int32 iFightcount;
        public FightArea[] astFight;
        public Int32 iSucboxid;
    }
}
