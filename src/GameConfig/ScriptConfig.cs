/*
 * Two configuration records that each convert between their fields and a TDR byte stream and can
 * print themselves as text. In both, the byte[] overloads of pack, unpack and load check the
 * buffer, wrap it in a TdrWriteBuf or TdrReadBuf, and pass it to the buffer overload. That
 * overload clamps cutVer and then writes or reads each int in declaration order, returning at the
 * first result that is not TDR_NO_ERROR. Each record holds a fixed-size array of nested records,
 * and a count field placed just before it says how many entries are in use. pack, unpack and
 * visualize walk only that many entries, while load walks every slot.
 */
using UnityEngine;

namespace GameConfig
{
/// <summary>
/// Guild settings record: twelve ints, plus an array of up to 20 AuctionAddCoins entries whose used
/// length is iAddAuctionTimes. On the wire the array sits between iAddAuctionTimes and
/// iAssigneScheduleID.
/// </summary>
public class QMGuildConfig : tsf4g_csharp_interface
  {
    /// <summary>
    /// Each int field is written and read as a 32-bit value, in the order declared here. Reordering
    /// or inserting a field changes the byte layout that pack, unpack and load all share.
    /// </summary>
    public  int iCreateCostType;
    public  int iCreateCostCount;
    public  int iGuildMemberMax;
    public  int iApplyGuildCount;
    public  int iQuitToApplyTimeGap;
    public  int iWorshipScheduleID;
    public  int iEnergyToActivity;
    public  int iActiveMax;
    public  int iActiveRefreshScheduleID;
    /// <summary>
    /// Used length of astAstAddAuction. pack, unpack and visualize accept only 0 through 20 and
    /// fail on anything outside that range. load reads the value but does not check it.
    /// </summary>
    public  int iAddAuctionTimes;
    /// <summary>
    /// Fixed capacity of 20. The constructor fills every slot, so the nested pack, unpack and load
    /// calls find an object at each index they reach. The bound 20 also appears as a literal in the
    /// constructor, the range checks and load's loop, so all of them must change together.
    /// </summary>
    public AuctionAddCoins [] astAstAddAuction = new AuctionAddCoins[20];
    public  int iAssigneScheduleID;
    public  int iClearScheduleID;
    public  int iImpeachTime;

    public QMGuildConfig()
    {
        // Fills all 20 slots up front. unpack and load then read into these existing objects
        // rather than allocating new ones, so entries past the used count keep whatever values
        // they last held.
        for (int i = 0; i < 20; ++i)
        {
            this.astAstAddAuction[i] = new AuctionAddCoins();
        }
    }
 
    /// <summary>
    /// BASEVERSION and CURRVERSION are both 1. After cutVer is clamped it is therefore always 1,
    /// and the too-small check that follows cannot fire with these values.
    /// </summary>
    public static readonly uint BASEVERSION = (uint)1;
    public static readonly uint CURRVERSION = (uint)1;
  
    /// <summary>
    /// Returns TDR_NO_ERROR and leaves the fields as the constructor set them.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    
    /// <summary>
    /// Entry point for packing into a caller's array. It rejects a null or empty array, or a size
    /// larger than the array, before any write. buffer and usedSize are updated only on success, so
    /// after a failure the caller's usedSize keeps its previous value even if some bytes were
    /// already written.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

        tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
        {
            // Takes the array back from the write buffer, so callers use whatever array
            // getBeginPtr returns rather than assuming it is the same reference they passed in.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        
        return ret;
    }

  
    /// <summary>
    /// Writes the fields in declaration order, with the auction entries after iAddAuctionTimes, and
    /// stops at the first failing write.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 or any value above CURRVERSION becomes CURRVERSION. For example, 0 or 7
        // both become 1, and 1 stays 1.
        if (cutVer == 0 || cutVer > CURRVERSION)
        {
            cutVer = CURRVERSION;
        }

