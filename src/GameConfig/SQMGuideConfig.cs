/*
 * Holds one guide configuration row of five integer fields, iIGuideGrpId through iIItemId, and
 * moves it between object form and a packed binary buffer or readable text. Byte-array overloads
 * check their array, wrap it in a TDR reader or writer and pass it to the matching overload. That
 * overload handles each field in declaration order and returns the first non-success code it gets.
 * Because the binary form has no field tags, pack and the two readers (unpack and load) stay
 * compatible only while they visit the fields in the same order.
 */
namespace GameConfig
{
 using tsf4g_tdr_csharp;
public class SQMGuideConfig : tsf4g_csharp_interface
{
    /// <summary>
    /// The wire and print order is iIGuideGrpId, iIGuideId, iIItemType, iIItemNum, iIItemId. A new
    /// field has to be inserted at the same position in pack, unpack, load and visualize.
    /// </summary>
    public int iIGuideGrpId;        /* [Ref: GameConfig/GameDef.cs|SGGuideGrpId|] 引导 */
    public int iIGuideId;        /* [Ref: GameConfig/GameDef.cs|SGGuideId|] 引导id */
    public int iIItemType;        /* 物品类型 */
    public int iIItemNum;        /* 物品数量 */
    public int iIItemId;        /* 物品id */

    /// <summary>
    /// All five fields start at 0 until unpack or load overwrites them.
    /// </summary>
    public SQMGuideConfig()
    {
        this.iIGuideGrpId = 0;
        this.iIGuideId = 0;
        this.iIItemType = 0;
        this.iIItemNum = 0;
        this.iIItemId = 0;
    }

    /// <summary>
    /// In pack, unpack and load, a cutVer of 0 or anything above CURRVERSION becomes CURRVERSION,
    /// and anything then below BASEVERSION is rejected with TDR_ERR_CUTVER_TOO_SMALL. With both
    /// constants at 1, the version actually used is always 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;


    /// <summary>
    /// Always succeeds without touching any field.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType _error_code = TdrError.ErrorType.TDR_NO_ERROR;
        return  _error_code;
    }

    /// <summary>
    /// The guard rejects a null array, an empty one, or a size past its end. On any write failure
    /// the method returns before updating buffer or usedSize.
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
        // The five writes happen in a fixed order and each is checked. The first failing write's
        // code is returned, and anything written before it remains in destBuf.
        _error_code = destBuf.writeInt32(iIGuideGrpId);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        } 

        _error_code = destBuf.writeInt32(iIGuideId);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        } 

        _error_code = destBuf.writeInt32(iIItemType);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        } 

        _error_code = destBuf.writeInt32(iIItemNum);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        } 

        _error_code = destBuf.writeInt32(iIItemId);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        } 

	  return _error_code;
    }
 
    /// <summary>
    /// usedSize is filled from the reader after decoding, on success and failure alike.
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
        // Reads mirror pack's write order; an early failure leaves later fields with their prior
        // values.
        _error_code = srcBuf.readInt32(ref iIGuideGrpId);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iIGuideId);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iIItemType);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iIItemNum);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iIItemId);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

	  return _error_code;
    }

    /// <summary>
    /// Uses the same checks and usedSize reporting as the unpack wrapper; only the delegated call
    /// differs.
    /// </summary>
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

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Called on the reader before the version check and before any field is read. This call is
        // the only step that sets load apart from unpack.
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
        _error_code = srcBuf.readInt32(ref iIGuideGrpId);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iIGuideId);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iIItemType);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iIItemNum);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

        _error_code = srcBuf.readInt32(ref iIItemId);
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        { 
            return _error_code;
        }

	  return _error_code;
    }

    /// <summary>
    /// Assigns the collected text to buffer regardless of the returned code, so a failed print
    /// still yields the lines produced before the failure.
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
        // Labels are the bracketed field names, and values use the "{0:d}" decimal format.
        _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIGuideGrpId]", "{0:d}", iIGuideGrpId); 
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        {
           return _error_code;
        }



        _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIGuideId]", "{0:d}", iIGuideId); 
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        {
           return _error_code;
        }



        _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIItemType]", "{0:d}", iIItemType); 
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        {
           return _error_code;
        }



        _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIItemNum]", "{0:d}", iIItemNum); 
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        {
           return _error_code;
        }



        _error_code = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIItemId]", "{0:d}", iIItemId); 
        if (_error_code != TdrError.ErrorType.TDR_NO_ERROR)
        {
           return _error_code;
        }



     return _error_code;
    }

    /// <summary>
    /// Validates emptiness and size only, then defers to the overload below. For this record that
    /// overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without assigning sizeInfo.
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
// class SQMGuideConfig


}//namespace GameConfig
