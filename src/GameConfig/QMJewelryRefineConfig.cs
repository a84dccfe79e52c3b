/*
 * Holds one jewelry refine row: scalar 32-bit fields plus two fixed-capacity arrays of child
 * records, each paired with its own count field. The consume list has 8 slots and the attribute
 * list has 5. The constructor fills every slot up front, and each serialiser recurses into the
 * child's own pack, unpack or load at the matching position. pack and unpack move only the first
 * count entries of each array and reject counts outside 0..8 or 0..5, while load reads every slot
 * whatever the counts say. visualize prints the scalars and the counted entries.
 */
namespace GameConfig
{
using System;
using tsf4g_tdr_csharp;
using Binary = global::tsf4g_tdr_csharp.Binary;

public class QMJewelryRefineConfig : tsf4g_csharp_interface
{
    /// <summary>
    /// Allocates every array slot, so later code can index astConsumeList[0..7] and
    /// astRefineAttributeList[0..4] without null checks. unpack and load fill these existing child
    /// objects in place rather than creating new ones.
    /// </summary>
    public QMJewelryRefineConfig()
    {
        {
            astConsumeList = new global::GameConfig.JewelryRefineConsumeItem[8];
            for(int _i0 = 0; _i0 < 8; ++_i0)
            {
                astConsumeList[_i0] = new global::GameConfig.JewelryRefineConsumeItem();
            }
        }
        {
            astRefineAttributeList = new global::GameConfig.JewelryRefineAttributeItem[5];
            for(int _i0 = 0; _i0 < 5; ++_i0)
            {
                astRefineAttributeList[_i0] = new global::GameConfig.JewelryRefineAttributeItem();
            }
        }
    }
    /// <summary>
    /// These are the clamp bounds for cutVer; both are 1, so the version handed down to each child
    /// item is always 1.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
    /// <summary>
    /// Does no work and does not reset the arrays or counts; it always returns success.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType rc = TdrError.ErrorType.TDR_NO_ERROR;
        return rc;
    }