        if (cutVer < BASEVERSION)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        ret = destBuf.writeInt32(this.iCreateCostType);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iCreateCostCount);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iGuildMemberMax);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iApplyGuildCount);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iQuitToApplyTimeGap);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iWorshipScheduleID);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iEnergyToActivity);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iActiveMax);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iActiveRefreshScheduleID);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iAddAuctionTimes);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // The count is checked only after it has already been written. If it is out of range, the
        // first ten ints are already in destBuf when the error returns.
        if (0 > this.iAddAuctionTimes)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;

        }
        
        // With a count of 21 this returns TDR_ERR_REFER_SURPASS_COUNT, so the loop below never
        // indexes past the 20-slot array.
        if (20 < this.iAddAuctionTimes)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

        }
        
        // Only the first iAddAuctionTimes entries are packed. With a count of 3, the stream holds
        // ten ints, three AuctionAddCoins records, then the last three ints.
        for (int i0 = 0; i0 < this.iAddAuctionTimes; ++i0)
        {
          
          ret = this.astAstAddAuction[i0].pack(ref destBuf, cutVer);
          if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
              return ret;
          }
        }

        
        // These three ints follow the variable-length array, so their byte offset depends on the
        // count and on how much each nested pack writes.
        ret = destBuf.writeInt32(this.iAssigneScheduleID);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iClearScheduleID);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iImpeachTime);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        return ret;
    }
    
    /// <summary>
    /// Wraps the caller's array for reading. usedSize is set from the read buffer even when unpack
    /// fails, so on error it reports how far reading got rather than a complete record.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        
      	tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return ret;
    }
    
    /// <summary>
    /// Mirror of pack: it reads the same fields in the same order into this object, so a stream
    /// from pack(…) round-trips through here.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || cutVer > CURRVERSION)
        {
            cutVer = CURRVERSION;
        }
        
        if (cutVer < BASEVERSION)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        // Fields are overwritten as they are read. If a later read fails, the earlier fields
        // already hold new values while the rest keep their old ones.
        ret = srcBuf.readInt32(ref this.iCreateCostType);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iCreateCostCount);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iGuildMemberMax);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iApplyGuildCount);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iQuitToApplyTimeGap);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iWorshipScheduleID);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iEnergyToActivity);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iActiveMax);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iActiveRefreshScheduleID);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iAddAuctionTimes);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // A negative count read from the stream stops decoding here. iAddAuctionTimes itself
        // already holds the bad value when the error returns.
        if (0 > this.iAddAuctionTimes)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;

        }
        
        if (20 < this.iAddAuctionTimes)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

        }
        
        // Reads exactly the number of entries the stream's count announced. Slots from that index
        // up to 19 are left untouched.
        for (int i0 = 0; i0 < this.iAddAuctionTimes; ++i0)
        {
          
          ret = this.astAstAddAuction[i0].unpack(ref srcBuf, cutVer);
          if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
              return ret;
          }
        }

        
        ret = srcBuf.readInt32(ref this.iAssigneScheduleID);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iClearScheduleID);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iImpeachTime);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        return ret;
    }
    
    /// <summary>
    /// Same buffer check and wrapping as unpack, but it routes to load, whose layout always has 20
    /// entries. A stream made by pack is read through load only when the count is 20.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        
        tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        
        return ret;
    }
    
    /// <summary>
    /// Reads the fixed layout: the ten leading ints, all 20 entries whatever the count says, then
    /// the last three ints.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // Called before any read, so the read buffer carries whatever setting disableEndian gives
        // for this load and for the nested loads below. unpack does not make this call.
        srcBuf.disableEndian();
        
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || cutVer > CURRVERSION)
        {
            cutVer = CURRVERSION;
        }
        
        if (cutVer < BASEVERSION)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        ret = srcBuf.readInt32(ref this.iCreateCostType);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iCreateCostCount);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iGuildMemberMax);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iApplyGuildCount);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iQuitToApplyTimeGap);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iWorshipScheduleID);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iEnergyToActivity);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iActiveMax);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iActiveRefreshScheduleID);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iAddAuctionTimes);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // Reads every slot rather than iAddAuctionTimes of them, and no range check is made on the
        // count first. With a stored count of 3, slots 3 through 19 are still read from the
        // stream.
        for (int i0 = 0; i0 < 20; ++i0)
        {
          
          // Each nested entry uses its own load, not unpack, so it reads that type's fixed layout
          // as well.
          ret = this.astAstAddAuction[i0].load(ref srcBuf, cutVer);
          if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
              return ret;
          }
        }

        
        ret = srcBuf.readInt32(ref this.iAssigneScheduleID);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iClearScheduleID);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iImpeachTime);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        return ret;
    }
    
    /// <summary>
    /// Produces a text dump by building a fresh TdrVisualBuf and returning its contents. buffer is
    /// assigned even when an error cut the dump short, so it may hold partial text.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();

        return ret;
    }
    
    /// <summary>
    /// Prints one labelled line per int in wire order, with the auction entries nested under
    /// iAddAuctionTimes. The same count range checks as pack end the dump early on a bad count.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        // Each int is formatted with "{0:d}" as a decimal under its bracketed field name. The
        // separator character is passed through to printVariable unchanged.
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCreateCostType]", "{0:d}", new object[1]{this.iCreateCostType});

        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCreateCostCount]", "{0:d}", new object[1]{this.iCreateCostCount});

        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGuildMemberMax]", "{0:d}", new object[1]{this.iGuildMemberMax});

        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iApplyGuildCount]", "{0:d}", new object[1]{this.iApplyGuildCount});

        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iQuitToApplyTimeGap]", "{0:d}", new object[1]{this.iQuitToApplyTimeGap});

        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWorshipScheduleID]", "{0:d}", new object[1]{this.iWorshipScheduleID});

        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnergyToActivity]", "{0:d}", new object[1]{this.iEnergyToActivity});

        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActiveMax]", "{0:d}", new object[1]{this.iActiveMax});

        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActiveRefreshScheduleID]", "{0:d}", new object[1]{this.iActiveRefreshScheduleID});

        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAddAuctionTimes]", "{0:d}", new object[1]{this.iAddAuctionTimes});

        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // The checks come after the count itself is printed, so a bad count still appears in the
        // output before the error returns.
        if (0 > this.iAddAuctionTimes)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;

        }
        
        if (20 < this.iAddAuctionTimes)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

        }
        
        // Only the used entries are printed, so slots past the count never appear in the dump even
        // if they hold data.
        for (int i0=0; i0 < this.iAddAuctionTimes; ++i0)
        {
          // The constructor fills every slot, so this skip applies only if a caller has replaced
          // an entry with null. That entry is left out with no index line.
          if (null == this.astAstAddAuction[i0])
          {
              continue;
          }
          
          // Prints the array name with the index i0 as a header line before the entry's own
          // fields.
          ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "astAstAddAuction" + "]", i0, true);

          if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
              return ret;
          }
          // A negative indent is passed to nested entries unchanged. Otherwise the entry is
          // printed one level deeper: indent 2 gives the entry's fields indent 3.
          if (0 > indent)
          {
              ret = this.astAstAddAuction[i0].visualize(ref destBuf, indent, separator);
          }
          else
          {
              ret = this.astAstAddAuction[i0].visualize(ref destBuf, indent + 1, separator);
          }
          
          if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
              return ret;
          }
        }

      // The trailing ints are printed at the record's own indent, after every nested entry.
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAssigneScheduleID]", "{0:d}", new object[1]{this.iAssigneScheduleID});

        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iClearScheduleID]", "{0:d}", new object[1]{this.iClearScheduleID});

        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iImpeachTime]", "{0:d}", new object[1]{this.iImpeachTime});

        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        return ret;
    }
    
    /// <summary>
    /// Checks the buffer length and size before wrapping. Unlike the other byte[] overloads there
    /// is no null check first, so a null buffer fails on GetLength rather than returning
    /// TDR_ERR_INVALID_BUFFER_PARAMETER.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

      
        tsf4g_tdr_csharp.TdrReadBuf destBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        
        tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(destBuf, ref sizeInfo);
        
        return ret;
    }
    
    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo,
    /// so callers cannot get a size from this record.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
  }



