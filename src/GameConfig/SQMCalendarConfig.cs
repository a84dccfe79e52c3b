/*
 * Holds one calendar entry: an id, a zero-terminated start-time string, up to four sub-calendar
 * entries and two trailing integers. It converts the entry to and from the TDR binary layout. pack
 * and unpack use a compact form, in which the string is preceded by a 4-byte length that pack
 * reserves and back-fills, and only the first iITrigNum sub-entries are written or read. load
 * reads a fixed-width form instead, taking all 64 string bytes and all four sub-entries with no
 * count checks. Each byte[] overload wraps the array in a TDR buffer and forwards to the buffer
 * overload, and every step returns on the first non-success code, so a failed read can leave
 * fields partly overwritten.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
public class SQMCalendarConfig : tsf4g_csharp_interface
{
    public  int iICalendarId;
    /// <summary>
    /// Zero-terminated byte string with a fixed 64-byte capacity; pack accepts at most 63
    /// characters so the terminator always fits, and unpack rejects a length prefix above 64.
    /// </summary>
    public  byte[] szSzStartTime = new byte[64];
    public  int iITrigNum;
    /// <summary>
    /// Always four slots; iITrigNum decides how many of them pack, unpack and visualize touch,
    /// while load fills all four.
    /// </summary>
    public  SQMSubCalendarConfig[] astStSubCalendar = new SQMSubCalendarConfig[4];
    public  int iITrigType;
    public  int iIBinaryTrigParam;

    /// <summary>
    /// Fills every slot up front so pack, unpack, load and visualize can call into the entries by
    /// index without creating them first.
    /// </summary>
    public SQMCalendarConfig()
    {
        for (int i = 0; i < 4; i++ )
        {
            astStSubCalendar[i] = new SQMSubCalendarConfig();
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
    /// Wraps the caller's array and rejects a size larger than the array before any write; on
    /// success buffer is replaced with the writer's start pointer and usedSize with the bytes
    /// written, and on failure both are left as they were.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf hostBuff = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref hostBuff, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = hostBuff.getBeginPtr();
            usedSize = hostBuff.getUsedSize();
        }
        return iRet;
    }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION; with both constants at 1,
        // every input ends up as 1, and that value is passed on to each sub-entry.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        iRet = destBuf.writeInt32(iICalendarId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // Remembers where the 4-byte length prefix goes and reserves it, then measures the string
        // bytes written after it so the prefix can be filled in once their count is known.
        int iBeginOffOfStrut = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        int iBeginOff = destBuf.getUsedSize();
        int iStrLenOfSzStartTime = TdrTypeUtil.cstrlen(szSzStartTime);
        // A string with 64 non-zero bytes leaves no room for the terminator and is refused.
        if (64 <= iStrLenOfSzStartTime)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szSzStartTime, iStrLenOfSzStartTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The terminator is written explicitly, so the prefix counts it: for a five-character
        // start time written as five bytes plus this zero, iCount is 6.
        iRet = destBuf.writeUInt8((byte)0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        int iCount = destBuf.getUsedSize() - iBeginOff;
        // Back-fills the reserved slot at its remembered offset with the measured length.
        iRet = destBuf.writeUInt32((uint)iCount, iBeginOffOfStrut);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The count is written first and range-checked afterwards; only values from 0 to 4 let
        // packing continue, matching the four array slots.
        iRet = destBuf.writeInt32(iITrigNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if (0 > iITrigNum)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (4 < iITrigNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        // Only the first iITrigNum entries are written, and unpack reads back exactly that many,
        // so the two must agree on the count written just above.
        for (int i=0; i<iITrigNum; i++)
        {
            iRet = astStSubCalendar[i].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        iRet = destBuf.writeInt32(iITrigType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeInt32(iIBinaryTrigParam);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }


    /// <summary>
    /// Unlike the pack wrapper, this sets usedSize even when unpacking fails, reporting how far
    /// reading got.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostBuff = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref hostBuff, cutVer);
        usedSize = hostBuff.getUsedSize();
        return iRet;
    }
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


        iRet = srcBuf.readInt32(ref iICalendarId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        uint iCountOfStrut = 0;
        iRet = srcBuf.readUInt32(ref iCountOfStrut);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The prefix must fit in the remaining input, must fit the 64-byte field, and must be at
        // least 1, because it always includes the terminator.
        if (iCountOfStrut > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if (iCountOfStrut > szSzStartTime.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if (1 > iCountOfStrut)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szSzStartTime, (int)iCountOfStrut);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The last counted byte must be zero, and it must also be the first zero. For a prefix of
        // 6, the bytes must be five non-zero characters followed by a zero; a zero earlier in the
        // string makes cstrlen+1 smaller than 6, and the read fails.
        if (0 != szSzStartTime[iCountOfStrut-1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
       int iStrLenOfSzStartTime = TdrTypeUtil.cstrlen(szSzStartTime) + 1;
        if (iCountOfStrut != iStrLenOfSzStartTime)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        iRet = srcBuf.readInt32(ref iITrigNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // Same 0 to 4 bound as pack; it keeps the loop index within astStSubCalendar.
        if (0 > iITrigNum)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (4 < iITrigNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for (int i=0; i<iITrigNum; i++)
        {
            iRet = astStSubCalendar[i].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        iRet = srcBuf.readInt32(ref iITrigType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iIBinaryTrigParam);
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
        TdrReadBuf hostBuff = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref hostBuff, cutVer);
        usedSize = hostBuff.getUsedSize();
        return iRet;
    }
    /// <summary>
    /// Reads the fixed-width layout. disableEndian is called on the reader first, and the string is
    /// taken as exactly 64 bytes with no prefix. All four sub-entries are read through their own
    /// load whatever iITrigNum says, and iITrigNum is not range-checked here.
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


        iRet = srcBuf.readInt32(ref iICalendarId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        int iCountOfStrut64 = 64;
        iRet = srcBuf.readCString(ref szSzStartTime, iCountOfStrut64);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iITrigNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        for (int i=0; i<4; i++)
        {
            iRet = astStSubCalendar[i].load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        iRet = srcBuf.readInt32(ref iITrigType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iIBinaryTrigParam);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }


    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf hostBuff = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref hostBuff, indent, separator);
        buffer = hostBuff.getVisualBuf();
        return iRet;
    }
    /// <summary>
    /// Prints each field through TdrBufUtil in the same order as pack; sub-entries are printed only
    /// up to iITrigNum, with the same 0 to 4 check, and null slots are skipped.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICalendarId]", "{0:d}", iICalendarId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSzStartTime]", szSzStartTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iITrigNum]", "{0:d}", iITrigNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if (0 > iITrigNum)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (4 < iITrigNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for (int i=0; i<iITrigNum; i++)
        {
            if(null == astStSubCalendar[i])
            {
               continue; 
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStSubCalendar]", i, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A negative indent is passed down unchanged; otherwise nested entries get one more
            // level of indent.
            if (0 > indent)
            {
                iRet = astStSubCalendar[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = astStSubCalendar[i].visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iITrigType]", "{0:d}", iITrigType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIBinaryTrigParam]", "{0:d}", iIBinaryTrigParam);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }


    /// <summary>
    /// Checks the array bounds and forwards to the buffer overload, which returns
    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO in every case and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostBuff = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(hostBuff, ref sizeInfo);
        return iRet;
    }
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
