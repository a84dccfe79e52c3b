/*
 * Holds a two-field configuration row, iLevel and iNum, and converts it to and from the TDR binary
 * format and an indented text dump. pack and unpack write and read the two fields as four-byte
 * integers in that order, so a packed record is 8 bytes. load reads the same order with endian
 * swapping turned off. The byte-array overloads check the buffer and hand off to the buffer
 * overloads, which return at the first error.
 */
using tsf4g_tdr_csharp;


namespace GameConfig
{
public class SQMAnabasisMoneyConfig : tsf4g_csharp_interface
{
  public int	iLevel;
  public int	iNum;

  /// <summary>
  /// There are no arrays or nested objects, so nothing needs allocating.
  /// </summary>
  public SQMAnabasisMoneyConfig()
  {
  }
  /// <summary>
  /// Both versions are 1, so every cutVer is clamped to 1 and the too-small branch is not reached.
  /// </summary>
  public static readonly uint BASEVERSION = 1;
  public static readonly uint CURRVERSION = 1;
  
  public tsf4g_tdr_csharp.TdrError.ErrorType construct()
  {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    return iRet;
  }
  
  public TdrError.ErrorType pack(
      ref byte[]	 buffer, 
     int	 size, 
      ref int	 usedSize, 
      uint	 cutVer)
  {
    if (buffer == null 
        || buffer.GetLength(0) == 0 
        || size > buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
    if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
    {
        // The buffer reference and usedSize are updated only when packing succeeds.
        buffer = destBuf.getBeginPtr();
       usedSize = destBuf.getUsedSize();
    }

    return iRet;
  }
  
  public TdrError.ErrorType pack(
        ref TdrWriteBuf destBuf, uint cutVer)
  {
    TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(0 == cutVer || CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }
    if(BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

    // iLevel comes before iNum; unpack and load depend on that order.
    iRet = destBuf.writeInt32( iLevel);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;;
    }

    iRet = destBuf.writeInt32( iNum);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;;
    }

    return iRet;
  }

  public TdrError.ErrorType unpack(
      ref byte[]	 buffer, 
      int	 size, 
      ref int     usedSize, 
      uint            cutVer)
  {
    if (buffer == null 
        || buffer.GetLength(0) == 0 
        || size > buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
    // usedSize is reported even when unpack fails.
    usedSize = srcBuf.getUsedSize();

    return iRet;
  }

  public TdrError.ErrorType unpack(
          ref TdrReadBuf srcBuf, uint cutVer)
  {
    TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

    if(0 == cutVer || CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }
    if(BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

    // If the read of iNum fails, the new iLevel value has already been stored.
    iRet = srcBuf.readInt32( ref iLevel);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;
    }

    iRet = srcBuf.readInt32( ref iNum);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;
    }

    return iRet;
}

  public TdrError.ErrorType load(
      ref byte[]	 buffer, 
      int	 size, 
        ref int	 usedSize, 
      uint	 cutVer)
  {
    if (buffer == null
      || buffer.GetLength(0) == 0
      || size > buffer.GetLength(0))
    {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return iRet;
  }

  public TdrError.ErrorType load(
        ref TdrReadBuf srcBuf, uint cutVer)
  {
    //Disable TdrReadBuf endianSwap
    srcBuf.disableEndian();
    TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;
    if(0 == cutVer || CURRVERSION < cutVer)
    {
      cutVer = CURRVERSION;
    }
    if(BASEVERSION > cutVer)
    {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

    iRet = srcBuf.readInt32( ref iLevel);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }

    iRet = srcBuf.readInt32( ref iNum);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }

    return iRet;
    }

  public TdrError.ErrorType visualize(
    ref string                      buffer,
    int                           indent,
    char                         separator)
  {
    // The text is returned even when formatting failed partway through.
    TdrVisualBuf destBuf = new TdrVisualBuf();
    TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf();
    return iRet;
  }

    public TdrError.ErrorType visualize(
    ref TdrVisualBuf             destBuf,
    int                           indent,
    char                         separator)
  {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                separator, "[iLevel]", "{0:d}", iLevel);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                separator, "[iNum]", "{0:d}", iNum);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }


    return iRet;
}
  /// <summary>
  /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO whenever the bounds pass, because the overload below
  /// always does; sizeInfo is left unchanged.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
  {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
    if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
    iRet = getSizeInfo(srcBuf,ref sizeInfo);

    return iRet;

  }

  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
  {
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
  }

    }
}
