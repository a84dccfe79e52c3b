/*
 * Two config records are copied to and from byte buffers with the TDR library: QMGeneralConfig
 * holds four integers and two 64-byte C strings, and QMMonsterSkill holds one integer. Each type
 * has pack to write a record, unpack to read that same layout back with checks, load to read a
 * fixed-width layout, and visualize to print the fields as text. The byte-array overloads check
 * the array, wrap it in a TdrWriteBuf or TdrReadBuf, and pass it to the buffer overload, which
 * does the work. Every read and write method clamps cutVer the same way; with both versions at 1,
 * any cutVer ends up as 1.
 */
using System;
using tsf4g_tdr_csharp;
namespace GameConfig
{
    /// <summary>
    /// Field order here is the wire order in pack, unpack, load and visualize, so a field added or
    /// moved must be changed in all four in the same position.
    /// </summary>
    public class QMGeneralConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both strings are given 64-byte arrays here. unpack checks incoming lengths against these
        /// array lengths, so the array size is also the largest string count it accepts.
        /// </summary>
        public QMGeneralConfig()
        {
            iPlatform = 0;
            // pack rejects any string whose length before the first zero is 64 or more, so at most
            // 63 characters plus the terminator fit.
            szAccount_server_ip = new byte[64];
            szPid_list = new byte[64];
            
        }
        public Int32  iPlatform;
        /// <summary>
        /// Held as raw bytes ending in a zero, not as a string; pack counts only the bytes before
        /// the first zero.
        /// </summary>
        public byte[]  szAccount_server_ip;
        public Int32  iAccount_server_port;
        public Int32  iFuncOnOff;
        public Int32  iHit_count_factor;
        public byte[]  szPid_list;
        /// <summary>
        /// cutVer is clamped into the range from BASEVERSION to CURRVERSION. cutVer 0 or above
        /// CURRVERSION becomes CURRVERSION, and a value below BASEVERSION is refused.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Does no work and returns no error; the fields keep the values set by the constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        
        
        
        
        
        /// <summary>
        /// buffer and usedSize change only when packing succeeds. On any error the caller's array
        /// reference and usedSize are left as they were.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
        {
            
            // size may be smaller than the array but not larger. A null or zero-length array is
            // refused before any buffer is built.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            int tmpStrLen;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = destBuf.writeInt32(iPlatform);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;        
            }
            
            // The length is not known until the string is written. The method saves where the slot
            // starts, reserves 4 bytes, and fills the slot in later.
            int cnt_pos_iAccount_server_port = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Read after the reserve so the count covers only the string bytes, not the 4-byte
            // length slot.
            int base_pos_iAccount_server_port = destBuf.getUsedSize();
            tmpStrLen = TdrTypeUtil.cstrlen(szAccount_server_ip);
            // 64 or more is refused because there would be no room for the terminator within the
            // 64-byte layout that load and unpack expect.
            if (tmpStrLen >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szAccount_server_ip, tmpStrLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The terminator is written explicitly, so it is counted in the length. unpack
            // requires the last counted byte to be this zero.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int count_iAccount_server_port = destBuf.getUsedSize() - base_pos_iAccount_server_port;
            // The slot is filled by position at the offset saved before the reserve, after the
            // string bytes are already in the buffer.
            iRet = destBuf.writeUInt32((uint)count_iAccount_server_port, cnt_pos_iAccount_server_port);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;        
            }
            
