/*
 * Holds one row of four 32-bit integers, keyed by player level, and converts it to and from a byte
 * buffer or text. The array overloads of pack, unpack and load check the array and hand a wrapping
 * library buffer to their buffer-based twins. Those twins clamp the version and process the fields
 * in one fixed order: player level, added gold, crit probability, crit times. Reading happens in
 * unpack and in load, which share that order, but load first calls disableEndian on the buffer.
 * visualize prints the fields with their names, and getSizeInfo only reports that no size
 * information is set.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
  [Serializable]
  public class QMRefineGoldAddConfig : tsf4g_csharp_interface
  {
    /// <summary>
    /// The floor that the normalized cutVer is compared against. Any value below it makes the
    /// buffer methods return TDR_ERR_CUTVER_TOO_SMALL.
    /// </summary>
    public static readonly uint BASEVERSION = 1;

    /// <summary>
    /// The version that a cutVer of 0, or any larger request, is turned into. For example, a
    /// requested 3 is packed as version 1.
    /// </summary>
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// Leads the wire layout, ahead of the other three fields. Changing the order in one method
    /// without the others breaks round trips.
    /// </summary>
    public Int32 iIPlayerLevel; /*主角等级*/

    public Int32 iIAddGold; /*增加金币数*/

    public Int32 iICritProbability; /*暴击几率*/

    public Int32 iICritTimes; /*暴击倍数*/

    /// <summary>
    /// Leaves all four fields at zero; construct below does not change them either.
    /// </summary>
    public QMRefineGoldAddConfig()
    {
    }

    /// <summary>
    /// Returns no error and performs no initialization.
    /// </summary>
    public TdrError.ErrorType construct()
    {
      TdrError.ErrorType terrcode = TdrError.ErrorType.TDR_NO_ERROR;
      return terrcode;
    }

    /// <summary>
    /// An array that is null or empty, or shorter than size, is rejected before a write buffer is
    /// created. The caller's buffer and usedSize are updated only after a successful pack.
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
      // Treats 0 as a request for the current version and clamps newer requests down, so the base
      // check sees at most CURRVERSION.
      if (0 == cutVer || QMRefineGoldAddConfig.CURRVERSION < cutVer)
      {
          cutVer = QMRefineGoldAddConfig.CURRVERSION;
      }
      if (QMRefineGoldAddConfig.BASEVERSION > cutVer)
      {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      // Writes the four fields in wire order without consulting cutVer. A failing write returns
      // its error and leaves any earlier fields already in the buffer.
      terrcode = destBuf.writeInt32(this.iIPlayerLevel);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = destBuf.writeInt32(this.iIAddGold);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = destBuf.writeInt32(this.iICritProbability);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = destBuf.writeInt32(this.iICritTimes);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      return terrcode;
    }    

    /// <summary>
    /// Applies the same array checks as pack. usedSize is always copied from the read buffer once
    /// those checks pass, even if unpack then returns an error.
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
      if (0 == cutVer || QMRefineGoldAddConfig.CURRVERSION < cutVer)
      {
          cutVer = QMRefineGoldAddConfig.CURRVERSION;
      }
      if (QMRefineGoldAddConfig.BASEVERSION > cutVer)
      {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      // Reads directly into the fields. If, say, the third read fails, player level and added gold
      // already hold new values while crit probability and crit times keep their old ones.
      terrcode = srcBuf.readInt32(ref this.iIPlayerLevel);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = srcBuf.readInt32(ref this.iIAddGold);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = srcBuf.readInt32(ref this.iICritProbability);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = srcBuf.readInt32(ref this.iICritTimes);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      return terrcode;
    }

    /// <summary>
    /// Mirrors the unpack wrapper, but the buffer overload it calls first calls disableEndian.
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
      
      // Called before the version check, so the read buffer is affected even if load then rejects
      // the version.
      srcBuf.disableEndian();
      
      TdrError.ErrorType terrcode = TdrError.ErrorType.TDR_NO_ERROR;
      if (0 == cutVer || QMRefineGoldAddConfig.CURRVERSION < cutVer)
      {
          cutVer = QMRefineGoldAddConfig.CURRVERSION;
      }
      if (QMRefineGoldAddConfig.BASEVERSION > cutVer)
      {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
      }

      terrcode = srcBuf.readInt32(ref this.iIPlayerLevel);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = srcBuf.readInt32(ref this.iIAddGold);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = srcBuf.readInt32(ref this.iICritProbability);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      terrcode = srcBuf.readInt32(ref this.iICritTimes);
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }

      return terrcode;
    }

    /// <summary>
    /// Renders into a new text buffer and copies the result out unconditionally, so on failure the
    /// string carries only what was printed before the error.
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
      // Each field is printed as its bracketed name and a {0:d} decimal value, so an iIAddGold of
      // 500 renders as 500 beside "[iIAddGold]". Printing stops at the first error code.
      terrcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPlayerLevel]", "{0:d}", this.iIPlayerLevel );
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }
      
      
      
      terrcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIAddGold]", "{0:d}", this.iIAddGold );
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }
      
      
      
      terrcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICritProbability]", "{0:d}", this.iICritProbability );
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }
      
      
      
      terrcode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICritTimes]", "{0:d}", this.iICritTimes );
      if (terrcode != TdrError.ErrorType.TDR_NO_ERROR)
      {
          return terrcode;
      }
      
      
      
      return terrcode;

    }
    
    /// <summary>
    /// Only the array is checked here. For a valid array the result comes entirely from the
    /// overload below.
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
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and leaves sizeInfo as the caller set
    /// it.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(
      TdrReadBuf srcBuf,
      ref uint sizeInfo)
    {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    
  }
  
}
