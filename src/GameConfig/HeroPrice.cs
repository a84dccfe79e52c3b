/*
 * Holds one price entry made of three 32-bit integers and moves it between an object, a byte
 * buffer and readable text. Each array-based pack, unpack and load overload checks the array,
 * wraps it in a library read or write buffer and passes it to the buffer-based overload. That
 * overload normalizes the requested version and handles the fields in one fixed order: price type,
 * price, added value. unpack and load read that same order and differ only in that load first
 * calls disableEndian on the read buffer.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
  [Serializable]
  public class HeroPrice : tsf4g_csharp_interface
  {
    /// <summary>
    /// The lowest version the buffer-based methods accept after cutVer has been normalized.
    /// </summary>
    public static readonly uint BASEVERSION = 1;

    /// <summary>
    /// A requested version of 0, or one above this value, is replaced by it before the base check.
    /// With both constants at 1, a cutVer of 0 or 7 becomes 1 and passes.
    /// </summary>
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// First value on the wire, so pack, unpack and load must all keep it in first place.
    /// </summary>
    public Int32 iIPriceType; /* 价格类型*/

    public Int32 iIPrice; /* 价格*/

    public Int32 iIPriceValue; /*价格附加值*/

    public HeroPrice()
    {
    }

    /// <summary>
    /// Sets nothing and returns no error, so the fields keep the zero values they had at
    /// construction.
    /// </summary>
    public TdrError.ErrorType construct()
    {
      TdrError.ErrorType terrcode = TdrError.ErrorType.TDR_NO_ERROR;
      return terrcode;
    }

    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array, before anything is written.
    /// buffer and usedSize are replaced only when packing succeeds; on an error both keep the
    /// caller's values.
    /// </summary>
    public TdrError.ErrorType pack(
      ref Byte[] buffer, 
      int size, 
      ref int usedSize, 
      uint cutVer)
    {
      if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      
      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
      
      TdrError.ErrorType terrcode = pack(ref destBuf, cutVer);
      if(TdrError.ErrorType.TDR_NO_ERROR == terrcode)
      {
          buffer = destBuf.getBeginPtr();
          usedSize = destBuf.getUsedSize();
      }
      
      return terrcode;
    }

    public TdrError.ErrorType pack(
      ref TdrWriteBuf destBuf, 
      uint cutVer)
    {
      TdrError.ErrorType terrcode = TdrError.ErrorType.TDR_NO_ERROR;
      // Normalizes the version: 0 stands for the current version, and anything newer than
      // CURRVERSION is clamped down to it.
      if (0 == cutVer || HeroPrice.CURRVERSION < cutVer)
      {
          cutVer = HeroPrice.CURRVERSION;
      }
      if (HeroPrice.BASEVERSION > cutVer)
      {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      // The fields are written whatever cutVer is. The first failing write stops packing, and
      // values written before it stay in the buffer.
      terrcode = destBuf.writeInt32(this.iIPriceType);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = destBuf.writeInt32(this.iIPrice);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = destBuf.writeInt32(this.iIPriceValue);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      return terrcode;
    }    

    public TdrError.ErrorType unpack(
      ref Byte[] buffer, 
      int size, 
      ref int usedSize, 
      uint cutVer)
    {
      
      // Uses the same array checks as pack. Unlike pack, usedSize is assigned from the read buffer
      // even when unpacking fails.
      if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      
      TdrError.ErrorType terrcode = unpack(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      
      return terrcode;
    }

    public TdrError.ErrorType unpack(
      ref TdrReadBuf srcBuf, 
      uint cutVer)
    {
      TdrError.ErrorType terrcode = TdrError.ErrorType.TDR_NO_ERROR;
      if (0 == cutVer || HeroPrice.CURRVERSION < cutVer)
      {
          cutVer = HeroPrice.CURRVERSION;
      }
      if (HeroPrice.BASEVERSION > cutVer)
      {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      // A failed read returns at once. Fields read before it keep their new values, and later
      // fields keep their old ones.
      terrcode = srcBuf.readInt32(ref this.iIPriceType);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = srcBuf.readInt32(ref this.iIPrice);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = srcBuf.readInt32(ref this.iIPriceValue);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      return terrcode;
    }

    public TdrError.ErrorType load(
      ref Byte[] buffer, 
      int size, 
      ref int usedSize, 
      uint cutVer)
    {
      
      if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      
      TdrError.ErrorType terrcode = load(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      
      return terrcode;
    }

    public TdrError.ErrorType load(
      ref TdrReadBuf srcBuf, 
      uint cutVer)
    {
      
      // This call is the only step that sets load apart from unpack. It runs before the version
      // check, so it affects the buffer even when load returns early.
      srcBuf.disableEndian();
      
      TdrError.ErrorType terrcode = TdrError.ErrorType.TDR_NO_ERROR;
      if (0 == cutVer || HeroPrice.CURRVERSION < cutVer)
      {
          cutVer = HeroPrice.CURRVERSION;
      }
      if (HeroPrice.BASEVERSION > cutVer)
      {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      terrcode = srcBuf.readInt32(ref this.iIPriceType);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = srcBuf.readInt32(ref this.iIPrice);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = srcBuf.readInt32(ref this.iIPriceValue);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      return terrcode;
    }

    /// <summary>
    /// Builds a fresh text buffer and copies its text into buffer even when rendering fails
    /// partway. In that case the string holds only the fields printed before the error.
    /// </summary>
    public TdrError.ErrorType visualize(
      ref string buffer,
      int indent,
      char separator)
    {            
      TdrVisualBuf destBuf = new TdrVisualBuf();
      
      TdrError.ErrorType terrcode = visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      
      return terrcode;
    }
    
    public TdrError.ErrorType visualize(
      ref TdrVisualBuf destBuf,
      int indent,
      char separator)
    {            
      TdrError.ErrorType terrcode = TdrError.ErrorType.TDR_NO_ERROR;      
      // Prints each field beside its bracketed name using the {0:d} decimal format, so an
      // iIPriceType of 3 appears as 3 after "[iIPriceType]". The first failing print ends the
      // method.
      terrcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPriceType]", "{0:d}", this.iIPriceType );
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }
      
      
      
      terrcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPrice]", "{0:d}", this.iIPrice );
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }
      
      
      
      terrcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPriceValue]", "{0:d}", this.iIPriceValue );
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }
      
      
      
      return terrcode;

    }
    
    /// <summary>
    /// Checks the array the same way as the other wrappers, so a bad buffer yields
    /// TDR_ERR_INVALID_BUFFER_PARAMETER instead of the result of the overload below.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(       
      Byte[] buffer,
      int size,
      ref uint sizeInfo)
    {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      
      TdrError.ErrorType terrcode = getSizeInfo(srcBuf, ref sizeInfo);
      return terrcode;

    }
    
    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, without reading srcBuf or changing sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(
      TdrReadBuf srcBuf,
      ref uint sizeInfo)
    {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    
  }
  
}
