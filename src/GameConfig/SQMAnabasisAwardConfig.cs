/*
 * Holds one award configuration row and converts it to and from the TDR binary format and an
 * indented text dump. The fixed fields are written and read as 32-bit integers in declaration
 * order. iBoxnum comes just before the box entries and says how many of the 20 preallocated
 * astAwardbox slots pack and unpack carry. The byte-array overloads of pack, unpack and load only
 * check the buffer, wrap it in a TDR buffer and hand off to the buffer overloads, which do the
 * field work and stop at the first error. load differs from unpack: it turns off endian swapping
 * and always reads all 20 boxes.
 */
using tsf4g_tdr_csharp;


namespace GameConfig
{
public class SQMAnabasisAwardConfig : tsf4g_csharp_interface
{
  public int	iIdx;
  public int	iMinparam;
  public int	iMaxparam;
  public int	iViplevel;
  public int	iMinvipparam;
  public int	iMaxvipparam;
  /// <summary>
  /// Count of leading astAwardbox entries in use. pack, unpack and visualize accept only 0 to 20
  /// and return an error for anything else.
  /// </summary>
  public int	iBoxnum;
  /// <summary>
  /// Fixed-capacity array whose length of 20 is the bound that iBoxnum is checked against. Entries
  /// past iBoxnum are left untouched by pack and unpack.
  /// </summary>
  public AnabasisBox[]	astAwardbox = null;
  public int	iAwardtype;
  public int	iAwardcount;
  public int	iAwardexpro;
  public int	iAwardexid;
  public int	iLuckyvalue;
  public int	iLuckylimit;
  public int	iLuckyawardid;

  public SQMAnabasisAwardConfig()
  {
    // Every slot is filled up front, so unpack and load read into existing boxes in place, and
    // pack and unpack can index the array without null checks.
    astAwardbox = new AnabasisBox[20];
    for(int i = 0; i < 20; ++i)
    {
        astAwardbox[i] = new AnabasisBox();
    }
  }
  /// <summary>
  /// With both versions at 1, the clamping in each method turns any cutVer into 1, so the too-small
  /// check never fires.
  /// </summary>
  public static readonly uint BASEVERSION = 1;
  public static readonly uint CURRVERSION = 1;
  
  public tsf4g_tdr_csharp.TdrError.ErrorType construct()
  {
    // There is nothing to set up beyond what the constructor already allocated, so this always
    // reports success.
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    return iRet;
  }
  
  public TdrError.ErrorType pack(
      ref byte[]	 buffer, 
     int	 size, 
      ref int	 usedSize, 
      uint	 cutVer)
  {
    // A null or empty buffer, or a size larger than the array, is rejected before anything is
    // written.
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
        // The output parameters change only on success. On failure the caller keeps the old buffer
        // reference and usedSize, even though some bytes may already have been written into the
        // array.
        buffer = destBuf.getBeginPtr();
       usedSize = destBuf.getUsedSize();
    }

    return iRet;
  }
  
  public TdrError.ErrorType pack(
        ref TdrWriteBuf destBuf, uint cutVer)
  {
    TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;

    // A cutVer of 0 or above the current version is clamped down to it; for example, 0 and 5 both
    // become 1.
    if(0 == cutVer || CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }
    if(BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

    // Fields go out as four-byte integers in this fixed order, which unpack must mirror exactly or
    // every later field shifts.
    iRet = destBuf.writeInt32( iIdx);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;;
    }

    iRet = destBuf.writeInt32( iMinparam);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;;
    }

