/*
 * Defines four flat records of reward and audio settings, each converting itself to and from bytes
 * through the tsf4g_tdr_csharp buffer types. Each record's pack writes its fields in declaration
 * order and unpack reads them back in the same order. load is a second reader that first calls
 * disableEndian on the buffer, and visualize prints each field by name. The byte-array overloads
 * check the array, wrap it in a read or write buffer and hand off to the buffer overloads, which
 * clamp cutVer and stop at the first failing field.
 */
using tsf4g_tdr_csharp;

namespace GameConfig {
/// <summary>
/// Two-int record whose wire form is eight bytes, iDayCount then iBoxId; pack, unpack and load must
/// keep that field order identical.
/// </summary>
public class QMOpenServiceRewardConfig : tsf4g_csharp_interface {
  public int iDayCount;
  public int iBoxId;
  public QMOpenServiceRewardConfig() {
  }
  /// <summary>
  /// These two constants bound cutVer; both are 1, so there is a single layout and every accepted
  /// cutVer resolves to 1.
  /// </summary>
  public static readonly uint BASEVERSION = 1;
  public static readonly uint CURRVERSION = 1;
  /// <summary>
  /// Does no setup work and always reports TDR_NO_ERROR; the int fields keep their default zeros.
  /// </summary>
  public TdrError.ErrorType construct() {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    return iRet;
  }
  /// <summary>
  /// Rejects a null or empty array, or a size larger than the array, before writing anything.
  /// buffer and usedSize are assigned only on success, so after a failure the caller's usedSize
  /// keeps its previous value.
  /// </summary>
  public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
    if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
      buffer = destBuf.getBeginPtr();
      usedSize = destBuf.getUsedSize();
    }
    return iRet;
  }

  public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    // A cutVer of 0 means the latest version, and anything above CURRVERSION is clamped down, so
    // asking for version 5 packs version 1.
    if ((0 == cutVer) || (CURRVERSION < cutVer)) {
      cutVer = CURRVERSION;
    }
    // With both bounds at 1, every cutVer equals 1 after the clamp above, so this branch is not
    // reached with the current constants.
    if (BASEVERSION > cutVer) {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    
    // Each write is checked on its own and the first error is returned at once, which can leave
    // the buffer holding only part of the record.
    iRet = destBuf.writeInt32(iDayCount);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }

    iRet = destBuf.writeInt32(iBoxId);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }
    return iRet;
  }
  /// <summary>
  /// Takes the same argument checks as pack, but usedSize is set even when reading fails, reporting
  /// how many bytes were consumed before the error.
  /// </summary>
  public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
    if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
    
    usedSize = srcBuf.getUsedSize();
    return iRet;
  }

  public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    if ((0 == cutVer) || (CURRVERSION < cutVer)) {
      cutVer = CURRVERSION;
    }
    if (BASEVERSION > cutVer) {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    
    // Reads in the order pack writes; swapping one order without the other would put iBoxId into
    // iDayCount with no error raised.
    iRet = srcBuf.readInt32(ref iDayCount);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }

    iRet = srcBuf.readInt32(ref iBoxId);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }
    return iRet;
  }

  /// <summary>
  /// Same shape as the byte-array unpack, but it goes through the load reader below.
  /// </summary>
  public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
    if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return iRet;
  }
  public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
    // This call on the reader is the only step that sets load apart from unpack; the version clamp
    // and field reads after it are the same.
    srcBuf.disableEndian();
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    if ((0 == cutVer) || (CURRVERSION < cutVer)) {
      cutVer = CURRVERSION;
    }
    if (BASEVERSION > cutVer) {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

    iRet = srcBuf.readInt32(ref iDayCount);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }

    iRet = srcBuf.readInt32(ref iBoxId);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }
    return iRet;
  }
  /// <summary>
  /// Creates a fresh text buffer, fills it through the overload below and returns its text even
  /// when printing stopped early with an error.
  /// </summary>
  public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
  {
    TdrVisualBuf destBuf = new TdrVisualBuf();
    TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf();
    return iRet;
  }

  public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
  {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    // Each field goes out as its bracketed name and its value in decimal, using the caller's
    // indent and separator. Printing stops at the first error.
    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDayCount]", "{0:d}", iDayCount);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBoxId]", "{0:d}", iBoxId);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    return iRet;
  }

  /// <summary>
  /// Checks the array and size, then hands off to the overload below, which always returns
  /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never written.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
    if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
    return iRet;
  }
  /// <summary>
  /// Always reports that no size information is defined for this record, whatever the reader holds.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
  }
}

