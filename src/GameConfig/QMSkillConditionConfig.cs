/*
 * Serializes and prints one skill-condition record: an id, a counted list of up to five condition
 * items, six float values, then a second counted list of up to five items. pack and unpack walk
 * the fields in declaration order, writing or reading each list's count first and then only that
 * many items. load instead reads a fixed layout with all five slots of each list. visualize writes
 * labeled text for the same fields. Every routine returns the first non-success error code it
 * meets and leaves the rest of the record unwritten or unread.
 */
using tsf4g_tdr_csharp;
namespace GameConfig {
public class QMSkillConditionConfig:tsf4g_csharp_interface
{
public int iConditionId;
/// <summary>
/// Number of leading astConditionList slots that pack, unpack and visualize use; they reject values
/// below 0 or above 5, the array length.
/// </summary>
public int iConditionTotal;
/// <summary>
/// Fixed five-slot array created in the constructor; slots at or past iConditionTotal keep whatever
/// they held, are skipped by pack, unpack and visualize, and are still read by load.
/// </summary>
public QMSkillConditionItem[] astConditionList;
public float fStartCD;
public float fFirshCD;
public float fTwoCD;
public float fThreeCD;
public float fFourCD;
public float fFiveCD;
/// <summary>
/// Same role as iConditionTotal, counting the used leading slots of astPvponditionList, with the
/// same 0 to 5 range.
/// </summary>
public int iPvpConditionTotal;
public QMSkillConditionItem[] astPvponditionList;
/// <summary>
/// Fills both arrays with five fresh items up front, so the pack, unpack and load loops can call
/// into any slot up to index 4 without creating it first.
/// </summary>
public QMSkillConditionConfig ()
{
   astConditionList = new QMSkillConditionItem[5];

   for (int j=0; j<5; ++j)
   {
    astConditionList[j] = new QMSkillConditionItem();
   }
   
   astPvponditionList = new QMSkillConditionItem[5];

   for (int j=0; j<5; ++j)
   {
    astPvponditionList[j] = new QMSkillConditionItem();
   }
   
}
/// <summary>
/// Both bounds are 1: a cutVer of 0 or anything above 1 is replaced by 1 before the lower-bound
/// test, and that value is handed down to every nested item.
/// </summary>
public static readonly uint BASEVERSION = 1;
public static readonly uint CURRVERSION = 1;
/// <summary>
/// Nothing needs setting up beyond what the constructor already allocated, so this reports success.
/// </summary>
public TdrError.ErrorType construct()
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    return iRet;
}
/// <summary>
/// Wraps the caller's array in a write buffer limited to size bytes and rejects a size larger than
/// the array before any writing. buffer and usedSize are replaced only when packing succeeds, so
/// after a failure usedSize keeps the value it had.
/// </summary>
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
    
    // A cutVer of 0, or one newer than this type supports, means the current version.
    if ((cutVer == 0) || (CURRVERSION < cutVer))
    {
      cutVer = CURRVERSION;
    }
    
    if (BASEVERSION > cutVer)
    {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    
    iRet = destBuf.writeInt32 (iConditionId);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = destBuf.writeInt32 (iConditionTotal);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    // The count is written before it is range-checked, so a rejected count still leaves its four
    // bytes in destBuf; the check keeps the loop inside the five-slot array. Example: a total of 2
    // writes slots 0 and 1 only, while a total of 6 returns TDR_ERR_REFER_SURPASS_COUNT.
    if (0 > iConditionTotal)
    {
      return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
    }
    
    if (5 < iConditionTotal)
    {
      return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    }
    
    for (int i = 0; i < iConditionTotal; ++i)
    {
      iRet = astConditionList[i].pack (ref destBuf, cutVer);
      
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return iRet;
      }
    }
    
