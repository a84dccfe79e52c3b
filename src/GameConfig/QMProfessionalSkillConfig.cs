/*
 * Serializes a record of three Int32 fields and one 128-byte C string, and can print it as
 * labelled text. pack writes the integers and then the string as a UInt32 byte count, the
 * characters and a zero terminator. unpack reads that layout back, checking the count against the
 * bytes left, the array size and the terminator. load instead reads the string from a fixed
 * 128-byte slot with no count. The byte-array overloads validate the array, wrap it in a TDR
 * buffer and hand off to the buffer overloads, which return the first failing error code.
 */
using System;
using error = tsf4g_tdr_csharp.TdrError.ErrorType;
namespace GameConfig {

    /// <summary>
    /// The binary and text methods all rely on the declaration order of the four fields, so adding
    /// or reordering fields means changing pack, unpack, load and visualize together.
    /// </summary>
    public class QMProfessionalSkillConfig : tsf4g_csharp_interface {
        // (desc="",id="1",maxNum="1",type="int")  
        public  Int32 iIModuleID;

        // (desc="",id="2",maxNum="1",type="int")  
        public  Int32 iIModuleName;

        // (desc="",id="3",maxNum="1",type="int")  
        public  Int32 iIModuleType;

        // (desc="",id="4",maxNum="128",type="string")  
        public  byte[] szSModelIcon;

        /// <summary>
        /// The array is zero-filled, so a new instance packs szSModelIcon as an empty string with
        /// stored count 1, and unpack refuses counts above this array's length.
        /// </summary>
        public QMProfessionalSkillConfig() {
            this.szSModelIcon = new byte[128];
        }

        // QMProfessionalSkillConfig

        public static readonly UInt32 BASEVERSION = 1;
        /// <summary>
        /// Both version constants are 1, so after clamping cutVer is always 1 and no field depends
        /// on it.
        /// </summary>
        public static readonly UInt32 CURRVERSION = 1;

        /// <summary>
        /// Reports success without changing any field.
        /// </summary>
        public error construct()
        {
            error ret = error.TDR_NO_ERROR;

            return ret;
        }

        /// <summary>
        /// buffer and usedSize are updated only when packing succeeds; after an error they keep the
        /// caller's values.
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
        /// A cutVer of 0 or beyond CURRVERSION is clamped to CURRVERSION before anything is
        /// written.
        /// </summary>
        public error pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            error ret = error.TDR_NO_ERROR;

            if ((cutVer == 0) || (cutVer > QMProfessionalSkillConfig.CURRVERSION))
                cutVer = QMProfessionalSkillConfig.CURRVERSION;

            if (cutVer < QMProfessionalSkillConfig.BASEVERSION)
                return error.TDR_ERR_CUTVER_TOO_SMALL;

            ret = destBuf.writeInt32(this.iIModuleID);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            ret = destBuf.writeInt32(this.iIModuleName);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            ret = destBuf.writeInt32(this.iIModuleType);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            // Reserves four bytes for the string's count and fills them in after the characters
            // and terminator are written. An 80-character string gives a stored count of 81.
            int save_pos = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }
            int iCommonLengthInfoOff = destBuf.getUsedSize();

