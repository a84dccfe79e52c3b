/*
 * Holds one flat record of integer settings and two zero-terminated 256-byte text fields, and
 * converts it between object form, a binary stream and a readable text dump. pack writes the
 * fields in declaration order to a TdrWriteBuf, giving each string a 4-byte length prefix that is
 * filled in after the bytes are written. unpack reads that same layout back and checks each prefix
 * against the remaining input and the target array. load reads a different layout in which each
 * string is read with a fixed count of 256 and has no prefix. visualize prints each field by name,
 * and each byte[]-based entry point checks the array and wraps it in a buffer object before
 * calling the buffer-based overload.
 */
namespace GameConfig
{
    using tsf4g_tdr_csharp;

    /// <summary>
    /// Field order here matches the order used by every serializer below; adding or moving a field
    /// needs the same change in pack, unpack, load and visualize, or the streams stop lining up.
    /// </summary>
    public class SQMGuildConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Version window for cutVer: each pack, unpack and load call replaces 0 or any value above
        /// CURRVERSION with CURRVERSION, and rejects values below BASEVERSION. With both at 1, a
        /// cutVer of 0 or 7 is treated as 1.
        /// </summary>
        public static readonly uint BASEVERSION = ((uint)(1));
        public static readonly uint CURRVERSION = ((uint)(1));
        /// <summary>
        /// The nine ints from here to iIActUpdateCalId are written and read as 32-bit values before
        /// the two strings, in exactly this order.
        /// </summary>
        public int iICoinType;
        public int iICoinAmt;
        public int iIMemberLimit;
        public int iIApplyGuildNum;
        public int iIApplyGuildInterval;
        public int iIWorshipCalId;
        public int iIActValRate;
        public int iIActValLimit;
        public int iIActUpdateCalId;
        /// <summary>
        /// Zero-terminated byte text. The 256-byte size set in the constructor is the upper bound
        /// unpack enforces on the length prefix, while pack and load use a literal 256.
        /// </summary>
        public byte[] szStrDefaultNotice;
        public byte[] szStrDefaultDeclare;
        /// <summary>
        /// These six ints follow both strings in every stream layout.
        /// </summary>
        public int iIAddPriceA;
        public int iIAddPriceB;
        public int iIAddPriceC;
        public int iIHandleBootyCalId;
        public int iIClearBootyCalId;
        public int iICombatLimit;

        /// <summary>
        /// Only the two text arrays need allocation; the ints keep their default of 0.
        /// </summary>
        public SQMGuildConfig()
        {
            szStrDefaultNotice = new byte[256];
            szStrDefaultDeclare = new byte[256];
        }

        /// <summary>
        /// Changes nothing and always reports success, so an instance keeps whatever state the
        /// constructor or earlier reads gave it.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before any write. buffer
        /// and usedSize are updated only when the whole record packs without error; on failure the
        /// caller's usedSize is left as it was.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || (buffer.GetLength(0) == 0))
                        || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            // The buffer overload does all the field writing; this wrapper only adapts the raw
            // array.
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // Reassigns the caller's array from the write buffer, then reports how many bytes
                // of it hold the record.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }


        /// <summary>
        /// Writes nine int32s, then two strings, each as a uint32 length followed by the bytes and
        /// a terminating 0, then six int32s. Each write is checked, and the first error is returned
        /// at once, leaving a partial record in destBuf. Example: with both strings empty the
        /// record is 36 + 5 + 5 + 24 = 70 bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 means the current version; larger values are capped to it.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt32(this.iICoinType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iICoinAmt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iIMemberLimit);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iIApplyGuildNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iIApplyGuildInterval);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iIWorshipCalId);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iIActValRate);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iIActValLimit);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iIActUpdateCalId);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            int iCurPos;
            int iReferedPos;
            int cur_used_size;
            int refered_used_size;

