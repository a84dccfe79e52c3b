/*
 * Serializes a record of five Int32 fields, two 128-byte C strings, one more Int32 and a float,
 * always in declaration order, and can print it as labelled text. pack writes each string as a
 * UInt32 byte count followed by the characters and a zero terminator. unpack reads that same
 * layout back and checks every count before and after reading. load reads a different fixed-width
 * layout, in which each string takes a 128-byte slot with no count. Each byte-array overload
 * validates the array, wraps it in a TDR buffer and delegates to the buffer overload, which stops
 * at the first failing step and returns that step's error code.
 */
using System;
using error = tsf4g_tdr_csharp.TdrError.ErrorType;
namespace GameConfig {

    /// <summary>
    /// pack, unpack, load and visualize each walk the fields in declaration order, and pack and
    /// unpack must agree byte for byte, so adding, removing or reordering a field means changing
    /// all four together.
    /// </summary>
    public class QMBattleStoryTriggerConfig : tsf4g_csharp_interface {
        // (desc="",id="1",maxNum="1",type="int")  
        public  Int32 iSmallLevelID;

        // (desc="",id="2",maxNum="1",type="int")  
        public  Int32 iTriggerCondition;

        // (desc="",id="3",maxNum="1",type="int")  
        public  Int32 iConditionValue;

        // (desc="",id="4",maxNum="1",type="int")  
        public  Int32 iConditionID;

        // (desc="",id="5",maxNum="1",type="int")  
        public  Int32 iStoryType;

        // (desc="",id="6",maxNum="128",type="string")  
        public  byte[] szStoryParam;

        // (desc="",id="7",maxNum="1",type="int")  
        public  Int32 iIsViewPicText;

        // (desc="",id="8",maxNum="128",type="string")  
        public  byte[] szPicTextName;

        // (desc="",id="9",maxNum="1",type="float")  
        public  float fDelayTime;

        /// <summary>
        /// Both arrays start as 128 zero bytes, so a fresh instance packs each string as empty
        /// (stored count 1, just the terminator), and unpack accepts counts only up to these
        /// arrays' lengths.
        /// </summary>
        public QMBattleStoryTriggerConfig() {
            this.szStoryParam = new byte[128];
            this.szPicTextName = new byte[128];
        }

        // QMBattleStoryTriggerConfig

        public static readonly UInt32 BASEVERSION = 1;
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so every accepted cutVer ends up as 1 after
        /// clamping, and no field is written or read conditionally on it.
        /// </summary>
        public static readonly UInt32 CURRVERSION = 1;

        /// <summary>
        /// Leaves every field as it is and always reports success; it does not clear the strings or
        /// zero the numbers.
        /// </summary>
        public error construct()
        {
            error ret = error.TDR_NO_ERROR;

            return ret;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before anything is
        /// written. On success the caller's buffer is reassigned from getBeginPtr and usedSize gets
        /// the number of bytes written; on failure neither is touched.
        /// </summary>
        public error pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
                return error.TDR_ERR_INVALID_BUFFER_PARAMETER;

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            error ret = this.pack(ref destBuf, cutVer);
            if (ret == error.TDR_NO_ERROR) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }

        /// <summary>
        /// A cutVer of 0 or above CURRVERSION is treated as CURRVERSION, so callers can pass 0 to
        /// mean "current".
        /// </summary>
        public error pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            error ret = error.TDR_NO_ERROR;

            if ((cutVer == 0) || (cutVer > QMBattleStoryTriggerConfig.CURRVERSION))
                cutVer = QMBattleStoryTriggerConfig.CURRVERSION;

            if (cutVer < QMBattleStoryTriggerConfig.BASEVERSION)
                return error.TDR_ERR_CUTVER_TOO_SMALL;

            ret = destBuf.writeInt32(this.iSmallLevelID);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            ret = destBuf.writeInt32(this.iTriggerCondition);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            ret = destBuf.writeInt32(this.iConditionValue);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            ret = destBuf.writeInt32(this.iConditionID);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            ret = destBuf.writeInt32(this.iStoryType);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            // Each string becomes a length-prefixed block. The position is saved and four bytes
            // are reserved; the characters and a zero byte follow, then the count is written back
            // at the saved position. For a three-character string, cstrlen gives 3, four bytes
            // follow the prefix, and the stored count is 4.
            int save_pos = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }
            // iCommonLengthInfoOff marks where the string bytes begin, so the count can later be
            // taken as a difference of used sizes.
            int iCommonLengthInfoOff = destBuf.getUsedSize();

