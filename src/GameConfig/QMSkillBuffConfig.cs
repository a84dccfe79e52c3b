/*
 * Converts one record of nineteen public fields to and from TDR buffers, and to readable text. The
 * record holds sixteen 32-bit integer or float values and three byte-array strings. pack writes
 * the fields in a fixed order, and writes each string as a 4-byte size followed by its bytes and a
 * zero terminator. unpack reads the same order back and checks every string size against the data
 * it reads. load also reads that order after calling disableEndian, but takes each string as a
 * fixed 128-byte block with no size. The byte[] overloads check the array, wrap it in a reader or
 * writer and delegate to the buffer overloads, which stop at the first error code.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
/// <summary>
/// Every method reports its outcome as a TdrError.ErrorType, with TDR_NO_ERROR meaning success, and
/// hands results back through ref parameters or this object's fields.
/// </summary>
public class QMSkillBuffConfig : tsf4g_csharp_interface
{
  /// <summary>
  /// Allocates each string field as a 128-byte array. unpack and load read into these arrays in
  /// place, and unpack uses their length as its size limit, so they must exist before either is
  /// called.
  /// </summary>
  public QMSkillBuffConfig()
  {
    szBuff_birth_effect = new byte[(int)(128)];
    szBuff_sustain_effect = new byte[(int)(128)];
    szBuff_end_effect = new byte[(int)(128)];
  }
  /// <summary>
  /// BASEVERSION and CURRVERSION are both 1, so after the clamping in pack, unpack and load every
  /// cutVer ends up as 1.
  /// </summary>
  public static readonly uint BASEVERSION = (uint)(1);
  public static readonly uint CURRVERSION = (uint)(1);
  /// <summary>
  /// Does no initialisation and reports success; field defaults come from the constructor and from
  /// C# zeroing.
  /// </summary>
  public TdrError.ErrorType construct()
  {
    TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
    return terrno;
  }
  /// <summary>
  /// Refuses a null or empty array, or a size larger than the array, before building a writer
  /// limited to size bytes.
  /// </summary>
  public TdrError.ErrorType pack(ref byte[] buffer,  int size, ref int usedSize, uint cutVer)
  {
    if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    // buffer and usedSize are only updated when this returns TDR_NO_ERROR; on any failure the
    // caller's values stay as they were.
    TdrError.ErrorType terrno = this.pack(ref destBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR == terrno)
    {
      buffer = destBuf.getBeginPtr();
      usedSize = destBuf.getUsedSize();
    }
    return terrno;
  }
  /// <summary>
  /// Writes every field in the fixed order that unpack and load read back. Changing the order or a
  /// field's type here needs the same change in unpack, load and visualize, or later fields will be
  /// read from the wrong bytes.
  /// </summary>
  public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  uint cutVer)
  {
    TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
    // A cutVer of 0, or one above CURRVERSION, means the current version; for example, cutVer 5 is
    // clamped to 1.
    if (cutVer == 0 || QMSkillBuffConfig.CURRVERSION < cutVer )
    {
      cutVer = QMSkillBuffConfig.CURRVERSION;
    }
    if (QMSkillBuffConfig.BASEVERSION > cutVer )
    {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    // Each write is checked at once, and the first failure returns immediately, so all later
    // fields are skipped.
    terrno = destBuf.writeInt32((Int32)(this.iBuff_id));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = destBuf.writeInt32((Int32)(this.iBuff_condition));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = destBuf.writeInt32((Int32)(this.iBuff_rate));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = destBuf.writeInt32((Int32)(this.iBuff_target));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = destBuf.writeInt32((Int32)(this.iBuff_catg));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = destBuf.writeInt32((Int32)(this.iBuff_type));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    // Floats go through writeFloat rather than writeInt32; the casts match the field types and
    // change no values.
    terrno = destBuf.writeFloat((float)(this.fBuff_param));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = destBuf.writeInt32((Int32)(this.iBuff_duration));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = destBuf.writeFloat((float)(this.fBuff_gap));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    //szBuff_birth_effect Size
    int szBuff_birth_effectSizeOffset = destBuf.getUsedSize();
    // Reserves a 4-byte slot for this string's size, because the size is only known after the
    // bytes are written; the slot is filled in at the end of this block.
    terrno = destBuf.reserve(sizeof(UInt32));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }

    // The string bytes start here. The size stored later counts from this point, so it excludes
    // the 4-byte prefix.
    int szBuff_birth_effectOffset = destBuf.getUsedSize();

    // The string may hold at most 127 bytes so that it and its terminator fit the 128-byte field.
    // A length of 128 or more fails with TDR_ERR_STR_LEN_TOO_BIG before any string bytes are
    // written.
    int szBuff_birth_effectLen = TdrTypeUtil.cstrlen(this.szBuff_birth_effect);
    if (szBuff_birth_effectLen >= 128)
    {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    }
    terrno = destBuf.writeCString( this.szBuff_birth_effect, szBuff_birth_effectLen);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno )
    {
      return terrno;
    }
    // Writes the zero terminator separately, since only szBuff_birth_effectLen bytes were copied;
    // unpack requires this byte to be the last one the size counts.
    terrno = destBuf.writeUInt8((byte)(0));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    // Example: for the bytes 'a','b','c' followed by zero, 3 string bytes plus the terminator give
    // an actual size of 4. That value is written into the slot reserved at
    // szBuff_birth_effectSizeOffset.
    uint szBuff_birth_effectActualSize = (uint)(destBuf.getUsedSize()- szBuff_birth_effectOffset);
    terrno = destBuf.writeUInt32(szBuff_birth_effectActualSize, szBuff_birth_effectSizeOffset);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    //szBuff_sustain_effect Size
    int szBuff_sustain_effectSizeOffset = destBuf.getUsedSize();
    // The sustain effect string repeats the same reserve, write, terminate and back-fill steps,
    // with its own size slot.
    terrno = destBuf.reserve(sizeof(UInt32));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }

    int szBuff_sustain_effectOffset = destBuf.getUsedSize();

    int szBuff_sustain_effectLen = TdrTypeUtil.cstrlen(this.szBuff_sustain_effect);
    if (szBuff_sustain_effectLen >= 128)
    {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    }
    terrno = destBuf.writeCString( this.szBuff_sustain_effect, szBuff_sustain_effectLen);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno )
    {
      return terrno;
    }
    terrno = destBuf.writeUInt8((byte)(0));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    uint szBuff_sustain_effectActualSize = (uint)(destBuf.getUsedSize()- szBuff_sustain_effectOffset);
    terrno = destBuf.writeUInt32(szBuff_sustain_effectActualSize, szBuff_sustain_effectSizeOffset);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    //szBuff_end_effect Size
    int szBuff_end_effectSizeOffset = destBuf.getUsedSize();
    // Same size-prefixed layout for the third string; each string's size covers only that string.
    terrno = destBuf.reserve(sizeof(UInt32));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }

    int szBuff_end_effectOffset = destBuf.getUsedSize();

    int szBuff_end_effectLen = TdrTypeUtil.cstrlen(this.szBuff_end_effect);
    if (szBuff_end_effectLen >= 128)
    {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    }
    terrno = destBuf.writeCString( this.szBuff_end_effect, szBuff_end_effectLen);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno )
    {
      return terrno;
    }
    terrno = destBuf.writeUInt8((byte)(0));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    uint szBuff_end_effectActualSize = (uint)(destBuf.getUsedSize()- szBuff_end_effectOffset);
    terrno = destBuf.writeUInt32(szBuff_end_effectActualSize, szBuff_end_effectSizeOffset);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    // The remaining seven numeric fields follow the three strings, so their byte offsets depend on
    // the string lengths and can only be found by reading the size prefixes first.
    terrno = destBuf.writeFloat((float)(this.fBuff_effect_pos));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = destBuf.writeInt32((Int32)(this.iBuff_effect_pos_bodypart));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = destBuf.writeInt32((Int32)(this.iBuff_effect_inspect));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = destBuf.writeInt32((Int32)(this.iBuff_color_type));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = destBuf.writeFloat((float)(this.fBuff_color_r));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = destBuf.writeFloat((float)(this.fBuff_color_g));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = destBuf.writeFloat((float)(this.fBuff_color_b));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    return terrno;
  }
  /// <summary>
  /// Uses the same array checks as pack. usedSize is set to the reader's consumed count whether or
  /// not unpack succeeded, so after a failure it shows how far reading got.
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
  /// Reads the fields back in pack's order, straight into this object's fields. On error, the
  /// fields read so far keep their new values and the rest keep their old ones.
  /// </summary>
  public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  uint cutVer)
  {
    TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
    // Same cutVer clamping as pack.
    if (cutVer == 0 || QMSkillBuffConfig.CURRVERSION < cutVer )
    {
      cutVer = QMSkillBuffConfig.CURRVERSION;
    }
    if (QMSkillBuffConfig.BASEVERSION > cutVer )
    {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    terrno = srcBuf.readInt32(ref this.iBuff_id);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readInt32(ref this.iBuff_condition);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readInt32(ref this.iBuff_rate);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readInt32(ref this.iBuff_target);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readInt32(ref this.iBuff_catg);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readInt32(ref this.iBuff_type);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readFloat(ref this.fBuff_param);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readInt32(ref this.iBuff_duration);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readFloat(ref this.fBuff_gap);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    uint szBuff_birth_effectSize = (uint)(0);
    // Reads the 4-byte size that pack stored, which counts the string bytes and the terminator but
    // not the prefix itself.
    terrno = srcBuf.readUInt32(ref szBuff_birth_effectSize);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    // The prefix is widened to long, so a prefix of 0x80000000 or more stays positive and is
    // refused by the upper-bound checks.
    if ((long)(szBuff_birth_effectSize) > srcBuf.getLeftSize())
    {
      return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
    }
    // The size may not exceed the destination array, which the constructor makes 128 bytes long.
    // The largest accepted size is therefore 128: 127 characters plus the terminator.
    if ((long)(szBuff_birth_effectSize) > this.szBuff_birth_effect.GetLength(0))
    {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    }
    // A size of 0 is refused because even an empty string carries its terminator. It also keeps
    // the index size-1 below from wrapping around as a uint.
    if (1 > szBuff_birth_effectSize)
    {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
    }
    // Reads exactly size bytes into the existing array, and only after the remaining-bytes,
    // array-length and minimum checks have passed.
    terrno = srcBuf.readCString(ref this.szBuff_birth_effect, (int)(szBuff_birth_effectSize));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }

    // The last byte the size counts must be zero; for size 4 that is index 3.
    if (0 != this.szBuff_birth_effect[szBuff_birth_effectSize-1])
    {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }
    // The cstrlen count plus one must equal the size, which rules out an earlier zero. Example:
    // size 4 with the bytes 'a','b',0,0 passes the check above, but gives 2 + 1 = 3, not 4, and
    // fails with TDR_ERR_STR_LEN_CONFLICT.
    int szBuff_birth_effectLenByStrlen = TdrTypeUtil.cstrlen(this.szBuff_birth_effect) + 1;
    if ((long)(szBuff_birth_effectSize) != szBuff_birth_effectLenByStrlen)
    {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }
    // The sustain and end effect strings go through the same checks, each against its own array
    // length.
    uint szBuff_sustain_effectSize = (uint)(0);
    terrno = srcBuf.readUInt32(ref szBuff_sustain_effectSize);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    if ((long)(szBuff_sustain_effectSize) > srcBuf.getLeftSize())
    {
      return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
    }
    if ((long)(szBuff_sustain_effectSize) > this.szBuff_sustain_effect.GetLength(0))
    {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    }
    if (1 > szBuff_sustain_effectSize)
    {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
    }
    terrno = srcBuf.readCString(ref this.szBuff_sustain_effect, (int)(szBuff_sustain_effectSize));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }

    if (0 != this.szBuff_sustain_effect[szBuff_sustain_effectSize-1])
    {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }
    int szBuff_sustain_effectLenByStrlen = TdrTypeUtil.cstrlen(this.szBuff_sustain_effect) + 1;
    if ((long)(szBuff_sustain_effectSize) != szBuff_sustain_effectLenByStrlen)
    {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }
    uint szBuff_end_effectSize = (uint)(0);
    terrno = srcBuf.readUInt32(ref szBuff_end_effectSize);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    if ((long)(szBuff_end_effectSize) > srcBuf.getLeftSize())
    {
      return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
    }
    if ((long)(szBuff_end_effectSize) > this.szBuff_end_effect.GetLength(0))
    {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    }
    if (1 > szBuff_end_effectSize)
    {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
    }
    terrno = srcBuf.readCString(ref this.szBuff_end_effect, (int)(szBuff_end_effectSize));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }

    if (0 != this.szBuff_end_effect[szBuff_end_effectSize-1])
    {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }
    int szBuff_end_effectLenByStrlen = TdrTypeUtil.cstrlen(this.szBuff_end_effect) + 1;
    if ((long)(szBuff_end_effectSize) != szBuff_end_effectLenByStrlen)
    {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }
    // The trailing numeric fields are read only after all three strings pass, in the same order
    // pack writes them.
    terrno = srcBuf.readFloat(ref this.fBuff_effect_pos);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readInt32(ref this.iBuff_effect_pos_bodypart);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readInt32(ref this.iBuff_effect_inspect);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readInt32(ref this.iBuff_color_type);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readFloat(ref this.fBuff_color_r);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readFloat(ref this.fBuff_color_g);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readFloat(ref this.fBuff_color_b);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    return terrno;
  }
  /// <summary>
  /// Same array checks and usedSize reporting as the unpack wrapper, but delegates to load.
  /// </summary>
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
  /// <summary>
  /// Reads the same field order as unpack, except that each string has no size prefix and gets no
  /// terminator or length checks.
  /// </summary>
  public TdrError.ErrorType load(ref TdrReadBuf srcBuf,  uint cutVer)
  {
    // Called on the caller's reader before anything else, so the change stays on srcBuf after load
    // returns, even when load fails.
    srcBuf.disableEndian();
    TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
    if (cutVer == 0 || QMSkillBuffConfig.CURRVERSION < cutVer )
    {
      cutVer = QMSkillBuffConfig.CURRVERSION;
    }
    if (QMSkillBuffConfig.BASEVERSION > cutVer )
    {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }
    terrno = srcBuf.readInt32(ref this.iBuff_id);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readInt32(ref this.iBuff_condition);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readInt32(ref this.iBuff_rate);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readInt32(ref this.iBuff_target);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readInt32(ref this.iBuff_catg);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readInt32(ref this.iBuff_type);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readFloat(ref this.fBuff_param);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readInt32(ref this.iBuff_duration);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readFloat(ref this.fBuff_gap);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }

    // Each string is read as a block of 128 bytes, the full array length, no matter where its text
    // ends. This input layout differs from pack's output, where each string's size varies.
    int szBuff_birth_effectLen = (int)(128);
    terrno = srcBuf.readCString(ref this.szBuff_birth_effect, (int)(szBuff_birth_effectLen));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }

    int szBuff_sustain_effectLen = (int)(128);
    terrno = srcBuf.readCString(ref this.szBuff_sustain_effect, (int)(szBuff_sustain_effectLen));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }

    int szBuff_end_effectLen = (int)(128);
    terrno = srcBuf.readCString(ref this.szBuff_end_effect, (int)(szBuff_end_effectLen));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readFloat(ref this.fBuff_effect_pos);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readInt32(ref this.iBuff_effect_pos_bodypart);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readInt32(ref this.iBuff_effect_inspect);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readInt32(ref this.iBuff_color_type);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readFloat(ref this.fBuff_color_r);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readFloat(ref this.fBuff_color_g);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = srcBuf.readFloat(ref this.fBuff_color_b);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    return terrno;
  }
  /// <summary>
  /// Builds the text in a new TdrVisualBuf and hands it back even when a field failed, so the
  /// string may hold only the fields printed before the error.
  /// </summary>
  public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
  {
    TdrVisualBuf destBuf = new TdrVisualBuf();
    TdrError.ErrorType terrno = this.visualize(ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf();
    return terrno;
  }
  /// <summary>
  /// Prints the fields in packed order at the given indent and separator: integers with {0:d},
  /// floats with {0:g}, and the three byte arrays through printString.
  /// </summary>
  public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
  {
    TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
    terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuff_id]", "{0:d}", (Int32)(this.iBuff_id));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuff_condition]", "{0:d}", (Int32)(this.iBuff_condition));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuff_rate]", "{0:d}", (Int32)(this.iBuff_rate));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuff_target]", "{0:d}", (Int32)(this.iBuff_target));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuff_catg]", "{0:d}", (Int32)(this.iBuff_catg));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuff_type]", "{0:d}", (Int32)(this.iBuff_type));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fBuff_param]", "{0:g}", (float)(this.fBuff_param));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuff_duration]", "{0:d}", (Int32)(this.iBuff_duration));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fBuff_gap]", "{0:g}", (float)(this.fBuff_gap));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    // The string fields are printed from the whole array through printString, not from a length,
    // so they depend on the terminator written by pack or read by unpack.
    terrno = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBuff_birth_effect]", this.szBuff_birth_effect);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBuff_sustain_effect]", this.szBuff_sustain_effect);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBuff_end_effect]", this.szBuff_end_effect);
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fBuff_effect_pos]", "{0:g}", (float)(this.fBuff_effect_pos));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuff_effect_pos_bodypart]", "{0:d}", (Int32)(this.iBuff_effect_pos_bodypart));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuff_effect_inspect]", "{0:d}", (Int32)(this.iBuff_effect_inspect));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuff_color_type]", "{0:d}", (Int32)(this.iBuff_color_type));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fBuff_color_r]", "{0:g}", (float)(this.fBuff_color_r));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fBuff_color_g]", "{0:g}", (float)(this.fBuff_color_g));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fBuff_color_b]", "{0:g}", (float)(this.fBuff_color_b));
    if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
    {
      return terrno;
    }
    return terrno;
  }
  /// <summary>
  /// Once the array checks pass, the result is whatever the overload below returns; the reader is
  /// built only to pass it on.
  /// </summary>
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
  /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo, so a
  /// record's size cannot be learned from its bytes here.
  /// </summary>
  public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
  {
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
  }
  public Int32 iBuff_id;                            //触发
  public Int32 iBuff_condition;                     //具体事件
  public Int32 iBuff_rate;                          //触发概率
  public Int32 iBuff_target;                        //对谁生效
  public Int32 iBuff_catg;                          //buff的类别
  public Int32 iBuff_type;                          //改变的参数类型
  public float fBuff_param;                         //参数值
  public Int32 iBuff_duration;                      //持续时长
  public float fBuff_gap;                           //作用间隔
  /// <summary>
  /// Each string field is a 128-byte array holding zero-terminated bytes. pack sends only the bytes
  /// up to the terminator, while load fills the whole array.
  /// </summary>
  public byte[] szBuff_birth_effect;                //BUFF施加特效
  public byte[] szBuff_sustain_effect;              //BUFF持续特效
  public byte[] szBuff_end_effect;                  //BUFF结束特效
  public float fBuff_effect_pos;                    //BUFF特效高度
  public Int32 iBuff_effect_pos_bodypart;           //BUFF特效挂载点
  public Int32 iBuff_effect_inspect;                //持续不同时不叠加还是叠加
  public Int32 iBuff_color_type;                    //buff施加对象颜色是否改变
  public float fBuff_color_r;                       //buff施加对象颜色是否改变 红
  public float fBuff_color_g;                       //buff施加对象颜色是否改变 绿
  public float fBuff_color_b;                       //buff施加对象颜色是否改变 蓝
}
}
