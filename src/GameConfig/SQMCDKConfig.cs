/*
 * Holds one record of five 32-bit integers and two fixed 54-byte C-string buffers, and converts it
 * between memory and the TDR binary form. pack writes the integers in declaration order, then each
 * string as a 4-byte length prefix followed by its bytes and a terminating zero. unpack reads that
 * same layout back and rejects any prefix that disagrees with where the terminator sits. load
 * reads a different, fixed-width layout in which each string takes exactly 54 bytes with no
 * prefix. Each byte-array overload wraps the caller's array in a reader or writer and delegates to
 * the buffer overload, and visualize renders the fields as text.
 */
using System;
using System.Runtime.InteropServices;
using tsf4g_tdr_csharp;

namespace GameConfig {
//
//  sqmcdk.xml  CDK约定传奇的箱子掉落
//  
public class SQMCDKConfig : tsf4g_csharp_interface
{
    /// <summary>
    /// Both versions are 1, so the normalization in pack, unpack and load turns any cutVer into 1:
    /// 0 becomes 1, and 7 becomes 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
     /// <summary>
     /// The five Int32 fields below are written and read in exactly this order by pack, unpack and
     /// load, so reordering them changes the binary layout.
     /// </summary>
     public Int32 iIChestID;

     public Int32 iIBatchID;

     public Int32 iIBatchLimits;

     public Int32 iICDKLimits;

     public Int32 iILimits;

    //    
    //  起始时间
    //
     public byte[] szSzStartTime;

    //    
    //  结束时间
    //
     public byte[] szSzEndTime;

    public SQMCDKConfig()
    {
        // Each string buffer is 54 bytes. pack allows at most 53 characters so the terminator
        // still fits, and unpack and load read into these arrays, so their length sets the largest
        // string accepted.
        szSzStartTime = new byte[54];
        szSzEndTime = new byte[54];
    }//end constructor.

