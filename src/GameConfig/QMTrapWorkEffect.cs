/*
 * Converts a record of three 32-bit integer fields to and from TDR buffers, and to readable text.
 * pack, unpack and load all move the fields in the order iType, iTarget, iParam, with no length
 * prefixes, so a packed record takes 12 bytes. load differs from unpack only by calling
 * disableEndian on the reader first. The byte[] overloads check the array, wrap it and delegate to
 * the buffer overloads, which return at the first error code.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
public class QMTrapWorkEffect : tsf4g_csharp_interface
{
  /// <summary>
  /// There are no arrays to allocate, so the constructor does nothing and all three fields start at
  /// zero.
  /// </summary>
  public QMTrapWorkEffect()
  {
  }
  public static readonly uint BASEVERSION = (uint)(1);
  public static readonly uint CURRVERSION = (uint)(1);
  public TdrError.ErrorType construct()
  {
    TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
    return terrno;
  }
  /// <summary>
  /// Refuses a null or empty array, or a size larger than it; on any failure buffer and usedSize
  /// stay untouched.
  /// </summary>
  public TdrError.ErrorType pack(ref byte[] buffer,  int size, ref int usedSize, uint cutVer)
  {
    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    TdrError.ErrorType terrno = this.pack(ref destBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR == terrno)
    {
      buffer = destBuf.getBeginPtr();
      usedSize = destBuf.getUsedSize();
    }
    return terrno;
  }
  public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  uint cutVer)
  {
    TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
    // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION, which is 1.
    if (cutVer == 0 || QMTrapWorkEffect.CURRVERSION < cutVer )
    {
      cutVer = QMTrapWorkEffect.CURRVERSION;
    }
    if (QMTrapWorkEffect.BASEVERSION > cutVer )
    {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    // Fields are written in the same order that unpack and load read them, so reordering here
    // needs the same change in both.
    terrno = destBuf.writeInt32(this.iType);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = destBuf.writeInt32(this.iTarget);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = destBuf.writeInt32(this.iParam);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    return terrno;
  }
  /// <summary>
  /// usedSize is set whether or not unpack succeeds, so after an error it shows how many bytes were
  /// consumed.
  /// </summary>
  public TdrError.ErrorType unpack(ref byte[] buffer,  int size, ref int usedSize, uint cutVer)
  {
    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType terrno = this.unpack(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return terrno;
  }
  /// <summary>
  /// Each field is stored as soon as it is read, so a failure after the first read leaves this
  /// object partly updated.
  /// </summary>
  public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  uint cutVer)
  {
    TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
    if (cutVer == 0 || QMTrapWorkEffect.CURRVERSION < cutVer )
    {
      cutVer = QMTrapWorkEffect.CURRVERSION;
    }
    if (QMTrapWorkEffect.BASEVERSION > cutVer )
    {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    terrno = srcBuf.readInt32(ref this.iType);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readInt32(ref this.iTarget);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readInt32(ref this.iParam);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    return terrno;
  }
  public TdrError.ErrorType load(ref byte[] buffer,  int size, ref int usedSize, uint cutVer)
  {
    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType terrno = this.load(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return terrno;
  }
  public TdrError.ErrorType load(ref TdrReadBuf srcBuf,  uint cutVer)
  {
    // Called first, so the reader keeps this setting after load returns.
    srcBuf.disableEndian();
    TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
    if (cutVer == 0 || QMTrapWorkEffect.CURRVERSION < cutVer )
    {
      cutVer = QMTrapWorkEffect.CURRVERSION;
    }
    if (QMTrapWorkEffect.BASEVERSION > cutVer )
    {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    terrno = srcBuf.readInt32(ref this.iType);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readInt32(ref this.iTarget);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readInt32(ref this.iParam);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    return terrno;
  }
  public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
  {
    TdrVisualBuf destBuf = new TdrVisualBuf();
    TdrError.ErrorType terrno = this.visualize(ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf();
    return terrno;
  }
  /// <summary>
  /// All three fields print as decimal integers. The string wrapper above returns whatever was
  /// printed, even after an error.
  /// </summary>
  public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
  {
    TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
    terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", this.iType);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTarget]", "{0:d}", this.iTarget);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iParam]", "{0:d}", this.iParam);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    return terrno;
  }
  public TdrError.ErrorType getSizeInfo(byte[] buffer, int size,  ref uint sizeInfo)
  {
    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType terrno = this.getSizeInfo(srcBuf,ref sizeInfo);
    return terrno;
  }
  /// <summary>
  /// Reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
  {
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
  }
  public Int32 iType;                               //效果类型
  public Int32 iTarget;                             //发威对象
  public Int32 iParam;                              //参数
}
}
