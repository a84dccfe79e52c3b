/*
 * Defines a record of nine 32-bit integers and turns it to and from bytes with the
 * tsf4g_tdr_csharp buffer types, and can also render it as readable text. Each byte-array entry
 * point checks its arguments, wraps the array in a TdrWriteBuf or TdrReadBuf, and hands off to an
 * overload that works on that buffer. pack writes the fields in declaration order, and unpack and
 * load read them back in the same order. load differs from unpack only in calling disableEndian on
 * the read buffer first. Every step stops at the first error code and returns it.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
    /// <summary>
    /// Implements tsf4g_csharp_interface, so callers can pack, unpack, load, visualize and query
    /// size info on this type the same way as on other records that implement it.
    /// </summary>
    public class QMEquipmentResolveConfig : tsf4g_csharp_interface
    {
        public QMEquipmentResolveConfig()
        {
        }
    
        /// <summary>
        /// Version bounds used to clamp cutVer in pack, unpack and load; both are 1 here.
        /// </summary>
        public static readonly uint BASEVERSION = 0x00000001;
        public static readonly uint CURRVERSION = 0x00000001;
        /// <summary>
        /// pack, unpack, load and visualize all handle these fields in this order, so a reorder or
        /// insertion must be made in each of those methods or bytes will map to the wrong field.
        /// </summary>
        public Int32 iEquip_quality;
        public Int32 iRefineLevel;
        public Int32 iIs_refine;
        public Int32 iIs_resolve;
        public Int32 iIs_relive;
        public Int32 iRelive_cost_type;
        public Int32 iRelive_cost_amount;
        public Int32 iResolve_prop_id;
        public Int32 iResolve_prop_count;
    
        /// <summary>
        /// Sets no fields and always reports success, so the fields keep their C# default of zero.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
            return ret;
        }
    
    
        /// <summary>
        /// Accepts any size up to the array length, so a smaller size limits packing to the front
        /// of the array.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null array, an empty array, or a size larger than the array before any
            // buffer is built.
            if(buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            // The overload below does the version check and field writes; this wrapper only
            // manages the array and the byte count.
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if(ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize are set only when every write succeeded; on failure the
                // caller's values are left unchanged.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
    
        /// <summary>
        /// Writes the nine fields one after another and returns the first error from writeInt32,
        /// leaving any earlier fields already written in destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
            // A cutVer of 0 or anything above CURRVERSION becomes CURRVERSION; for example, 0
            // becomes 1, 5 becomes 1, and 1 stays 1.
            if( (cutVer == 0) || ( CURRVERSION < cutVer) )
                cutVer = CURRVERSION;
    
            // After the clamp above, cutVer is at least 1, so with BASEVERSION at 1 this branch
            // does not fire under the current constants.
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            ret = destBuf.writeInt32( iEquip_quality);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = destBuf.writeInt32( iRefineLevel);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = destBuf.writeInt32( iIs_refine);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = destBuf.writeInt32( iIs_resolve);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = destBuf.writeInt32( iIs_relive);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = destBuf.writeInt32( iRelive_cost_type);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = destBuf.writeInt32( iRelive_cost_amount);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = destBuf.writeInt32( iResolve_prop_id);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = destBuf.writeInt32( iResolve_prop_count);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            // Reached only when all nine writes succeeded, so ret is TDR_NO_ERROR here.
            return ret;
        }
    
        /// <summary>
        /// Uses the same argument checks as pack, but reads from the array into this object's
        /// fields.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            // usedSize is set even when the read failed, so on error it shows how many bytes were
            // consumed before the failing field.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
    
        /// <summary>
        /// Reads into the fields in place, so a failure partway leaves the earlier fields
        /// overwritten and the later ones holding their old values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
            if( (cutVer == 0) || ( CURRVERSION < cutVer) )
                cutVer = CURRVERSION;
    
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            // Each readInt32 fills its field by reference and advances srcBuf, so the order of
            // these calls must match the write order in pack.
            ret = srcBuf.readInt32(ref iEquip_quality);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref iRefineLevel);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref iIs_refine);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref iIs_resolve);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref iIs_relive);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref iRelive_cost_type);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref iRelive_cost_amount);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref iResolve_prop_id);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref iResolve_prop_count);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            return ret;
        }
    
    
        /// <summary>
        /// Same checks and usedSize handling as the byte-array unpack, but reading goes through
        /// load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
    
        /// <summary>
        /// Identical to unpack in cutVer handling, field order and error returns, apart from the
        /// call below.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called on the buffer before any read; this call is the only step that sets load
            // apart from unpack.
            srcBuf.disableEndian();
    
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
            if( (cutVer == 0) || ( CURRVERSION < cutVer) )
                cutVer = CURRVERSION;
    
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            ret = srcBuf.readInt32(ref iEquip_quality);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref iRefineLevel);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref iIs_refine);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref iIs_resolve);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref iIs_relive);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref iRelive_cost_type);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref iRelive_cost_amount);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref iResolve_prop_id);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = srcBuf.readInt32(ref iResolve_prop_count);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            return ret;
        }
    
        /// <summary>
        /// The string is always assigned from the visual buffer, even when a field fails to print,
        /// so it may hold only part of the output.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
    
        /// <summary>
        /// Prints each field as one entry made from its bracketed name and its value in decimal
        /// form via "{0:d}", using the given indent and separator, and stops at the first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
            // Each label string is written out by hand, so renaming a field does not change its
            // printed label unless this text is edited too.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEquip_quality]", "{0:d}", iEquip_quality);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRefineLevel]", "{0:d}", iRefineLevel);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIs_refine]", "{0:d}", iIs_refine);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIs_resolve]", "{0:d}", iIs_resolve);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIs_relive]", "{0:d}", iIs_relive);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRelive_cost_type]", "{0:d}", iRelive_cost_type);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRelive_cost_amount]", "{0:d}", iRelive_cost_amount);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResolve_prop_id]", "{0:d}", iResolve_prop_id);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResolve_prop_count]", "{0:d}", iResolve_prop_count);
    
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
    
            return ret;
        }
    
        /// <summary>
        /// An invalid buffer returns TDR_ERR_INVALID_BUFFER_PARAMETER; any valid buffer falls
        /// through to the overload below, whose result is fixed.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if(buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }
    
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or touching
        /// sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    
    }
} // namespace GameConfig
