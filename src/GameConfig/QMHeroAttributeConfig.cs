/*
 * Converts one hero attribute record between its in-memory fields and byte buffers in two layouts,
 * and renders it as text. pack and unpack share a compact layout: fixed-size numbers in
 * declaration order, and each of the two strings stored as a 4-byte byte count followed by its
 * characters and a zero terminator. load reads a different, fixed-width layout where each string
 * fills a full 128-byte slot with no count in front. Each public overload that takes a raw byte
 * array checks it, wraps it in a library read or write buffer, and hands off to the overload that
 * takes that buffer object. Every step returns the library error code, and the first failure stops
 * the whole operation.
 */
namespace GameConfig
{
  /// <summary>
  /// Holds one record of scalar stats and two fixed-capacity byte strings. The
  /// tsf4g_csharp_interface base supplies the construct, pack, unpack, load, visualize and
  /// getSizeInfo contract that the methods below fill in.
  /// </summary>
  public class QMHeroAttributeConfig:tsf4g_csharp_interface
  {
    /// <summary>
    /// pack, unpack, load and visualize all handle the fields in exactly this declared order.
    /// Adding, removing or moving a field means changing all four methods in step, or the byte
    /// layouts and the printed text will no longer line up.
    /// </summary>
    public int iHero_Class_ID;
    /// <summary>
    /// Zero-terminated byte string in a 128-byte array. pack accepts at most 127 characters so the
    /// terminator still fits, and unpack refuses a stored length above the array's size.
    /// </summary>
    public byte[] szNick;
    public int iRace;
    public int iOutput_type;
    public int iAi_type;
    public int iSearch_range;
    public int iAttack_range_x;
    public int iAttack_range_y;
    public float fAttack_gap;
    public int iBase_hp;
    public int iBase_attack;
    public int iBase_physical_defense;
    public int iBase_magic_defense;
    public float fBase_lucky_rate;
    public float fBase_hit_rate;
    public float fBase_miss_rate;
    public float fBase_lucky_defense_rate;
    public float fGrow_hp;
    public float fGrow_attack;
    public float fGrow_physical_defense;
    public float fGrow_magic_defense;
    public float fGrow_lucky_rate;
    public float fGrow_hit_rate;
    public float fGrow_miss_rate;
    public int iAttack_rate;
    public int iMove_speed;
    public int iFight_power;
    public float fFloat_factor_top;
    public float fFloat_factor_bottom;
    public float fLucky_factor;
    /// <summary>
    /// Second zero-terminated byte string, with the same 128-byte capacity and the same limits as
    /// szNick.
    /// </summary>
    public byte[] szModel;
    public int iPvp_stance;
    public int iFight_formation_clash;

    /// <summary>
    /// Allocates both string arrays at 128 bytes. The pack length check, the unpack capacity check
    /// and load's fixed slot width all depend on this size. Every numeric field starts at zero.
    /// </summary>
    public QMHeroAttributeConfig()
    {
      szNick = new byte[128];
      szModel = new byte[128];
    }

    /// <summary>
    /// Both version constants are 1, so the cutVer handling in pack, unpack and load maps any
    /// requested version to 1. For example, cutVer 0 becomes 1 and cutVer 7 becomes 1, and then the
    /// BASEVERSION test passes.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// Does nothing to the fields and always reports success. Values set by the constructor, or by
    /// an earlier unpack or load, stay as they were.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      return iRet;
    }

    /// <summary>
    /// Byte-array entry point for packing. It rejects a null or empty array, or a size larger than
    /// the array, then serializes through the TdrWriteBuf overload. size limits how much of the
    /// array the write buffer may use.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
    {
      // This check runs before any write. A bad parameter therefore leaves buffer and usedSize
      // untouched.
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrWriteBuf destBuf=new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
      tsf4g_tdr_csharp.TdrError.ErrorType iRet= pack(ref destBuf,cutVer);
      if (iRet==tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        // These values are copied back only on success. After a failed pack, usedSize keeps
        // whatever the caller passed in, so the caller must check the return code before trusting
        // it.
        buffer=destBuf.getBeginPtr();
        usedSize=destBuf.getUsedSize();
      }
      return iRet;
    }

