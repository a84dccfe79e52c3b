/*
 * Holds one daily-task reward record of three integers, serializes it to and from a flat binary
 * buffer field by field in declaration order, and prints it as text. The byte-array methods
 * validate the array, wrap it in a TDR reader or writer and delegate to the overloads that take
 * that wrapper, which return the first error code they meet. The write side and both read sides
 * (unpack and load) must keep the same three-field order.
 */
namespace GameConfig
{
 using tsf4g_tdr_csharp;
public class SQMDailyTaskRewardConfig : tsf4g_csharp_interface
{
    /// <summary>
    /// The declaration order iIScore, iIChestBoxId, iIDoubleVIP is the wire order in pack, unpack
    /// and load and the print order in visualize.
    /// </summary>
    public int iIScore;        /* 每日任务积分 */
    public int iIChestBoxId;        /* 获得宝箱id */
    public int iIDoubleVIP;        /* 双倍VIP等级 */

    public SQMDailyTaskRewardConfig()
    {
        this.iIScore = 0;
        this.iIChestBoxId = 0;
        this.iIDoubleVIP = 0;
    }

    /// <summary>
    /// With both constants at 1, a cutVer of 0 or 2 is normalized to 1 before use and the
    /// lower-bound check passes. Only a cutVer still below BASEVERSION after that step would be
    /// refused.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;


    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;
        return  _error_code;
    }

    /// <summary>
    /// A null or empty array, or a size larger than the array, is refused before any writing.
    /// buffer and usedSize change only when all three fields were written.
    /// </summary>
    public TdrError.ErrorType pack(ref  byte[] buffer, int size, ref  int usedSize, uint cutVer)  
    {
        if ((buffer == null) || (buffer.GetLength(0)==0) || (size > buffer.GetLength(0)))
        {
           return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType _error_code = pack(ref destBuf, cutVer);

        if (_error_code  != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return _error_code;
        }
        else
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
      return _error_code;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)  
    {
        TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 ||  CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // Each write is checked before the next, so an error on iIChestBoxId returns that error
        // with iIScore already in the buffer.
        _error_code = destBuf.writeInt32(iIScore);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        } 

        _error_code = destBuf.writeInt32(iIChestBoxId);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        } 

        _error_code = destBuf.writeInt32(iIDoubleVIP);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        } 

	  return _error_code;
    }
 
    /// <summary>
    /// usedSize is taken from the reader after the call, whether or not decoding succeeded.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
    {
        if ((buffer == null) || (buffer.GetLength(0)==0) || (size > buffer.GetLength(0)))
        {
           return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType _error_code = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
      return _error_code;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
    {
       TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 ||  CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // Reads in the same order pack writes. A failed read returns at once, and fields not yet
        // reached keep their previous values.
        _error_code = srcBuf.readInt32(ref iIScore);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iIChestBoxId);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iIDoubleVIP);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

	  return _error_code;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
    {
        if ((buffer == null) || (buffer.GetLength(0)==0) || (size > buffer.GetLength(0)))
        {
           return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType _error_code = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return _error_code;
    }

    /// <summary>
    /// Performs the same reads as unpack, preceded by a disableEndian call on the caller's reader.
    /// That call runs before the version check, so it has already been made even when cutVer is
    /// refused.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
       TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 ||  CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        _error_code = srcBuf.readInt32(ref iIScore);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iIChestBoxId);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iIDoubleVIP);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

	  return _error_code;
    }

    /// <summary>
    /// The text is copied out of the visual buffer even on error, giving the fields printed so far.
    /// </summary>
    public TdrError.ErrorType visualize(ref  string buffer, int indent, char separator)  
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType _error_code = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return _error_code;
    }

 
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
    {
        TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;
        // Each field is written as its bracketed name plus a decimal value, and output stops at
        // the first failing field.
        _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIScore]", "{0:d}", iIScore); 
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        {
           return _error_code;
        }



        _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIChestBoxId]", "{0:d}", iIChestBoxId); 
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        {
           return _error_code;
        }



        _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDoubleVIP]", "{0:d}", iIDoubleVIP); 
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        {
           return _error_code;
        }



     return _error_code;
    }

    /// <summary>
    /// There is no null test here, only checks for emptiness and size. The delegated overload
    /// always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if ((buffer.GetLength(0)==0) || (size > buffer.GetLength(0)))
        {
           return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType _error_code = getSizeInfo(srcBuf, ref sizeInfo);
        return _error_code;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
// class SQMDailyTaskRewardConfig


}//namespace GameConfig
