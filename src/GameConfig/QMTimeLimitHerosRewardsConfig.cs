/*
 * Holds an activity id, two order bounds, a reward count and a fixed array of 20 reward entries,
 * and moves them into and out of a byte buffer or a text dump. The four header integers come
 * first, then the entries, each handled by QMTimeLimitHerosRewardItemConfig's buffer-object
 * methods on the same shared buffer. iRewardsAmount works as the count field: pack, unpack and
 * visualize require it to lie in 0 to 20 and process only that many entries. load reads all 20
 * slots whatever the count says. The byte-array overloads wrap the array and defer to the
 * buffer-object ones, as in the item type.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
public class QMTimeLimitHerosRewardsConfig : tsf4g_csharp_interface
{
    public int iActivityID;    /* 活动ID */
    public int iOrderMin;    /* 活动排名Min */
    public int iOrderMax;    /* 活动排名Max */
    /// <summary>
    /// This is the number of astRewardsList entries that pack, unpack and visualize process. It
    /// must be between 0 and 20, or those methods return an error.
    /// </summary>
    public int iRewardsAmount;    /* 奖励道具数量 */
    public QMTimeLimitHerosRewardItemConfig[] astRewardsList;    /* 奖励列表 */

    public QMTimeLimitHerosRewardsConfig()
    {
        // All 20 slots are allocated up front, so the per-entry loops and load can call methods on
        // any slot directly. The 20 here matches the upper bound checked against iRewardsAmount.
        astRewardsList = new QMTimeLimitHerosRewardItemConfig[20];
        for (int i = 0; i < 20; i++)
        {
            astRewardsList[i] = new QMTimeLimitHerosRewardItemConfig();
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
    /// This has the same buffer preconditions as the item type's wrapper. buffer and usedSize
    /// change only when the whole header and entry list are written without error.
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

        // After clamping, cutVer is passed unchanged to each entry, which clamps it again against
        // its own version constants.
        if (cutVer==0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = destBuf.writeInt32(iActivityID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = destBuf.writeInt32(iOrderMin);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = destBuf.writeInt32(iOrderMax);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        // The count is written before it is validated, so if the range checks below fail, the four
        // header integers are already in destBuf.
        iRet = destBuf.writeInt32(iRewardsAmount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        
        // Example: an iRewardsAmount of -1 gives TDR_ERR_MINUS_REFER_VALUE, 21 gives
        // TDR_ERR_REFER_SURPASS_COUNT, and 0 writes only the header.
        if (0 > iRewardsAmount)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if (20 <  iRewardsAmount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // Only the first iRewardsAmount slots are written. With a count of 3, the stream is the
        // header followed by entries 0, 1 and 2, and slots 3 to 19 are left out whatever they
        // hold.
        for (int i_astRewardsList = 0; i_astRewardsList < iRewardsAmount; i_astRewardsList++)
        {
            iRet = astRewardsList[i_astRewardsList].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0)== 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
        // usedSize is set whether or not unpack succeeded, which shows how far reading got.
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

        iRet = srcBuf.readInt32(ref iActivityID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = srcBuf.readInt32(ref iOrderMin);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = srcBuf.readInt32(ref iOrderMax);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        // The count read here decides how many entries follow, so it must match what pack wrote.
        // It is stored into iRewardsAmount before being checked, so a rejected value stays in the
        // field after the error return.
        iRet = srcBuf.readInt32(ref iRewardsAmount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        
        if (0 > iRewardsAmount)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if (20 <  iRewardsAmount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // Slots at or past the count are not read and keep whatever they held before, such as
        // values from an earlier unpack.
        for (int i_astRewardsList = 0; i_astRewardsList < iRewardsAmount; i_astRewardsList++)
        {
            iRet = astRewardsList[i_astRewardsList].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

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
        // The header reads are the same as in unpack, done after disableEndian on the buffer. Each
        // entry's load calls disableEndian on the same buffer again.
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

        iRet = srcBuf.readInt32(ref iActivityID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = srcBuf.readInt32(ref iOrderMin);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = srcBuf.readInt32(ref iOrderMax);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = srcBuf.readInt32(ref iRewardsAmount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        
        // Unlike unpack, this loop does not use iRewardsAmount: it always reads all 20 entries.
        // The input must therefore hold the header followed by 20 full entries even when the count
        // is smaller.
        for (int i_astRewardsList = 0; i_astRewardsList < 20; i_astRewardsList++)
        {
            iRet = astRewardsList[i_astRewardsList].load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iActivityID]", "{0:d}", iActivityID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iOrderMin]", "{0:d}", iOrderMin);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iOrderMax]", "{0:d}", iOrderMax);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iRewardsAmount]", "{0:d}", iRewardsAmount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        
        // These range checks come after the header is printed, so an out-of-range count still
        // appears in the text before the error is returned.
        if (0 > iRewardsAmount)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if (20 <  iRewardsAmount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for (int i_astRewardsList = 0; i_astRewardsList < iRewardsAmount; i_astRewardsList++)
        {
            // The constructor fills every slot, but the array is public. A slot set to null is
            // skipped here, and the dump moves on to the next index.
            if(astRewardsList[i_astRewardsList] == null)
                continue;
            // An index line for the entry is printed through the TdrBufUtil overload that takes
            // the index and a flag, before the entry's own fields.
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astRewardsList]", i_astRewardsList, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            // A negative indent is passed through unchanged. Otherwise nested entries go one level
            // deeper: with indent 2, the entry's fields print at indent 3.
            if(0 > indent)
                iRet = astRewardsList[i_astRewardsList].visualize( ref destBuf, indent, separator );
            else
                iRet = astRewardsList[i_astRewardsList].visualize( ref destBuf, (indent + 1), separator );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo);
        return iRet;
    }

    /// <summary>
    /// Like the item type, this always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as
    /// it was.
    /// </summary>
    public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}

}
