/*
 * Serializes an activity ID, a hero count and up to 20 hero IDs as 32-bit ints. pack and unpack
 * handle only the counted IDs, and only after checking that the count lies in 0 to 20. load
 * instead reads a fixed record of all 20 slots after disabling byte swapping. The byte[] overloads
 * check the array, wrap it in a TdrWriteBuf or TdrReadBuf and pass it to the buffer overloads,
 * which read or write the instance fields. visualize prints the same fields as text, and
 * getSizeInfo reports that no size prefix exists.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
/// <summary>
/// The heroes showcased for one activity: the first iHerosAmount IDs of HerosList, up to 20.
/// </summary>
public class QMTimeLimitHerosShowConfig : tsf4g_csharp_interface
{
    public int iActivityID;    /* 活动ID */
    /// <summary>
    /// Number of valid entries in HerosList. pack, unpack and visualize require 0 to 20, while load
    /// stores whatever value the record holds.
    /// </summary>
    public int iHerosAmount;    /* 奖励英雄数量 */
    /// <summary>
    /// Allocated with 20 slots by the constructor; pack and visualize read only the first
    /// iHerosAmount of them.
    /// </summary>
    public int[] HerosList;    /* 奖励英雄列表 */

    public QMTimeLimitHerosShowConfig()
    {
        // Capacity 20 must match the bounds checks and the load loop; elements start at 0.
        HerosList = new int[20];
    }

    /// <summary>
    /// Both versions are 1, so every cutVer is normalized to 1 and the TDR_ERR_CUTVER_TOO_SMALL
    /// branches cannot be reached.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Does nothing and succeeds; no field is reset.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Rejects a null or empty array and a size larger than the array; a smaller size is
        // accepted and limits the writer.
        if (buffer == null || buffer.GetLength(0)== 0 || size > buffer.GetLength(0))
        {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType ret = pack(ref destBuf, cutVer);
        // buffer and usedSize are assigned only on success, so a failed pack leaves the caller's
        // values as they were.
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

        // A cutVer of 0 or one above CURRVERSION means "use the current version"; for example,
        // cutVer 7 becomes 1.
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
        // The count is written before validation, so a rejected count still leaves 8 bytes in
        // destBuf.
        iRet = destBuf.writeInt32(iHerosAmount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        
        // A negative count is an error, not an empty list; a count of 0 is valid and gives an
        // 8-byte record.
        if (0 > iHerosAmount)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        // A count of 21 or more would index past HerosList.
        if (20 <  iHerosAmount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // Packed size is 8 + 4 * iHerosAmount bytes, e.g. 5 heroes give 28.
        for (int i_HerosList = 0; i_HerosList < iHerosAmount; i_HerosList++)
        {
            iRet = destBuf.writeInt32((int)(HerosList[i_HerosList]));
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
        // usedSize is set even on failure, reporting how many bytes were consumed before the
        // error.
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

        // Fields are overwritten in read order, so a failure partway leaves earlier fields updated
        // and later ones unchanged.
        iRet = srcBuf.readInt32(ref iActivityID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = srcBuf.readInt32(ref iHerosAmount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        
        // An out-of-range count stays in iHerosAmount after this error returns, so the field
        // cannot be trusted unless the result was TDR_NO_ERROR.
        if (0 > iHerosAmount)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if (20 <  iHerosAmount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // Slots past iHerosAmount keep earlier values.
        for (int i_HerosList = 0; i_HerosList < iHerosAmount; i_HerosList++)
        {
            iRet = srcBuf.readInt32(ref HerosList[i_HerosList]);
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

    /// <summary>
    /// Like load in the reward classes: no byte swapping and a fixed 8 + 20 * 4 = 88 bytes read,
    /// with iHerosAmount left unchecked.
    /// </summary>
    public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
    {
        // disableEndian runs before the version check, so the reader stays in no-swap mode even
        // when the call returns early.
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
        // No range check follows. A count such as 25 is kept, and a later pack or visualize of
        // this object then fails with TDR_ERR_REFER_SURPASS_COUNT.
        iRet = srcBuf.readInt32(ref iHerosAmount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        
        // All 20 slots are read so the next record starts at a fixed offset, whatever iHerosAmount
        // says.
        for (int i_HerosList = 0; i_HerosList < 20; i_HerosList++)
        {
            iRet = srcBuf.readInt32(ref HerosList[i_HerosList]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator);
        // buffer is assigned even on error and then holds whatever text was printed before the
        // failure.
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iActivityID]", "{0:d}", iActivityID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iHerosAmount]", "{0:d}", iHerosAmount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        
        // The two header lines are already in destBuf when this check fails.
        if (0 > iHerosAmount)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if (20 <  iHerosAmount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // Prints the array label and count; the values follow with no separator between them, then
        // a single separator closes the line.
        iRet = TdrBufUtil.printArray( ref destBuf, indent, separator, "[HerosList]", iHerosAmount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        for (int i_HerosList =0; i_HerosList < iHerosAmount; i_HerosList++)
        {
            // With heroes 3 and 12, the printed values read 312, so the separate IDs cannot be
            // recovered from this text alone.
            iRet = destBuf.sprintf("{0:d}",HerosList[i_HerosList]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
        }
        iRet = destBuf.sprintf("{0}", separator);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;

        return iRet;
    }

    public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
    {
        // Unlike the other entry points, this one does not test for null, so a null array throws
        // on GetLength.
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo);
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        // Returns this code for every input and never assigns sizeInfo.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}

}
