/*
 * Holds one tailoring blueprint configuration record and moves it between its fields and the TDR
 * binary and text formats. pack and unpack use a variable-length layout: each array follows its
 * count field, and only that many entries are written or read. load instead reads every slot (3
 * scores, 6 material records) whatever the counts say. Each byte[] overload wraps the buffer in a
 * TdrWriteBuf or TdrReadBuf and delegates to the buffer overload, which can be called directly to
 * chain records in one buffer. Every step returns the first non-success code at once, and nested
 * material records run the same-named method on the shared buffer.
 */
namespace GameConfig
{
public class SQMTailorBluePrintConfig : tsf4g_csharp_interface
{



        /// <summary>
        /// Oldest and newest layout versions this type accepts; both are 1, so every cutVer passed
        /// to pack, unpack or load resolves to 1 and the too-small check below it never fails.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Allocates both arrays at full capacity, 3 scores and 6 material records, the upper
        /// bounds pack and unpack enforce on the count fields. Each record is created here so
        /// per-element calls in pack, unpack and load meet no null slot unless a caller replaces
        /// one.
        /// </summary>
        public SQMTailorBluePrintConfig()
        {
            stBluePrintScore = new int[3];
            astAstMatrialConfig = new QMTailorMatrialStorageConfig[6];
            for(int i=0; i< 6; i++)
            {
                astAstMatrialConfig[i] = new QMTailorMatrialStorageConfig();
            }

            }
        public int iITailorLevel;
        public int iITailorUnLockLevel;
        public int iITailorLevelExp;
        /// <summary>
        /// Number of leading stBluePrintScore entries that pack, unpack and visualize use; must
        /// stay within 0..3.
        /// </summary>
        public int iIBluePrintNum;
        public  int[] stBluePrintScore;
        public int iITailorDayMaxScore;
        public int iITailorLimitMatrial;
        /// <summary>
        /// Number of leading astAstMatrialConfig entries that pack, unpack and visualize use; must
        /// stay within 0..6.
        /// </summary>
        public int iITailorMatrialNum;
        public  QMTailorMatrialStorageConfig[] astAstMatrialConfig;
        public int iILuckeyValue;
        public int iILuckeyDropValue;

    /// <summary>
    /// Does no work and always returns TDR_NO_ERROR; the constructor has already set up the arrays.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
    }

    /// <summary>
    /// Rejects a null or empty buffer and a size larger than the buffer, then packs into the first
    /// size bytes. buffer and usedSize are updated only when packing succeeds, so on any error the
    /// caller's usedSize keeps its old value.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer,int size, ref int usedSize, uint cutVer )
    {
        if (null == buffer || 0  == buffer.GetLength( 0 )  || size > buffer.GetLength( 0 )  )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

        if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }


    /// <summary>
    /// Writes every field as int32 in declaration order, each array cut to its count. For example,
    /// iIBluePrintNum = 2 and iITailorMatrialNum = 0 give 11 int32 values, 44 bytes: four leading
    /// fields, two scores, three more fields, then the two trailing values.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf ,uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // cutVer 0 means newest, and any value above CURRVERSION is clamped to it, so asking for
        // version 5 packs version 1.
        if (0 == cutVer ||  SQMTailorBluePrintConfig.CURRVERSION < cutVer)
        {
            cutVer = SQMTailorBluePrintConfig.CURRVERSION;
        }