    /// <summary>
    /// buffer and usedSize are updated only when the whole record, child items included, packed
    /// without error.
    /// </summary>
    public TdrError.ErrorType pack (ref byte[] buffer, int size,
                                           ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;         
        }
        
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType ret = pack(ref destBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR == ret)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return ret;
    }

    /// <summary>
    /// The wire layout is iQuality, iSubType, iStage, iConsumeThisCount, the consume count, that
    /// many consume items, the attribute count, that many attribute items, then the two revive
    /// fields. For example, with counts 2 and 1 the stream holds five integers, items 0 and 1 of
    /// astConsumeList, one integer, item 0 of astRefineAttributeList, and two integers.
    /// </summary>
    public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, UInt32 cutVer)
    {
        TdrError.ErrorType rc = TdrError.ErrorType.TDR_NO_ERROR;

        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }    

        rc = destBuf.writeInt32(iQuality);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = destBuf.writeInt32(iSubType);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = destBuf.writeInt32(iStage);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = destBuf.writeInt32(iConsumeThisCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        // The count is written before it is range-checked, so a rejected count still leaves its 4
        // bytes in destBuf ahead of the error return.
        rc = destBuf.writeInt32(iRefineConsumeItemCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }

        // Valid counts are 0 to 8, the length the constructor gives astConsumeList. A count of 9
        // returns TDR_ERR_REFER_SURPASS_COUNT and -1 returns TDR_ERR_MINUS_REFER_VALUE, so the
        // loop below cannot index past the array.
        if(0 > iRefineConsumeItemCount)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if(8 < iRefineConsumeItemCount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        {
            
            // Only the first iRefineConsumeItemCount entries are written; with a count of 0,
            // nothing for this list follows the count on the wire.
            for(int i0=0; i0< iRefineConsumeItemCount; ++i0)
            {
                rc = astConsumeList[i0].pack(ref destBuf, cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != rc)
                {
                    return rc;
                }
            }
        }
        rc = destBuf.writeInt32(iRefineAttributeCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }

        // Applies the same kind of bound, 0 to 5, matching the attribute array's length, after the
        // count is already written.
        if(0 > iRefineAttributeCount)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if(5 < iRefineAttributeCount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        {
            
            for(int i0=0; i0< iRefineAttributeCount; ++i0)
            {
                rc = astRefineAttributeList[i0].pack(ref destBuf, cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != rc)
                {
                    return rc;
                }
            }
        }
        // The revive fields follow the variable-length attribute items, so their offset depends on
        // both counts and on the packed size of each child item.
        rc = destBuf.writeInt32(iReviveConsumeType);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = destBuf.writeInt32(iReviveConsumeCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        return rc;
    }
 
    /// <summary>
    /// usedSize reflects the reader position even on failure, including a failure inside a child
    /// item.
    /// </summary>
    public TdrError.ErrorType unpack (ref byte[] buffer, int size,
                                      ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
        
        usedSize = srcBuf.getUsedSize();
                      
        return ret;
    }

    /// <summary>
    /// Mirrors pack field for field. The counts read from the stream decide how many child items
    /// are read, so this relies on them matching what pack wrote.
    /// </summary>
    public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        TdrError.ErrorType rc = TdrError.ErrorType.TDR_NO_ERROR;

        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        rc = srcBuf.readInt32(ref iQuality);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = srcBuf.readInt32(ref iSubType);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = srcBuf.readInt32(ref iStage);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = srcBuf.readInt32(ref iConsumeThisCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = srcBuf.readInt32(ref iRefineConsumeItemCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }

        // A stream count outside 0 to 8 stops the read here, but iRefineConsumeItemCount already
        // holds that out-of-range value on return.
        if(0 > iRefineConsumeItemCount)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if(8 < iRefineConsumeItemCount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        {
            
            // Only slots 0 up to count minus 1 are refreshed. For example, reading a count of 3
            // into an object that earlier held 6 leaves slots 3 to 5 with their old contents,
            // though the count hides them from pack and visualize.
            for(int i0=0; i0< iRefineConsumeItemCount; ++i0)
            {
                rc = astConsumeList[i0].unpack(ref srcBuf, cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != rc)
                {
                    return rc;
                }
            }
        }
        rc = srcBuf.readInt32(ref iRefineAttributeCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }

        // Limits the attribute count to 0 to 5, with the same partial-refresh behaviour as the
        // consume loop.
        if(0 > iRefineAttributeCount)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if(5 < iRefineAttributeCount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        {
            
            for(int i0=0; i0< iRefineAttributeCount; ++i0)
            {
                rc = astRefineAttributeList[i0].unpack(ref srcBuf, cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != rc)
                {
                    return rc;
                }
            }
        }
        // These are read only after both variable-length lists, so a wrong count earlier shifts
        // these reads onto child-item bytes.
        rc = srcBuf.readInt32(ref iReviveConsumeType);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = srcBuf.readInt32(ref iReviveConsumeCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        return rc;
    }

    /// <summary>
    /// A thin wrapper over load; usedSize is assigned whatever load returns.
    /// </summary>
    public TdrError.ErrorType load (ref byte[] buffer, int size,
                                    ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return ret;
    }

    /// <summary>
    /// Besides the disableEndian call, this differs from unpack by calling each child's load
    /// instead of unpack, so the children read with the same endian setting.
    /// </summary>
    public TdrError.ErrorType load (ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        srcBuf.disableEndian();
            
        TdrError.ErrorType rc = TdrError.ErrorType.TDR_NO_ERROR;

        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        rc = srcBuf.readInt32(ref iQuality);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = srcBuf.readInt32(ref iSubType);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = srcBuf.readInt32(ref iStage);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = srcBuf.readInt32(ref iConsumeThisCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        // The count is stored but neither range-checked nor used to bound the loop below, which
        // always reads 8 entries. The value read here therefore does not change how many child
        // items load consumes.
        rc = srcBuf.readInt32(ref iRefineConsumeItemCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        {
            for(int i0=0; i0< 8; ++i0)
            {
                rc = astConsumeList[i0].load(ref srcBuf, cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != rc)
                {
                    return rc;
                }
            }
        }
        rc = srcBuf.readInt32(ref iRefineAttributeCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        {
            // Always reads 5 attribute slots, independent of iRefineAttributeCount.
            for(int i0=0; i0< 5; ++i0)
            {
                rc = astRefineAttributeList[i0].load(ref srcBuf, cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != rc)
                {
                    return rc;
                }
            }
        }
        rc = srcBuf.readInt32(ref iReviveConsumeType);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = srcBuf.readInt32(ref iReviveConsumeCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        return rc;
    }
    
    /// <summary>
    /// The text is copied into buffer even when rc reports an error, so a range failure leaves a
    /// partial rendering.
    /// </summary>
    public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType rc = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return rc;
    }

    /// <summary>
    /// Prints the scalars as decimal integers, then for each list its count followed by the counted
    /// entries. Each entry gets an index line from printVariable, then the child's own visualize
    /// output.
    /// </summary>
    public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType rc = TdrError.ErrorType.TDR_NO_ERROR;
        rc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iQuality]", "{0:d}", iQuality);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)    
        {
            return rc;
        }    

        rc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSubType]", "{0:d}", iSubType);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)    
        {
            return rc;
        }    

        rc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStage]", "{0:d}", iStage);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)    
        {
            return rc;
        }    

        rc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConsumeThisCount]", "{0:d}", iConsumeThisCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)    
        {
            return rc;
        }    

        rc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRefineConsumeItemCount]", "{0:d}", iRefineConsumeItemCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)    
        {
            return rc;
        }    

        // Counts are range-checked again here because visualize can run on an object whose public
        // count fields were set directly. An out-of-range count ends output right after the count
        // line.
        if(0 > iRefineConsumeItemCount)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }           

        if(8 < iRefineConsumeItemCount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }           

        for(int i = 0; i < iRefineConsumeItemCount; ++i)
        {
            // A null slot is skipped without an index line. The constructor fills every slot, so
            // nulls appear only if a slot or a whole array was reassigned from outside.
            if(null == astConsumeList[i])
            {
                continue;
            }

            rc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astConsumeList]", i, true);
            if(TdrError.ErrorType.TDR_NO_ERROR != rc)     
            {
                return rc;
            }    
            // A negative indent is passed to children unchanged, while a non-negative one grows by
            // 1 per nesting level; for example, indent 2 renders the child's fields at 3.
            if (0 > indent)
            {
                rc = astConsumeList[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                rc = astConsumeList[i].visualize(ref destBuf, indent+1, separator);
            }
            if(TdrError.ErrorType.TDR_NO_ERROR != rc)    
            {
                return rc;
            }    
        }
               

        rc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRefineAttributeCount]", "{0:d}", iRefineAttributeCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)    
        {
            return rc;
        }    

        if(0 > iRefineAttributeCount)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }           

        if(5 < iRefineAttributeCount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }           

        for(int i = 0; i < iRefineAttributeCount; ++i)
        {
            if(null == astRefineAttributeList[i])
            {
                continue;
            }

            rc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRefineAttributeList]", i, true);
            if(TdrError.ErrorType.TDR_NO_ERROR != rc)     
            {
                return rc;
            }    
            if (0 > indent)
            {
                rc = astRefineAttributeList[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                rc = astRefineAttributeList[i].visualize(ref destBuf, indent+1, separator);
            }
            if(TdrError.ErrorType.TDR_NO_ERROR != rc)    
            {
                return rc;
            }    
        }
               

        // The revive fields print last, after both lists, matching their wire position.
        rc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReviveConsumeType]", "{0:d}", iReviveConsumeType);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)    
        {
            return rc;
        }    

        rc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReviveConsumeCount]", "{0:d}", iReviveConsumeCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)    
        {
            return rc;
        }    

        return rc;
    }

    /// <summary>
    /// Each count field sits immediately before the array it sizes, matching the wire order. The
    /// array lengths 8 and 5 set in the constructor are the upper bounds that pack, unpack and
    /// visualize enforce.
    /// </summary>
    public int iQuality;
    public int iSubType;
    public int iStage;
    public int iConsumeThisCount;
    public int iRefineConsumeItemCount;
    public JewelryRefineConsumeItem[] astConsumeList;
    public int iRefineAttributeCount;
    public JewelryRefineAttributeItem[] astRefineAttributeList;
    public int iReviveConsumeType;
    public int iReviveConsumeCount;
    /// <summary>
    /// Validates only the length and size, then defers to the overload below. That overload returns
    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
        return ret;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