            int this_szSModelIcon_len = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szSModelIcon);
            // A cstrlen of 128 or more would leave no room for the terminator within 128 bytes, so
            // at most 127 characters are packed.
            if (this_szSModelIcon_len >= 128)
                return error.TDR_ERR_STR_LEN_TOO_BIG;

            ret = destBuf.writeCString(this.szSModelIcon, this_szSModelIcon_len);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }
            // The terminator is written on its own because writeCString is given only the
            // character count, and unpack rejects a block whose last byte is not zero.
            ret = destBuf.writeUInt8(0);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }
            // The count excludes the four prefix bytes themselves.
            int usedSize = destBuf.getUsedSize() - iCommonLengthInfoOff;
            ret = destBuf.writeUInt32((UInt32)usedSize, save_pos);
            if (ret != error.TDR_NO_ERROR)
                return ret;

            return ret;
        }

        /// <summary>
        /// usedSize reports the bytes consumed even when unpack returns an error.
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
        /// The integer fields are overwritten before the string is checked, so a bad string leaves
        /// them already replaced.
        /// </summary>
        public error unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            error ret = error.TDR_NO_ERROR;

            if ((cutVer == 0) || (cutVer > QMProfessionalSkillConfig.CURRVERSION))
                cutVer = QMProfessionalSkillConfig.CURRVERSION;

            if (cutVer < QMProfessionalSkillConfig.BASEVERSION)
                return error.TDR_ERR_CUTVER_TOO_SMALL;

            ret = srcBuf.readInt32(ref this.iIModuleID);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.iIModuleName);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.iIModuleType);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            // The count must fit in the remaining input and in the 128-byte array, and must be at
            // least 1, because even an empty string carries its terminator.
            UInt32 common_szSModelIcon_len = 0;
            ret = srcBuf.readUInt32(ref common_szSModelIcon_len);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }
            if ((Int32)common_szSModelIcon_len > srcBuf.getLeftSize()) {
                return error.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((Int32)common_szSModelIcon_len > this.szSModelIcon.GetLength(0) )
            {
                return error.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > common_szSModelIcon_len) {
                return error.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref this.szSModelIcon, (Int32)common_szSModelIcon_len);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            // Requiring the last byte to be zero and cstrlen + 1 to equal the count rejects both
            // an unterminated string and one with an earlier zero byte.
            if (this.szSModelIcon[(Int32)common_szSModelIcon_len - 1] != 0) {
                return error.TDR_ERR_STR_LEN_CONFLICT;
            }
            int this_szSModelIcon_len = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szSModelIcon) + 1;
            if (common_szSModelIcon_len != this_szSModelIcon_len)
                return error.TDR_ERR_STR_LEN_CONFLICT;
            
            return ret;
        }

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
        /// Calls disableEndian on the buffer before reading, which unpack does not do.
        /// </summary>
        public error load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();

            error ret = error.TDR_NO_ERROR;

            if ((cutVer == 0) || (cutVer > QMProfessionalSkillConfig.CURRVERSION))
                cutVer = QMProfessionalSkillConfig.CURRVERSION;

            if (cutVer < QMProfessionalSkillConfig.BASEVERSION)
                return error.TDR_ERR_CUTVER_TOO_SMALL;

            ret = srcBuf.readInt32(ref this.iIModuleID);
            if (ret != error.TDR_NO_ERROR){
                return ret;
            }

            ret = srcBuf.readInt32(ref this.iIModuleName);
            if (ret != error.TDR_NO_ERROR){
                return ret;
            }

            ret = srcBuf.readInt32(ref this.iIModuleType);
            if (ret != error.TDR_NO_ERROR){
                return ret;
            }

            // The string is taken from a fixed 128-byte slot with no count prefix, a layout that
            // differs from pack's.
            int load_szSModelIcon_len = 128;

            ret = srcBuf.readCString(ref this.szSModelIcon, load_szSModelIcon_len);
            if (ret != error.TDR_NO_ERROR){
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// The text is assigned to buffer even after a failure, holding whatever was printed up to
        /// that point.
        /// </summary>
        public error visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            error ret =  this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Prints the three integers with the d format and the string via printString, and stops at
        /// the first error.
        /// </summary>
        public error visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            error ret = error.TDR_NO_ERROR;
            
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIModuleID]", "{0:d}", this.iIModuleID);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIModuleName]", "{0:d}", this.iIModuleName);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIModuleType]", "{0:d}", this.iIModuleType);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szSModelIcon]", this.szSModelIcon);
            if (ret != error.TDR_NO_ERROR) {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Validates the array length and the size, then defers to the overload below.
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
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without setting sizeInfo.
        /// </summary>
        public error getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return error.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