        if (SQMTailorBluePrintConfig.BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = destBuf.writeInt32( this.iITailorLevel ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( this.iITailorUnLockLevel ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( this.iITailorLevelExp ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( this.iIBluePrintNum ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // The count has already been written when this range check runs, so a value outside 0..3
        // leaves it in destBuf and returns an error before any score. The limit 3 matches the
        // array length set in the constructor.
        if ( 0 > this.iIBluePrintNum  )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if ( 3 < this.iIBluePrintNum  )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }



        // Only the first iIBluePrintNum scores are written; slots past the count are not part of
        // the packed data.
        for ( int i0 = 0; i0 <  this.iIBluePrintNum; ++i0)
        {
            iRet = destBuf.writeInt32( this.stBluePrintScore[i0] ) ;
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }

        iRet = destBuf.writeInt32( this.iITailorDayMaxScore ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( this.iITailorLimitMatrial ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( this.iITailorMatrialNum ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // Same order as the score count: written first, then checked against 0..6, the capacity of
        // astAstMatrialConfig.
        if ( 0 > this.iITailorMatrialNum  )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if ( 6 < this.iITailorMatrialNum  )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }




        for ( int i0 = 0; i0 <  this.iITailorMatrialNum; ++i0)
        {
            // Each nested record packs itself into the same destBuf with the already resolved
            // cutVer, so its bytes follow the previous field directly.
            iRet = this.astAstMatrialConfig[i0].pack(ref destBuf, cutVer );
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }

        iRet = destBuf.writeInt32( this.iILuckeyValue ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( this.iILuckeyDropValue ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        return iRet;
    }

    /// <summary>
    /// Reads from the first size bytes of buffer after the same checks as pack. usedSize is set
    /// from the reader even when unpack fails, so it then reports how far reading got.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0  == buffer.GetLength( 0 )  || size > buffer.GetLength( 0 )  )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;

    }

    /// <summary>
    /// Mirror of pack: reads fields in the same order with the same count limits, so a record
    /// packed by pack unpacks to equal counts and entries.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf ,uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer ||  SQMTailorBluePrintConfig.CURRVERSION < cutVer)
        {
            cutVer = SQMTailorBluePrintConfig.CURRVERSION;
        }

        if (SQMTailorBluePrintConfig.BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32( ref this.iITailorLevel ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref this.iITailorUnLockLevel ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref this.iITailorLevelExp ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref this.iIBluePrintNum ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // The count comes from the input, so it is checked before indexing; without the limit of 3
        // the loop below would index past stBluePrintScore. A rejected count stays stored in
        // iIBluePrintNum.
        if ( 0 > this.iIBluePrintNum  )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if ( 3 < this.iIBluePrintNum  )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }



        // Entries at or past the count are not touched and keep whatever values they held before.
        for ( int i0 = 0; i0 <  this.iIBluePrintNum; ++i0)
        {
            iRet = srcBuf.readInt32( ref this.stBluePrintScore[i0] ) ;
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }

        iRet = srcBuf.readInt32( ref this.iITailorDayMaxScore ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref this.iITailorLimitMatrial ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref this.iITailorMatrialNum ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // Checked for the same reason as the score count: 6 is the length of astAstMatrialConfig.
        if ( 0 > this.iITailorMatrialNum  )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if ( 6 < this.iITailorMatrialNum  )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }




        for ( int i0 = 0; i0 <  this.iITailorMatrialNum; ++i0)
        {
            // Each element unpacks in place into the record the constructor created.
            iRet = this.astAstMatrialConfig[i0].unpack(ref srcBuf, cutVer );
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }

        iRet = srcBuf.readInt32( ref this.iILuckeyValue ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref this.iILuckeyDropValue ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        return iRet;

    }

    /// <summary>
    /// Same buffer checks and usedSize handling as the unpack wrapper, but delegates to load.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize , uint cutVer)
    {
        if (null == buffer || 0  == buffer.GetLength( 0 )  || size > buffer.GetLength( 0 )  )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer );

        usedSize = srcBuf.getUsedSize();

        return iRet;

    }

    /// <summary>
    /// Reads a fixed layout: all 3 score slots and all 6 material records are read whatever
    /// iIBluePrintNum and iITailorMatrialNum hold, and the counts are stored without range checks.
    /// Output of pack with fewer than 3 scores or 6 records therefore has a different layout from
    /// the one read here.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer)
    {
        // Switches srcBuf's endian handling off before the first read, so every int32 read below
        // uses that mode.
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer ||  SQMTailorBluePrintConfig.CURRVERSION < cutVer)
        {
            cutVer = SQMTailorBluePrintConfig.CURRVERSION;
        }

        if (SQMTailorBluePrintConfig.BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32( ref this.iITailorLevel ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref this.iITailorUnLockLevel ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref this.iITailorLevelExp ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref this.iIBluePrintNum ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }



        // Loop bound is the array capacity 3, not iIBluePrintNum.
        for ( int i0=0; i0<3; ++i0)
        {
            iRet = srcBuf.readInt32( ref this.stBluePrintScore[i0]) ;
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }

        iRet = srcBuf.readInt32( ref this.iITailorDayMaxScore ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref this.iITailorLimitMatrial ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref this.iITailorMatrialNum ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }



        // All 6 records are loaded in order, each continuing from where the previous one stopped
        // in srcBuf.
        for ( int i0=0; i0<6; ++i0)
        {
            iRet = this.astAstMatrialConfig[i0].load( ref srcBuf, cutVer ) ;
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }

        iRet = srcBuf.readInt32( ref this.iILuckeyValue ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref this.iILuckeyDropValue ) ;
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        return iRet;
    }

    /// <summary>
    /// Builds a fresh TdrVisualBuf, renders into it and hands back its text even when rendering
    /// stops with an error, in which case the text holds the lines produced so far.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    /// <summary>
    /// Prints each field with its bracketed name in declaration order. The counts are re-checked
    /// against 0..3 and 0..6 because the public fields may hold any value; an out-of-range count
    /// returns an error after its own line has already been printed.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        //print 
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,  indent,separator, "[iITailorLevel]", "{0:d}", this.iITailorLevel);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //print 
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,  indent,separator, "[iITailorUnLockLevel]", "{0:d}", this.iITailorUnLockLevel);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //print 
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,  indent,separator, "[iITailorLevelExp]", "{0:d}", this.iITailorLevelExp);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //print 
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,  indent,separator, "[iIBluePrintNum]", "{0:d}", this.iIBluePrintNum);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if ( 0 > this.iIBluePrintNum  )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if ( 3 < this.iIBluePrintNum  )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }


        // Prints the array header with the element count, then the loop appends each score with
        // {0:d} and one separator ends the row; with count 0 only the header and separator appear.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref  destBuf,  indent,  separator, "[stBluePrintScore]", this.iIBluePrintNum );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        for ( int i0 = 0; i0 <  this.iIBluePrintNum; ++i0)
        {
            iRet = destBuf.sprintf("{0:d}", this.stBluePrintScore[i0]);
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
        }

        iRet = destBuf.sprintf("{0}",separator);
        if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }


