/*
 * Holds one fixed record of fifteen Int32 settings and moves it between memory, a byte buffer and
 * readable text through the TDR runtime. The byte-array overloads of pack, unpack and load check
 * the buffer, wrap it in a TdrWriteBuf or TdrReadBuf and hand off to the stream overloads. Those
 * overloads handle the fields one at a time in declaration order and stop at the first non-success
 * code. load differs from unpack only in disabling endian handling on the read buffer first.
 * visualize writes each field as a labelled line, and getSizeInfo reports that no size information
 * is set.
 */
using ProtoTable;

namespace GameConfig
{
public class SQMBestHeroConfig: tsf4g_csharp_interface                             ///< 选择最强武将
{
    /// <summary>
    /// The field order below is the byte order only because pack, unpack, load and visualize each
    /// list the fields in this same sequence. Adding or moving a field means editing all four
    /// bodies alike, or packed data is read into the wrong fields.
    /// </summary>
    public int iIActID;///<活动ID
    public int iIPrice;///<一次价格
    public int iITenPrice;///<十次价格
    public int iIAddScore;///<一次增加积分
    public int iIInitFreeCD;///<初始免费CD
    public int iIFreeCD;///<免费CD
    public int iIInitRewardTimes;///<初始奖励次数
    public int iIExtractPool;///<积分掉落
    public int iIRewardTimes;///<奖励次数
    public int iIRewardExtractPool;///<次数奖励掉落
    public int iIInitTimesGetHero;///<起始次数获得英雄图鉴
    public int iIAddTimesGetHero;///<一次加多少次获得英雄图鉴
    public int iIGetHeroPool;///<保底大奖
    public int iIRewardMailId;///<奖励邮件ID
    public int iIRewardBoardId;///<奖励头像框

    /// <summary>
    /// Leaves every field at the int default of 0; nothing is set until unpack or load fills the
    /// record or a caller assigns fields directly.
    /// </summary>
    public SQMBestHeroConfig()
    {
    }