    // The six floats sit between the two lists in the stream, so their order here must stay the
    // same as in unpack and load.
    iRet = destBuf.writeFloat (fStartCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = destBuf.writeFloat (fFirshCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = destBuf.writeFloat (fTwoCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = destBuf.writeFloat (fThreeCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = destBuf.writeFloat (fFourCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = destBuf.writeFloat (fFiveCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = destBuf.writeInt32 (iPvpConditionTotal);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    // Same bounds as the first list, applied to the second count after it has been written.
    if (0 > iPvpConditionTotal)
    {
      return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
    }
    
    if (5 < iPvpConditionTotal)
    {
      return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    }
    
    for (int i = 0; i < iPvpConditionTotal; ++i)
    {
      iRet = astPvponditionList[i].pack (ref destBuf, cutVer);
      
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return iRet;
      }
    }
    
    return iRet;
}
/// <summary>
/// usedSize is set even when unpacking fails, giving the number of bytes consumed up to the failing
/// field.
/// </summary>
public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
    if ((null == buffer) || (0 == buffer.GetLength (0)) || (size > buffer.GetLength (0)))
    {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    
    TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
    TdrError.ErrorType iRet = unpack (ref srcBuf, cutVer);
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
    
    iRet = srcBuf.readInt32 (ref iConditionId);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = srcBuf.readInt32 (ref iConditionTotal);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    // The count lands in iConditionTotal before validation, so a rejected record leaves the
    // out-of-range value in the field together with every field read before it.
    if (0 > iConditionTotal)
    {
      return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
    }
    
    if (5 < iConditionTotal)
    {
      return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    }
    
    // Only the first iConditionTotal slots are refilled; higher slots keep their previous
    // contents.
    for (int i = 0; i < iConditionTotal; ++i)
    {
      iRet = astConditionList[i].unpack (ref srcBuf, cutVer);
      
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return iRet;
      }
    }
    
    iRet = srcBuf.readFloat (ref fStartCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = srcBuf.readFloat (ref fFirshCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = srcBuf.readFloat (ref fTwoCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = srcBuf.readFloat (ref fThreeCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = srcBuf.readFloat (ref fFourCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = srcBuf.readFloat (ref fFiveCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = srcBuf.readInt32 (ref iPvpConditionTotal);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    if (0 > iPvpConditionTotal)
    {
      return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
    }
    
    if (5 < iPvpConditionTotal)
    {
      return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    }
    
    for (int i = 0; i < iPvpConditionTotal; ++i)
    {
      iRet = astPvponditionList[i].unpack (ref srcBuf, cutVer);
      
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return iRet;
      }
    }
    
    return iRet;
}
/// <summary>
/// Same wrapper shape as unpack: usedSize is reported whether or not load succeeds.
/// </summary>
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
    // Calls disableEndian on the shared read buffer before reading; each nested item's load makes
    // the same call on that buffer.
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
    
    iRet = srcBuf.readInt32 (ref iConditionId);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = srcBuf.readInt32 (ref iConditionTotal);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    // Fixed layout: all five slots are read whatever iConditionTotal holds, and neither total is
    // range-checked in this path.
    for (int i = 0; i < 5; ++i)
    {
      iRet = astConditionList[i].load (ref srcBuf, cutVer);
      
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return iRet;
      }
    }
    
    iRet = srcBuf.readFloat (ref fStartCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = srcBuf.readFloat (ref fFirshCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = srcBuf.readFloat (ref fTwoCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = srcBuf.readFloat (ref fThreeCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = srcBuf.readFloat (ref fFourCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = srcBuf.readFloat (ref fFiveCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = srcBuf.readInt32 (ref iPvpConditionTotal);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    for (int i = 0; i < 5; ++i)
    {
      iRet = astPvponditionList[i].load (ref srcBuf, cutVer);
      
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return iRet;
      }
    }
    
    return iRet;
}
/// <summary>
/// Builds text into a fresh TdrVisualBuf and copies it into buffer even when an error stops
/// printing partway.
/// </summary>
public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
{
    TdrVisualBuf visualbuf = new TdrVisualBuf ();
    TdrError.ErrorType iRet = visualize (ref visualbuf, indent, separator);
    buffer = visualbuf.getVisualBuf ();
    return iRet;
}
public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf,int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iConditionId]", "{0:d}", iConditionId);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iConditionTotal]", "{0:d}", iConditionTotal);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    // Range checks run before the loop so indexing stays within the five slots; the count line
    // itself has already been printed when they fail.
    if (0 > iConditionTotal)
    {
      return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
    }
    
    if (5 < iConditionTotal)
    {
      return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    }
    
    for (int i = 0; i < iConditionTotal; ++i)
    {
      // Null slots produce no lines; the loop moves on to the next index.
      if (null == astConditionList[i])
      {
        continue;
      }
      
      iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[astConditionList]", i, true);
      
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      
      // A negative indent is passed through unchanged, while a non-negative one grows by one so
      // each item's fields print one level deeper than its index line.
      if (0 > indent)
      {
        iRet = astConditionList[i].visualize (ref destBuf, indent, separator);
      }
      else
      {
        iRet = astConditionList[i].visualize (ref destBuf, indent + 1, separator);
      }
      
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
    }
    
    iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[fStartCD]", "{0:g}", fStartCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[fFirshCD]", "{0:g}", fFirshCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[fTwoCD]", "{0:g}", fTwoCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[fThreeCD]", "{0:g}", fThreeCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[fFourCD]", "{0:g}", fFourCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[fFiveCD]", "{0:g}", fFiveCD);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iPvpConditionTotal]", "{0:d}", iPvpConditionTotal);
    
    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
    {
      return iRet;
    }
    
    if (0 > iPvpConditionTotal)
    {
      return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
    }
    
    if (5 < iPvpConditionTotal)
    {
      return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
    }
    
    for (int i = 0; i < iPvpConditionTotal; ++i)
    {
      if (null == astPvponditionList[i])
      {
        continue;
      }
      
      iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[astPvponditionList]", i, true);
      
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      
      if (0 > indent)
      {
        iRet = astPvponditionList[i].visualize (ref destBuf, indent, separator);
      }
      else
      {
        iRet = astPvponditionList[i].visualize (ref destBuf, indent + 1, separator);
      }
      
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
    }
    
    return iRet;
}
/// <summary>
/// Only compares the array length with size and then defers to the overload below; a null buffer
/// reaches GetLength and throws NullReferenceException.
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
/// No size field is defined for this record, so every call returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
/// and sizeInfo is left unchanged.
/// </summary>
public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf,ref uint sizeInfo)
{
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
}
}
