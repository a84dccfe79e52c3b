/*
 * Holds one treasure-dig configuration record made of ten 32-bit integers and six 1024-byte
 * NUL-terminated name arrays, and converts it to and from bytes using the tsf4g TDR buffer types.
 * pack and unpack share a length-prefixed layout in which each string is preceded by a four-byte
 * count that includes its terminator. load reads a second layout with no prefixes and a fixed
 * 1024-byte read per string. Each byte[] overload checks the array and size, wraps the array in a
 * TDR buffer and hands off to the buffer overload, which walks the fields in declaration order and
 * returns the first non-success code. visualize renders the same fields as text, and getSizeInfo
 * returns a fixed error code.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{

using size_t = System.UInt32;
 

// 生成的代码，请不要手动修改

public class QMGnomeTreasureTreasureConfig : tsf4g_csharp_interface
{
            /// 挖宝id ,20101~20105
    public int iTreasureID;
            /// 最大矿脉数量
    public int iMaxMineCount;
            /// 物品资源类型
    public int iItemResourceType;
            /// 物品ID,用于读过查找品质和名称
    public int iItemID;
            /// 矿脉战力
    public int iMineFightValue;
            /// 计算时间
    public int iMineCalculateTime;
            /// 矿脉产量
    public int iMineAmount;
            /// 采集时间
    public int iMineNeedTime;
            /// 挖宝页面入口图标
    public byte[] szEnteraceIconName = new byte[1024];
            /// 挖矿列表页签图标名称
    public byte[] szPageTagIconName = new byte[1024];
            /// 采集时间图标名称
    public byte[] szMineTimeIconName = new byte[1024];
            /// 采集失败提示文本ID
    public int iMineTimeTitleID;
            /// 背景文本ID
    public byte[] szBgName = new byte[1024];
            /// 增幅移动背景 标题图标
    public byte[] szTitleIconName = new byte[1024];
            /// 战斗场景
    public byte[] szFightScene = new byte[1024];
            /// 矿脉占领保护时间,30MIN
    public int iMineProtectTime;

    /// <summary>
    /// Both version bounds are 1, so the cut-version clamping in pack, unpack and load always ends
    /// at version 1, and every field is written and read whatever cutVer the caller passes.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Does no initialisation and always reports success. The field initialisers already allocate
    /// the six arrays as zeros, so a fresh instance packs as six empty strings and ten zero
    /// integers.
    /// </summary>
    public TdrError.ErrorType construct ()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    /// <summary>
    /// Serialises into a caller array. size is the number of usable bytes and may not exceed the
    /// array's length. A null or zero-length array is refused before any write buffer is built.
    /// </summary>
    public TdrError.ErrorType pack(
      ref byte[] buffer, 
      int size, 
      ref int usedSize, 
      uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        // The write buffer is given size rather than buffer's full length, so the caller decides
        // how much of the array the record may use.
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType ret = pack(ref destBuf, cutVer);
        // Only a successful pack hands back the buffer's start array and the byte count. After an
        // error, buffer keeps its reference and usedSize keeps its previous value.
        if (TdrError.ErrorType.TDR_NO_ERROR == ret)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return ret;
    }

    /// <summary>
    /// Writes the fields in declaration order. Each integer goes out through writeInt32, and each
    /// string as a four-byte length, its text bytes and one zero byte. The first non-success code
    /// is returned at once, leaving a partly written record in destBuf.
    /// </summary>
    public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, 
      uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION. For example, 0 and
        // 7 both become 1.
        if (0 == cutVer || CURRVERSION < cutVer)
            cutVer = CURRVERSION;
        if (BASEVERSION > cutVer)
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

        // Integers are written in the same order that unpack and load read them back. Reordering
        // any write here breaks both readers.
        ret = destBuf.writeInt32( iTreasureID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          return ret;

        ret = destBuf.writeInt32( iMaxMineCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          return ret;

        ret = destBuf.writeInt32( iItemResourceType);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          return ret;

        ret = destBuf.writeInt32( iItemID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          return ret;

        ret = destBuf.writeInt32( iMineFightValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          return ret;

        ret = destBuf.writeInt32( iMineCalculateTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          return ret;

        ret = destBuf.writeInt32( iMineAmount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          return ret;

        ret = destBuf.writeInt32( iMineNeedTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          return ret;

        {
            // Saves the offset where the length prefix will go, then reserves four bytes (size_t
            // is UInt32 here). This lets the string be written first and its length filled in
            // afterwards.
            size_t curUsedSize0 = (size_t)destBuf.getUsedSize();
            size_t curUsedSize1;
            ret = destBuf.reserve(sizeof(size_t));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            // curUsedSize1 marks where the string bytes begin, so the later difference counts only
            // the text and its terminator, not the prefix.
            curUsedSize1 = (size_t)destBuf.getUsedSize();

            {
                // cstrlen counts the bytes before the first zero. A length of 1024 or more is
                // refused, so at most 1023 text bytes plus the terminator go out, which matches
                // unpack's ceiling of 1024 counted bytes.
                size_t iCount0 = (size_t)TdrTypeUtil.cstrlen(szEnteraceIconName);
                if (iCount0 >= 1024)
                  return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                ret = destBuf.writeCString(szEnteraceIconName, (int)iCount0);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                  return ret;
                  // The zero byte is written separately from the text, is counted in the prefix,
                  // and is the final byte that unpack insists must be zero.
                  ret = destBuf.writeUInt8( 0);
                  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;
            }

            {
                // For the text "abc", the text and terminator take 4 bytes, so byBuffSize0 is 4
                // and the record holds the length 4 followed by 'a', 'b', 'c', 0.
                size_t byBuffSize0 = (size_t)destBuf.getUsedSize() - curUsedSize1;
                // The two-argument writeUInt32 targets the saved offset curUsedSize0, the slot
                // reserved before the text, rather than the current end of the data.
                ret = destBuf.writeUInt32( (UInt32)byBuffSize0, (int)curUsedSize0);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
        }

        {
            // Same reserve, write and fill-in sequence as the previous string, here for
            // szPageTagIconName with its own 1023-byte text limit.
            size_t curUsedSize0 = (size_t)destBuf.getUsedSize();
            size_t curUsedSize1;
            ret = destBuf.reserve(sizeof(size_t));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            curUsedSize1 = (size_t)destBuf.getUsedSize();

            {
                size_t iCount0 = (size_t)TdrTypeUtil.cstrlen(szPageTagIconName);
                if (iCount0 >= 1024)
                  return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                ret = destBuf.writeCString(szPageTagIconName, (int)iCount0);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                  return ret;
                  ret = destBuf.writeUInt8( 0);
                  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;
            }

            {
                // Length of szPageTagIconName's text plus terminator, stored into its own reserved
                // slot at this block's curUsedSize0.
                size_t byBuffSize0 = (size_t)destBuf.getUsedSize() - curUsedSize1;
                ret = destBuf.writeUInt32( (UInt32)byBuffSize0, (int)curUsedSize0);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
        }

        {
            // Third prefixed string, szMineTimeIconName. It comes before iMineTimeTitleID in the
            // byte stream.
            size_t curUsedSize0 = (size_t)destBuf.getUsedSize();
            size_t curUsedSize1;
            ret = destBuf.reserve(sizeof(size_t));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            curUsedSize1 = (size_t)destBuf.getUsedSize();

            {
                size_t iCount0 = (size_t)TdrTypeUtil.cstrlen(szMineTimeIconName);
                if (iCount0 >= 1024)
                  return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                ret = destBuf.writeCString(szMineTimeIconName, (int)iCount0);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                  return ret;
                  ret = destBuf.writeUInt8( 0);
                  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;
            }

            {
                size_t byBuffSize0 = (size_t)destBuf.getUsedSize() - curUsedSize1;
                ret = destBuf.writeUInt32( (UInt32)byBuffSize0, (int)curUsedSize0);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
        }

        // iMineTimeTitleID sits between the third and fourth strings, so it is written here rather
        // than with the leading integers. unpack and load expect it at exactly this position.
        ret = destBuf.writeInt32( iMineTimeTitleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          return ret;

        {
            // Fourth prefixed string, szBgName, using the same reserve-then-fill-in pattern.
            size_t curUsedSize0 = (size_t)destBuf.getUsedSize();
            size_t curUsedSize1;
            ret = destBuf.reserve(sizeof(size_t));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            curUsedSize1 = (size_t)destBuf.getUsedSize();

            {
                size_t iCount0 = (size_t)TdrTypeUtil.cstrlen(szBgName);
                if (iCount0 >= 1024)
                  return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                ret = destBuf.writeCString(szBgName, (int)iCount0);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                  return ret;
                  ret = destBuf.writeUInt8( 0);
                  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;
            }

            {
                size_t byBuffSize0 = (size_t)destBuf.getUsedSize() - curUsedSize1;
                ret = destBuf.writeUInt32( (UInt32)byBuffSize0, (int)curUsedSize0);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
        }

        {
            // Fifth prefixed string, szTitleIconName, with its length also limited to 1023 text
            // bytes.
            size_t curUsedSize0 = (size_t)destBuf.getUsedSize();
            size_t curUsedSize1;
            ret = destBuf.reserve(sizeof(size_t));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            curUsedSize1 = (size_t)destBuf.getUsedSize();

            {
                size_t iCount0 = (size_t)TdrTypeUtil.cstrlen(szTitleIconName);
                if (iCount0 >= 1024)
                  return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                ret = destBuf.writeCString(szTitleIconName, (int)iCount0);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                  return ret;
                  ret = destBuf.writeUInt8( 0);
                  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;
            }

            {
                size_t byBuffSize0 = (size_t)destBuf.getUsedSize() - curUsedSize1;
                ret = destBuf.writeUInt32( (UInt32)byBuffSize0, (int)curUsedSize0);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
        }

        {
            // Sixth and last prefixed string, szFightScene.
            size_t curUsedSize0 = (size_t)destBuf.getUsedSize();
            size_t curUsedSize1;
            ret = destBuf.reserve(sizeof(size_t));
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            curUsedSize1 = (size_t)destBuf.getUsedSize();

            {
                size_t iCount0 = (size_t)TdrTypeUtil.cstrlen(szFightScene);
                if (iCount0 >= 1024)
                  return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                ret = destBuf.writeCString(szFightScene, (int)iCount0);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                  return ret;
                  ret = destBuf.writeUInt8( 0);
                  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    return ret;
            }

            {
                size_t byBuffSize0 = (size_t)destBuf.getUsedSize() - curUsedSize1;
                ret = destBuf.writeUInt32( (UInt32)byBuffSize0, (int)curUsedSize0);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
        }

        // iMineProtectTime is the final field. When every earlier write succeeded, this write's
        // code is what pack returns.
        ret = destBuf.writeInt32( iMineProtectTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
          return ret;

        return ret;
    }

    /// <summary>
    /// Applies the same array and size checks as pack. usedSize is assigned even when unpacking
    /// fails, so it then reports how far reading got before the error.
    /// </summary>
    public TdrError.ErrorType unpack ( 
                    ref byte[] buffer , 
                    int size,
                    ref int usedSize , 
                    uint cutVer ) {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = unpack( ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    /// <summary>
    /// Reads the layout that pack writes straight into this instance's fields. On an error, fields
    /// read so far hold new values and the rest keep their old ones.
    /// </summary>
    public TdrError.ErrorType unpack (
                    ref TdrReadBuf srcBuf , 
                    uint cutVer ) {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
            cutVer = CURRVERSION;
        if (BASEVERSION > cutVer)
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

        // Integer reads mirror pack's write order, so any change there must be made here and in
        // load as well.
        ret = srcBuf.readInt32( ref iTreasureID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        ret = srcBuf.readInt32( ref iMaxMineCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        ret = srcBuf.readInt32( ref iItemResourceType);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        ret = srcBuf.readInt32( ref iItemID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        ret = srcBuf.readInt32( ref iMineFightValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        ret = srcBuf.readInt32( ref iMineCalculateTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        ret = srcBuf.readInt32( ref iMineAmount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        ret = srcBuf.readInt32( ref iMineNeedTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        {
            // For each string, the code reads the prefix, then checks it against the bytes left,
            // the array size and a minimum of 1. It then reads the text and compares its final
            // byte and its first zero with the prefix.
            uint _tdr_count = 0;

            ret = srcBuf.readUInt32(ref _tdr_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            // Comparing against the bytes left first means a truncated record is reported as a
            // short buffer rather than as an oversized string.
            if (_tdr_count > srcBuf.getLeftSize())
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;

            // The array length is the ceiling because the count includes the terminator. A count
            // of 1025 would overrun szEnteraceIconName.
            if (_tdr_count > szEnteraceIconName.GetLength(0)) 
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            // A count of 0 is refused because it leaves no room for a terminator, and _tdr_count -
            // 1 below would wrap around as an unsigned value.
            if ((uint)1 > _tdr_count) 
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

            ret= srcBuf.readCString(ref szEnteraceIconName, (int)_tdr_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            // The last counted byte must be the zero that pack writes. For a count of 4, that is
            // index 3.
            if (0 != szEnteraceIconName[_tdr_count - 1])
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

            {
                // cstrlen plus one must equal the count, which rejects an embedded zero. A count
                // of 4 with the bytes 'a', 0, 'b', 0 gives a cstrlen of 1, and since 2 differs
                // from 4 the string is refused.
                int _ctype_len12 = TdrTypeUtil.cstrlen(szEnteraceIconName) + 1;
                if (_tdr_count != _ctype_len12)
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

        }

        {
            // Same sequence of checks for szPageTagIconName, with that array's length as the
            // ceiling.
            uint _tdr_count = 0;

            ret = srcBuf.readUInt32(ref _tdr_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            if (_tdr_count > srcBuf.getLeftSize())
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;

            if (_tdr_count > szPageTagIconName.GetLength(0)) 
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            if ((uint)1 > _tdr_count) 
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

            ret= srcBuf.readCString(ref szPageTagIconName, (int)_tdr_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            if (0 != szPageTagIconName[_tdr_count - 1])
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

            {
                int _ctype_len12 = TdrTypeUtil.cstrlen(szPageTagIconName) + 1;
                if (_tdr_count != _ctype_len12)
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

        }

        {
            // Same checks for szMineTimeIconName, the last string before iMineTimeTitleID.
            uint _tdr_count = 0;

            ret = srcBuf.readUInt32(ref _tdr_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            if (_tdr_count > srcBuf.getLeftSize())
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;

            if (_tdr_count > szMineTimeIconName.GetLength(0)) 
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            if ((uint)1 > _tdr_count) 
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

            ret= srcBuf.readCString(ref szMineTimeIconName, (int)_tdr_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            if (0 != szMineTimeIconName[_tdr_count - 1])
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

            {
                int _ctype_len12 = TdrTypeUtil.cstrlen(szMineTimeIconName) + 1;
                if (_tdr_count != _ctype_len12)
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

        }

        // iMineTimeTitleID is read between the third and fourth strings, matching its place in
        // pack.
        ret = srcBuf.readInt32( ref iMineTimeTitleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        {
            // Same checks for szBgName.
            uint _tdr_count = 0;

            ret = srcBuf.readUInt32(ref _tdr_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            if (_tdr_count > srcBuf.getLeftSize())
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;

            if (_tdr_count > szBgName.GetLength(0)) 
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            if ((uint)1 > _tdr_count) 
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

            ret= srcBuf.readCString(ref szBgName, (int)_tdr_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            if (0 != szBgName[_tdr_count - 1])
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

            {
                int _ctype_len12 = TdrTypeUtil.cstrlen(szBgName) + 1;
                if (_tdr_count != _ctype_len12)
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

        }

        {
            // Same checks for szTitleIconName.
            uint _tdr_count = 0;

            ret = srcBuf.readUInt32(ref _tdr_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            if (_tdr_count > srcBuf.getLeftSize())
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;

            if (_tdr_count > szTitleIconName.GetLength(0)) 
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            if ((uint)1 > _tdr_count) 
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

            ret= srcBuf.readCString(ref szTitleIconName, (int)_tdr_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            if (0 != szTitleIconName[_tdr_count - 1])
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

            {
                int _ctype_len12 = TdrTypeUtil.cstrlen(szTitleIconName) + 1;
                if (_tdr_count != _ctype_len12)
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

        }

        {
            // Same checks for szFightScene, the last string in the record.
            uint _tdr_count = 0;

            ret = srcBuf.readUInt32(ref _tdr_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;

            if (_tdr_count > srcBuf.getLeftSize())
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;

            if (_tdr_count > szFightScene.GetLength(0)) 
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            if ((uint)1 > _tdr_count) 
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;

            ret= srcBuf.readCString(ref szFightScene, (int)_tdr_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                return ret;
            if (0 != szFightScene[_tdr_count - 1])
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

            {
                int _ctype_len12 = TdrTypeUtil.cstrlen(szFightScene) + 1;
                if (_tdr_count != _ctype_len12)
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

        }

        // Last field. Success here means the whole record was read in pack's order.
        ret = srcBuf.readInt32( ref iMineProtectTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }


    /// <summary>
    /// Same array checks and the same usedSize handling as the unpack wrapper, but feeding the
    /// prefix-free reader below.
    /// </summary>
    public TdrError.ErrorType load (
      ref byte[] buffer, 
      int size, 
      ref int usedSize,
      uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    /// <summary>
    /// Reads the same fields in the same order as unpack, but with no length prefixes. Each string
    /// is read with a count of 1024, the full array size, and nothing checks for a terminator or an
    /// embedded zero.
    /// </summary>
    public TdrError.ErrorType load (
      ref TdrReadBuf srcBuf, 
      uint cutVer)
    {
        // Endian handling on the read buffer is turned off before the first field, a step unpack
        // does not take. Bytes produced by pack would not line up here, because no length prefixes
        // are expected.
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
            cutVer = CURRVERSION;
        if (BASEVERSION > cutVer)
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

        ret = srcBuf.readInt32( ref iTreasureID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        ret = srcBuf.readInt32( ref iMaxMineCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        ret = srcBuf.readInt32( ref iItemResourceType);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        ret = srcBuf.readInt32( ref iItemID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        ret = srcBuf.readInt32( ref iMineFightValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        ret = srcBuf.readInt32( ref iMineCalculateTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        ret = srcBuf.readInt32( ref iMineAmount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        ret = srcBuf.readInt32( ref iMineNeedTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        {
            // The count is fixed at 1024 whatever the text length, so each string occupies a whole
            // slot rather than only its text and terminator.
            int _tdr_count = 1024;

            ret = srcBuf.readCString(ref szEnteraceIconName, (int)_tdr_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        }

        {
            int _tdr_count = 1024;

            ret = srcBuf.readCString(ref szPageTagIconName, (int)_tdr_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        }

        {
            int _tdr_count = 1024;

            ret = srcBuf.readCString(ref szMineTimeIconName, (int)_tdr_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        }

        // iMineTimeTitleID follows the third string slot, as in the other two layouts.
        ret = srcBuf.readInt32( ref iMineTimeTitleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        {
            int _tdr_count = 1024;

            ret = srcBuf.readCString(ref szBgName, (int)_tdr_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        }

        {
            int _tdr_count = 1024;

            ret = srcBuf.readCString(ref szTitleIconName, (int)_tdr_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        }

        {
            int _tdr_count = 1024;

            ret = srcBuf.readCString(ref szFightScene, (int)_tdr_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;
        }

        // Final integer, read after the sixth string slot. Its code is what load returns on
        // success.
        ret = srcBuf.readInt32( ref iMineProtectTime);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            return ret;

        return ret;
    }

    /// <summary>
    /// Renders into a fresh TdrVisualBuf and copies its text to buffer even when an error stops
    /// rendering midway, so a partial dump can be returned together with the error code.
    /// </summary>
    public TdrError.ErrorType visualize (
                        ref string buffer,
                         int indent, 
                         char separator)
    {
      TdrVisualBuf destBuf = new TdrVisualBuf();
      TdrError.ErrorType ret = visualize( ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return ret;
    }

    /// <summary>
    /// Emits one entry per field in pack's order, labelled with the field name in brackets and
    /// using the given indent and separator. The first failing print stops the walk.
    /// </summary>
    public TdrError.ErrorType visualize ( 
                        ref TdrVisualBuf destBuf,
                        int indent,
                         char separator)
    {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      // Integers use the decimal format string {0:d}.
      ret = TdrBufUtil.printVariable(ref destBuf,
          indent, separator, "[iTreasureID]", "{0:d}", iTreasureID);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      ret = TdrBufUtil.printVariable(ref destBuf,
          indent, separator, "[iMaxMineCount]", "{0:d}", iMaxMineCount);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      ret = TdrBufUtil.printVariable(ref destBuf,
          indent, separator, "[iItemResourceType]", "{0:d}", iItemResourceType);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      ret = TdrBufUtil.printVariable(ref destBuf,
          indent, separator, "[iItemID]", "{0:d}", iItemID);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      ret = TdrBufUtil.printVariable(ref destBuf,
          indent, separator, "[iMineFightValue]", "{0:d}", iMineFightValue);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      ret = TdrBufUtil.printVariable(ref destBuf,
          indent, separator, "[iMineCalculateTime]", "{0:d}", iMineCalculateTime);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      ret = TdrBufUtil.printVariable(ref destBuf,
          indent, separator, "[iMineAmount]", "{0:d}", iMineAmount);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      ret = TdrBufUtil.printVariable(ref destBuf,
          indent, separator, "[iMineNeedTime]", "{0:d}", iMineNeedTime);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      // The name arrays go through printString rather than printVariable, because they are byte
      // buffers rather than numbers.
      ret = TdrBufUtil.printString(ref destBuf, 
          indent, separator, "[szEnteraceIconName]", szEnteraceIconName);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      ret = TdrBufUtil.printString(ref destBuf, 
          indent, separator, "[szPageTagIconName]", szPageTagIconName);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      ret = TdrBufUtil.printString(ref destBuf, 
          indent, separator, "[szMineTimeIconName]", szMineTimeIconName);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      ret = TdrBufUtil.printVariable(ref destBuf,
          indent, separator, "[iMineTimeTitleID]", "{0:d}", iMineTimeTitleID);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      ret = TdrBufUtil.printString(ref destBuf, 
          indent, separator, "[szBgName]", szBgName);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      ret = TdrBufUtil.printString(ref destBuf, 
          indent, separator, "[szTitleIconName]", szTitleIconName);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      ret = TdrBufUtil.printString(ref destBuf, 
          indent, separator, "[szFightScene]", szFightScene);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      ret = TdrBufUtil.printVariable(ref destBuf,
          indent, separator, "[iMineProtectTime]", "{0:d}", iMineProtectTime);
      if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        return ret;

      return ret;
    }



    //获取sizeinfo的值
    public TdrError.ErrorType getSizeInfo( byte[] buffer,int size, ref UInt32 sizeInfo)
    {
		// The buffer checks match those of pack and unpack, so only arrays that pass them reach
		// the overload below.
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = getSizeInfo(srcBuf , ref sizeInfo);
        return ret;
    }


    /// <summary>
    /// Ignores srcBuf and always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without assigning sizeInfo,
    /// so callers get that code for any array that passes the checks above.
    /// </summary>
    public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
 

}
