/*
 * Holds one recharge shop entry as a dozen integer fields, one float and two 64-byte
 * null-terminated byte strings, and converts it to and from binary buffers with the tsf4g TDR
 * library, plus a text dump for inspection. Each byte-array entry point checks the buffer, wraps
 * it in a TdrReadBuf or TdrWriteBuf, and hands off to the overload that takes that buffer object.
 * There are two binary layouts. load reads each string with a fixed length of 64. pack and unpack
 * put a 4-byte length, which counts the terminator, before each string. Every routine clamps
 * cutVer into the range from BASEVERSION to CURRVERSION, and stops at the first failing step and
 * returns its code.
 */
namespace GameConfig
{
    public class QMClientRechargeConfig : tsf4g_csharp_interface
    {
        public int iShopID;
        public int iShopName;
        public int iRechargeType;
        public int iContinueGetDays;
        public int iContinueBoxID;
        public int iRechargeNum;
        public int iFirstRechargeGive;
        public int iGiveNum;
        public int iVIPSuper;
        /// <summary>
        /// The only non-integer field: pack and both readers move it with writeFloat/readFloat
        /// between iVIPSuper and iIsRecommend, and visualize prints it with the general "{0:g}"
        /// format instead of "{0:d}".
        /// </summary>
        public float fShopPrice;
        public int iIsRecommend;
        public int iIsLimit;
        /// <summary>
        /// Fixed 64-byte array holding a null-terminated string. pack refuses a string of 64 or
        /// more bytes because the terminator must also fit. unpack caps the length prefix at this
        /// array's length, so replacing the array changes that limit.
        /// </summary>
        public byte[] szIcon;
        /// <summary>
        /// Same 64-byte null-terminated layout and limits as szIcon. It is always written and read
        /// right after szIcon, so the two strings must stay in this order.
        /// </summary>
        public byte[] szServerShopID;

        /// <summary>
        /// Allocates both string arrays at 64 bytes, so a fresh instance holds two empty strings
        /// (all zero bytes) and every numeric field is zero. unpack measures capacity from these
        /// arrays, while pack and load use the literal 64.
        /// </summary>
        public QMClientRechargeConfig()
        {
            this.szIcon = new byte[0x40];
            this.szServerShopID = new byte[0x40];
        }

        /// <summary>
        /// Performs no initialisation and always reports success. Fields keep whatever values the
        /// constructor or an earlier read left in them.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_NO_ERROR = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return tdr_NO_ERROR;
        }

