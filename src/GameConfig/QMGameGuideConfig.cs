/*
 * Holds one guide-step record of integer, byte-string and float fields and converts it to and from
 * byte buffers with the tsf4g TDR buffer types. pack writes the fields in declaration order, and
 * unpack reads the same layout back. In that layout each of the three byte strings is a four-byte
 * count followed by its bytes and a terminating zero. load reads a second layout, where the
 * strings take fixed widths of 128, 1024 and 1024 bytes with no count, after calling disableEndian
 * on the read buffer. Each byte-array overload validates the array, wraps it in a TdrReadBuf or
 * TdrWriteBuf, and delegates to the buffer overload, while visualize renders every field as
 * labelled text.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
	public class QMGameGuideConfig : tsf4g_csharp_interface
	{
		public  int		iGuideID;
		public  int		iModuleNameType;
		public  int		iGuideFuncType;
		public  int		iNextGuideID;
		public  int		iIsNeedArrow;
		public  int		iIsNeedMsg;
		public  int		iMsgID;
		/// <summary>
		/// Zero-terminated string in a 128-byte array. pack accepts at most 127 bytes before the
		/// first zero, so the string plus its terminator fits: a cstrlen of 127 passes and 128 is
		/// rejected.
		/// </summary>
		public  byte[]	szIconName;
		public  int		iNPCName;
		public  int		iNPCPos;
		public  int		iArrowPos;
		public  int		iIsNeedSave;
		public  int		iBeloneScreen;
		public  int		iIsBuilding;
		/// <summary>
		/// Zero-terminated string in a 1024-byte array, with the same rule as szIconName but a
		/// 1023-byte maximum in pack.
		/// </summary>
		public  byte[]	szBuildingPath;
		public  int		iIsButton;
		public  int		iIsPopCamera;
		/// <summary>
		/// Zero-terminated string in a 1024-byte array, handled exactly like szBuildingPath in
		/// pack, unpack and load.
		/// </summary>
		public  byte[]	szButtonPath;
		public  int		iFinishCondition;
		public  int		iFinishConditionValue;
		public  float		fNPC_UP_offset;
		public  float		fNPC_Left_offset;
		public  float		fArrowUpOffset;
		public  float		fArrowLeftOffset;
		public  float		fArrowRotate;
		/// <summary>
		/// Allocates the three string arrays at the sizes the serializers assume. pack and load use
		/// the literal widths 128 and 1024, but unpack checks counts against each array's actual
		/// length, so replacing an array with one of another size changes what unpack accepts.
		/// </summary>
		public QMGameGuideConfig()
		{
			szIconName = new byte[128];
			szBuildingPath = new byte[1024];
			szButtonPath = new byte[1024];
		}
		/// <summary>
		/// With BASEVERSION and CURRVERSION both 1, each serializer turns a cutVer of 0 or above 1
		/// into 1, so the cutVer that reaches the too-small test is always 1 and passes it.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	    /// <summary>
	    /// Returns success without touching any field; the defaults are the zeros and arrays set by
	    /// the constructor.
	    /// </summary>
	    public TdrError.ErrorType construct()
        {
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	        return ret;
        }

	    /// <summary>
	    /// Rejects a null or empty array, or a size larger than the array, before any writing. Only
	    /// on success are buffer (from getBeginPtr) and usedSize assigned, so after an error both
	    /// keep the caller's values.
	    /// </summary>
	    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer = 0)
        {
	        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

	        TdrError.ErrorType ret = pack(ref destBuf,cutVer);
	        if (ret == 0)
	        {
		        buffer = destBuf.getBeginPtr();
		        usedSize = destBuf.getUsedSize();
	        }

	        return ret;
        }

	    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer = 0)
        {
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        // A cutVer of 0 means "current". Any value newer than this type knows is also clamped
	        // down to CURRVERSION.
	        if ((0 == cutVer) || (CURRVERSION < cutVer))
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        // Fields are written in declaration order, and every step returns the first non-zero
	        // error at once. unpack reads in exactly this order, so reordering a write here
	        // requires the same change there.
	        ret = destBuf.writeInt32(iGuideID);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = destBuf.writeInt32(iModuleNameType);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = destBuf.writeInt32(iGuideFuncType);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = destBuf.writeInt32(iNextGuideID);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = destBuf.writeInt32(iIsNeedArrow);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = destBuf.writeInt32(iIsNeedMsg);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = destBuf.writeInt32(iMsgID);
	        if (0 != ret)
	        {
		        return ret;
	        }
	        // Remembers where the four-byte count for szIconName goes, reserves that slot, then
	        // writes the string. The count is filled in later from the bytes actually written.
	        int lenpos_1 = destBuf.getUsedSize();

	        ret = destBuf.reserve(sizeof(uint));
	        if (0 != ret)
	        {
		        return ret;
	        }
	        int pos_1 = destBuf.getUsedSize();
	        // The length check comes before any string byte is written. A string that is too long
	        // still leaves the reserved count slot in destBuf.
	        int len_1 = TdrTypeUtil.cstrlen(szIconName);
	        if (len_1 >= 128)
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }
	        ret = destBuf.writeCString(szIconName,len_1);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        // Writes the terminating zero after the string bytes. That zero is included in
	        // count_1, so the stored count is string length plus one, which unpack checks against
	        // the terminator position.
	        ret = destBuf.writeUInt8(0);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        // Counts the bytes written since the reserved slot. For the string "abc", 3 bytes plus
	        // the zero give count_1 = 4, and that value is written back at lenpos_1 without moving
	        // the write position.
	        uint count_1 = (uint)(destBuf.getUsedSize() - pos_1);
	        ret = destBuf.writeUInt32(count_1, lenpos_1);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = destBuf.writeInt32(iNPCName);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = destBuf.writeInt32(iNPCPos);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = destBuf.writeInt32(iArrowPos);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = destBuf.writeInt32(iIsNeedSave);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = destBuf.writeInt32(iBeloneScreen);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = destBuf.writeInt32(iIsBuilding);
	        if (0 != ret)
	        {
		        return ret;
	        }
	        // Same reserve-then-backfill sequence as szIconName, for szBuildingPath with a
	        // 1024-byte limit.
	        int lenpos_2 = destBuf.getUsedSize();

	        ret = destBuf.reserve(sizeof(uint));
	        if (0 != ret)
	        {
		        return ret;
	        }
	        int pos_2 = destBuf.getUsedSize();
	        int len_2 = TdrTypeUtil.cstrlen(szBuildingPath);
	        if (len_2 >= 1024)
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }
	        ret = destBuf.writeCString(szBuildingPath,len_2);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = destBuf.writeUInt8(0);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        // For an empty szBuildingPath, cstrlen is 0 and only the zero is written, so count_2
	        // is 1, the smallest count unpack accepts.
	        uint count_2 = (uint)(destBuf.getUsedSize() - pos_2);
	        ret = destBuf.writeUInt32(count_2, lenpos_2);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = destBuf.writeInt32(iIsButton);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = destBuf.writeInt32(iIsPopCamera);
	        if (0 != ret)
	        {
		        return ret;
	        }
	        // Same reserve-then-backfill sequence for szButtonPath, again limited to 1023 bytes
	        // before the terminator.
	        int lenpos_3 = destBuf.getUsedSize();

	        ret = destBuf.reserve(sizeof(uint));
	        if (0 != ret)
	        {
		        return ret;
	        }
	        int pos_3 = destBuf.getUsedSize();
	        int len_3 = TdrTypeUtil.cstrlen(szButtonPath);
	        if (len_3 >= 1024)
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }
	        ret = destBuf.writeCString(szButtonPath,len_3);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = destBuf.writeUInt8(0);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        uint count_3 = (uint)(destBuf.getUsedSize() - pos_3);
	        ret = destBuf.writeUInt32(count_3, lenpos_3);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = destBuf.writeInt32(iFinishCondition);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = destBuf.writeInt32(iFinishConditionValue);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        // The five float offsets close the record in the same order unpack and load read them.
	        ret = destBuf.writeFloat(fNPC_UP_offset);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = destBuf.writeFloat(fNPC_Left_offset);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = destBuf.writeFloat(fArrowUpOffset);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = destBuf.writeFloat(fArrowLeftOffset);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = destBuf.writeFloat(fArrowRotate);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        // Here ret holds the last write's result, which the checks above have already shown to
	        // be zero.
	        return ret;
        }

	    /// <summary>
	    /// Same array checks as pack. usedSize is assigned even when unpack fails, so it then shows
	    /// how far reading got. Fields read before the failure keep their new values.
	    /// </summary>
	    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer=0)
        {
	        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

	        TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();

	        return ret;
        }

	    /// <summary>
	    /// Mirrors the pack layout field for field, overwriting this object's fields as it goes. A
	    /// failure partway leaves a mix of new and old values.
	    /// </summary>
	    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer = 0)
        {
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	        if ((0 == cutVer) || (CURRVERSION < cutVer))
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        ret = srcBuf.readInt32(ref iGuideID);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iModuleNameType);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iGuideFuncType);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iNextGuideID);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iIsNeedArrow);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iIsNeedMsg);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iMsgID);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        // The count read here must pass three checks in turn before any string byte is copied.
	        // It must not exceed the bytes left in srcBuf, must fit in szIconName, and must be at
	        // least 1 so that a terminator exists.
	        uint count_1 = 0;
	        ret = srcBuf.readUInt32(ref count_1);
	        if (0 != ret)
	        {
		        return ret;
	        }
	        if ((int)count_1 > srcBuf.getLeftSize())
	        {
		        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	        }
	        if ((int)count_1 > szIconName.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }

	        if (1 > count_1)
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	        }

	        // Copies count_1 bytes into szIconName before validating them, so a rejected string
	        // has already overwritten the array's start.
	        ret = srcBuf.readCString(ref szIconName, (int)count_1);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        // The last copied byte must be the terminator.
	        if (szIconName[(count_1-1)] != 0)
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	        }

	        // An earlier zero inside the string also fails here. Bytes "a\0b\0" have count 4 and a
	        // zero at the end, but cstrlen gives 1, so 1 + 1 = 2 does not equal 4 and the read is
	        // rejected.
	        int len_1 = TdrTypeUtil.cstrlen(szIconName) + 1;
	        if(count_1 != len_1)
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	        }

	        ret = srcBuf.readInt32(ref iNPCName);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iNPCPos);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iArrowPos);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iIsNeedSave);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iBeloneScreen);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iIsBuilding);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        // Same count, capacity, terminator and embedded-zero checks as szIconName, applied to
	        // szBuildingPath against its 1024-byte array.
	        uint count_2 = 0;
	        ret = srcBuf.readUInt32(ref count_2);
	        if (0 != ret)
	        {
		        return ret;
	        }
	        if ((int)count_2 > srcBuf.getLeftSize())
	        {
		        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	        }
	        if ((int)count_2 > szBuildingPath.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }

	        if (1 > count_2)
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	        }

	        ret = srcBuf.readCString(ref szBuildingPath, (int)count_2);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        if (szBuildingPath[(count_2-1)] != 0)
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	        }

	        int len_2 = TdrTypeUtil.cstrlen(szBuildingPath) + 1;
	        if(count_2 != len_2)
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	        }

	        ret = srcBuf.readInt32(ref iIsButton);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iIsPopCamera);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        // Same checks again for szButtonPath.
	        uint count_3 = 0;
	        ret = srcBuf.readUInt32(ref count_3);
	        if (0 != ret)
	        {
		        return ret;
	        }
	        if ((int)count_3 > srcBuf.getLeftSize())
	        {
		        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	        }
	        if ((int)count_3 > szButtonPath.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }

	        if (1 > count_3)
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	        }

	        ret = srcBuf.readCString(ref szButtonPath, (int)count_3);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        if (szButtonPath[(count_3-1)] != 0)
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	        }

	        int len_3 = TdrTypeUtil.cstrlen(szButtonPath) + 1;
	        if(count_3 != len_3)
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	        }

	        ret = srcBuf.readInt32(ref iFinishCondition);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iFinishConditionValue);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readFloat(ref fNPC_UP_offset);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readFloat(ref fNPC_Left_offset);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readFloat(ref fArrowUpOffset);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readFloat(ref fArrowLeftOffset);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readFloat(ref fArrowRotate);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        return ret;
        }

	    /// <summary>
	    /// Uses the same array validation as unpack. usedSize is reported whether or not load
	    /// succeeds.
	    /// </summary>
	    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer = 0)
        {
	        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
	        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();

	        return ret;
        }


	    /// <summary>
	    /// Reads the fixed-width layout rather than the counted one, so pack output cannot be read
	    /// back with load. With four-byte ints and floats, one record here spans 28 + 128 + 24 +
	    /// 1024 + 8 + 1024 + 8 + 20 = 2264 bytes. disableEndian is called on srcBuf before the
	    /// version check, so every read below goes through that setting.
	    /// </summary>
	    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer = 0)
        {
	        srcBuf.disableEndian();
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if ((0 == cutVer) || (CURRVERSION < cutVer))
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        ret = srcBuf.readInt32(ref iGuideID);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iModuleNameType);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iGuideFuncType);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iNextGuideID);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iIsNeedArrow);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iIsNeedMsg);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iMsgID);
	        if (0 != ret)
	        {
		        return ret;
	        }
	        // Always reads a full 128 bytes into szIconName, the whole array, with no count,
	        // terminator or embedded-zero check. A string shorter than the width is expected to be
	        // zero-padded in the source data.
	        int count_1 = 128;

	        ret = srcBuf.readCString(ref szIconName, count_1);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iNPCName);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iNPCPos);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iArrowPos);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iIsNeedSave);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iBeloneScreen);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iIsBuilding);
	        if (0 != ret)
	        {
		        return ret;
	        }
	        // Reads the full 1024-byte width of szBuildingPath without length checks.
	        int count_2 = 1024;

	        ret = srcBuf.readCString(ref szBuildingPath, count_2);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iIsButton);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iIsPopCamera);
	        if (0 != ret)
	        {
		        return ret;
	        }
	        // Reads the full 1024-byte width of szButtonPath without length checks.
	        int count_3 = 1024;

	        ret = srcBuf.readCString(ref szButtonPath, count_3);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iFinishCondition);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readInt32(ref iFinishConditionValue);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readFloat(ref fNPC_UP_offset);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readFloat(ref fNPC_Left_offset);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readFloat(ref fArrowUpOffset);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readFloat(ref fArrowLeftOffset);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = srcBuf.readFloat(ref fArrowRotate);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        return ret;
        }

	    /// <summary>
	    /// Builds a new TdrVisualBuf and copies its text into buffer even when visualize fails, so
	    /// the caller gets whatever fields were printed before the error.
	    /// </summary>
	    public TdrError.ErrorType visualize(ref string buffer, int indent = 0, char separator='\0')
        {
	        TdrVisualBuf destBuf = new TdrVisualBuf();
	        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
	        buffer = destBuf.getVisualBuf();
	        return ret;

        }

	    /// <summary>
	    /// Prints each field as its bracketed name and value, passing indent and separator through
	    /// unchanged. Integers use format {0:d}, floats {0:g}, and the byte arrays go through
	    /// printString. It stops at the first failing print.
	    /// </summary>
	    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent = 0, char separator='\0')
        {
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGuideID]", "{0:d}", iGuideID);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iModuleNameType]", "{0:d}", iModuleNameType);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGuideFuncType]", "{0:d}", iGuideFuncType);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNextGuideID]", "{0:d}", iNextGuideID);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsNeedArrow]", "{0:d}", iIsNeedArrow);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsNeedMsg]", "{0:d}", iIsNeedMsg);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMsgID]", "{0:d}", iMsgID);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        // The byte strings are handed to printString as whole arrays. How far it reads is up
	        // to that helper.
	        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIconName]", szIconName);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNPCName]", "{0:d}", iNPCName);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNPCPos]", "{0:d}", iNPCPos);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iArrowPos]", "{0:d}", iArrowPos);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsNeedSave]", "{0:d}", iIsNeedSave);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBeloneScreen]", "{0:d}", iBeloneScreen);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsBuilding]", "{0:d}", iIsBuilding);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBuildingPath]", szBuildingPath);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsButton]", "{0:d}", iIsButton);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsPopCamera]", "{0:d}", iIsPopCamera);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szButtonPath]", szButtonPath);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFinishCondition]", "{0:d}", iFinishCondition);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFinishConditionValue]", "{0:d}", iFinishConditionValue);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fNPC_UP_offset]", "{0:g}", fNPC_UP_offset);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fNPC_Left_offset]", "{0:g}", fNPC_Left_offset);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fArrowUpOffset]", "{0:g}", fArrowUpOffset);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fArrowLeftOffset]", "{0:g}", fArrowLeftOffset);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fArrowRotate]", "{0:g}", fArrowRotate);
	        if (0 != ret)
	        {
		        return ret;
	        }

	        return ret;
        }
	    /// <summary>
	    /// buffer must not be null, because GetLength is called on it before any other test. An
	    /// empty array, or a size beyond its length, returns the invalid-parameter error.
	    /// </summary>
	    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	    {
		    if ((0 == buffer.GetLength(0))  || (size > buffer.GetLength(0)))
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		    TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);	
		    return ret;
	    }

	    /// <summary>
	    /// Never reads srcBuf or assigns sizeInfo and always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	    /// The array overload above therefore returns that code whenever its buffer checks pass.
	    /// </summary>
	    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	    {
		    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }		
	};
}