    iRet = destBuf.writeInt32( iMaxparam);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;;
    }

    iRet = destBuf.writeInt32( iViplevel);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;;
    }

    iRet = destBuf.writeInt32( iMinvipparam);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;;
    }

    iRet = destBuf.writeInt32( iMaxvipparam);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;;
    }

    // The count is written before it is range-checked, so a bad count returns an error after its
    // bytes are already in the buffer. With iBoxnum 3, the record is seven integers (28 bytes),
    // then three packed boxes, then seven more integers (28 bytes).
    iRet = destBuf.writeInt32( iBoxnum);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;;
    }
    if( 0 > iBoxnum)
    {
        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
    }
    if(20 < iBoxnum)
    {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    }

    // Only the first iBoxnum boxes are serialised; the remaining slots produce no bytes.
    for(int i0=0; i0 < iBoxnum; ++i0)
    {
       iRet = astAwardbox[ i0].pack(ref destBuf, cutVer);
       if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
       {

         return iRet;;
       }

    }
    iRet = destBuf.writeInt32( iAwardtype);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;;
    }

    iRet = destBuf.writeInt32( iAwardcount);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;;
    }

    iRet = destBuf.writeInt32( iAwardexpro);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;;
    }

    iRet = destBuf.writeInt32( iAwardexid);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;;
    }

    iRet = destBuf.writeInt32( iLuckyvalue);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;;
    }

    iRet = destBuf.writeInt32( iLuckylimit);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;;
    }

    iRet = destBuf.writeInt32( iLuckyawardid);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;;
    }

    // Reaching this point means every write succeeded, so this is TDR_NO_ERROR.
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
    // usedSize is set whether or not unpack succeeded, so after an error it still reports how far
    // the read buffer advanced.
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

    // Fields are overwritten as they are read, so a failure partway through leaves this object
    // partly updated with new values.
    iRet = srcBuf.readInt32( ref iIdx);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;
    }

    iRet = srcBuf.readInt32( ref iMinparam);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;
    }

    iRet = srcBuf.readInt32( ref iMaxparam);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;
    }

    iRet = srcBuf.readInt32( ref iViplevel);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;
    }

    iRet = srcBuf.readInt32( ref iMinvipparam);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;
    }

    iRet = srcBuf.readInt32( ref iMaxvipparam);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;
    }

    iRet = srcBuf.readInt32( ref iBoxnum);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;
    }
    // The count is range-checked before it drives the loop, so a value read from the buffer cannot
    // index past the 20 preallocated boxes.
    if( 0 > iBoxnum)
    {
        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
    }
    if(20 < iBoxnum)
    {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    }

    // Boxes are read into the existing instances; slots at or beyond iBoxnum keep whatever they
    // held before.
    for(int i0=0; i0 < iBoxnum; ++i0)
    {
       iRet = astAwardbox[ i0].unpack(ref srcBuf, cutVer);
       if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
       {

         return iRet;
       }

    }
    iRet = srcBuf.readInt32( ref iAwardtype);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;
    }

    iRet = srcBuf.readInt32( ref iAwardcount);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;
    }

    iRet = srcBuf.readInt32( ref iAwardexpro);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;
    }

    iRet = srcBuf.readInt32( ref iAwardexid);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;
    }

    iRet = srcBuf.readInt32( ref iLuckyvalue);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;
    }

    iRet = srcBuf.readInt32( ref iLuckylimit);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;
    }

    iRet = srcBuf.readInt32( ref iLuckyawardid);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {

      return iRet;
    }

    return iRet;
}

  /// <summary>
  /// Applies the same buffer checks and usedSize reporting as the unpack wrapper, but hands off to
  /// load.
  /// </summary>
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

    iRet = srcBuf.readInt32( ref iIdx);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }

    iRet = srcBuf.readInt32( ref iMinparam);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }

    iRet = srcBuf.readInt32( ref iMaxparam);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }

    iRet = srcBuf.readInt32( ref iViplevel);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }

    iRet = srcBuf.readInt32( ref iMinvipparam);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }

    iRet = srcBuf.readInt32( ref iMaxvipparam);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }

    // Unlike unpack, load applies no range check to iBoxnum; the value is stored as read and does
    // not control the box loop below.
    iRet = srcBuf.readInt32( ref iBoxnum);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }

    // All 20 box slots are read regardless of iBoxnum, so load expects input with the full array
    // present. A buffer produced by pack with fewer boxes therefore has a different layout.
    for(int i0=0; i0< 20; ++i0)
    {
       iRet = astAwardbox[ i0].load(ref srcBuf, cutVer);
       if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
       {
         return iRet;
       }
    }
    // The trailing fields are read only after all 20 boxes, so their position depends on the
    // full-array layout above.
    iRet = srcBuf.readInt32( ref iAwardtype);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }

    iRet = srcBuf.readInt32( ref iAwardcount);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }

    iRet = srcBuf.readInt32( ref iAwardexpro);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }

    iRet = srcBuf.readInt32( ref iAwardexid);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }

    iRet = srcBuf.readInt32( ref iLuckyvalue);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }

    iRet = srcBuf.readInt32( ref iLuckylimit);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }

    iRet = srcBuf.readInt32( ref iLuckyawardid);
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
    TdrVisualBuf destBuf = new TdrVisualBuf();
    TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
    // The text is copied out even when visualize returned an error, so the caller may receive a
    // partial dump.
    buffer = destBuf.getVisualBuf();
    return iRet;
  }

    public TdrError.ErrorType visualize(
    ref TdrVisualBuf             destBuf,
    int                           indent,
    char                         separator)
  {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    // Each scalar is printed with its bracketed field name in decimal format at the caller's
    // indent.
    iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                separator, "[iIdx]", "{0:d}", iIdx);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                separator, "[iMinparam]", "{0:d}", iMinparam);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                separator, "[iMaxparam]", "{0:d}", iMaxparam);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                separator, "[iViplevel]", "{0:d}", iViplevel);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                separator, "[iMinvipparam]", "{0:d}", iMinvipparam);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                separator, "[iMaxvipparam]", "{0:d}", iMaxvipparam);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                separator, "[iBoxnum]", "{0:d}", iBoxnum);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    // The count is checked only after it has been printed, so an out-of-range value still appears
    // in the output before the error is returned.
    if( 0 > iBoxnum)
    {
        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
    }
    if(20 < iBoxnum)
    {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    }


    for(int i0=0; i0 < iBoxnum; ++i0)
    {
    // A null slot is skipped without output. The constructor fills all 20 slots, so this matters
    // only if the public array was changed from outside.
    if(null == astAwardbox[ i0])
    {
        continue;
    }
       iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                   separator, "[astAwardbox]", i0, true);
       if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       {
           return iRet;
       }
       // A negative indent is passed on unchanged; otherwise nested boxes print one level deeper,
       // so indent 2 prints the box fields at 3.
       if (0 > indent)
       {
          iRet = astAwardbox[ i0].visualize(ref destBuf, indent, separator);
       }
       else
       {
           iRet = astAwardbox[ i0].visualize(ref destBuf, indent + 1, separator);
       }
       if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
       {
         return iRet;
       }

    }
    // The trailing fields return to the caller's indent after the nested box output.
    iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                separator, "[iAwardtype]", "{0:d}", iAwardtype);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                separator, "[iAwardcount]", "{0:d}", iAwardcount);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                separator, "[iAwardexpro]", "{0:d}", iAwardexpro);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                separator, "[iAwardexid]", "{0:d}", iAwardexid);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                separator, "[iLuckyvalue]", "{0:d}", iLuckyvalue);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                separator, "[iLuckylimit]", "{0:d}", iLuckylimit);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }

    iRet = TdrBufUtil.printVariable(ref destBuf, indent,
                separator, "[iLuckyawardid]", "{0:d}", iLuckyawardid);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }


    return iRet;
}
  /// <summary>
  /// Checks the buffer bounds and then hands off. Because the overload below always fails, this
  /// returns TDR_ERR_HAVE_NOT_SET_SIZEINFO whenever the bounds pass, and sizeInfo is never written.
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

  /// <summary>
  /// No size field is defined for this record, so this reports an error and leaves sizeInfo
  /// unchanged.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
  {
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
  }

    }
}