            int this_szStoryParam_len = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szStoryParam);
            // At most 127 characters are allowed, so the text plus its terminator fits within the
            // 128 bytes that unpack will accept.
            if (this_szStoryParam_len >= 128)
                return error.TDR_ERR_STR_LEN_TOO_BIG;

            ret = destBuf.writeCString(this.szStoryParam, this_szStoryParam_len);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }
            // The terminator is written separately because writeCString is given only the cstrlen
            // count, which excludes it, and unpack requires the block's final byte to be zero.
            ret = destBuf.writeUInt8(0);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }
            // The count covers only the characters and terminator, not the four prefix bytes
            // themselves.
            int usedSize = destBuf.getUsedSize() - iCommonLengthInfoOff;
            ret = destBuf.writeUInt32((UInt32)usedSize, save_pos);
            if (ret != error.TDR_NO_ERROR)
                return ret;

            ret = destBuf.writeInt32(this.iIsViewPicText);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            // The second string uses the same block layout; save_pos and iCommonLengthInfoOff are
            // reused for it.
            save_pos = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }
            iCommonLengthInfoOff = destBuf.getUsedSize();

            int this_szPicTextName_len = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szPicTextName);
            if (this_szPicTextName_len >= 128)
                return error.TDR_ERR_STR_LEN_TOO_BIG;

            ret = destBuf.writeCString(this.szPicTextName, this_szPicTextName_len);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }
            usedSize = destBuf.getUsedSize() - iCommonLengthInfoOff;
            ret = destBuf.writeUInt32((UInt32)usedSize, save_pos);
            if (ret != error.TDR_NO_ERROR)
                return ret;

            ret = destBuf.writeFloat(this.fDelayTime);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Validates the array as pack does, then delegates. usedSize is set to the bytes consumed
        /// even when unpack fails part way, so it shows how far reading got.
        /// </summary>
        public error unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
                return error.TDR_ERR_INVALID_BUFFER_PARAMETER;

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            error ret = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Reads pack's layout field by field and overwrites members as it goes. A failure
        /// therefore leaves earlier fields updated and later ones holding their old values.
        /// </summary>
        public error unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            error ret = error.TDR_NO_ERROR;

            if ((cutVer == 0) || (cutVer > QMBattleStoryTriggerConfig.CURRVERSION))
                cutVer = QMBattleStoryTriggerConfig.CURRVERSION;

            if (cutVer < QMBattleStoryTriggerConfig.BASEVERSION)
                return error.TDR_ERR_CUTVER_TOO_SMALL;

            ret = srcBuf.readInt32(ref this.iSmallLevelID);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.iTriggerCondition);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.iConditionValue);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.iConditionID);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.iStoryType);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            UInt32 common_szStoryParam_len = 0;
            ret = srcBuf.readUInt32(ref common_szStoryParam_len);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }
            // Before any string bytes are read, the prefix count must fit in the bytes left, must
            // not exceed the 128-byte array, and must be at least 1 to hold the terminator.
            if ((Int32)common_szStoryParam_len > srcBuf.getLeftSize()) {
                return error.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((Int32)common_szStoryParam_len > this.szStoryParam.GetLength(0) )
            {
                return error.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > common_szStoryParam_len) {
                return error.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref this.szStoryParam, (Int32)common_szStoryParam_len);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            // The last byte read must be zero, and cstrlen plus one must equal the count, so a
            // zero inside the text is rejected. For example, a count of 4 with bytes a, 0, c, 0
            // gives cstrlen 1; 1 + 1 = 2 is not 4, so TDR_ERR_STR_LEN_CONFLICT is returned.
            if (this.szStoryParam[(Int32)common_szStoryParam_len - 1] != 0) {
                return error.TDR_ERR_STR_LEN_CONFLICT;
            }
            int this_szStoryParam_len = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szStoryParam) + 1;
            if (common_szStoryParam_len != this_szStoryParam_len)
                return error.TDR_ERR_STR_LEN_CONFLICT;
            
            ret = srcBuf.readInt32(ref this.iIsViewPicText);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            // The second string is checked by the same count, size, minimum and terminator rules
            // as the first.
            UInt32 common_szPicTextName_len = 0;
            ret = srcBuf.readUInt32(ref common_szPicTextName_len);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }
            if ((Int32)common_szPicTextName_len > srcBuf.getLeftSize()) {
                return error.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((Int32)common_szPicTextName_len > this.szPicTextName.GetLength(0) )
            {
                return error.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > common_szPicTextName_len) {
                return error.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref this.szPicTextName, (Int32)common_szPicTextName_len);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            if (this.szPicTextName[(Int32)common_szPicTextName_len - 1] != 0) {
                return error.TDR_ERR_STR_LEN_CONFLICT;
            }
            int this_szPicTextName_len = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szPicTextName) + 1;
            if (common_szPicTextName_len != this_szPicTextName_len)
                return error.TDR_ERR_STR_LEN_CONFLICT;
            
            ret = srcBuf.readFloat(ref this.fDelayTime);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Has the same wrapper shape as unpack, including setting usedSize on failure, but
        /// delegates to the fixed-width load.
        /// </summary>
        public error load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
                return error.TDR_ERR_INVALID_BUFFER_PARAMETER;

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            error ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Unlike unpack, calls disableEndian on the buffer before reading, and reads the strings
        /// without any count prefix.
        /// </summary>
        public error load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();

            error ret = error.TDR_NO_ERROR;

            if ((cutVer == 0) || (cutVer > QMBattleStoryTriggerConfig.CURRVERSION))
                cutVer = QMBattleStoryTriggerConfig.CURRVERSION;

            if (cutVer < QMBattleStoryTriggerConfig.BASEVERSION)
                return error.TDR_ERR_CUTVER_TOO_SMALL;

            ret = srcBuf.readInt32(ref this.iSmallLevelID);
            if (ret != error.TDR_NO_ERROR){
                return ret;
            }

            ret = srcBuf.readInt32(ref this.iTriggerCondition);
            if (ret != error.TDR_NO_ERROR){
                return ret;
            }

            ret = srcBuf.readInt32(ref this.iConditionValue);
            if (ret != error.TDR_NO_ERROR){
                return ret;
            }

            ret = srcBuf.readInt32(ref this.iConditionID);
            if (ret != error.TDR_NO_ERROR){
                return ret;
            }

            ret = srcBuf.readInt32(ref this.iStoryType);
            if (ret != error.TDR_NO_ERROR){
                return ret;
            }

            // Each string is taken from a fixed 128-byte slot; no count precedes it, so the input
            // must give every string its full width for the following fields to line up.
            int load_szStoryParam_len = 128;

            ret = srcBuf.readCString(ref this.szStoryParam, load_szStoryParam_len);
            if (ret != error.TDR_NO_ERROR){
                return ret;
            }

            ret = srcBuf.readInt32(ref this.iIsViewPicText);
            if (ret != error.TDR_NO_ERROR){
                return ret;
            }

            int load_szPicTextName_len = 128;

            ret = srcBuf.readCString(ref this.szPicTextName, load_szPicTextName_len);
            if (ret != error.TDR_NO_ERROR){
                return ret;
            }

            ret = srcBuf.readFloat(ref this.fDelayTime);
            if (ret != error.TDR_NO_ERROR){
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and assigns it to buffer whatever the result, so
        /// after a failure the caller gets the lines printed so far.
        /// </summary>
        public error visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            error ret =  this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Prints one labelled entry per field in declaration order, integers with the d format,
        /// strings via printString and the float with g, and stops at the first failed print.
        /// </summary>
        public error visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            error ret = error.TDR_NO_ERROR;
            
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSmallLevelID]", "{0:d}", this.iSmallLevelID);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTriggerCondition]", "{0:d}", this.iTriggerCondition);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConditionValue]", "{0:d}", this.iConditionValue);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConditionID]", "{0:d}", this.iConditionID);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStoryType]", "{0:d}", this.iStoryType);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szStoryParam]", this.szStoryParam);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsViewPicText]", "{0:d}", this.iIsViewPicText);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPicTextName]", this.szPicTextName);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fDelayTime]", "{0:g}", this.fDelayTime);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Rejects an empty array or a size beyond the array, then returns whatever the buffer
        /// overload returns.
        /// </summary>
        public error getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
                return error.TDR_ERR_INVALID_BUFFER_PARAMETER;

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            error ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so no size
        /// can be obtained from this type.
        /// </summary>
        public error getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return error.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
