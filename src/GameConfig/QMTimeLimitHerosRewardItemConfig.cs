/*
 * Holds one reward entry of three integers and moves it into and out of a byte buffer, or writes
 * it out as readable text. Each byte-array method wraps the array in a buffer object and hands off
 * to its buffer-object overload. That overload clamps the requested version, then handles
 * iResourceType, iItemID and iItemAmount in that fixed order: pack writes them, while unpack and
 * load read them back. load also calls disableEndian on the read buffer first.
 * QMTimeLimitHerosRewardsConfig calls the buffer-object overloads once per list entry on its own
 * shared buffer.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
public class QMTimeLimitHerosRewardItemConfig : tsf4g_csharp_interface
{
    public int iResourceType;    /* 道具类别（1:钻石 2:金币 3:体力 4:符文钥匙 5:符文花费积分） */
    public int iItemID;    /* iResourceType == 1 时为 0,代表钻石 iResourceType == 2 时为 0,代表金币 iResourceType == 3 时为 0,代表体力 iResourceType == 4 时为 0~17,代表不同符文的钥匙 iResourceType == 5 时为 0, 代表符文积分 默认：0 */
    public int iItemAmount;    /* 数量 默认：0 */

    public QMTimeLimitHerosRewardItemConfig()
    {
    }

    /// <summary>
    /// Both constants are 1. Each pack, unpack and load method clamps a cutVer of 0 or above
    /// CURRVERSION to CURRVERSION rather than rejecting it, and returns TDR_ERR_CUTVER_TOO_SMALL
    /// for a version below BASEVERSION.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// The buffer must be non-null and non-empty, and size must not exceed its length; otherwise
    /// TDR_ERR_INVALID_BUFFER_PARAMETER is returned before anything is written. buffer and usedSize
    /// are only updated on success, so after a failed write usedSize keeps the value the caller
    /// passed in.
    /// </summary>
    public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0)== 0 || size > buffer.GetLength(0))
        {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType ret = pack(ref destBuf, cutVer);
        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = (int)destBuf.getUsedSize();
        }
        return ret;
    }

    public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Example: a cutVer of 0 or of 7 both become CURRVERSION, which is 1, and a cutVer of 1 is
        // kept.
        if (cutVer==0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // The three 32-bit fields go out in a fixed order, and unpack and load must read them back
        // in that same order. The first failed write returns at once, so any earlier values stay
        // in the buffer.
        iRet = destBuf.writeInt32(iResourceType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = destBuf.writeInt32(iItemID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = destBuf.writeInt32(iItemAmount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        return iRet;
    }

    public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0)== 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
        // usedSize is set even when unpack fails, so the caller can see how far reading got before
        // the error.
        usedSize = (int)srcBuf.getUsedSize();
        return ret;
    }

    public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer==0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32(ref iResourceType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = srcBuf.readInt32(ref iItemID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = srcBuf.readInt32(ref iItemAmount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        return iRet;
    }

    public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0)== 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        usedSize = (int)srcBuf.getUsedSize();
        return ret;
    }

    public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
    {
        // This is the only difference from unpack: disableEndian is called on the read buffer, and
        // then the same three reads follow in the same order.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer==0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
           return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32(ref iResourceType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = srcBuf.readInt32(ref iItemID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = srcBuf.readInt32(ref iItemAmount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        return iRet;
    }

    public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        // buffer receives the text gathered so far even when a print step fails partway.
        TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Each field becomes one line labelled with its bracketed name and formatted as a decimal
        // by {0:d}. indent and separator pass straight through to TdrBufUtil.
        iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iResourceType]", "{0:d}", iResourceType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iItemID]", "{0:d}", iItemID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iItemAmount]", "{0:d}", iItemAmount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        return iRet;
    }

    public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
    {
        // Only the length and size are checked here; the result always comes from the overload
        // below.
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo);
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        // This always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO, whatever the buffer holds, and leaves
        // sizeInfo untouched.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}

}