/// <summary>
/// Same eight-byte layout and methods as the record above, with iLevel in the first int32 slot in
/// place of iDayCount.
/// </summary>
public class QMLevelRewardConfig : tsf4g_csharp_interface {
  public int iLevel;
  public int iBoxId;
  public QMLevelRewardConfig() {
  }
  public static readonly uint BASEVERSION = 1;
  public static readonly uint CURRVERSION = 1;
  public TdrError.ErrorType construct() {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    return iRet;
  }
  /// <summary>
  /// Checks the array before wrapping it; a size of 0 with a non-empty array passes these checks.
  /// </summary>
  public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
    if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
      buffer = destBuf.getBeginPtr();
      usedSize = destBuf.getUsedSize();
    }
    return iRet;
  }

  /// <summary>
  /// The clamp maps a cutVer of 0 or anything above 1 to 1, so every call packs the single current
  /// layout.
  /// </summary>
  public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    if ((0 == cutVer) || (CURRVERSION < cutVer)) {
      cutVer = CURRVERSION;
    }
    if (BASEVERSION > cutVer) {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    
    // iLevel goes first and iBoxId second, eight bytes in all; unpack and load below read in that
    // same order.
    iRet = destBuf.writeInt32(iLevel);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }

    iRet = destBuf.writeInt32(iBoxId);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }
    return iRet;
  }
  public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
    if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
    
    // Reports the bytes consumed even on failure, for example 4 when iLevel was read but iBoxId
    // ran past the end.
    usedSize = srcBuf.getUsedSize();
    return iRet;
  }

  public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    if ((0 == cutVer) || (CURRVERSION < cutVer)) {
      cutVer = CURRVERSION;
    }
    if (BASEVERSION > cutVer) {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    
    iRet = srcBuf.readInt32(ref iLevel);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }

    iRet = srcBuf.readInt32(ref iBoxId);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }
    return iRet;
  }

  public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
    if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return iRet;
  }
  public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
    // As in the other records, turning off endian handling on the reader is all that separates
    // load from unpack.
    srcBuf.disableEndian();
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    if ((0 == cutVer) || (CURRVERSION < cutVer)) {
      cutVer = CURRVERSION;
    }
    if (BASEVERSION > cutVer) {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

    iRet = srcBuf.readInt32(ref iLevel);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }

    iRet = srcBuf.readInt32(ref iBoxId);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }
    return iRet;
  }
  public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
  {
    TdrVisualBuf destBuf = new TdrVisualBuf();
    TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf();
    return iRet;
  }

  public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
  {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    // Uses the same bracketed-name, decimal format as the other records, so printed output differs
    // only in field names.
    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBoxId]", "{0:d}", iBoxId);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    return iRet;
  }

  /// <summary>
  /// Like every getSizeInfo here, this ends in TDR_ERR_HAVE_NOT_SET_SIZEINFO once the array passes
  /// its checks.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
    if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
    return iRet;
  }
  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
  }
}