        /// <summary>
        /// Rejects an empty buffer, or a size larger than the array, with
        /// TDR_ERR_INVALID_BUFFER_PARAMETER. Otherwise it wraps the first size bytes and returns
        /// the inner overload's result, which is always TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo
        /// is never filled in by either overload.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_HAVE_NOT_SET_SIZEINFO;
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tdr_HAVE_NOT_SET_SIZEINFO = this.getSizeInfo(srcBuf, ref sizeInfo);
            return tdr_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or touching sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Rejects a null or empty array and a size larger than the array. For example, size 100
        /// with a 64-byte array fails here before any field changes. usedSize is written whether or
        /// not the read succeeded, so on failure it shows how far the reader got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_CUTVER_TOO_SMALL;
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tdr_CUTVER_TOO_SMALL = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return tdr_CUTVER_TOO_SMALL;
        }

        /// <summary>
        /// Reads the scalars in declaration order, then each string as a fixed 64-byte read with no
        /// length prefix. This differs from pack's layout, where each string is preceded by a
        /// 4-byte length. On failure, the fields read before the failing step keep their new
        /// values.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // load turns off endian handling on the reader here. unpack has no such call, so the
            // two readers do not treat the buffer the same way.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_CUTVER_TOO_SMALL = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, means the current version. With both
            // constants at 1, cutVer 0 or 7 becomes 1, and cutVer 1 stays 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            // After clamping, cutVer here is at least 1, so with BASEVERSION at 1 this check
            // cannot fail. It only rejects calls if BASEVERSION is raised above the clamped value.
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Field order from here to the end must match pack and unpack exactly: iShopID,
            // iShopName, iRechargeType, iContinueGetDays, iContinueBoxID, iRechargeNum,
            // iFirstRechargeGive, iGiveNum, iVIPSuper, fShopPrice, iIsRecommend, iIsLimit, szIcon,
            // szServerShopID.
            tdr_CUTVER_TOO_SMALL = srcBuf.readInt32(ref this.iShopID);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readInt32(ref this.iShopName);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readInt32(ref this.iRechargeType);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readInt32(ref this.iContinueGetDays);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readInt32(ref this.iContinueBoxID);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readInt32(ref this.iRechargeNum);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readInt32(ref this.iFirstRechargeGive);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readInt32(ref this.iGiveNum);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readInt32(ref this.iVIPSuper);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readFloat(ref this.fShopPrice);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readInt32(ref this.iIsRecommend);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readInt32(ref this.iIsLimit);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            // Each string is read with the fixed length 64, matching the array size from the
            // constructor, instead of a length taken from the buffer.
            int num2 = 0x40;
            tdr_CUTVER_TOO_SMALL = srcBuf.readCString(ref this.szIcon, num2);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            int num = 0x40;
            tdr_CUTVER_TOO_SMALL = srcBuf.readCString(ref this.szServerShopID, num);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            // Reaching this point means every read returned TDR_NO_ERROR, so this returns success.
            return tdr_CUTVER_TOO_SMALL;
        }

        /// <summary>
        /// Rejects a null or empty array and a size larger than the array. Only when packing
        /// succeeds are buffer and usedSize updated: buffer is reassigned to whatever getBeginPtr
        /// returns, and usedSize to the bytes written. On failure both keep the caller's values.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_STR_LEN_TOO_BIG;
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tdr_STR_LEN_TOO_BIG = this.pack(ref destBuf, cutVer);
            if (tdr_STR_LEN_TOO_BIG == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return tdr_STR_LEN_TOO_BIG;
        }

        /// <summary>
        /// Writes the twelve scalars in declaration order. Each string is then written as a 4-byte
        /// length followed by its bytes and a terminating zero. The length is filled in afterwards,
        /// once the string's size is known.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            int length;
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_CUTVER_TOO_SMALL = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Same cutVer clamping as load and unpack. Any cutVer ends up as 1 with the current
            // constants.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = destBuf.writeInt32(this.iShopID);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = destBuf.writeInt32(this.iShopName);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = destBuf.writeInt32(this.iRechargeType);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = destBuf.writeInt32(this.iContinueGetDays);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = destBuf.writeInt32(this.iContinueBoxID);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = destBuf.writeInt32(this.iRechargeNum);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = destBuf.writeInt32(this.iFirstRechargeGive);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = destBuf.writeInt32(this.iGiveNum);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = destBuf.writeInt32(this.iVIPSuper);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = destBuf.writeFloat(this.fShopPrice);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = destBuf.writeInt32(this.iIsRecommend);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = destBuf.writeInt32(this.iIsLimit);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            // Remembers where the length prefix starts, then reserves 4 bytes for it. Once the
            // string is written, the byte count is written back into that reserved slot at offset
            // usedSize.
            int usedSize = destBuf.getUsedSize();
            tdr_CUTVER_TOO_SMALL = destBuf.reserve(4);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            int num4 = destBuf.getUsedSize();
            // cstrlen gives the bytes before the first zero. A length of 64 or more is rejected
            // because length plus terminator would exceed the 64 bytes unpack allows.
            int num = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szIcon);
            if (num >= 0x40)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // Only the num string bytes are written, so the terminator is added separately on the
            // next step.
            tdr_CUTVER_TOO_SMALL = destBuf.writeCString(this.szIcon, num);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            // The explicit zero byte is counted in the prefix, which is why unpack requires a
            // prefix of at least 1 and a zero in its last byte.
            tdr_CUTVER_TOO_SMALL = destBuf.writeUInt8(0);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            // Bytes written since the reserved slot, terminator included. For example, szIcon
            // "abc" writes 'a','b','c',0, so num3 is 4 and the whole entry takes 8 bytes. An empty
            // string gives a prefix of 1.
            int num3 = destBuf.getUsedSize() - num4;
            // Backfills the reserved 4-byte slot at offset usedSize with the measured length.
            tdr_CUTVER_TOO_SMALL = destBuf.writeUInt32((uint) num3, usedSize);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            // Repeats the reserve, write, terminate and backfill sequence for szServerShopID, with
            // the same 63-byte content limit.
            int num5 = destBuf.getUsedSize();
            tdr_CUTVER_TOO_SMALL = destBuf.reserve(4);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            int num6 = destBuf.getUsedSize();
            int num2 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szServerShopID);
            if (num2 >= 0x40)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            tdr_CUTVER_TOO_SMALL = destBuf.writeCString(this.szServerShopID, num2);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = destBuf.writeUInt8(0);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            length = destBuf.getUsedSize() - num6;
            // The result of backfilling the second prefix is the method's result, since it is the
            // last write.
            return destBuf.writeUInt32((uint) length, num5);
        }

        /// <summary>
        /// Same checks and wrapping as the byte-array load. It calls unpack instead and reports
        /// usedSize even when unpacking fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_CUTVER_TOO_SMALL;
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tdr_CUTVER_TOO_SMALL = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return tdr_CUTVER_TOO_SMALL;
        }

        /// <summary>
        /// Reads the same scalar order that pack writes. Each string is then read as a 4-byte
        /// length followed by that many bytes, and several checks run before and after the bytes
        /// are copied.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Holds szIcon's length prefix. Like num3 for szServerShopID, it counts the
            // terminator.
            uint num2 = 0;
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_CUTVER_TOO_SMALL = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Same clamping as load and pack. cutVer always ends up as 1 here with the current
            // constants.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readInt32(ref this.iShopID);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readInt32(ref this.iShopName);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readInt32(ref this.iRechargeType);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readInt32(ref this.iContinueGetDays);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readInt32(ref this.iContinueBoxID);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readInt32(ref this.iRechargeNum);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readInt32(ref this.iFirstRechargeGive);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readInt32(ref this.iGiveNum);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readInt32(ref this.iVIPSuper);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readFloat(ref this.fShopPrice);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readInt32(ref this.iIsRecommend);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readInt32(ref this.iIsLimit);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            // Reads szIcon's length prefix, as written by pack.
            tdr_CUTVER_TOO_SMALL = srcBuf.readUInt32(ref num2);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            // The prefix must not claim more bytes than remain in the reader, or the read would
            // run past the data.
            if ((int) num2 > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The prefix may be at most the array length, here 64, which holds 63 characters plus
            // the terminator. This matches pack's limit.
            if ((int) num2 > this.szIcon.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // A zero prefix is refused because even an empty string carries one terminator byte.
            if (1 > num2)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Copies exactly num2 bytes into szIcon.
            tdr_CUTVER_TOO_SMALL = srcBuf.readCString(ref this.szIcon, (int) num2);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            // The last copied byte must be the terminator. For example, prefix 3 with bytes
            // 'a','b','c' fails here.
            if (this.szIcon[(int) (num2 - 1)] != 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The first zero must sit exactly at the end. For example, prefix 4 with 'a','b',0,0
            // passes the last-byte check, but cstrlen gives 2, so 3 does not equal 4 and this
            // returns TDR_ERR_STR_LEN_CONFLICT.
            int num = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szIcon) + 1;
            if (num2 != num)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Prefix for szServerShopID. It goes through the same remaining-size, capacity,
            // minimum, last-byte and first-zero checks as szIcon.
            uint num3 = 0;
            tdr_CUTVER_TOO_SMALL = srcBuf.readUInt32(ref num3);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            if ((int) num3 > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int) num3 > this.szServerShopID.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > num3)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = srcBuf.readCString(ref this.szServerShopID, (int) num3);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            if (this.szServerShopID[(int) (num3 - 1)] != 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // num is reused for the second string's measured length. It is the
            // terminator-inclusive length, as with szIcon.
            num = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szServerShopID) + 1;
            if (num3 != num)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Reaching this point means every read and check succeeded, so this returns
            // TDR_NO_ERROR.
            return tdr_CUTVER_TOO_SMALL;
        }

        /// <summary>
        /// Builds a new visual buffer, fills it, and copies its text to buffer whether or not
        /// formatting succeeded. A failure therefore still returns the entries printed before it.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_CUTVER_TOO_SMALL = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return tdr_CUTVER_TOO_SMALL;
        }

        /// <summary>
        /// Appends one labelled entry per field in the same order as the binary layout, passing
        /// indent and separator through to the library. Integers use "{0:d}", the float "{0:g}",
        /// and both byte strings go through printString. The first failing print ends the method
        /// with its code.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_CUTVER_TOO_SMALL = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            tdr_CUTVER_TOO_SMALL = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iShopID]", "{0:d}", new object[]{ this.iShopID });
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iShopName]", "{0:d}", new object[]{ this.iShopName });
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRechargeType]", "{0:d}", new object[]{ this.iRechargeType });
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iContinueGetDays]", "{0:d}", new object[]{ this.iContinueGetDays });
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iContinueBoxID]", "{0:d}", new object[]{ this.iContinueBoxID });
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRechargeNum]", "{0:d}", new object[]{ this.iRechargeNum });
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFirstRechargeGive]", "{0:d}", new object[]{ this.iFirstRechargeGive });
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGiveNum]", "{0:d}", new object[]{ this.iGiveNum });
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIPSuper]", "{0:d}", new object[]{ this.iVIPSuper });
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fShopPrice]", "{0:g}", new object[]{ this.fShopPrice });
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsRecommend]", "{0:d}", new object[]{ this.iIsRecommend });
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsLimit]", "{0:d}", new object[]{ this.iIsLimit });
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", this.szIcon);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            tdr_CUTVER_TOO_SMALL = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szServerShopID]", this.szServerShopID);
            if (tdr_CUTVER_TOO_SMALL != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_CUTVER_TOO_SMALL;
            }
            return tdr_CUTVER_TOO_SMALL;
        }

        /// <summary>
        /// Lowest cutVer accepted after clamping. Raising it makes load, pack and unpack return
        /// TDR_ERR_CUTVER_TOO_SMALL for smaller requested versions.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        /// <summary>
        /// Version substituted when a caller passes cutVer 0 or any value above it. No field is
        /// currently conditional on the version.
        /// </summary>
        public static readonly uint CURRVERSION = 1;
    }
}