    /// <summary>
    /// Returns success without touching any field; the string buffers come from the constructor.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Rejects a null or empty array, or a size larger than the array, before anything is
        // written. buffer and usedSize are replaced only when packing succeeds, with the writer's
        // start array and the byte count written; on failure both keep their earlier values.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {		
          return TdrError.ErrorType. TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf hsb = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref hsb, cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = hsb.getBeginPtr();
            usedSize = hsb.getUsedSize();
        }

        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 or above CURRVERSION means the current version, and the BASEVERSION check
        // then runs on the adjusted value.
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // The integers come first, then the two strings. Each write returns its error code at
        // once, and later fields are not written.
        iRet = destBuf.writeInt32(iIChestID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeInt32(iIBatchID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeInt32(iIBatchLimits);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeInt32(iICDKLimits);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeInt32(iILimits);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        {
            //
            //  起始时间
            //
             int szSzStartTimeStartPos = destBuf.getUsedSize();
            // Reserves 4 bytes for the length prefix at szSzStartTimeStartPos. The real count is
            // known only after the string and its terminator are written, and it is patched into
            // this slot afterwards.
            iRet = destBuf.reserve((uint)Marshal.SizeOf((UInt32)0));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
             int szSzStartTimeCountPos = destBuf.getUsedSize();

            int szSzStartTimeCStrLen = TdrTypeUtil.cstrlen(szSzStartTime);
            // A C length of 54 or more leaves no room for the terminator inside the 54-byte field,
            // so the string may hold at most 53 bytes.
            if (szSzStartTimeCStrLen >= 54)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szSzStartTime,szSzStartTimeCStrLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The terminator is written separately because writeCString is given only the cstrlen
            // bytes.
            iRet = destBuf.writeUInt8((byte)0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
             // The count covers the string plus its terminator. A 10-byte string gives 11, which
             // is written over the reserved slot, and the record grows by 4 + 11 = 15 bytes.
             int  szSzStartTimeCount = destBuf.getUsedSize() - szSzStartTimeCountPos;
            iRet = destBuf.writeUInt32((uint)szSzStartTimeCount,szSzStartTimeStartPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        {
            //
            //  结束时间
            //
             int szSzEndTimeStartPos = destBuf.getUsedSize();
            // Uses the same prefix-then-patch layout as the start time and is placed directly
            // after it.
            iRet = destBuf.reserve((uint)Marshal.SizeOf((UInt32)0));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
             int szSzEndTimeCountPos = destBuf.getUsedSize();

            int szSzEndTimeCStrLen = TdrTypeUtil.cstrlen(szSzEndTime);
            if (szSzEndTimeCStrLen >= 54)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szSzEndTime,szSzEndTimeCStrLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8((byte)0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
             int  szSzEndTimeCount = destBuf.getUsedSize() - szSzEndTimeCountPos;
            iRet = destBuf.writeUInt32((uint)szSzEndTimeCount,szSzEndTimeStartPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        return iRet;

    }//end pack.

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {		
          return TdrError.ErrorType. TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref hsb, cutVer);

        // usedSize is set even when unpacking fails, so it reports how far the reader got.
        usedSize = hsb.getUsedSize();
        return iRet;

    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // Reads the integers in the order pack wrote them, and returns at the first read that
        // fails.
        iRet = srcBuf.readInt32(ref iIChestID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iIBatchID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iIBatchLimits);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iICDKLimits);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iILimits);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        {
            //
            //  起始时间
            //
            UInt32 szSzStartTimeCountPos = 0 ;
            // Reads the length prefix that pack patched in and checks it before touching the
            // array. It must fit in the unread bytes, must not exceed the 54-byte array, and must
            // be at least 1 so there is room for a terminator.
            iRet = srcBuf.readUInt32(ref szSzStartTimeCountPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if ((int)szSzStartTimeCountPos > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)szSzStartTimeCountPos > szSzStartTime.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1 > szSzStartTimeCountPos)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref szSzStartTime,(int)szSzStartTimeCountPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The last byte covered by the prefix must be the terminator.
            if (szSzStartTime[(int)szSzStartTimeCountPos-1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int szSzStartTimeCstrLen = TdrTypeUtil.cstrlen(szSzStartTime) + 1;

            // cstrlen + 1 must equal the prefix, so no zero may appear earlier. A prefix of 6 over
            // "hello" plus a zero passes. A prefix of 6 over "hi" plus four zeros gives 2 + 1 = 3
            // and fails with TDR_ERR_STR_LEN_CONFLICT.
            if (szSzStartTimeCountPos != szSzStartTimeCstrLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        }
        {
            //
            //  结束时间
            //
            UInt32 szSzEndTimeCountPos = 0 ;
            // Applies the same checks as the start time to the end-time prefix that follows it.
            iRet = srcBuf.readUInt32(ref szSzEndTimeCountPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if ((int)szSzEndTimeCountPos > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)szSzEndTimeCountPos > szSzEndTime.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1 > szSzEndTimeCountPos)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref szSzEndTime,(int)szSzEndTimeCountPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (szSzEndTime[(int)szSzEndTimeCountPos-1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int szSzEndTimeCstrLen = TdrTypeUtil.cstrlen(szSzEndTime) + 1;

            if (szSzEndTimeCountPos != szSzEndTimeCstrLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        }
        return iRet;

    }//end unpack.

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {		
          return TdrError.ErrorType. TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref hsb, cutVer);

        usedSize = hsb.getUsedSize();
        return iRet;

    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Switches endian handling off on the reader the caller passed by ref, before any field is
        // read.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = srcBuf.readInt32(ref iIChestID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iIBatchID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iIBatchLimits);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iICDKLimits);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iILimits);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        {
            //
            //  起始时间
            //
            int szSzStartTimeCountPos = 54 ;
            // Each string takes exactly 54 bytes, with no length prefix and no terminator check. A
            // loaded record is therefore 5 × 4 + 2 × 54 = 128 bytes, while a packed one varies
            // with the string lengths.
            iRet = srcBuf.readCString(ref szSzStartTime,(int)szSzStartTimeCountPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        {
            //
            //  结束时间
            //
            int szSzEndTimeCountPos = 54 ;
            iRet = srcBuf.readCString(ref szSzEndTime,(int)szSzEndTimeCountPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        return iRet;
    }//end load.

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf vb = new TdrVisualBuf();

        TdrError.ErrorType iRet = visualize(ref vb, indent, separator);

        // buffer receives the text built so far even when a field fails to print.
        buffer = vb.getVisualBuf();

        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Prints the fields in declaration order, integers with the {0:d} format and strings
        // through printString, and stops at the first error.
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIChestID]","{0:d}",iIChestID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIBatchID]","{0:d}",iIBatchID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIBatchLimits]","{0:d}",iIBatchLimits);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iICDKLimits]","{0:d}",iICDKLimits);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iILimits]","{0:d}",iILimits);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szSzStartTime]",szSzStartTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szSzEndTime]",szSzEndTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }//end visualize.

    //////////////////////////////////////////////////////////////////////////
    //          获取资源大小
    //////////////////////////////////////////////////////////////////////////
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        // Checks only the array's length against size, then wraps the array in a reader and
        // delegates.
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {		
          return TdrError.ErrorType. TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

        TdrReadBuf hsb = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = getSizeInfo(hsb,ref sizeInfo);

        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
    {
        // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo, so
        // callers never get a size from this record.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
};


}//end of namespace GameConfig