/// <summary>
/// Field-for-field the same as QMOpenServiceRewardConfig: iDayCount then iBoxId as two int32
/// values, eight bytes in total.
/// </summary>
public class QMSignRewardConfig : tsf4g_csharp_interface {
  public int iDayCount;
  public int iBoxId;
  public QMSignRewardConfig() {
  }
  public static readonly uint BASEVERSION = 1;
  public static readonly uint CURRVERSION = 1;
  public TdrError.ErrorType construct() {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    return iRet;
  }
  public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
    if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    // The writer is bounded by size, not by the array length, so a size smaller than eight makes
    // the second or first write fail.
    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
      buffer = destBuf.getBeginPtr();
      usedSize = destBuf.getUsedSize();
    }
    return iRet;
  }

  public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    if ((0 == cutVer) || (CURRVERSION < cutVer)) {
      cutVer = CURRVERSION;
    }
    if (BASEVERSION > cutVer) {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    
    // Both fields are fixed-width int32 values, so the packed size never varies: 4 + 4 = 8 bytes.
    iRet = destBuf.writeInt32(iDayCount);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }

    iRet = destBuf.writeInt32(iBoxId);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }
    return iRet;
  }
  public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
    if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
    
    // usedSize comes from the reader whether or not both fields were read.
    usedSize = srcBuf.getUsedSize();
    return iRet;
  }

  public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    if ((0 == cutVer) || (CURRVERSION < cutVer)) {
      cutVer = CURRVERSION;
    }
    if (BASEVERSION > cutVer) {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    
    // Must mirror the write order in pack; the two fields share a type, so a mismatch would go
    // unnoticed at run time.
    iRet = srcBuf.readInt32(ref iDayCount);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }

    iRet = srcBuf.readInt32(ref iBoxId);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }
    return iRet;
  }

  public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
    if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return iRet;
  }
  public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
    // disableEndian runs before the version checks, so even a rejected call has already changed
    // the reader's setting.
    srcBuf.disableEndian();
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    if ((0 == cutVer) || (CURRVERSION < cutVer)) {
      cutVer = CURRVERSION;
    }
    if (BASEVERSION > cutVer) {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

    iRet = srcBuf.readInt32(ref iDayCount);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }

    iRet = srcBuf.readInt32(ref iBoxId);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }
    return iRet;
  }
  public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
  {
    TdrVisualBuf destBuf = new TdrVisualBuf();
    TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf();
    return iRet;
  }

  public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
  {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    // Printing order matches the wire order, iDayCount then iBoxId.
    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDayCount]", "{0:d}", iDayCount);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBoxId]", "{0:d}", iBoxId);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    return iRet;
  }

  /// <summary>
  /// Passes the reader by value to the overload below, which ignores it.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
    if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
    return iRet;
  }
  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
  }
}

