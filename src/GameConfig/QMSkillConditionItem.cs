/*
 * Serializes one condition entry made of an integer type and a 128-byte zero-terminated string.
 * pack writes the type, then a four-byte length followed by the string bytes and a trailing zero,
 * back-filling the length once the string is written. unpack reads that length and checks it
 * against the remaining input, the array size and the terminator position. load instead reads the
 * type and a fixed 128 bytes with no length prefix, and visualize prints both fields as text.
 */
using tsf4g_tdr_csharp;
namespace GameConfig {
public class QMSkillConditionItem:tsf4g_csharp_interface
{
public int iType;
/// <summary>
/// Fixed 128-byte storage whose text runs up to the first zero byte, so at most 127 characters fit
/// alongside the terminator.
/// </summary>
public byte[] szParam;
public QMSkillConditionItem ()
{
   szParam = new byte[128];

   
}
public static readonly uint BASEVERSION = 1;
public static readonly uint CURRVERSION = 1;
public TdrError.ErrorType construct()
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    return iRet;
}
public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
{
    if ((null == buffer) || (0 == buffer.GetLength (0)) || (size > buffer.GetLength (0)))
    {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
    TdrError.ErrorType iRet = pack (ref destBuf, cutVer);
    
    if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
    {
      buffer = destBuf.getBeginPtr ();
      usedSize = destBuf.getUsedSize ();
    }
    
    return iRet;
}
public TdrError.ErrorType pack (ref TdrWriteBuf destBuf,uint cutVer)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
    if ((cutVer == 0) || (CURRVERSION < cutVer))
    {
      cutVer = CURRVERSION;
    }
    
    if (BASEVERSION > cutVer)
    {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    
    iRet = destBuf.writeInt32 (iType);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    // Remembers where the length field goes and reserves its four bytes, because the length is
    // known only after the string is written.
    int tdr_array_size_pos_attr_szParam;
    tdr_array_size_pos_attr_szParam = destBuf.getUsedSize ();
    iRet = destBuf.reserve (4);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    int tdr_array_size_attr_szParam;
    tdr_array_size_attr_szParam = destBuf.getUsedSize ();
    {
      int iLen;
      iLen = TdrTypeUtil.cstrlen (szParam);
      
      // Leaves room for the terminator: 127 bytes of text is the most accepted, matching unpack's
      // 128-byte upper limit.
      if (iLen >= 128)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }
      
      iRet = destBuf.writeCString (szParam, iLen);
      
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      
      // sync to 1 bytes, 字符串结尾多Pack一个空值
      iRet = destBuf.writeUInt8 (0);
      
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
    }
    
    {
      int tdr_array_size_attr_szParam_value;
      
      // The length counts the string bytes plus the terminator. Example: "abc" gives 3 + 1 = 4,
      // written at the reserved position, so the whole item takes 4 + 4 + 4 = 12 bytes.
      tdr_array_size_attr_szParam_value = destBuf.getUsedSize () - tdr_array_size_attr_szParam;
      
      iRet = destBuf.writeUInt32 ((uint)tdr_array_size_attr_szParam_value, tdr_array_size_pos_attr_szParam);
      
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
    }
    return iRet;
}
public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
    if ((null == buffer) || (0 == buffer.GetLength (0)) || (size > buffer.GetLength (0)))
    {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    
    TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
    TdrError.ErrorType iRet = unpack (ref srcBuf, cutVer);
    // usedSize reflects the bytes consumed even when unpacking fails.
    usedSize = srcBuf.getUsedSize ();
    return iRet;
}
public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf,uint cutVer)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
    if ((cutVer == 0) || (CURRVERSION < cutVer))
    {
      cutVer = CURRVERSION;
    }
    
    if (BASEVERSION > cutVer)
    {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    
    iRet = srcBuf.readInt32 (ref iType);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    uint tdr_array_size_attr_szParam;
    tdr_array_size_attr_szParam = 0;
    
    iRet = srcBuf.readUInt32 (ref tdr_array_size_attr_szParam);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    // The declared length must fit both the unread input and the 128-byte array, and be at least 1
    // so there is room for the terminator.
    if ((int)tdr_array_size_attr_szParam > srcBuf.getLeftSize ())
    {
      return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
    }
    {
      if ((int)tdr_array_size_attr_szParam > szParam.GetLength (0))
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }
      
      if (1 > tdr_array_size_attr_szParam)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
      }
      
      iRet = srcBuf.readCString (ref szParam, (int)tdr_array_size_attr_szParam);
      
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      
      // The last declared byte must be zero and must be the first zero: for length 4, "abc" plus a
      // zero passes, while "a", zero, "c", zero has cstrlen 1, so 1 + 1 = 2 differs from 4 and is
      // rejected.
      if (0 != szParam[tdr_array_size_attr_szParam - 1])
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
      
      int iLen;
      iLen = TdrTypeUtil.cstrlen (szParam) + 1;
      
      if (tdr_array_size_attr_szParam != iLen)
      {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
    }
    return iRet;
}
public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
    if ((null == buffer) || (0 == buffer.GetLength (0)) || (size > buffer.GetLength (0)))
    {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    
    TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
    TdrError.ErrorType iRet = load (ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize ();
    return iRet;
}
public TdrError.ErrorType load (ref TdrReadBuf srcBuf,uint cutVer)
{
    // Calls disableEndian before reading, as the containing record's load does on the same buffer.
    srcBuf.disableEndian ();
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
    if ((cutVer == 0) || (CURRVERSION < cutVer))
    {
      cutVer = CURRVERSION;
    }
    
    if (BASEVERSION > cutVer)
    {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    
    iRet = srcBuf.readInt32 (ref iType);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    {
      // No length prefix here: exactly 128 bytes are read into szParam, so each loaded item takes
      // 4 + 128 bytes of input.
      int tdr_array_occur_attr_szParam;
      tdr_array_occur_attr_szParam = 128;
      iRet = srcBuf.readCString (ref szParam, tdr_array_occur_attr_szParam);
      
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
    }
    return iRet;
}
public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
{
    TdrVisualBuf visualbuf = new TdrVisualBuf ();
    TdrError.ErrorType iRet = visualize (ref visualbuf, indent, separator);
    buffer = visualbuf.getVisualBuf ();
    return iRet;
}
/// <summary>
/// Prints iType as a decimal and hands the whole 128-byte szParam array to printString.
/// </summary>
public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf,int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = TdrBufUtil.printString (ref destBuf, indent, separator, "[szParam]", szParam);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    return iRet;
}
/// <summary>
/// Compares the array length with size and then defers to the overload below; a null buffer throws
/// NullReferenceException at GetLength.
/// </summary>
public TdrError.ErrorType getSizeInfo (byte[] buffer,int size,ref uint sizeInfo)
{
    if ((0 == buffer.GetLength (0)) || (size > buffer.GetLength (0)))
    {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    
    TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
    TdrError.ErrorType iRet = getSizeInfo (srcBuf, ref sizeInfo);
    return iRet;
}
/// <summary>
/// No size field is defined for this entry, so every call returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and
/// sizeInfo is left unchanged.
/// </summary>
public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf,ref uint sizeInfo)
{
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
}
}
