/*
 * Defines three fixed-layout world boss configuration records: a two-field award entry, a reward
 * band that holds up to 50 award entries, and a six-field boss attribute record. Each class
 * implements tsf4g_csharp_interface with the same set of operations. pack writes the fields in
 * declaration order to a TdrWriteBuf, and unpack reads them back in that order. load reads after
 * calling disableEndian on the source buffer, visualize prints labelled fields, and getSizeInfo
 * reports that no size info is set. The byte-array overloads check the buffer, wrap it in a TDR
 * buffer object and delegate to the stream overloads. The band record calls the award entry's
 * methods once per entry it handles.
 */
using System;

using tsf4g_tdr_csharp;

namespace GameConfig
{
    /// <summary>
    /// One award entry: two Int32 fields, serialized in the order iItype then iIcount with no count
    /// or version header of its own.
    /// </summary>
    public class WorldBossAward :tsf4g_csharp_interface
    {
        public Int32 iItype;
        public Int32 iIcount;

        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer argument; every pack, unpack and load
        /// clamps cutVer against them before touching any field.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Holds no setup logic and always reports TDR_NO_ERROR; field defaults come from the C#
        /// zero initialization.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before creating the
        /// write buffer. The buffer reference and usedSize are only updated when the stream pack
        /// succeeds, so on any error the caller's usedSize keeps its old value.
        /// </summary>
        public TdrError.ErrorType pack( ref byte[] buffer,int size,ref int usedSize,UInt32 cutVer)
        {
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = pack( ref destBuf,cutVer);
            if( TdrError.ErrorType.TDR_NO_ERROR == iRet )
            {
                // The buffer is reassigned from the write buffer's start pointer so the caller
                // sees whatever array TdrWriteBuf ended up holding. usedSize gives the count of
                // bytes written.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        /// Writes the two fields with no length prefix and stops at the first write error,
        /// returning that error code unchanged.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf,UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer 0 means "use the current version", and a value above CURRVERSION is lowered
            // to it. For example, cutVer 0 or cutVer 5 both become 1 here, and cutVer 1 stays 1.
            if(cutVer==0 || CURRVERSION<cutVer)
            {
				cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32( iItype);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32( iIcount);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// usedSize is set from the read buffer even when unpack fails, so after an error it tells
        /// how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack( ref byte[] buffer,int size,ref int usedSize,UInt32 cutVer)
        {
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack( ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads the fields in the same order pack writes them; a mismatch in order between the two
        /// would swap values on a round trip.
        /// </summary>
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf,UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer==0 || CURRVERSION<cutVer)
            {
				cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // A failure on the second read returns after iItype has already been overwritten, so
            // the object can be left partly updated.
            iRet = srcBuf.readInt32( ref iItype);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iIcount);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Same buffer checks as unpack, and usedSize is likewise reported whether or not load
        /// succeeds.
        /// </summary>
        public TdrError.ErrorType load( ref byte[] buffer,int size,ref int usedSize,UInt32 cutVer)
        {
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load( ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf,UInt32 cutVer)
        {
            // This disableEndian call on the source buffer is the only difference from unpack; the
            // field order and count are identical.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer==0 || CURRVERSION<cutVer)
            {
				cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32( ref iItype);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iIcount);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Builds a fresh visual buffer and returns its text through the ref string even if a field
        /// print failed, so the string may hold partial output.
        /// </summary>
        public TdrError.ErrorType visualize( ref string buffer,int indent,char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize( ref destBuf,indent,separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints each field as a labelled decimal value at the given indent, stopping at the first
        /// print error.
        /// </summary>
        public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf,int indent,char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iItype]",  "{0:d}", iItype);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iIcount]",  "{0:d}", iIcount);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Validates the array length and size bound like the other byte-array overloads, then
        /// delegates.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref UInt32 sizeInfo)
        {
            if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so callers
        /// cannot get a size prefix from this record.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// One reward band: iImin and iImax, followed by a count iIcount and a fixed array of 50 award
    /// entries of which pack, unpack and visualize use only the first iIcount.
    /// </summary>
    public class SQMWorldBossIdxAwardConfig :tsf4g_csharp_interface
    {
        public Int32 iImin;
        public Int32 iImax;
        public Int32 iIcount;
        /// <summary>
        /// Capacity is fixed at 50 by the constructor; the checks in pack, unpack and visualize
        /// reject any iIcount above that.
        /// </summary>
        public WorldBossAward[] astAward;

        /// <summary>
        /// Every slot gets a live WorldBossAward, because unpack and load fill entries in place
        /// through astAward[i] and would fail on a null slot.
        /// </summary>
        public SQMWorldBossIdxAwardConfig()
        {
            astAward = new WorldBossAward[50];
            for( Int32 i = 0; i < 50; i++)
            {
                astAward[i] = new WorldBossAward();
            }
        }

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Same wrapper rules as the award entry: the buffer reference and usedSize are only
        /// updated when the stream pack succeeds.
        /// </summary>
        public TdrError.ErrorType pack( ref byte[] buffer,int size,ref int usedSize,UInt32 cutVer)
        {
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = pack( ref destBuf,cutVer);
            if( TdrError.ErrorType.TDR_NO_ERROR == iRet )
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        /// Writes iImin, iImax and iIcount, then iIcount award entries. For example, iIcount 3
        /// writes 3 header Int32 values plus 3 × 2 award Int32 values, 9 in all.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf,UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer==0 || CURRVERSION<cutVer)
            {
				cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
			
            iRet = destBuf.writeInt32( iImin);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32( iImax);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // iIcount is written before its range is checked, so a range error is returned after
            // the three header values are already in destBuf; the byte-array overload then leaves
            // usedSize untouched.
            iRet = destBuf.writeInt32( iIcount);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A negative count or one above the 50-slot capacity is rejected before the loop
            // indexes astAward.
            if( 0 > iIcount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if( 50 < iIcount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // cutVer, already clamped, is passed down so each entry applies the same version.
            for( Int32 i = 0; i < iIcount; i++)
            {
                iRet = astAward[i].pack(ref destBuf,cutVer);
                if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        public TdrError.ErrorType unpack( ref byte[] buffer,int size,ref int usedSize,UInt32 cutVer)
        {
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack( ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Mirrors pack: reads the three header values, checks the count, then reads that many
        /// entries into the existing slots.
        /// </summary>
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf,UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer==0 || CURRVERSION<cutVer)
            {
				cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32( ref iImin);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iImax);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iIcount);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // This check must precede the loop; without it a count above 50 would index past
            // astAward, and a count read from bad data could be any Int32.
            if( 0 > iIcount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if( 50 < iIcount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only slots 0 to iIcount−1 are overwritten. Later slots keep whatever they held
            // before, for example from an earlier unpack with a larger count.
            for( Int32 i = 0; i < iIcount; i++)
            {
                iRet = astAward[i].unpack(ref srcBuf,cutVer);
                if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        public TdrError.ErrorType load( ref byte[] buffer,int size,ref int usedSize,UInt32 cutVer)
        {
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load( ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Unlike unpack, load neither range-checks iIcount nor uses it to size the loop; the input
        /// layout is always 3 header values followed by all 50 entries.
        /// </summary>
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf,UInt32 cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer==0 || CURRVERSION<cutVer)
            {
				cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32( ref iImin);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iImax);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iIcount);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // All 50 entries are read regardless of iIcount, for example 3 + 50 × 2 = 103 Int32
            // reads even when iIcount is 0. Each entry's load calls disableEndian again on the
            // same buffer.
            for( Int32 i = 0; i < 50; i++)
            {
                iRet = astAward[i].load(ref srcBuf,cutVer);
                if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        public TdrError.ErrorType visualize( ref string buffer,int indent,char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize( ref destBuf,indent,separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints the three header fields, then one indexed "[astAward]" line per used entry,
        /// followed by that entry's fields.
        /// </summary>
        public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf,int indent,char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iImin]",  "{0:d}", iImin);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iImax]",  "{0:d}", iImax);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iIcount]",  "{0:d}", iIcount);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The count is validated here too, because the loop below indexes astAward directly.
            if( 0 > iIcount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if( 50 < iIcount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for( Int32 i = 0; i < iIcount; i++)
            {
                // A slot nulled out by other code is skipped instead of failing the whole dump.
                if( null == astAward[i])
                {
                    continue;
                }
                // The index i is printed as part of the entry label before the entry's own fields.
                iRet = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[astAward]",i,true);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is passed through unchanged; otherwise nested entries are
                // printed one level deeper than the band's fields.
                if(0 > indent)
                {
                    iRet = astAward[i].visualize(ref destBuf,indent,separator);
                }
                else
                {
                    iRet = astAward[i].visualize(ref destBuf,indent+1,separator);
                }
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        /// <summary>
        /// Same length checks as the other byte-array overloads before delegating.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref UInt32 sizeInfo)
        {
            if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO, as the award entry does.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Boss attribute record: six Int32 fields with no nested records or counts. They are
    /// serialized in declaration order from iIbossid through iIbossmagdef.
    /// </summary>
    public class SQMWorldBossAttrConfig :tsf4g_csharp_interface
    {
        public Int32 iIbossid;
        public Int32 iIbosslv;
        public Int32 iIbossblood;
        public Int32 iIbossatta;
        public Int32 iIbossphydef;
        public Int32 iIbossmagdef;

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// The byte-array wrapper follows the same rules as the other records: the buffer is
        /// checked first, and buffer and usedSize are updated only when pack succeeds.
        /// </summary>
        public TdrError.ErrorType pack( ref byte[] buffer,int size,ref int usedSize,UInt32 cutVer)
        {
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = pack( ref destBuf,cutVer);
            if( TdrError.ErrorType.TDR_NO_ERROR == iRet )
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        /// Writes the six fields in declaration order, returning at the first write error; unpack
        /// and load rely on exactly this order.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf,UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer==0 || CURRVERSION<cutVer)
            {
				cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32( iIbossid);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32( iIbosslv);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32( iIbossblood);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32( iIbossatta);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32( iIbossphydef);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32( iIbossmagdef);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// usedSize is reported from the read buffer even on failure, so it shows how many bytes
        /// were consumed before the error.
        /// </summary>
        public TdrError.ErrorType unpack( ref byte[] buffer,int size,ref int usedSize,UInt32 cutVer)
        {
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack( ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads the six fields in pack order; an error midway leaves the earlier fields already
        /// overwritten.
        /// </summary>
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf,UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer==0 || CURRVERSION<cutVer)
            {
				cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32( ref iIbossid);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iIbosslv);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iIbossblood);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iIbossatta);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iIbossphydef);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iIbossmagdef);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Same buffer checks and usedSize behaviour as the unpack wrapper.
        /// </summary>
        public TdrError.ErrorType load( ref byte[] buffer,int size,ref int usedSize,UInt32 cutVer)
        {
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load( ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Identical to unpack apart from calling disableEndian on the source buffer first.
        /// </summary>
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf,UInt32 cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(cutVer==0 || CURRVERSION<cutVer)
            {
				cutVer = CURRVERSION;
            }
            if( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32( ref iIbossid);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iIbosslv);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iIbossblood);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iIbossatta);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iIbossphydef);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iIbossmagdef);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Returns the buffer's text through the ref string even when printing stopped early.
        /// </summary>
        public TdrError.ErrorType visualize( ref string buffer,int indent,char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize( ref destBuf,indent,separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints each of the six fields as a labelled decimal value at the same indent level,
        /// stopping at the first error.
        /// </summary>
        public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf,int indent,char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iIbossid]",  "{0:d}", iIbossid);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iIbosslv]",  "{0:d}", iIbosslv);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iIbossblood]",  "{0:d}", iIbossblood);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iIbossatta]",  "{0:d}", iIbossatta);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iIbossphydef]",  "{0:d}", iIbossphydef);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iIbossmagdef]",  "{0:d}", iIbossmagdef);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Length checks as elsewhere, then delegates to the stream overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref UInt32 sizeInfo)
        {
            if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
};