        //print 
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,  indent,separator, "[iITailorDayMaxScore]", "{0:d}", this.iITailorDayMaxScore);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //print 
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,  indent,separator, "[iITailorLimitMatrial]", "{0:d}", this.iITailorLimitMatrial);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //print 
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,  indent,separator, "[iITailorMatrialNum]", "{0:d}", this.iITailorMatrialNum);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        if ( 0 > this.iITailorMatrialNum  )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if ( 6 < this.iITailorMatrialNum  )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }



        for ( int i0=0; i0<this.iITailorMatrialNum; ++i0)
        {
            // Null slots are skipped rather than printed; the constructor fills all 6, so this
            // applies only after a caller has set one to null.
            if (null  == this.astAstMatrialConfig[i0]  )
            {
                continue;
            }

            //print 
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,  indent,separator, "[astAstMatrialConfig]", i0, true);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // A negative indent is passed on unchanged to nested records, otherwise nested lines
            // go one level deeper; for example indent 2 renders the material record at 3.
            if (0 > indent)
            {
                iRet = this.astAstMatrialConfig[i0].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.astAstMatrialConfig[i0].visualize(ref destBuf, indent+1, separator);
            }

            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }

        //print 
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,  indent,separator, "[iILuckeyValue]", "{0:d}", this.iILuckeyValue);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        //print 
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,  indent,separator, "[iILuckeyDropValue]", "{0:d}", this.iILuckeyDropValue);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        return iRet;
    }

    /// <summary>
    /// GetLength is called on buffer with no null test, so buffer must not be null; the result
    /// comes from the TdrReadBuf overload.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0  == buffer.GetLength( 0 )  || size > buffer.GetLength( 0 )  )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;

    }



    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, as this type
    /// defines no size-info field.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo  )
    {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