/// <summary>
/// Record with an int32 id, a 128-byte zero-terminated name and an int32 type. pack and unpack
/// frame the name with a four-byte length prefix, while load reads the name as a fixed 128-byte
/// block with no prefix, so the two readers expect different byte layouts.
/// </summary>
public class QMAudioConfig : tsf4g_csharp_interface {
  public int iAudioID;
  /// <summary>
  /// Fixed 128-byte storage set up in the constructor; pack sends only the bytes before the first
  /// zero, plus one terminator.
  /// </summary>
  public byte[] szFileName;
  public int iAudioType;
  public QMAudioConfig() {
    szFileName = new byte[128];
  }
  public static readonly uint BASEVERSION = 1;
  public static readonly uint CURRVERSION = 1;
  public TdrError.ErrorType construct() {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    return iRet;
  }
  public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
    if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
      buffer = destBuf.getBeginPtr();
      usedSize = destBuf.getUsedSize();
    }
    return iRet;
  }

  public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    if ((0 == cutVer) || (CURRVERSION < cutVer)) {
      cutVer = CURRVERSION;
    }
    if (BASEVERSION > cutVer) {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    
    iRet = destBuf.writeInt32(iAudioID);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }
    // Records where the length slot starts and reserves four bytes there, because the name's
    // length on the wire is only known after it is written and is filled in below.
    int nSizeLabel;
    nSizeLabel = destBuf.getUsedSize();
    iRet = destBuf.reserve(4);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }
    int nSizeCount;
    // Offset where the name bytes begin; subtracting it from the offset after the terminator gives
    // the value for the length slot.
    nSizeCount = destBuf.getUsedSize();
    int nProcessed = TdrTypeUtil.cstrlen(szFileName);
    // At most 127 name bytes are allowed, so the name plus its terminator fits in the 128-byte
    // field.
    if(nProcessed >= 128) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    }
    iRet = destBuf.writeCString(szFileName, nProcessed);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }
    // The terminator is written here on its own, since writeCString is given only the name's
    // length.
    iRet = destBuf.writeUInt8(0);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }
    // Example: a five-byte name writes five bytes and one terminator, so nProcessed is 6 and 6
    // goes into the reserved slot at nSizeLabel. The whole record is then 4 + 4 + 6 + 4 = 18
    // bytes.
    nProcessed = (int) (destBuf.getUsedSize() - nSizeCount);
    iRet = destBuf.writeUInt32((uint)nProcessed, nSizeLabel);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }

    // iAudioType follows the name, so its offset shifts with the name's length.
    iRet = destBuf.writeInt32(iAudioType);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }
    return iRet;
  }
  public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
    if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
    
    usedSize = srcBuf.getUsedSize();
    return iRet;
  }

  public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    if ((0 == cutVer) || (CURRVERSION < cutVer)) {
      cutVer = CURRVERSION;
    }
    if (BASEVERSION > cutVer) {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    
    iRet = srcBuf.readInt32(ref iAudioID);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }
    uint nProcessed = 0;
    // Reads the length prefix that pack wrote, which counts the name bytes plus the terminator.
    iRet = srcBuf.readUInt32(ref nProcessed);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }
    // Three bounds on the prefix before any name byte is read: it must fit in what is left of the
    // buffer, it must fit the 128-byte field, and it must be at least 1. Together they keep the
    // index nProcessed-1 below inside the field.
    if((int)nProcessed > srcBuf.getLeftSize()) {
       return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
    }
    if((int)nProcessed > szFileName.GetLength(0)) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    }
    if(1 > nProcessed) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
    }
    iRet = srcBuf.readCString(ref szFileName, (int)nProcessed);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }
    // The last byte the prefix covers must be the zero terminator.
    if(szFileName[nProcessed-1] != 0) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }
    // The first zero must sit exactly at the end. With a prefix of 6, the name must have five
    // non-zero bytes, and a zero earlier in those bytes is reported as a conflict.
    int nStrLen = TdrTypeUtil.cstrlen(szFileName)+1;
    if (nProcessed != nStrLen) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }

    // Read only after the name has been checked, so a bad name leaves iAudioType unchanged.
    iRet = srcBuf.readInt32(ref iAudioType);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }
    return iRet;
  }

  public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
    if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return iRet;
  }
  public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
    srcBuf.disableEndian();
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    if ((0 == cutVer) || (CURRVERSION < cutVer)) {
      cutVer = CURRVERSION;
    }
    if (BASEVERSION > cutVer) {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

    iRet = srcBuf.readInt32(ref iAudioID);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }
    // load asks for a full 128-byte name with no length prefix, so it expects a different layout
    // from the prefixed, variable-length one that pack writes.
    int nSize = 128;
    iRet = srcBuf.readCString(ref szFileName, nSize);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }

    iRet = srcBuf.readInt32(ref iAudioType);
    if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      return iRet;
    }
    return iRet;
  }
  public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
  {
    TdrVisualBuf destBuf = new TdrVisualBuf();
    TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf();
    return iRet;
  }

  public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
  {
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAudioID]", "{0:d}", iAudioID);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    // The name is printed with printString rather than printVariable because it is a byte array,
    // not a number.
    iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFileName]", szFileName);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAudioType]", "{0:d}", iAudioType);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
      return iRet;
    }
    return iRet;
  }

  /// <summary>
  /// Passes the array and size checks, then always yields TDR_ERR_HAVE_NOT_SET_SIZEINFO, even
  /// though this record's packed length varies with the name.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
    if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
    return iRet;
  }
  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
  }
}

}
