/*
 * Holds one row of four 32-bit integers keyed by refine level, and serializes it to a byte buffer,
 * reads it back, and formats it as text. Every array-taking overload checks the array and forwards
 * a wrapping library buffer to its buffer-taking counterpart, where the version is normalized.
 * That counterpart then handles refine level, refine cost, begin count and end count in that
 * order. unpack and load read the same sequence, except that load first calls disableEndian on the
 * read buffer. visualize lists the four values by name, and getSizeInfo answers only that size
 * information is not set.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
  [Serializable]
  public class QMRefineGoldCostConfig : tsf4g_csharp_interface
  {
    /// <summary>
    /// Minimum version accepted after normalization. A cutVer below it makes pack, unpack and load
    /// fail with TDR_ERR_CUTVER_TOO_SMALL.
    /// </summary>
    public static readonly uint BASEVERSION = 1;

    /// <summary>
    /// Both 0 and any request above this value are replaced by it. With both constants at 1, a
    /// requested 0 or 4 ends up as 1.
    /// </summary>
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// First field in the byte layout. The three methods that touch the buffer must agree on this
    /// position.
    /// </summary>
    public Int32 iIRefineLevel; /*强化等级*/

    public Int32 iIRefineCost; /* 强化消费*/

    public Int32 iICostBeginTimes; /*消费开始*/

    public Int32 iICostEndTimes; /*消费结束*/

    /// <summary>
    /// Leaves every field at zero, and construct adds no further setup.
    /// </summary>
    public QMRefineGoldCostConfig()
    {
    }

    /// <summary>
    /// Reports no error and assigns nothing.
    /// </summary>
    public TdrError.ErrorType construct()
    {
      TdrError.ErrorType terrcode = TdrError.ErrorType.TDR_NO_ERROR;
      return terrcode;
    }

    /// <summary>
    /// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER for a null array, an empty array, or a size
    /// beyond the array's length. Only a successful pack writes back to buffer and usedSize.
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
      // Maps 0 to the current version and caps larger requests at it before comparing against
      // BASEVERSION.
      if (0 == cutVer || QMRefineGoldCostConfig.CURRVERSION < cutVer)
      {
          cutVer = QMRefineGoldCostConfig.CURRVERSION;
      }
      if (QMRefineGoldCostConfig.BASEVERSION > cutVer)
      {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      // Every field is written regardless of cutVer. An error from any write is returned
      // immediately, with earlier fields already in the buffer.
      terrcode = destBuf.writeInt32(this.iIRefineLevel);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = destBuf.writeInt32(this.iIRefineCost);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = destBuf.writeInt32(this.iICostBeginTimes);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = destBuf.writeInt32(this.iICostEndTimes);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      return terrcode;
    }    

    /// <summary>
    /// Rejects bad arrays exactly as pack does. After that, usedSize is taken from the read buffer
    /// whether or not unpack succeeds.
    /// </summary>
    public TdrError.ErrorType unpack(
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
      
      TdrError.ErrorType terrcode = unpack(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      
      return terrcode;
    }

    public TdrError.ErrorType unpack(
      ref TdrReadBuf srcBuf, 
      uint cutVer)
    {
      TdrError.ErrorType terrcode = TdrError.ErrorType.TDR_NO_ERROR;
      if (0 == cutVer || QMRefineGoldCostConfig.CURRVERSION < cutVer)
      {
          cutVer = QMRefineGoldCostConfig.CURRVERSION;
      }
      if (QMRefineGoldCostConfig.BASEVERSION > cutVer)
      {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      // Stores each value straight into its field as it is read. A failure partway leaves the
      // fields before it updated and the ones after it unchanged.
      terrcode = srcBuf.readInt32(ref this.iIRefineLevel);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = srcBuf.readInt32(ref this.iIRefineCost);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = srcBuf.readInt32(ref this.iICostBeginTimes);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = srcBuf.readInt32(ref this.iICostEndTimes);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      return terrcode;
    }

    /// <summary>
    /// Same wrapper shape as unpack, but it reaches the load overload and so the disableEndian
    /// call.
    /// </summary>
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
      
      // Runs first, before the version is examined, so the read buffer is changed even when load
      // exits early with an error.
      srcBuf.disableEndian();
      
      TdrError.ErrorType terrcode = TdrError.ErrorType.TDR_NO_ERROR;
      if (0 == cutVer || QMRefineGoldCostConfig.CURRVERSION < cutVer)
      {
          cutVer = QMRefineGoldCostConfig.CURRVERSION;
      }
      if (QMRefineGoldCostConfig.BASEVERSION > cutVer)
      {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      terrcode = srcBuf.readInt32(ref this.iIRefineLevel);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = srcBuf.readInt32(ref this.iIRefineCost);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = srcBuf.readInt32(ref this.iICostBeginTimes);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = srcBuf.readInt32(ref this.iICostEndTimes);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      return terrcode;
    }

    /// <summary>
    /// Creates a new text buffer and always assigns its contents to buffer, including after an
    /// error, when the text stops at the last field printed.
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
      // Each value is printed after its bracketed field name in {0:d} decimal form, so an
      // iIRefineLevel of 12 renders as 12 after "[iIRefineLevel]". The method returns at the first
      // print that reports an error.
      terrcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRefineLevel]", "{0:d}", this.iIRefineLevel );
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }
      
      
      
      terrcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRefineCost]", "{0:d}", this.iIRefineCost );
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }
      
      
      
      terrcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICostBeginTimes]", "{0:d}", this.iICostBeginTimes );
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }
      
      
      
      terrcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICostEndTimes]", "{0:d}", this.iICostEndTimes );
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }
      
      
      
      return terrcode;

    }
    
    /// <summary>
    /// Checks the array first, so a null, empty or too-short array yields
    /// TDR_ERR_INVALID_BUFFER_PARAMETER before the overload below is called.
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
    /// Never inspects srcBuf or sets sizeInfo, and returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every
    /// call.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(
      TdrReadBuf srcBuf,
      ref uint sizeInfo)
    {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    
  }
  
}
