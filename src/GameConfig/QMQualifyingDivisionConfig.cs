/*
 * Holds one qualifying-division record and converts it to and from the TDR byte format. The record
 * is a score, up to five QMRewardItem entries, a 128-byte icon string, a name id and a colour
 * type. Each byte-array overload of pack, unpack and load checks the buffer, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and hands off to the buffer overload. visualize renders the same
 * fields as text. Every path walks the fields in the same order: score, item count, items, icon,
 * name id, colour type. A change to one method must be mirrored in the others, and nested
 * QMRewardItem calls receive the same cutVer.
 */
namespace GameConfig
{
using System;
using tsf4g_tdr_csharp;

public class QMQualifyingDivisionConfig : tsf4g_csharp_interface
{
    /// <summary>
    /// Creates all five QMRewardItem slots and the 128-byte icon buffer up front. pack, unpack and
    /// load index astItemList directly, and unpack and load read into szIcon in place, so these
    /// calls rely on those sizes.
    /// </summary>
    public QMQualifyingDivisionConfig()
    {
        astItemList = new QMRewardItem [5]  ;
        for (int i = 0;i < 5; i++)
        {
        astItemList[i] = new QMRewardItem();
        }
        szIcon = new byte [128]  ;
    }
    /// <summary>
    /// Both versions are 1. pack, unpack and load replace a cutVer of 0 or above CURRVERSION with
    /// CURRVERSION, and reject anything below BASEVERSION with TDR_ERR_CUTVER_TOO_SMALL.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;


    
    
    /// VERSION 1
    public Int32 iScore;
    /// <summary>
    /// Number of astItemList entries in use. pack, unpack and visualize accept only 0 to 5, the
    /// array length; load reads this value but then reads all five slots anyway.
    /// </summary>
    public Int32 iItemTotal;
    public QMRewardItem [] astItemList;
    /// <summary>
    /// Zero-terminated bytes in a 128-byte buffer, so at most 127 bytes before the terminator can
    /// be packed.
    /// </summary>
    public byte []  szIcon;
    public Int32 iDivisionNameId;
    public Int32 iColorType;
    

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        return iRet;
    }
    