    /// <summary>
    /// With BASEVERSION and CURRVERSION both 1, the cutVer normalization in pack, unpack and load
    /// ends at 1 for every input: 0 becomes 1, 5 becomes 1, and 1 stays 1.
    /// </summary>
    public static readonly uint BASEVERSION= 1;
    public static readonly uint CURRVERSION= 1;
    /// <summary>
    /// Reports success without touching any field, so calling it does not reset a record to zeros.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Serializes into a caller-supplied array. A null or empty array fails before any wrapping,
    /// and size must not exceed the array length: a 64-byte buffer with size 100 returns
    /// TDR_ERR_INVALID_BUFFER_PARAMETER.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
    {
        if( buffer == null || buffer.GetLength(0) == 0
            || size > buffer.GetLength(0) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        // Wraps the caller's array with size as the writable limit; the stream overload below does
        // all the writing.
        tsf4g_tdr_csharp.TdrWriteBuf destBuf= new tsf4g_tdr_csharp.TdrWriteBuf( ref buffer, size );
        tsf4g_tdr_csharp.TdrError.ErrorType iRet= pack( ref destBuf, cutVer );
        if ( iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            // buffer and usedSize are updated only on success, so on any error the caller's
            // reference and count keep their previous values. A full record is fifteen 4-byte
            // Int32 values, so a successful pack reports usedSize 60.
            buffer= destBuf.getBeginPtr();
            usedSize= destBuf.getUsedSize();
        }
        return iRet;
    }
    /// <summary>
    /// Writes the fields in declaration order. The first failing write returns its code at once, so
    /// later fields are not written and destBuf holds only part of a record.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer )
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION.
        if( cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        // Rejects a normalized version below BASEVERSION before anything is written to destBuf.
        if ( BASEVERSION > cutVer )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        // First value written. In a packed record iIActID sits at offset 0 and each later field
        // follows 4 bytes on, ending with iIRewardBoardId at offset 56.
        iRet = destBuf.writeInt32( iIActID );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( iIPrice );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( iITenPrice );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( iIAddScore );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( iIInitFreeCD );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( iIFreeCD );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( iIInitRewardTimes );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( iIExtractPool );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( iIRewardTimes );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( iIRewardExtractPool );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( iIInitTimesGetHero );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( iIAddTimesGetHero );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( iIGetHeroPool );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( iIRewardMailId );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = destBuf.writeInt32( iIRewardBoardId );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        // Reaching here means iRet is TDR_NO_ERROR, because every failure has already returned.
        return iRet;
    }
    /// <summary>
    /// Reads a record from the first size bytes of buffer, with the same null, empty and size
    /// checks as pack. Unlike pack, usedSize still receives srcBuf.getUsedSize() after a failed
    /// read.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
    {
        if( buffer == null || buffer.GetLength(0) == 0
            || size > buffer.GetLength(0) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf= new tsf4g_tdr_csharp.TdrReadBuf( ref buffer, size );
        tsf4g_tdr_csharp.TdrError.ErrorType iRet= unpack( ref srcBuf, cutVer );
        usedSize= srcBuf.getUsedSize();
        return iRet;
    }
    /// <summary>
    /// Overwrites this instance's fields in declaration order. If a read fails midway, the fields
    /// read before it already hold values from the buffer while later ones keep what they had, so a
    /// failed unpack can leave a mixed record.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if( cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if ( BASEVERSION > cutVer )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // Reads in exactly pack's order, so each Int32 in a buffer that pack produced lands back
        // in the same field.
        iRet = srcBuf.readInt32( ref iIActID );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIPrice );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iITenPrice );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIAddScore );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIInitFreeCD );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIFreeCD );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIInitRewardTimes );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIExtractPool );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIRewardTimes );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIRewardExtractPool );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIInitTimesGetHero );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIAddTimesGetHero );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIGetHeroPool );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIRewardMailId );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIRewardBoardId );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        return iRet;
    }
    /// <summary>
    /// Same contract as the byte-array unpack, including usedSize being set on failure, but routed
    /// through the load stream overload.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
    {
        if( buffer == null || buffer.GetLength(0) == 0
            || size > buffer.GetLength(0) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf= new tsf4g_tdr_csharp.TdrReadBuf( ref buffer, size );
        tsf4g_tdr_csharp.TdrError.ErrorType iRet= load( ref srcBuf, cutVer );
        usedSize= srcBuf.getUsedSize();
        return iRet;
    }
    /// <summary>
    /// Reads the same field sequence as unpack. The only difference is the disableEndian call,
    /// which switches off srcBuf's endian handling before the first read.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
    {
        // This call runs before the version check, so srcBuf has endian handling disabled even
        // when load returns TDR_ERR_CUTVER_TOO_SMALL. A caller that reuses srcBuf afterwards keeps
        // that changed setting.
        srcBuf.disableEndian();

        tsf4g_tdr_csharp.TdrError.ErrorType iRet= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if( cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if ( BASEVERSION > cutVer )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32( ref iIActID );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIPrice );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iITenPrice );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIAddScore );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIInitFreeCD );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIFreeCD );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIInitRewardTimes );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIExtractPool );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIRewardTimes );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIRewardExtractPool );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIInitTimesGetHero );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIAddTimesGetHero );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIGetHeroPool );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIRewardMailId );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = srcBuf.readInt32( ref iIRewardBoardId );
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Produces text for the whole record. buffer receives whatever destBuf holds even when an
    /// error is returned, so a failed call can yield a truncated listing.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf= new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet= visualize( ref destBuf, indent, separator );
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
    /// <summary>
    /// Prints each field at the given indent and separator, in the same order as pack, using its
    /// bracketed name as the label and {0:d} decimal format. The first failing print stops the
    /// listing.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator )
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


        // Each label is a literal string, so renaming a field does not change its printed label
        // unless this text is edited too.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iIActID]", "{0:d}", this.iIActID); 
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iIPrice]", "{0:d}", this.iIPrice); 
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iITenPrice]", "{0:d}", this.iITenPrice); 
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iIAddScore]", "{0:d}", this.iIAddScore); 
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iIInitFreeCD]", "{0:d}", this.iIInitFreeCD); 
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iIFreeCD]", "{0:d}", this.iIFreeCD); 
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iIInitRewardTimes]", "{0:d}", this.iIInitRewardTimes); 
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iIExtractPool]", "{0:d}", this.iIExtractPool); 
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iIRewardTimes]", "{0:d}", this.iIRewardTimes); 
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iIRewardExtractPool]", "{0:d}", this.iIRewardExtractPool); 
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iIInitTimesGetHero]", "{0:d}", this.iIInitTimesGetHero); 
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iIAddTimesGetHero]", "{0:d}", this.iIAddTimesGetHero); 
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iIGetHeroPool]", "{0:d}", this.iIGetHeroPool); 
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iIRewardMailId]", "{0:d}", this.iIRewardMailId); 
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf, indent, separator,"[iIRewardBoardId]", "{0:d}", this.iIRewardBoardId); 
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Checks only that the array is non-empty and that size fits inside it, then calls the stream
    /// overload. Every buffer that passes these checks gets TDR_ERR_HAVE_NOT_SET_SIZEINFO, and
    /// sizeInfo is left as passed.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo )
    {

        if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf= new tsf4g_tdr_csharp.TdrReadBuf( ref buffer, size );
        tsf4g_tdr_csharp.TdrError.ErrorType iRet= getSizeInfo( srcBuf, ref sizeInfo );
        return iRet;
    }
    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo, so no
    /// record length can be learned ahead of time through this call.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo )
    {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