/// <summary>
/// Rank-range award record: four ints followed by up to 50 WorldBossAward entries, with iIcount as
/// the used length. Its member set and call flow match the guild record above, except that the
/// array is the last thing in the stream.
/// </summary>
public class QMGuildLevelHurtRankConfig : tsf4g_csharp_interface
  {
    public  int iCrossID;
    public  int iRankMin;
    public  int iRankMax;
    /// <summary>
    /// Used length of astAward. pack, unpack and visualize require 0 through 50, while load reads
    /// the value without checking it. It is always written before the entries it counts.
    /// </summary>
    public  int iIcount;
    /// <summary>
    /// Capacity 50. This bound appears as a literal in the constructor, both range checks and
    /// load's loop, and all of them must change together.
    /// </summary>
    public WorldBossAward [] astAward = new WorldBossAward[50];

    public QMGuildLevelHurtRankConfig()
    {
        // Creates all 50 award objects, so unpack and load write into existing instances. Entries
        // beyond iIcount keep their previous contents after a shorter unpack.
        for (int i = 0; i < 50; ++i)
        {
            this.astAward[i] = new WorldBossAward();
        }
    }
 
    /// <summary>
    /// Both versions are 1, so every clamped cutVer is 1 and the TDR_ERR_CUTVER_TOO_SMALL return
    /// below cannot be reached.
    /// </summary>
    public static readonly uint BASEVERSION = (uint)1;
    public static readonly uint CURRVERSION = (uint)1;
  
    /// <summary>
    /// Does no work and reports TDR_NO_ERROR.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    
    /// <summary>
    /// Rejects a null, empty or too-small array before writing. On success it takes back the write
    /// buffer's array and used size. On failure both ref arguments keep the values they had on
    /// entry.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

        tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        
        return ret;
    }

  
    /// <summary>
    /// Writes iCrossID, iRankMin, iRankMax and iIcount, then the first iIcount awards. No fields
    /// follow the array, so the packed length ends with the last award.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // For example, cutVer 0 or 3 is changed to 1 here before it is passed to each nested
        // award's pack.
        if (cutVer == 0 || cutVer > CURRVERSION)
        {
            cutVer = CURRVERSION;
        }

        if (cutVer < BASEVERSION)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        ret = destBuf.writeInt32(this.iCrossID);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iRankMin);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iRankMax);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iIcount);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // Like the guild record, the count is already in destBuf when this check rejects a
        // negative value.
        if (0 > this.iIcount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;

        }
        
        // A count of 51 is refused here. A count of 50 packs every slot.
        if (50 < this.iIcount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

        }
        
        // With iIcount at 0, the stream is exactly the four ints and this loop writes nothing.
        for (int i0 = 0; i0 < this.iIcount; ++i0)
        {
          
          ret = this.astAward[i0].pack(ref destBuf, cutVer);
          if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
              return ret;
          }
        }

        return ret;
    }
    
    /// <summary>
    /// usedSize is filled from the read buffer whatever unpack returns, so after an error it marks
    /// where reading stopped.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        
      	tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return ret;
    }
    
    /// <summary>
    /// Reads the four ints and then iIcount awards, in the same order pack writes them.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || cutVer > CURRVERSION)
        {
            cutVer = CURRVERSION;
        }
        
        if (cutVer < BASEVERSION)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        ret = srcBuf.readInt32(ref this.iCrossID);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iRankMin);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iRankMax);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iIcount);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // On a negative count this returns, and iIcount has already been overwritten with that
        // value.
        if (0 > this.iIcount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;

        }
        
        if (50 < this.iIcount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

        }
        
        // Reads only the announced number of awards. A count of 2 reads awards 0 and 1 and leaves
        // the other 48 unchanged.
        for (int i0 = 0; i0 < this.iIcount; ++i0)
        {
          
          ret = this.astAward[i0].unpack(ref srcBuf, cutVer);
          if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
              return ret;
          }
        }

        return ret;
    }
    
    /// <summary>
    /// Routes the wrapped buffer to load, which expects all 50 award slots to be present in the
    /// stream.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        
        tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        
        return ret;
    }
    
    /// <summary>
    /// Fixed-layout reader: the four ints, then all 50 awards through each award's own load,
    /// whatever iIcount says.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // Changes the read buffer's setting before the first int is read. The nested award loads
        // then run on that same buffer.
        srcBuf.disableEndian();
        
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || cutVer > CURRVERSION)
        {
            cutVer = CURRVERSION;
        }
        
        if (cutVer < BASEVERSION)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        ret = srcBuf.readInt32(ref this.iCrossID);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iRankMin);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iRankMax);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = srcBuf.readInt32(ref this.iIcount);

      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // Always runs 50 times with no check on iIcount, so the stream must hold 50 awards even
        // when the stored count is smaller.
        for (int i0 = 0; i0 < 50; ++i0)
        {
          
          ret = this.astAward[i0].load(ref srcBuf, cutVer);
          if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
              return ret;
          }
        }

        return ret;
    }
    
    /// <summary>
    /// Builds a fresh text buffer and copies its contents into buffer even if the dump stopped
    /// partway.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();

        return ret;
    }
    
    /// <summary>
    /// Prints the four ints, then each used award under an indexed header, one level deeper than
    /// the record unless indent is negative.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        
        // The bracketed field name labels the value, and "{0:d}" prints the int in decimal.
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCrossID]", "{0:d}", new object[1]{this.iCrossID});

        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRankMin]", "{0:d}", new object[1]{this.iRankMin});

        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRankMax]", "{0:d}", new object[1]{this.iRankMax});

        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIcount]", "{0:d}", new object[1]{this.iIcount});

        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // A bad iIcount still appears in the output before this range check ends the dump with an
        // error.
        if (0 > this.iIcount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;

        }
        
        if (50 < this.iIcount)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

        }
        
        // Entries past iIcount are not shown, even though the object may still hold values from an
        // earlier unpack or load.
        for (int i0=0; i0 < this.iIcount; ++i0)
        {
          // Skips a slot only if a caller has set it to null. Such a slot gets neither a header
          // nor fields.
          if (null == this.astAward[i0])
          {
              continue;
          }
          
          // Writes the "[astAward]" label with the index i0 before the nested award's own lines.
          ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "astAward" + "]", i0, true);

          if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
              return ret;
          }
          // A negative indent is passed down unchanged instead of being incremented. For example,
          // indent -1 stays -1 for every award.
          if (0 > indent)
          {
              ret = this.astAward[i0].visualize(ref destBuf, indent, separator);
          }
          else
          {
              ret = this.astAward[i0].visualize(ref destBuf, indent + 1, separator);
          }
          
          if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
          {
              return ret;
          }
        }

        return ret;
    }
    
    /// <summary>
    /// Checks the length and size without testing buffer for null, then defers to the overload
    /// below.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

      
        tsf4g_tdr_csharp.TdrReadBuf destBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        
        tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(destBuf, ref sizeInfo);
        
        return ret;
    }
    
    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO every time, ignoring srcBuf and leaving sizeInfo as it
    /// was.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
  }


}
