/*
 * Holds one jewelry quality row as eleven public 32-bit integer fields and moves it between the
 * object and byte buffers through the tsf4g TDR interface. Each byte[] entry point checks the
 * array, wraps it in a TdrWriteBuf or TdrReadBuf, and delegates to the overload that takes that
 * buffer. That overload writes or reads the fields in one fixed order and stops at the first error
 * code. pack and unpack form a matching pair, load reads the same layout after changing the
 * buffer's endian setting, and visualize renders the fields as text. Calls share no state beyond
 * the public fields themselves.
 */
namespace GameConfig
{
using System;
using tsf4g_tdr_csharp;
using Binary = global::tsf4g_tdr_csharp.Binary;

public class QMJewelryQualityTrainConfig : tsf4g_csharp_interface
{
    public QMJewelryQualityTrainConfig()
    {
    }
    /// <summary>
    /// These are the version bounds for cutVer: a requested version is clamped to CURRVERSION and
    /// rejected if it falls below BASEVERSION. With both at 1, every cutVer becomes 1, and no field
    /// in this type depends on the version.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
    /// <summary>
    /// There is nothing to initialise, because all fields are value types that start at zero; it
    /// always reports success.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType rc = TdrError.ErrorType.TDR_NO_ERROR;
        return rc;
    }

    /// <summary>
    /// Serialises into a caller-supplied array, where size is the number of bytes the writer may
    /// use. On success, buffer is replaced by the writer's begin pointer and usedSize receives the
    /// bytes written. On any error neither buffer nor usedSize is assigned, so callers must check
    /// the return code before reading usedSize.
    /// </summary>
    public TdrError.ErrorType pack (ref byte[] buffer, int size,
                                           ref int usedSize, UInt32 cutVer)
    {
        // Rejects a null or empty array, and a size larger than the array (for example size 64
        // with a 48-byte array), before any writer is created.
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
    /// Writes the fields in declaration order as 32-bit integers, so a full write of the eleven
    /// fields takes 44 bytes. unpack and load read in this same order, so any reordering here must
    /// be mirrored in both.
    /// </summary>
    public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, UInt32 cutVer)
    {
        TdrError.ErrorType rc = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 means the current version, and anything newer than CURRVERSION is capped:
        // 0 becomes 1 and 7 becomes 1.
        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }    

        // Each write result is checked, and the first failure is returned at once, leaving the
        // fields before it already written into destBuf.
        rc = destBuf.writeInt32(iIsSpecial);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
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
        
        rc = destBuf.writeInt32(iIsCanStrengthen);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = destBuf.writeInt32(iIsCanRefine);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = destBuf.writeInt32(iIsCanDecompose);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = destBuf.writeInt32(iIsCanRelive);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = destBuf.writeInt32(iDecomposePropId);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = destBuf.writeInt32(iDecomposePropCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = destBuf.writeInt32(iOfferExperience);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = destBuf.writeInt32(iNeedConsumeGold);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        return rc;
    }
 
    /// <summary>
    /// Deserialises from the first size bytes of buffer. Unlike pack, this assigns usedSize
    /// whatever the result, so after a failure it reports the reader's used size at the point where
    /// reading stopped.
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
    /// Reads the fields back in the order pack wrote them. On a read failure it returns at once, so
    /// fields before the failing one hold new values and the rest keep their previous ones.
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


        rc = srcBuf.readInt32(ref iIsSpecial);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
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
        
        rc = srcBuf.readInt32(ref iIsCanStrengthen);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = srcBuf.readInt32(ref iIsCanRefine);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = srcBuf.readInt32(ref iIsCanDecompose);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = srcBuf.readInt32(ref iIsCanRelive);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = srcBuf.readInt32(ref iDecomposePropId);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = srcBuf.readInt32(ref iDecomposePropCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = srcBuf.readInt32(ref iOfferExperience);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = srcBuf.readInt32(ref iNeedConsumeGold);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        return rc;
    }

    /// <summary>
    /// Has the same wrapper shape as unpack but goes through load; usedSize is set even when load
    /// fails.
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
    /// Reads the same field sequence as unpack; the only difference is the disableEndian call on
    /// the source buffer first.
    /// </summary>
    public TdrError.ErrorType load (ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        // Changes the reader's endian setting before any read, so every value in this call is read
        // with that setting; unpack makes no such call.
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

        rc = srcBuf.readInt32(ref iIsSpecial);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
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
        
        rc = srcBuf.readInt32(ref iIsCanStrengthen);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = srcBuf.readInt32(ref iIsCanRefine);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = srcBuf.readInt32(ref iIsCanDecompose);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = srcBuf.readInt32(ref iIsCanRelive);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = srcBuf.readInt32(ref iDecomposePropId);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = srcBuf.readInt32(ref iDecomposePropCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = srcBuf.readInt32(ref iOfferExperience);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        rc = srcBuf.readInt32(ref iNeedConsumeGold);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)
        {
            return rc;
        }
        
        return rc;
    }
    
    /// <summary>
    /// Renders into a fresh TdrVisualBuf and copies its text into buffer even when rc is an error,
    /// so the string can hold partial output.
    /// </summary>
    public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType rc = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return rc;
    }

    /// <summary>
    /// Prints one labelled entry per field, in the same order as pack, formatting each value as a
    /// decimal integer through "{0:d}". indent and separator are passed through unchanged to each
    /// call.
    /// </summary>
    public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType rc = TdrError.ErrorType.TDR_NO_ERROR;
        rc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsSpecial]", "{0:d}", iIsSpecial);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)    
        {
            return rc;
        }    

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

        rc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsCanStrengthen]", "{0:d}", iIsCanStrengthen);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)    
        {
            return rc;
        }    

        rc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsCanRefine]", "{0:d}", iIsCanRefine);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)    
        {
            return rc;
        }    

        rc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsCanDecompose]", "{0:d}", iIsCanDecompose);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)    
        {
            return rc;
        }    

        rc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsCanRelive]", "{0:d}", iIsCanRelive);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)    
        {
            return rc;
        }    

        rc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDecomposePropId]", "{0:d}", iDecomposePropId);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)    
        {
            return rc;
        }    

        rc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDecomposePropCount]", "{0:d}", iDecomposePropCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)    
        {
            return rc;
        }    

        rc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOfferExperience]", "{0:d}", iOfferExperience);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)    
        {
            return rc;
        }    

        rc = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeedConsumeGold]", "{0:d}", iNeedConsumeGold);
        if(TdrError.ErrorType.TDR_NO_ERROR != rc)    
        {
            return rc;
        }    

        return rc;
    }

    /// <summary>
    /// The declaration order here matches the wire order used by pack, unpack and load, and the
    /// print order of visualize.
    /// </summary>
    public int iIsSpecial;
    public int iQuality;
    public int iSubType;
    public int iIsCanStrengthen;
    public int iIsCanRefine;
    public int iIsCanDecompose;
    public int iIsCanRelive;
    public int iDecomposePropId;
    public int iDecomposePropCount;
    public int iOfferExperience;
    public int iNeedConsumeGold;
    /// <summary>
    /// Checks only the array length and the size bound, then defers to the overload below. That
    /// overload always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so sizeInfo is
    /// never assigned on either path.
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
