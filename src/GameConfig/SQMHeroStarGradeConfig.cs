/*
 * Holds four Int32 header values plus a two-slot array of SQMUpgradeStarCostInfo records, and
 * converts them to and from TDR buffers and text. pack and unpack treat iICostTotalNum as the live
 * count: they write or read the four headers, check that the count is 0 to 2, then pass the same
 * buffer and cutVer to that many array entries. load calls disableEndian, then reads both entries
 * no matter what the count says. The constructor fills both slots, so the serializers index the
 * array without creating entries, and the limit 2 repeated in the constructor and each method must
 * stay in step.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
public class SQMHeroStarGradeConfig : tsf4g_csharp_interface
{
    /// <summary>
    /// Allocates both slots up front. unpack and load write into these existing objects, so
    /// replacing the array with a shorter one would make those calls index past its end.
    /// </summary>
    public SQMHeroStarGradeConfig()
    {
        {
            astAstCostInfo = new SQMUpgradeStarCostInfo[2];
            for (int i = 0; i < 2; ++i)
            {
                 astAstCostInfo[i] = new SQMUpgradeStarCostInfo();
            }
        }
    }
    public Int32 iIHeroID;
    public Int32 iICurStarGrade;
    public Int32 iINextStarGrade;
    /// <summary>
    /// Count of used astAstCostInfo entries, accepted from 0 to 2; it goes onto the wire ahead of
    /// the entries it counts.
    /// </summary>
    public Int32 iICostTotalNum;
    public SQMUpgradeStarCostInfo[] astAstCostInfo;
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Argument checks and result handling match the other byte[] pack overloads: buffer and
    /// usedSize change only when the whole record, nested entries included, packed without error.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer,
                                    int size,
                                    ref int usedSize,
                                    UInt32 cutVer)
    {
        if (buffer == null ||
            buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,
                                    UInt32 cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || cutVer > SQMHeroStarGradeConfig.CURRVERSION)
        {
            cutVer = SQMHeroStarGradeConfig.CURRVERSION;
        }

        if (cutVer < SQMHeroStarGradeConfig.BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = destBuf.writeInt32(iIHeroID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iICurStarGrade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iINextStarGrade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The count is written before it is validated, so an out-of-range count returns an error
        // with all four headers already in the buffer.
        iRet = destBuf.writeInt32(iICostTotalNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // Example: a count of 3 returns TDR_ERR_REFER_SURPASS_COUNT and -1 returns
        // TDR_ERR_MINUS_REFER_VALUE. A count of 1 packs only astAstCostInfo[0], and slot 1 is left
        // out of the output.
        if (iICostTotalNum < 0)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        else if (iICostTotalNum > 2)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        for (int i = 0; i < this.iICostTotalNum; ++i)
        {
            // Each entry appends to the same destBuf after the headers and receives the cutVer as
            // already clamped.
            iRet = astAstCostInfo[i].pack(ref destBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }

        return iRet;
    }

    /// <summary>
    /// usedSize is updated from the read buffer even when unpack fails.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer,
                                    int size,
                                    ref int usedSize,
                                    UInt32 cutVer)
    {
        if (buffer == null ||
            buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,
                                        UInt32 cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || cutVer > SQMHeroStarGradeConfig.CURRVERSION)
        {
            cutVer = SQMHeroStarGradeConfig.CURRVERSION;
        }

        if (cutVer < SQMHeroStarGradeConfig.BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32(ref iIHeroID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iICurStarGrade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iINextStarGrade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iICostTotalNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The count comes from the input bytes, so it is range checked before it drives the loop;
        // without this, a count above 2 would index past the two-slot array.
        if (iICostTotalNum < 0)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        else if (iICostTotalNum > 2)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // Only the first iICostTotalNum slots are refilled, so slots beyond the count keep values
        // from earlier use of this object.
        for (int i = 0; i < this.iICostTotalNum; ++i)
        {
            iRet = astAstCostInfo[i].unpack(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }

        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer,
                                   int size,
                                   ref int usedSize,
                                   UInt32 cutVer)
    {
        if (buffer == null ||
            buffer.GetLength(0) == 0 ||
            size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }


    public TdrError.ErrorType load(ref TdrReadBuf srcBuf,
                                   UInt32 cutVer)
    {
        // Set on the caller's buffer before reading and left on afterwards; the nested loads below
        // read from this same buffer.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || cutVer > SQMHeroStarGradeConfig.CURRVERSION)
        {
            cutVer = SQMHeroStarGradeConfig.CURRVERSION;
        }

        if (cutVer < SQMHeroStarGradeConfig.BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32(ref iIHeroID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iICurStarGrade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iINextStarGrade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iICostTotalNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        // Unlike unpack, the count is neither range checked nor used here. Both slots are always
        // loaded, so input for load must carry two complete entries, and a negative or large count
        // is stored just as read.
        for (int i = 0; i < 2; ++i)
        {
            iRet = astAstCostInfo[i].load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }

        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer,
                                        int indent,
                                        char separator)
    {
        // The text is copied out even if the inner visualize returns an error.
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
                                        int indent,
                                        char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIHeroID]", "{0:d}", this.iIHeroID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICurStarGrade]", "{0:d}", this.iICurStarGrade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iINextStarGrade]", "{0:d}", this.iINextStarGrade);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICostTotalNum]", "{0:d}", this.iICostTotalNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The same 0 to 2 check as pack, applied after the headers are printed, so an invalid
        // count yields the header output and then the error.
        if (iICostTotalNum < 0)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        else if (iICostTotalNum > 2)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        for (int i = 0; i < this.iICostTotalNum; ++i)
        {
            // A null slot is skipped and gets no label for its index, so the printed indexes can
            // have gaps.
            if (astAstCostInfo[i] == null)
            {
                continue;
            }

            // Prints a bracketed array label carrying index i before the entry's own fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "astAstCostInfo" + "]", i, true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // A negative indent is passed to the entry unchanged; otherwise the entry is printed
            // one level deeper, e.g. indent 2 becomes 3.
            if (indent < 0)
            {
                iRet = astAstCostInfo[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = astAstCostInfo[i].visualize(ref destBuf, indent+1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }

        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer,
        int size,
        ref UInt32 sizeInfo)
    {
        // After the empty and size checks the array is wrapped and handed off. The other overload
        // always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unset.
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(destBuf, ref sizeInfo);

        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,
                                            ref UInt32 sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
};
}
