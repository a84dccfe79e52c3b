/*
 * Defines three fixed-layout configuration records that serialize themselves through the tsf4g TDR
 * buffer classes: a three-integer entry, a record holding a count and up to 25 of those entries,
 * and a two-integer entry. For each type, the byte-array overloads wrap the raw array in a
 * TdrWriteBuf or TdrReadBuf and delegate to a buffer-level overload. That overload clamps cutVer,
 * then reads or writes each int32 field in declaration order and stops at the first non-success
 * code. The container record passes its own buffer and clamped cutVer down to each nested entry,
 * so entries sit back to back after its three header integers. unpack and load read the same field
 * order, but load first calls disableEndian on the buffer, and in the container it always reads
 * all 25 slots instead of only the counted ones. visualize renders fields as text, and getSizeInfo
 * always reports that no size information is set.
 */
namespace GameConfig
{
    /// <summary>
    /// Three int32 fields serialized in the order iTimesMin, iTimesMax, iCount, so one packed entry
    /// takes 12 bytes; QMGuildStoreFreshConfig nests up to 25 of these.
    /// </summary>
    public class QMGuildStoreFreshLoft : tsf4g_csharp_interface
    {
        //需要列出.一会要访问的配置项
        public int iTimesMin;
        public int iTimesMax;
        public int iCount; 
        //必须的版本控制项
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Changes no field and only reports success; the fields keep their C# default of 0 until
        /// unpack or load fills them.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, then packs into a
        /// TdrWriteBuf limited to the first size bytes.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( buffer == null || buffer.GetLength( 0 ) == 0 || size > buffer.GetLength( 0 ) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            tsf4g_tdr_csharp.TdrWriteBuf localBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            iRet = pack( ref localBuf, cutVer );
            // buffer and usedSize are written back only on success, so after a failed pack the
            // caller's usedSize keeps its old value.
            if ( iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                buffer = localBuf.getBeginPtr();
                // For this type a successful pack reports 12 used bytes, one 4-byte int32 per
                // field.
                usedSize = localBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// The write order here is the wire layout, so unpack and load must read the fields back in
        /// exactly this order. The first write error is returned at once and the remaining fields
        /// are not written.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if ( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32( iTimesMin );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            iRet = destBuf.writeInt32( iTimesMax );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            iRet = destBuf.writeInt32( iCount );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Same argument checks as pack, but usedSize is set whether or not the read succeeded, so
        /// after a failure it holds the bytes consumed before the error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( buffer == null || buffer.GetLength( 0 ) == 0 || size > buffer.GetLength( 0 ) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf localBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack( ref localBuf, cutVer );
            usedSize = localBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Overwrites each field in place as it is read. If a read fails, the fields already read
        /// keep their new values and the later ones keep their old ones.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if ( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32( ref iTimesMin );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iTimesMax );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iCount );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Same argument checks and usedSize rule as unpack, but it routes to the load overload
        /// below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( buffer == null || buffer.GetLength( 0 ) == 0 || size > buffer.GetLength( 0 ) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf localBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load( ref localBuf, cutVer );
            usedSize = localBuf.getUsedSize();
            return iRet;
        }
           public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
           {
               // For this type, this disableEndian call on srcBuf is the only difference between
               // load and unpack; the three reads that follow are the same.
               srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if ( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32( ref iTimesMin );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iTimesMax );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iCount );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Builds a fresh TdrVisualBuf and renders into it. The text is copied to buffer even when
        /// rendering stopped on an error, so partial output is returned together with the error
        /// code.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
        }
        /// <summary>
        /// Each field becomes one printVariable line, tagged with its bracketed name and formatted
        /// with {0:d}. indent and separator pass through unchanged; QMGuildStoreFreshConfig raises
        /// indent by one when it calls in here for a nested entry.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iTimesMin]", "{0:d}", iTimesMin );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iTimesMax]", "{0:d}", iTimesMax );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iCount]", "{0:d}", iCount );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// After the size check it only builds a read buffer. The result always comes from the
        /// overload below, so sizeInfo is never written.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // 如果buffer为空，返回非法输入参数的错误
            if ( buffer.GetLength( 0 ) == 0 || size > buffer.GetLength( 0 ) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf localBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo( localBuf, ref sizeInfo );
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing
        /// sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    /// <summary>
    /// Three int32 header fields followed by a fixed array of 25 QMGuildStoreFreshLoft slots;
    /// iCostLoft says how many of those slots pack, unpack and visualize handle.
    /// </summary>
    public class QMGuildStoreFreshConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills each of the 25 slots with a new entry, so the serialize loops can call into any
        /// index from 0 to 24. 25 is also the bound used by the range checks and by load.
        /// </summary>
        public QMGuildStoreFreshConfig()
        {
            astCostLoftList = new QMGuildStoreFreshLoft[25]; 
			for(int i = 0; i < 25; ++i)
			{
				astCostLoftList[i] = new QMGuildStoreFreshLoft();				
			}
        }
        //需要列出.一会要访问的配置项
        public int iFreshScheduleId;
        public int iCostType;
        /// <summary>
        /// Count of used slots in astCostLoftList. pack, unpack and visualize accept 0 to 25, and
        /// fail with TDR_ERR_MINUS_REFER_VALUE below 0 or TDR_ERR_REFER_SURPASS_COUNT above 25.
        /// </summary>
        public int iCostLoft;
        /// <summary>
        /// Fixed at length 25 by the constructor. Slots at or past iCostLoft are ignored by pack,
        /// unpack and visualize but are still read by load.
        /// </summary>
        public QMGuildStoreFreshLoft[] astCostLoftList;
        //必须的版本控制项
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( buffer == null || buffer.GetLength( 0 ) == 0 || size > buffer.GetLength( 0 ) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            tsf4g_tdr_csharp.TdrWriteBuf localBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            iRet = pack( ref localBuf, cutVer );
            if ( iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                buffer = localBuf.getBeginPtr();
                // On success usedSize is 12 + 12 × iCostLoft, for example 36 bytes for two
                // entries.
                usedSize = localBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// Writes the three header integers, then the first iCostLoft entries. With iCostLoft 2 it
        /// writes 12 + 2 × 12 = 36 bytes, and slots 2 to 24 are not written at all.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if ( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32( iFreshScheduleId );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            iRet = destBuf.writeInt32( iCostType );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            iRet = destBuf.writeInt32( iCostLoft );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            // The count is range-checked only after it has been written, so a count of -1 or 26
            // still leaves the three header integers in destBuf when the error is returned.
            if ( 0 > iCostLoft )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ( 25 < iCostLoft )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Entries share destBuf and follow each other with no separator, so a reader must know
            // iCostLoft before it reads them. Each entry gets the already clamped cutVer.
            for ( int i = 0; i < iCostLoft; ++i )
            {
                iRet = astCostLoftList[i].pack(ref destBuf, cutVer );
                if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
                {
                    return iRet;
                }
            }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( buffer == null || buffer.GetLength( 0 ) == 0 || size > buffer.GetLength( 0 ) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf localBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack( ref localBuf, cutVer );
            usedSize = localBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads the header in the order pack wrote it, then uses the count just read as the number
        /// of entries to read.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if ( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32( ref iFreshScheduleId );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iCostType );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iCostLoft );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            // The count read from the data is range-checked before it becomes the loop bound, so a
            // count of 30 fails without indexing past the 25 slots.
            if ( 0 > iCostLoft )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ( 25 < iCostLoft )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first iCostLoft slots are overwritten; slots from iCostLoft to 24 keep
            // whatever they held before this call.
            for ( int i = 0; i < iCostLoft; ++i )
            {
                iRet = astCostLoftList[i].unpack(ref srcBuf, cutVer );
                if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
                {
                    return iRet;
                }
            }
            return iRet;
        }
        /// <summary>
        /// Same argument checks and usedSize rule as unpack, but it routes to load, which reads a
        /// fixed-size record.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( buffer == null || buffer.GetLength( 0 ) == 0 || size > buffer.GetLength( 0 ) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf localBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load( ref localBuf, cutVer );
            usedSize = localBuf.getUsedSize();
            return iRet;
        }
           public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
           {
               // Each nested entry's load calls disableEndian again on the same srcBuf before
               // reading its fields.
               srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if ( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32( ref iFreshScheduleId );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iCostType );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iCostLoft );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            // The loop bound is the fixed 25, not iCostLoft, and the count read above is not
            // range-checked here. A loaded record therefore always takes 12 + 25 × 12 = 312 bytes,
            // while an unpacked one takes 12 + 12 × iCostLoft.
            for ( int i = 0; i < 25; ++i )
            {
                iRet = astCostLoftList[i].load(ref srcBuf, cutVer );
                if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
                {
                    return iRet;
                }
            }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
        }
        /// <summary>
        /// Prints the three header fields, then each counted entry as an indexed header followed by
        /// its own fields.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iFreshScheduleId]", "{0:d}", iFreshScheduleId );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iCostType]", "{0:d}", iCostType );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            // The count line is printed before the range check, so a count outside 0 to 25 yields
            // three printed lines and then an error.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iCostLoft]", "{0:d}", iCostLoft );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            if ( 0 > iCostLoft )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ( 25 < iCostLoft )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for ( int i = 0; i < iCostLoft; ++i )
            {
                // Null slots are skipped with no output, so the listing can have gaps in its
                // indices.
                if ( null == astCostLoftList[i] )
                {
                    continue;
                }
                // Writes the indexed [astCostLoftList] header line for slot i; the entry's fields
                // follow beneath it.
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astCostLoftList]", i, true );
                if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
                {
                    return iRet;
                }
                // A negative indent is passed on unchanged, while 0 or more goes one level deeper
                // for the nested fields: indent 2 renders entry fields at 3, and indent -1 stays
                // -1.
                if ( 0 > indent )
                {
                    iRet = astCostLoftList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astCostLoftList[i].visualize(ref destBuf, indent + 1, separator);
                }
                if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
                {
                    return iRet;
                }
            }
            return iRet;
        }
        /// <summary>
        /// Same pattern as QMGuildStoreFreshLoft: after the size check, the answer comes from the
        /// overload below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // 如果buffer为空，返回非法输入参数的错误
            if ( buffer.GetLength( 0 ) == 0 || size > buffer.GetLength( 0 ) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf localBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo( localBuf, ref sizeInfo );
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; the header and entries are not read, and
        /// sizeInfo is left as it was.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    
    /// <summary>
    /// Two int32 fields, packed in the order iInscription_type then iInscription_num, so one entry
    /// takes 8 bytes. It follows the same wrapper, cutVer clamp and stop-at-first-error pattern as
    /// QMGuildStoreFreshLoft.
    /// </summary>
    public class QMInscriptionsInitalItem : tsf4g_csharp_interface
    {
        //需要列出.一会要访问的配置项
        public int iInscription_type;
        //道具数量
        public int iInscription_num;
        //必须的版本控制项
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( buffer == null || buffer.GetLength( 0 ) == 0 || size > buffer.GetLength( 0 ) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            tsf4g_tdr_csharp.TdrWriteBuf localBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            iRet = pack( ref localBuf, cutVer );
            if ( iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                buffer = localBuf.getBeginPtr();
                // A successful pack of this type reports 8 used bytes.
                usedSize = localBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// Writes type before num. unpack and load read them in that same order, so changing the
        /// order on one side alone would swap the two values.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if ( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32( iInscription_type );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            iRet = destBuf.writeInt32( iInscription_num );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// usedSize is set even when the read fails, as in the other types; a full read leaves it
        /// at 8.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( buffer == null || buffer.GetLength( 0 ) == 0 || size > buffer.GetLength( 0 ) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf localBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack( ref localBuf, cutVer );
            usedSize = localBuf.getUsedSize();
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if ( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32( ref iInscription_type );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iInscription_num );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( buffer == null || buffer.GetLength( 0 ) == 0 || size > buffer.GetLength( 0 ) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf localBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load( ref localBuf, cutVer );
            usedSize = localBuf.getUsedSize();
            return iRet;
        }
           /// <summary>
           /// As in the other types, the only difference from unpack is the disableEndian call on
           /// srcBuf before the two reads.
           /// </summary>
           public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
           {
               srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
            if ( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32( ref iInscription_type );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            iRet = srcBuf.readInt32( ref iInscription_num );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
        }
        /// <summary>
        /// Prints two lines, type then num, both formatted with {0:d}. There is no nested
        /// structure, so indent is used exactly as given.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iInscription_type]", "{0:d}", iInscription_type );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iInscription_num]", "{0:d}", iInscription_num );
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            return iRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // 如果buffer为空，返回非法输入参数的错误
            if ( buffer.GetLength( 0 ) == 0 || size > buffer.GetLength( 0 ) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf localBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo( localBuf, ref sizeInfo );
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

}