            iRet = destBuf.writeInt32(iAccount_server_port);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;        
            }
            
            iRet = destBuf.writeInt32(iFuncOnOff);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;        
            }
            
            iRet = destBuf.writeInt32(iHit_count_factor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;        
            }
            
            // Same reserve-then-fill pattern as the IP string, with its own saved offsets.
            int cnt_pos_szPid_list = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int base_pos_szPid_list = destBuf.getUsedSize();
            tmpStrLen = TdrTypeUtil.cstrlen(szPid_list);
            if (tmpStrLen >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szPid_list, tmpStrLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int count_szPid_list = destBuf.getUsedSize() - base_pos_szPid_list;
            iRet = destBuf.writeUInt32((uint)count_szPid_list, cnt_pos_szPid_list);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;        
            }
            
            return iRet;
        }
        
        
        /// <summary>
        /// Unlike pack, usedSize is set even when reading fails, so it shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
        {
            
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
            
        }
        
        /// <summary>
        /// Reads the layout pack writes, in the same order. Each field is overwritten as it is
        /// read, so a failure partway leaves the earlier fields updated and the later ones
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readInt32(ref iPlatform);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;        
            }
            
            // The string comes in as a 4-byte count that includes the terminator, followed by that
            // many bytes.
            uint szAccount_server_ip_srcCount = 0;
            iRet = srcBuf.readUInt32(ref szAccount_server_ip_srcCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The count must fit in the unread part of the buffer before anything is copied.
            if (szAccount_server_ip_srcCount > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            
            // The count may equal the 64-byte array length: 63 characters plus a zero, the largest
            // string pack writes.
            if (szAccount_server_ip_srcCount > szAccount_server_ip.GetLength(0)) 
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // A count of 0 is refused because even an empty string carries its terminator. This
            // also keeps the index srcCount-1 below from going negative.
            if (1 > szAccount_server_ip_srcCount)
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szAccount_server_ip, (int)szAccount_server_ip_srcCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The last counted byte must be zero.
            if (szAccount_server_ip[szAccount_server_ip_srcCount-1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The first zero must also be that last byte. A count of 8 with bytes "1.2\0" followed
            // by four more bytes gives 3+1 = 4, not 8, and is refused.
            int actualLen_szAccount_server_ip  = TdrTypeUtil.cstrlen(szAccount_server_ip) + 1;
            if (szAccount_server_ip_srcCount != actualLen_szAccount_server_ip)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            iRet = srcBuf.readInt32(ref iAccount_server_port);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;        
            }
            
            iRet = srcBuf.readInt32(ref iFuncOnOff);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;        
            }
            
            iRet = srcBuf.readInt32(ref iHit_count_factor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;        
            }
            
            // The same checks on count, space, terminator and first-zero position apply to the pid
            // string.
            uint szPid_list_srcCount = 0;
            iRet = srcBuf.readUInt32(ref szPid_list_srcCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            if (szPid_list_srcCount > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            
            if (szPid_list_srcCount > szPid_list.GetLength(0)) 
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > szPid_list_srcCount)
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szPid_list, (int)szPid_list_srcCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (szPid_list[szPid_list_srcCount-1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int actualLen_szPid_list  = TdrTypeUtil.cstrlen(szPid_list) + 1;
            if (szPid_list_srcCount != actualLen_szPid_list)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            return iRet;
            
        }
        
        
        /// <summary>
        /// usedSize is set even on failure, as in unpack.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        /// <summary>
        /// Reads a fixed-width layout with no length prefixes: iPlatform, 64 bytes for the IP,
        /// three integers, and 64 bytes for the pid list, 144 bytes in all. Unlike unpack, it does
        /// not check where the terminator is.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            
            // Called on the caller's buffer before any read, so the setting covers every field and
            // stays on srcBuf after this returns.
            srcBuf. disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readInt32(ref iPlatform);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;        
            }
            
            // Always 64 bytes, matching the array length, whatever the string's content.
            int szAccount_server_ip_srcCount = 64;
            iRet = srcBuf.readCString(ref szAccount_server_ip, (int)szAccount_server_ip_srcCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iAccount_server_port);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;        
            }
            
            iRet = srcBuf.readInt32(ref iFuncOnOff);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;        
            }
            
            iRet = srcBuf.readInt32(ref iHit_count_factor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;        
            }
            
            // As with the IP, the full 64-byte width is read no matter where the string ends.
            int szPid_list_srcCount = 64;
            iRet = srcBuf.readCString(ref szPid_list, (int)szPid_list_srcCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        
        /// <summary>
        /// A new visual buffer is built on each call. buffer is assigned even on error, so it may
        /// then hold only the fields printed before the failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
            
        }
        
        /// <summary>
        /// Prints the fields in layout order, integers with "{0:d}" and byte strings with
        /// printString, and stops at the first failed print.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPlatform]", "{0:d}", iPlatform);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAccount_server_ip]", szAccount_server_ip);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAccount_server_port]", "{0:d}", iAccount_server_port);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFuncOnOff]", "{0:d}", iFuncOnOff);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHit_count_factor]", "{0:d}", iHit_count_factor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPid_list]", szPid_list);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        
        /// <summary>
        /// If the array passes the check, the result is whatever the buffer overload returns.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    } // QMGeneralConfig
    
    /// <summary>
    /// A record with one integer. pack, unpack and load all use the same 4-byte layout, since there
    /// is no string to prefix or pad.
    /// </summary>
    public class QMMonsterSkill : tsf4g_csharp_interface
    {
        public QMMonsterSkill()
        {
            iSkill_id = 0;
        }
        public Int32  iSkill_id;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        
        
        
        
        /// <summary>
        /// buffer and usedSize are updated only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
        {
            
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        /// <summary>
        /// Writes iSkill_id as 4 bytes after the same cutVer clamping as the general config.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = destBuf.writeInt32(iSkill_id);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;        
            }
            
            return iRet;
        }
        
        /// <summary>
        /// usedSize is set whether or not reading succeeds.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
        {
            
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
            
        }
        
        /// <summary>
        /// Reads the 4 bytes pack wrote back into iSkill_id.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readInt32(ref iSkill_id);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;        
            }
            
            return iRet;
            
        }
        
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        /// <summary>
        /// Calls disableEndian before reading, as QMGeneralConfig.load does. The 4-byte read is
        /// otherwise the same as unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            
            srcBuf. disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readInt32(ref iSkill_id);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;        
            }
            
            return iRet;
        }
        
        
        /// <summary>
        /// buffer gets whatever text was produced, even when an error is returned.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
            
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill_id]", "{0:d}", iSkill_id);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        
        /// <summary>
        /// Passes the wrapped buffer to the overload below, so any array that passes the check gets
        /// the not-set error.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as it was.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    } // QMMonsterSkill
    
    
    
}
