/*
 * Holds one record of four 32-bit integers and converts it between memory and the TDR binary form.
 * pack and unpack write and read the fields in declaration order at 4 bytes each, so a packed
 * record takes 16 bytes. load reads the same 16 bytes after switching the reader's endian handling
 * off. The byte-array overloads check the array, wrap it in a writer or reader and delegate to the
 * buffer overloads, and visualize prints each field as text.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig {
//
//  pvp.xml Ход────
//  
public class SQMPVPHistoryReward : tsf4g_csharp_interface
{
    /// <summary>
    /// With both versions at 1, any cutVer given to pack, unpack or load becomes 1, and the field
    /// layout does not depend on cutVer.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
     /// <summary>
     /// The field order here is the binary order used by pack, unpack and load.
     /// </summary>
     public Int32 iIMinRank;

     public Int32 iIMaxRank;

     public Int32 iIRewardCash;

     public Int32 iIAddRank;


    /// <summary>
    /// Fields keep their default of 0 until they are unpacked or loaded.
    /// </summary>
    public SQMPVPHistoryReward()
    {
    }//end constructor.

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Proceeds only when the array is non-null, non-empty and at least size bytes long. buffer
        // and usedSize change only on success, when usedSize becomes 16.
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

        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // A failed write returns its code at once, and later fields are not written.
        iRet = destBuf.writeInt32(iIMinRank);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeInt32(iIMaxRank);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeInt32(iIRewardCash);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeInt32(iIAddRank);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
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

        // usedSize is updated even on failure, so it shows how many bytes were consumed.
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
        // Reads in the same order pack writes. A failed read returns at once, and later fields
        // keep their earlier values.
        iRet = srcBuf.readInt32(ref iIMinRank);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iIMaxRank);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iIRewardCash);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iIAddRank);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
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
        // Switches endian handling off on the caller's reader before reading; apart from that, the
        // reads match unpack.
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
        iRet = srcBuf.readInt32(ref iIMinRank);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iIMaxRank);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iIRewardCash);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iIAddRank);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }//end load.

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf vb = new TdrVisualBuf();

        TdrError.ErrorType iRet = visualize(ref vb, indent, separator);

        // buffer receives the rendered text even if a field fails to print.
        buffer = vb.getVisualBuf();

        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Prints one entry per field in declaration order, each with {0:d}, and stops at the first
        // error.
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIMinRank]","{0:d}",iIMinRank);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIMaxRank]","{0:d}",iIMaxRank);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIRewardCash]","{0:d}",iIRewardCash);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIAddRank]","{0:d}",iIAddRank);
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
        // Validates the array and delegates; the inner overload returns
        // TDR_ERR_HAVE_NOT_SET_SIZEINFO whatever the input.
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
        // Neither reads srcBuf nor sets sizeInfo.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
};


}//end of namespace GameConfig