            // Records where the length prefix goes, then reserves its 4 bytes so the string can be
            // written before its length is known.
            iCurPos = destBuf.getUsedSize();
            iReferedPos = iCurPos;
            iRet = destBuf.reserve(sizeof(uint));
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Marks where the string bytes begin; the prefix will count everything written after
            // this point.
            refered_used_size = destBuf.getUsedSize();
            int iStrLenszStrDefaultNotice = TdrTypeUtil.cstrlen(szStrDefaultNotice);
            // At 256 or more there is no room for the terminator inside the 256-byte field that
            // unpack reads into, so at most 255 text bytes are accepted.
            if (iStrLenszStrDefaultNotice >= 256)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            // Writes only the counted text bytes, not the terminator.
            iRet = destBuf.writeCString(szStrDefaultNotice, iStrLenszStrDefaultNotice);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Appends the terminator explicitly because writeCString is given the length without
            // it; unpack requires the last counted byte to be 0.
            iRet = destBuf.writeUInt8(0);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Fills in the reserved slot. For "Hello", 5 text bytes plus the 0 give a prefix of 6,
            // and the string takes 10 bytes in total.
            cur_used_size = destBuf.getUsedSize() - refered_used_size;
            iRet = destBuf.writeUInt32((uint)cur_used_size, iReferedPos);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The second string uses the same reserve, write and fill-in sequence, starting right
            // after the first string.
            iCurPos = destBuf.getUsedSize();
            iReferedPos = iCurPos;
            iRet = destBuf.reserve(sizeof(uint));
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            refered_used_size = destBuf.getUsedSize();
            int iStrLenszStrDefaultDeclare = TdrTypeUtil.cstrlen(szStrDefaultDeclare);
            if (iStrLenszStrDefaultDeclare >= 256)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(szStrDefaultDeclare, iStrLenszStrDefaultDeclare);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(0);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            cur_used_size = destBuf.getUsedSize() - refered_used_size;
            iRet = destBuf.writeUInt32((uint)cur_used_size, iReferedPos);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The trailing ints must follow both strings because unpack and load read them only
            // after the second string.
            iRet = destBuf.writeInt32(this.iIAddPriceA);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iIAddPriceB);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iIAddPriceC);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iIHandleBootyCalId);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iIClearBootyCalId);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iICombatLimit);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Same buffer checks as pack. usedSize is set from the read buffer even when unpack fails,
        /// so it then shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || (buffer.GetLength(0) == 0))
                       || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }


        /// <summary>
        /// Reads the layout pack writes, field by field, into this object. Fields read before an
        /// error keep their new values, so a failed unpack can leave the object partly overwritten.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            uint stLenSizeInfo;
            uint stLenLenInfo = 0;

            // Same version clamp as pack; cutVer has no other effect on which fields are read.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref this.iICoinType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iICoinAmt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iIMemberLimit);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iIApplyGuildNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iIApplyGuildInterval);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iIWorshipCalId);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iIActValRate);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iIActValLimit);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iIActUpdateCalId);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Length prefix of the first string, counting the text plus its terminator.
            iRet = srcBuf.readUInt32(ref stLenLenInfo);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The checks run in this order: enough input left, fits the 256-byte array, and at
            // least 1 so that the terminator check below has a byte to inspect.
            if (((int)stLenLenInfo) > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if (((int)stLenLenInfo) > szStrDefaultNotice.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (((uint)1) > stLenLenInfo)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            // Copies the prefixed number of bytes into the existing array.
            iRet = srcBuf.readCString(ref this.szStrDefaultNotice, (int)stLenLenInfo);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The last counted byte must be the terminator.
            if (this.szStrDefaultNotice[((int)stLenLenInfo) - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Rejects a zero inside the text. For a prefix of 6, "Hello\0" gives cstrlen 5 + 1 = 6
            // and passes, while "He\0lo\0" gives 2 + 1 = 3 and fails.
            stLenSizeInfo = ((uint)(TdrTypeUtil.cstrlen(this.szStrDefaultNotice) + 1));
            if (stLenSizeInfo != stLenLenInfo)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The second string repeats the same four checks against its own array.
            iRet = srcBuf.readUInt32(ref stLenLenInfo);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (((int)stLenLenInfo) > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if (((int)stLenLenInfo) > szStrDefaultDeclare.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (((uint)1) > stLenLenInfo)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref this.szStrDefaultDeclare, (int)stLenLenInfo);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            if (this.szStrDefaultDeclare[((int)stLenLenInfo) - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            stLenSizeInfo = ((uint)(TdrTypeUtil.cstrlen(this.szStrDefaultDeclare) + 1));
            if (stLenSizeInfo != stLenLenInfo)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The six trailing ints are read only after both strings have passed their checks.
            iRet = srcBuf.readInt32(ref this.iIAddPriceA);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iIAddPriceB);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iIAddPriceC);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iIHandleBootyCalId);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iIClearBootyCalId);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iICombatLimit);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Same checks and usedSize handling as the unpack wrapper, but it calls load's prefix-free
        /// layout.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || (buffer.GetLength(0) == 0))
                                  || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads a layout with no length prefixes: each string is read with a fixed count of 256,
        /// and no terminator or embedded-zero check is made on it. Data written by pack does not
        /// line up with this layout, since pack puts a 4-byte prefix before each string.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Applied to srcBuf before any read, so every int below is read under that setting;
            // unpack makes no such call.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            int iCount;

            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The first nine ints are read in the same order as in unpack.
            iRet = srcBuf.readInt32(ref this.iICoinType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iICoinAmt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iIMemberLimit);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iIApplyGuildNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iIApplyGuildInterval);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iIWorshipCalId);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iIActValRate);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iIActValLimit);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iIActUpdateCalId);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The same fixed count of 256 is passed for both strings, whatever the length of their
            // text.
            iCount = 256;
            iRet = srcBuf.readCString(ref this.szStrDefaultNotice, iCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iCount = 256;
            iRet = srcBuf.readCString(ref this.szStrDefaultDeclare, iCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The trailing ints come after the two fixed-count string reads.
            iRet = srcBuf.readInt32(ref this.iIAddPriceA);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iIAddPriceB);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iIAddPriceC);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iIHandleBootyCalId);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iIClearBootyCalId);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iICombatLimit);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Runs the buffer overload and always copies its text out, so after a failure buffer holds
        /// the lines produced up to that point.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints one entry per field in the same order as pack, each labeled with the field name
        /// in brackets. Ints use the {0:d} decimal format, and the byte strings go through
        /// printString. The first failing print ends the dump.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICoinType]", "{0:d}", iICoinType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICoinAmt]", "{0:d}", iICoinAmt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMemberLimit]", "{0:d}", iIMemberLimit);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIApplyGuildNum]", "{0:d}", iIApplyGuildNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIApplyGuildInterval]", "{0:d}", iIApplyGuildInterval);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIWorshipCalId]", "{0:d}", iIWorshipCalId);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIActValRate]", "{0:d}", iIActValRate);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIActValLimit]", "{0:d}", iIActValLimit);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIActUpdateCalId]", "{0:d}", iIActUpdateCalId);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szStrDefaultNotice]", this.szStrDefaultNotice);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szStrDefaultDeclare]", this.szStrDefaultDeclare);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIAddPriceA]", "{0:d}", iIAddPriceA);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIAddPriceB]", "{0:d}", iIAddPriceB);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIAddPriceC]", "{0:d}", iIAddPriceC);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIHandleBootyCalId]", "{0:d}", iIHandleBootyCalId);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIClearBootyCalId]", "{0:d}", iIClearBootyCalId);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICombatLimit]", "{0:d}", iICombatLimit);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Checks the array length and size, then calls the overload below. Once the checks pass,
        /// the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is never written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0
                  || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