    /// <summary>
    /// Writes every field in declared order to destBuf. Ints and floats go through the 4-byte
    /// writers. Each string is written as a length placeholder that is filled in later, then the
    /// characters, then one zero byte. For a nick of "Abc" and an empty model, the output is 31
    /// four-byte numbers plus (4+4) and (4+1) string bytes, 137 bytes in all.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet=new tsf4g_tdr_csharp.TdrError.ErrorType();
      iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      // A cutVer of 0 means "current". A version newer than this type knows is clamped down to
      // CURRVERSION. Only after that is it compared with BASEVERSION.
      if (cutVer==0 || CURRVERSION < cutVer)	{cutVer = CURRVERSION;}
      if( BASEVERSION > cutVer ) {	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
      iRet=destBuf.writeInt32(iHero_Class_ID);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      // The write position is recorded before the 4-byte gap is reserved. This position is where
      // the string's byte count gets written back once the string's length is known.
      int usedSize_1=destBuf.getUsedSize();
      // Reserving advances the write position by 4 bytes without writing a final value. If the gap
      // were not reserved, the later backfill would overwrite the string's own bytes.
      iRet=destBuf.reserve((int)(4));
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      int usedSize_2=destBuf.getUsedSize();
      // cstrlen counts the bytes before the first zero. A length of 128 or more means no
      // terminator inside the 128-byte array. Anything up to 127 leaves room for the zero written
      // below.
      int iLen_3=tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szNick);
      if (iLen_3>=128)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }
      // Only the iLen_3 counted characters are written, not the whole 128-byte array. Bytes after
      // the first zero never reach the output.
      iRet=destBuf.writeCString(szNick,iLen_3);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      // The terminator is written separately because writeCString was told to write only the
      // characters. unpack expects this zero as the last counted byte.
      iRet=destBuf.writeUInt8((byte)(0));
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      // This count covers the characters plus the terminator, measured from just after the
      // reserved gap. For "Abc" that is 3 + 1 = 4.
      int actualSize_1=destBuf.getUsedSize()-usedSize_2;
      // The count is written into the placeholder at the recorded offset usedSize_1, not at the
      // current position. The write position stays at the end of the string, so the next field
      // follows directly.
      iRet=destBuf.writeUInt32((uint)actualSize_1,usedSize_1);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      // From here the numeric fields are written one after another with no padding or tags. unpack
      // and load depend on this exact order and on each int and float taking 4 bytes.
      iRet=destBuf.writeInt32(iRace);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeInt32(iOutput_type);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeInt32(iAi_type);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeInt32(iSearch_range);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeInt32(iAttack_range_x);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeInt32(iAttack_range_y);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeFloat(fAttack_gap);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeInt32(iBase_hp);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeInt32(iBase_attack);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeInt32(iBase_physical_defense);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeInt32(iBase_magic_defense);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeFloat(fBase_lucky_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeFloat(fBase_hit_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeFloat(fBase_miss_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeFloat(fBase_lucky_defense_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeFloat(fGrow_hp);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeFloat(fGrow_attack);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeFloat(fGrow_physical_defense);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeFloat(fGrow_magic_defense);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeFloat(fGrow_lucky_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeFloat(fGrow_hit_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeFloat(fGrow_miss_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeInt32(iAttack_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeInt32(iMove_speed);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeInt32(iFight_power);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeFloat(fFloat_factor_top);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeFloat(fFloat_factor_bottom);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeFloat(fLucky_factor);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      // szModel gets the same treatment as szNick: record the offset, reserve 4 bytes, write at
      // most 127 characters and a zero, then write the byte count back into the reserved slot.
      int usedSize_3=destBuf.getUsedSize();
      iRet=destBuf.reserve((int)(4));
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      int usedSize_4=destBuf.getUsedSize();
      int iLen_4=tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szModel);
      if (iLen_4>=128)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }
      iRet=destBuf.writeCString(szModel,iLen_4);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeUInt8((byte)(0));
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      int actualSize_2=destBuf.getUsedSize()-usedSize_4;
      iRet=destBuf.writeUInt32((uint)actualSize_2,usedSize_3);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeInt32(iPvp_stance);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=destBuf.writeInt32(iFight_formation_clash);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      // After the last field, iRet can only be TDR_NO_ERROR, because every earlier failure has
      // already returned.
      return iRet;
    }

    /// <summary>
    /// Byte-array entry point for unpacking, with the same parameter checks as pack. The array is
    /// wrapped for reading, and at most size bytes are read.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
    {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrReadBuf srcBuf=new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
      tsf4g_tdr_csharp.TdrError.ErrorType iRet=unpack( ref srcBuf,cutVer);
      // usedSize is set whether unpack succeeds or fails. On failure it shows how far the read got
      // before stopping.
      usedSize=srcBuf.getUsedSize();
      return iRet;
    }
    /// <summary>
    /// Reads the pack layout back into the fields in the same order. Each value is stored straight
    /// into its field as it is read. A failure part-way through leaves the fields before it
    /// overwritten and the ones after it unchanged.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet;
      iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      // The version is normalized the same way as in pack. With both constants at 1, the version
      // can never reject a call here.
      if (cutVer == 0 || CURRVERSION < cutVer)	{cutVer = CURRVERSION;}
      if( BASEVERSION > cutVer ) {	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
      iRet=srcBuf.readInt32( ref  iHero_Class_ID);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      // tdruint holds the string's byte count from its length prefix. It includes the terminator,
      // so a stored empty string has a count of 1.
      uint tdruint = 0;
      iRet=srcBuf.readUInt32( ref  tdruint);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      // This confirms the announced string fits in the bytes still left unread, before any string
      // bytes are copied.
      if (tdruint>(uint)srcBuf.getLeftSize())
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
      }
      // This refuses a count larger than the destination array. For szNick that means anything
      // above 128.
      if (tdruint>(uint)szNick.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }
      // A count of 0 cannot hold even the terminator, so it is rejected before the index tdruint-1
      // is used below.
      if (1>tdruint)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
      }
      // The bytes are copied into the existing szNick array. Bytes past index tdruint-1 from an
      // earlier value are not cleared, but the zero checked next stops cstrlen before it reaches
      // them.
      iRet=srcBuf.readCString( ref szNick,(int)tdruint);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      // The last counted byte must be the terminator that pack wrote.
      if (szNick[tdruint-1]!=0x00)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
      // The string length must be exactly the count minus one. For example, bytes "A\0c\0" with a
      // count of 4 give cstrlen 1, and 1 + 1 is not 4, so an early zero inside the counted range
      // is reported as a conflict.
      int iLen_1=tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szNick);
      if ((uint)iLen_1+1!=tdruint)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
      iRet=srcBuf.readInt32( ref  iRace);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iOutput_type);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iAi_type);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iSearch_range);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iAttack_range_x);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iAttack_range_y);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fAttack_gap);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iBase_hp);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iBase_attack);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iBase_physical_defense);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iBase_magic_defense);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fBase_lucky_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fBase_hit_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fBase_miss_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fBase_lucky_defense_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fGrow_hp);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fGrow_attack);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fGrow_physical_defense);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fGrow_magic_defense);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fGrow_lucky_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fGrow_hit_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fGrow_miss_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iAttack_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iMove_speed);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iFight_power);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fFloat_factor_top);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fFloat_factor_bottom);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fLucky_factor);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      // tdruint is reset and reused for szModel's length prefix. szModel then goes through the
      // same four checks as szNick, against szModel's own 128-byte capacity.
      tdruint = 0;
      iRet=srcBuf.readUInt32( ref  tdruint);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      if (tdruint>(uint)srcBuf.getLeftSize())
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
      }
      if (tdruint>(uint)szModel.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }
      if (1>tdruint)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
      }
      iRet=srcBuf.readCString( ref szModel,(int)tdruint);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      if (szModel[tdruint-1]!=0x00)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
      // As with szNick, a zero before the last counted byte makes the counted length and the
      // string length disagree, and the record is rejected.
      int iLen_2=tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szModel);
      if ((uint)iLen_2+1!=tdruint)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
      }
      iRet=srcBuf.readInt32( ref  iPvp_stance);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iFight_formation_clash);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      // Reaching this point means every field was read. Any bytes after the last field are left
      // unread, and usedSize in the wrapper reflects only what this record used.
      return iRet;
    }

    /// <summary>
    /// Byte-array entry point for the fixed-width layout, with the same parameter checks as unpack.
    /// usedSize is set whether or not loading succeeds.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
      if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrReadBuf srcBuf=new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
      tsf4g_tdr_csharp.TdrError.ErrorType iRet=load( ref srcBuf,cutVer);
      usedSize=srcBuf.getUsedSize();
      return iRet;
    }
    //加载解析函数不会做大小字节序转换, 如有需要, 则调用disableEndian函数关闭               
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
      // This is called before anything is read, so every int and float in this method is read with
      // the endian handling turned off.
      srcBuf.disableEndian();
      tsf4g_tdr_csharp.TdrError.ErrorType iRet;
      iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      if (cutVer == 0 || CURRVERSION < cutVer)	{cutVer = CURRVERSION;}
      if( BASEVERSION > cutVer ) {	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
      // The fixed layout has no length prefixes. Each field sits at a set offset: 31 four-byte
      // numbers and two 128-byte string slots, 380 bytes in all.
      iRet=srcBuf.readInt32( ref  iHero_Class_ID);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      // Exactly 128 bytes are read into szNick, which is the array's full size. Unlike unpack,
      // nothing here checks for a terminator inside those bytes.
      int tdrstring=128;
      iRet=srcBuf.readCString( ref szNick,tdrstring);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iRace);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iOutput_type);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iAi_type);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iSearch_range);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iAttack_range_x);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iAttack_range_y);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fAttack_gap);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iBase_hp);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iBase_attack);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iBase_physical_defense);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iBase_magic_defense);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fBase_lucky_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fBase_hit_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fBase_miss_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fBase_lucky_defense_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fGrow_hp);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fGrow_attack);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fGrow_physical_defense);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fGrow_magic_defense);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fGrow_lucky_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fGrow_hit_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fGrow_miss_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iAttack_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iMove_speed);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iFight_power);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fFloat_factor_top);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fFloat_factor_bottom);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readFloat( ref  fLucky_factor);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      // szModel also takes a full 128-byte slot, placed after fLucky_factor and before the last
      // two ints.
      tdrstring=128;
      iRet=srcBuf.readCString( ref szModel,tdrstring);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iPvp_stance);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=srcBuf.readInt32( ref  iFight_formation_clash);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      // On success, the fields hold the loaded record. On failure, they hold a mix of loaded and
      // earlier values, in the same way as unpack.
      return iRet;
    }

    /// <summary>
    /// Builds a fresh TdrVisualBuf and returns its text through buffer. The text is returned even
    /// on error, so a failure gives the lines printed up to that point.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
    {
      tsf4g_tdr_csharp.TdrVisualBuf destBuf=new tsf4g_tdr_csharp.TdrVisualBuf();
      tsf4g_tdr_csharp.TdrError.ErrorType iRet=visualize(ref destBuf,indent,separator);
      buffer = destBuf.getVisualBuf();
      return iRet;
    }

    /// <summary>
    /// Appends one line per field in declared order, each labelled with the bracketed field name.
    /// Ints use the "{0:d}" format, floats use "{0:g}", and the two byte strings go through
    /// printString. The first failing print stops the output.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,int indent,char separator)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet=new tsf4g_tdr_csharp.TdrError.ErrorType();
      iRet=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iHero_Class_ID]","{0:d}",iHero_Class_ID);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      // szNick is passed as the whole byte array. printString, not this method, decides how much
      // of it appears in the text.
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printString( ref destBuf,indent,separator,"[szNick]",szNick);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iRace]","{0:d}",iRace);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iOutput_type]","{0:d}",iOutput_type);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iAi_type]","{0:d}",iAi_type);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iSearch_range]","{0:d}",iSearch_range);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iAttack_range_x]","{0:d}",iAttack_range_x);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iAttack_range_y]","{0:d}",iAttack_range_y);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[fAttack_gap]","{0:g}",fAttack_gap);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iBase_hp]","{0:d}",iBase_hp);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iBase_attack]","{0:d}",iBase_attack);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iBase_physical_defense]","{0:d}",iBase_physical_defense);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iBase_magic_defense]","{0:d}",iBase_magic_defense);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[fBase_lucky_rate]","{0:g}",fBase_lucky_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[fBase_hit_rate]","{0:g}",fBase_hit_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[fBase_miss_rate]","{0:g}",fBase_miss_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[fBase_lucky_defense_rate]","{0:g}",fBase_lucky_defense_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[fGrow_hp]","{0:g}",fGrow_hp);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[fGrow_attack]","{0:g}",fGrow_attack);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[fGrow_physical_defense]","{0:g}",fGrow_physical_defense);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[fGrow_magic_defense]","{0:g}",fGrow_magic_defense);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[fGrow_lucky_rate]","{0:g}",fGrow_lucky_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[fGrow_hit_rate]","{0:g}",fGrow_hit_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[fGrow_miss_rate]","{0:g}",fGrow_miss_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iAttack_rate]","{0:d}",iAttack_rate);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iMove_speed]","{0:d}",iMove_speed);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iFight_power]","{0:d}",iFight_power);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[fFloat_factor_top]","{0:g}",fFloat_factor_top);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[fFloat_factor_bottom]","{0:g}",fFloat_factor_bottom);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[fLucky_factor]","{0:g}",fLucky_factor);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printString( ref destBuf,indent,separator,"[szModel]",szModel);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iPvp_stance]","{0:d}",iPvp_stance);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      iRet=tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf,indent,separator,"[iFight_formation_clash]","{0:d}",iFight_formation_clash);
      if (iRet!=tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        return iRet;
      }
      return iRet;
    }

    /// <summary>
    /// Wraps the array in a read buffer and defers to the TdrReadBuf overload. That overload
    /// returns the same fixed error for any input, so sizeInfo is never written here.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
      if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
      return iRet;
    }

    /// <summary>
    /// This type sets no size information. The method always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO,
    /// never reads srcBuf and leaves sizeInfo as the caller passed it. Callers must work out a
    /// record's length some other way, for example from usedSize after unpack or load.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
  }
}
