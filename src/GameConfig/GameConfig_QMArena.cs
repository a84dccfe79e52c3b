/*
 * Defines three arena configuration records that convert to and from bytes through the TDR buffer
 * types: a two-field reward record, a three-field price band, and a store refresh record that
 * embeds up to 48 price bands. Each record has the same methods. Byte-array wrappers build a
 * TdrWriteBuf or TdrReadBuf and delegate to the buffer overloads. pack and unpack write or read
 * every field as a 32-bit integer in declaration order, load does the same after disabling endian
 * conversion on the read buffer, and visualize renders fields as labelled text. The refresh record
 * calls its bands' buffer overloads on the same shared buffer, so their values follow its own
 * header directly. The first non-success code from any step is returned at once, and fields not
 * yet reached keep their previous values.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
using size_t = System.UInt32;
/// <summary>
/// Two-field record whose wire form is iBattleResult followed by iRewardID, with no count, length
/// or version prefix, so a reader must already know it is reading this type.
/// </summary>
public class ArenaEndRewardConfig : tsf4g_csharp_interface 
{
    public int  iBattleResult;
    public int  iRewardID;
    public ArenaEndRewardConfig()
    {
    }

    /// <summary>
    /// BASEVERSION and CURRVERSION bound the cutVer that pack, unpack and load accept; both are 1
    /// here, so every cutVer is normalized to 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Returns success without touching any field; values left by an earlier unpack or load stay in
    /// place.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Checks that the array is non-null, non-empty and at least size long, then packs into a
    /// TdrWriteBuf over it. Only on success are buffer and usedSize copied back; on failure both
    /// ref arguments keep their incoming values.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // buffer is a ref parameter, so the caller's array becomes whatever destBuf reports as
            // its start after writing.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Normalizes cutVer: 0 means current, and a request newer than CURRVERSION is clamped
        // down, so 0 and 5 both become 1.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // Field order here is the wire order, and unpack and load read in the same order, so any
        // reordering must be made in all three together.
        iRet = destBuf.writeInt32(this.iBattleResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        iRet = destBuf.writeInt32(this.iRewardID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// Unlike the pack wrapper, usedSize is updated even when unpack fails, giving the read
    /// buffer's used size at the point unpack returned.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Reads into this object's fields in place; if the second read fails, iBattleResult has
    /// already been overwritten while iRewardID keeps its old value.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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
        iRet = srcBuf.readInt32(ref this.iBattleResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iRewardID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// Same validation and usedSize reporting as the unpack wrapper, but routes to load.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // disableEndian is applied to the caller's buffer before any read, and this method does
        // not re-enable it before returning.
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
        iRet = srcBuf.readInt32(ref this.iBattleResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iRewardID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// Renders into a fresh TdrVisualBuf and hands back its text whatever iRet is, so buffer
    /// receives the text gathered so far even on an error.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Each field is printed with its bracketed name and a decimal format, in the same order as
        // the wire layout.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleResult]", "{0:d}", this.iBattleResult); 
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        { 
            return iRet;
        } 
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardID]", "{0:d}", this.iRewardID); 
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        { 
            return iRet;
        } 
        return iRet;
    }

    /// <summary>
    /// Checks only the length and size bounds, then defers to the TdrReadBuf overload.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo, so both
    /// overloads give that code whenever the bounds check passes.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
    }

}

/// <summary>
/// Three-field record packed as iLimitBuyCount_Min, iLimitBuyCount_Max, iPrice with no prefix of
/// its own. When nested in QMArenaStoreRefreshConfig, its entries sit back to back after the
/// parent's header.
/// </summary>
public class QMArenaStorePriceAreaConfig : tsf4g_csharp_interface 
{
    public int  iLimitBuyCount_Min;  // 该商品可购买的最小数量
    public int  iLimitBuyCount_Max;  // 该商品可购买的最大数量
    public int  iPrice;  // 该商品的价格
    public QMArenaStorePriceAreaConfig()
    {
    }

    /// <summary>
    /// These version bounds are separate from the parent's, but the parent passes its own cutVer
    /// down; both use 1, so either one normalizes to 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Same contract as the other pack wrappers: buffer and usedSize change only when packing
    /// succeeds.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    /// <summary>
    /// This overload is what the parent's pack calls for each band, writing into the parent's
    /// destBuf at its current position.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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
        // Nothing here compares the minimum with the maximum or checks the price's sign; the
        // values are written exactly as held.
        iRet = destBuf.writeInt32(this.iLimitBuyCount_Min);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        iRet = destBuf.writeInt32(this.iLimitBuyCount_Max);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        iRet = destBuf.writeInt32(this.iPrice);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        return iRet;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// The parent's unpack calls this overload with a shared srcBuf, so the three reads continue
    /// where the previous band or the parent's header ended.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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
        iRet = srcBuf.readInt32(ref this.iLimitBuyCount_Min);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iLimitBuyCount_Max);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iPrice);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// The parent's load calls this for each of its 48 slots, and each call repeats disableEndian
    /// on the shared buffer before reading three integers.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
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
        iRet = srcBuf.readInt32(ref this.iLimitBuyCount_Min);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iLimitBuyCount_Max);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iPrice);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    /// <summary>
    /// Prints at the indent it is given; when nested, the parent supplies indent + 1, or the
    /// unchanged value when indent is negative.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLimitBuyCount_Min]", "{0:d}", this.iLimitBuyCount_Min); 
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        { 
            return iRet;
        } 
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLimitBuyCount_Max]", "{0:d}", this.iLimitBuyCount_Max); 
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        { 
            return iRet;
        } 
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPrice]", "{0:d}", this.iPrice); 
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        { 
            return iRet;
        } 
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    /// <summary>
    /// Like the other records, reports no size: always TDR_ERR_HAVE_NOT_SET_SIZEINFO with sizeInfo
    /// untouched.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
    }

}

/// <summary>
/// Store refresh record: five scalar settings, then iPriceAreaCount, then that many price bands
/// taken from the front of astPriceAreasInfos.
/// </summary>
public class QMArenaStoreRefreshConfig : tsf4g_csharp_interface 
{
    public int  iArenaStoreTime;
    public int  iFightCDDuration;  //  持续时间（重置CD时长）
    public int  iResetCDCostType;  // 重置CD花费类型
    public int  iResetCDCostAmount;  // 重置CD花费数量
    public int  iMoneyType;
    /// <summary>
    /// Number of leading astPriceAreasInfos entries used by pack, unpack and visualize; those
    /// methods accept 0 through 48 and return an error for anything else.
    /// </summary>
    public int iPriceAreaCount;
    /// <summary>
    /// Allocated with 48 slots by the constructor; pack, unpack and visualize use only the first
    /// iPriceAreaCount, while load fills all 48.
    /// </summary>
    public QMArenaStorePriceAreaConfig[] astPriceAreasInfos;
    public QMArenaStoreRefreshConfig()
    {
        // Pre-allocating every slot lets unpack and load read into astPriceAreasInfos[i] directly.
        // The literal 48 here must match the bounds used in pack, unpack, load and visualize.
        astPriceAreasInfos = new QMArenaStorePriceAreaConfig[48];
        for (int i = 0; i < 48; ++i)
        {
            astPriceAreasInfos[i] = new QMArenaStorePriceAreaConfig();
        }
    }

    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Validates and wraps the array like the other records; the nested bands are written into the
    /// same TdrWriteBuf.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    /// <summary>
    /// Writes the six scalar fields in declaration order, then the first iPriceAreaCount bands.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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
        iRet = destBuf.writeInt32(this.iArenaStoreTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        iRet = destBuf.writeInt32(this.iFightCDDuration);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        iRet = destBuf.writeInt32(this.iResetCDCostType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        iRet = destBuf.writeInt32(this.iResetCDCostAmount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        iRet = destBuf.writeInt32(this.iMoneyType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        // The count is written before it is range-checked, so on a count error destBuf already
        // holds the six header integers. The byte[] wrapper still leaves buffer and usedSize
        // unchanged, because it copies them back only on success.
        iRet = destBuf.writeInt32(this.iPriceAreaCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        // A negative count gives TDR_ERR_MINUS_REFER_VALUE and a count above 48 gives
        // TDR_ERR_REFER_SURPASS_COUNT, so the loop never indexes outside the array.
        if (0 > this.iPriceAreaCount) 
        { 
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        } 
        if (48 < this.iPriceAreaCount) 
        { 
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        } 
        // Worked size: with iPriceAreaCount 2 the record is six header integers plus 2 × 3 band
        // integers, 12 32-bit values in all, and slots 2 to 47 are not written.
        for (int i = 0; i < this.iPriceAreaCount; ++i)
        {
            iRet = this.astPriceAreasInfos[i].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
        }
        return iRet;
    }

    /// <summary>
    /// usedSize is set even on failure, as in the other unpack wrappers, and covers the header plus
    /// every band read before the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Reads the header, validates the count, then reads exactly that many bands.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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
        iRet = srcBuf.readInt32(ref this.iArenaStoreTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iFightCDDuration);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iResetCDCostType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iResetCDCostAmount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iMoneyType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        // The count read from the buffer decides how many bands follow, so it is validated before
        // the loop; a count of 0 reads no bands and leaves all 48 slots as they were.
        iRet = srcBuf.readInt32(ref this.iPriceAreaCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        if (0 > this.iPriceAreaCount) 
        { 
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        } 
        if (48 < this.iPriceAreaCount) 
        { 
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        } 
        for (int i = 0; i < this.iPriceAreaCount; ++i)
        {
            // Passes this record's cutVer and the same srcBuf, so each band's three integers are
            // consumed right after the previous band's.
            iRet = this.astPriceAreasInfos[i].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
        }
        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Differs from unpack in three ways: endian conversion is disabled, the count is not
    /// range-checked, and all 48 slots are read.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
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
        iRet = srcBuf.readInt32(ref this.iArenaStoreTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iFightCDDuration);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iResetCDCostType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iResetCDCostAmount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iMoneyType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        // Here the count is stored as read; it is not range-checked and does not limit the loop
        // below.
        iRet = srcBuf.readInt32(ref this.iPriceAreaCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        // Walks all 48 slots regardless of iPriceAreaCount, so the input must hold 48 bands (144
        // integers) after the six header integers. If a band read fails, its error is returned
        // with earlier slots already overwritten.
        for (int i = 0; i < 48; ++i)
        {
            iRet = this.astPriceAreasInfos[i].load(ref srcBuf, cutVer);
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
        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iArenaStoreTime]", "{0:d}", this.iArenaStoreTime); 
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        { 
            return iRet;
        } 
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFightCDDuration]", "{0:d}", this.iFightCDDuration); 
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        { 
            return iRet;
        } 
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResetCDCostType]", "{0:d}", this.iResetCDCostType); 
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        { 
            return iRet;
        } 
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResetCDCostAmount]", "{0:d}", this.iResetCDCostAmount); 
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        { 
            return iRet;
        } 
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoneyType]", "{0:d}", this.iMoneyType); 
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        { 
            return iRet;
        } 
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPriceAreaCount]", "{0:d}", this.iPriceAreaCount); 
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
        { 
            return iRet;
        } 
        // Repeats the pack/unpack range check, so an out-of-range count returns an error after the
        // six scalar lines are already in destBuf.
        if (0 > this.iPriceAreaCount) 
        { 
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        } 
        if (48 < this.iPriceAreaCount) 
        { 
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        } 
        for (int i = 0; i < this.iPriceAreaCount; ++i)
        {
            // Null slots are skipped rather than printed, which can happen only if entries were
            // replaced with null after construction.
            if (null ==  this.astPriceAreasInfos[i])
            {
                continue;
            }
            // Writes a labelled entry for index i of astPriceAreasInfos ahead of that band's own
            // fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPriceAreasInfos]", i, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
         // A negative indent is passed through unchanged, so nested bands print at the parent's
         // negative indent. A non-negative indent grows by one per nesting level, so 0 becomes 1.
         if (0 > indent)
            {
                iRet = this.astPriceAreasInfos[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.astPriceAreasInfos[i].visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
        }
        return iRet;
    }

    /// <summary>
    /// Like the other records, this overload checks only the length and size bounds before
    /// deferring.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    /// <summary>
    /// Reports no size: TDR_ERR_HAVE_NOT_SET_SIZEINFO with sizeInfo left untouched.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
    }

}
} // end of namespace