    /// <summary>
    /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty buffer, or when size exceeds
    /// its length. buffer and usedSize are assigned only on success, so after a failure usedSize
    /// keeps the caller's value.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr(); /*contain sizeInfo*/
            usedSize = destBuf.getUsedSize();
        }
        
        return iRet;
    }
    
    /// <summary>
    /// Writes, in order: iScore, iItemTotal, that many QMRewardItem records, a 4-byte icon length,
    /// the icon bytes, a zero byte, iDivisionNameId and iColorType. It returns at the first failing
    /// write, leaving the bytes already written in destBuf.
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
        
        
        iRet = destBuf.writeInt32(iScore);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = destBuf.writeInt32(iItemTotal);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        // The 0 to 5 bound is checked only after iItemTotal has been written, so an out-of-range
        // count fails with its bytes already in destBuf.
        if (0 > iItemTotal)
        {
            return	TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;             /*负数下标错误*/
        }
        
        if (5 < iItemTotal)
        {
            return	TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;         /*下标超过定义的最大个数*/
        }
        
        for (int i = 0; i < iItemTotal; i++)
        {
            iRet = astItemList[i].pack(ref destBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        
        // Records where the 4-byte icon length goes and reserves room for it. The length is known
        // only after the string is written, and is filled in at this position later.
        int iRefPacks3 = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        int iBegin = destBuf.getUsedSize();
        // cstrlen counts the bytes before the first zero. A count of 128 or more leaves no room
        // for the terminator within the field, so it is rejected.
        int iStrLen4 = TdrTypeUtil.cstrlen(szIcon);
        if (iStrLen4 >= 128)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        
        /*use strlen(pvar->szIcon)+1 as the max buffer size*/
        iRet = destBuf.writeCString(szIcon, iStrLen4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        // The terminator is written explicitly so the packed length is strlen + 1; unpack checks
        // that the last byte is zero.
        iRet = destBuf.writeUInt8((byte)0); 
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        // Backfills the reserved slot with the bytes written since iBegin. Example: for szIcon
        // holding "abc", 3 characters plus the zero give 4, so the field takes 4 + 4 = 8 bytes.
        int iCurBuffUsed = destBuf.getUsedSize() - iBegin;
        iRet = destBuf.writeUInt32((UInt32)iCurBuffUsed, iRefPacks3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = destBuf.writeInt32(iDivisionNameId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = destBuf.writeInt32(iColorType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        return iRet;
    }
    
    /// <summary>
    /// usedSize is assigned even when unpacking fails, reporting how far srcBuf got.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet =  unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }
    
    /// <summary>
    /// Reads the layout pack writes. Fields read before an error keep their new values and later
    /// ones keep their old values; iItemTotal is already stored when its bound is checked.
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
        
        
        iRet = srcBuf.readInt32(ref iScore);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = srcBuf.readInt32(ref iItemTotal);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        if (0 > iItemTotal)
        {
            return	TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;       /*负数下标*/
        }
        
        if (5 < iItemTotal)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;   /*下标大于引用的计数*/
        }
        
        for (int i = 0; i < iItemTotal; i++)
        {
            iRet = astItemList[i].unpack(ref srcBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        
        // The icon length prefix must fit in the bytes left in srcBuf and in szIcon's 128 bytes,
        // and be at least 1 (the terminator), before anything is copied.
        uint iCurBuffUsed = 0;
        iRet = srcBuf.readUInt32(ref iCurBuffUsed);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        if ((int)iCurBuffUsed > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;          /*主机没这么多内容可以读*/
        }
        
        if ((int)iCurBuffUsed > szIcon.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        
        if (1 > iCurBuffUsed)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;  /* at least a '/0' read from cutver */
        }
        
        iRet = srcBuf.readCString(ref szIcon, (int)iCurBuffUsed);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        // Two consistency checks: the last byte read must be zero, and the first zero must be that
        // last byte. Example: length 4 with bytes a b c 0 passes (cstrlen 3 + 1 = 4); a 0 c 0
        // fails, since 1 + 1 = 2.
        if (szIcon[(int)iCurBuffUsed - 1] != 0) /*there is no buff to contain the last '\0' and readString will make such error return.*/
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        
        int iUsed6 = (int)(TdrTypeUtil.cstrlen(szIcon) + 1);
        if (iCurBuffUsed != iUsed6)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        

        iRet = srcBuf.readInt32(ref iDivisionNameId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = srcBuf.readInt32(ref iColorType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        return iRet;
    }
    
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }
    
    /// <summary>
    /// Unlike unpack, this calls disableEndian on the caller's srcBuf first and does not undo it.
    /// It reads all five item slots, reads szIcon as a fixed 128-byte block with no length prefix,
    /// and makes no range check on iItemTotal, so it does not read the layout pack writes.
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
        
        
        iRet = srcBuf.readInt32(ref iScore);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = srcBuf.readInt32(ref iItemTotal);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        for (int i = 0; i < 5; i++)
        {
            iRet = astItemList[i].load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        
        int iCurBuffUsed = 128;
        iRet = srcBuf.readCString(ref szIcon, iCurBuffUsed);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        

        iRet = srcBuf.readInt32(ref iDivisionNameId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = srcBuf.readInt32(ref iColorType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        return iRet;
    }
    
    /// <summary>
    /// Formats into a fresh TdrVisualBuf and assigns its text to buffer even when formatting stops
    /// on an error.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
    
    /// <summary>
    /// Prints each field with its bracketed name. iItemTotal is printed before its 0 to 5 check, so
    /// an out-of-range count gives partial text plus an error. Null slots are skipped. Nested items
    /// get indent + 1 unless indent is negative, in which case they keep the negative value.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        /** struct TDR_QMQualifyingDivisionConfig***/
        /** Version = [Base Version]**/
        
        /** 元素[iScore]属性定义***/

        
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iScore]", "{0:d}",iScore);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        

        /** 元素[iItemTotal]属性定义***/

        
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemTotal]", "{0:d}",iItemTotal);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        /**check whether refer-array 'astItemList' depending-variable iItemTotal value error ***/

        if (0 > iItemTotal)
        {
            return	TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;           /*负数下标错误*/
        }
        
        if (5 < iItemTotal)
        {
            return	TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;         /*下标超过定义的最大个数*/
        }
        
        for(int i = 0; i < iItemTotal; i++)
        {
            if(astItemList[i] == null)
            {
                continue;   
            }
            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[astItemList]", i, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
             /** array astItemList [iItemTotal]-> type[QMRewardItem]***/
            if (0 > indent) /** no indent **/
            {
                iRet = astItemList[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = astItemList[i].visualize(ref destBuf, indent + 1, separator);
            }
            
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        

        /** 元素[szIcon]属性定义***/

        
        
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", szIcon); 
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        

        /** 元素[iDivisionNameId]属性定义***/

        
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDivisionNameId]", "{0:d}",iDivisionNameId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iColorType]", "{0:d}",iColorType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        return iRet;
    }
    
    /// <summary>
    /// The record defines no size field, so past the buffer check this always returns
    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is never assigned.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    
    public TdrError.ErrorType getSizeInfo(TdrReadBuf  srcBuf, ref uint sizeInfo)
    {

        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    
};
}
