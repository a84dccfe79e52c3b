/*
 * Holds a type, an order value and a 128-byte zero-terminated name, and converts them to and from
 * bytes and to labeled text. pack writes the two integers, then a four-byte length placeholder,
 * then the name's bytes plus a terminating zero, and finally patches the placeholder with the byte
 * count written after it. unpack reads that length prefix and checks it against the remaining
 * buffer, the 128-byte array and the position of the terminator before accepting the name. load
 * reads the integers and then passes a fixed 128 to readCString instead of reading a prefix, after
 * calling disableEndian on the reader.
 */
using System;

namespace GameConfig
{
    public class QMStoreTagOrderConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Same cutVer rule as the other records: zero, or a value above CURRVERSION, becomes
        /// CURRVERSION. With both at 1, every cutVer ends up as 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;


        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }


        public Int32 iType;
        public Int32 iOrder;
        /// <summary>
        /// Fixed 128-byte storage for a zero-terminated name. pack accepts at most 127 bytes before
        /// the first zero so the terminator fits, and unpack accepts a length prefix of at most
        /// 128.
        /// </summary>
        public byte[] szChineseName;
        public QMStoreTagOrderConfig()
        {
            szChineseName = new byte[128];
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
            ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                // Only on success are buffer reassigned from the writer and usedSize set to the
                // bytes written. On an error this method assigns neither.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
            ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > QMStoreTagOrderConfig.CURRVERSION)
            {
                cutVer = QMStoreTagOrderConfig.CURRVERSION;
            }

            if (cutVer < QMStoreTagOrderConfig.BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt32(iType);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iOrder);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Remembers where the length prefix goes and reserves four bytes for it, since the
            // string's encoded length is known only after it is written.
            Int32 il_HostOff9 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Marks the start of the string bytes. The prefix counts from here, not from the start
            // of the record.
            Int32 il_NetOff9 = destBuf.getUsedSize();

            // cstrlen gives the length compared against the 128-byte limit. A result of 128 or
            // more is rejected so that the name plus one terminator fits in 128 bytes.
            Int32 iHostSize9 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szChineseName);
            if (iHostSize9 >= 128)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szChineseName, iHostSize9);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The terminator is written explicitly because writeCString is given only the counted
            // length, which excludes it.
            iRet = destBuf.writeUInt8((Byte)0);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Counts the bytes written since il_NetOff9, which are the string plus its zero. For
            // the name "abc" this is 3 + 1 = 4.
            Int32 iCount9 = destBuf.getUsedSize() - il_NetOff9;
            // Writes into the reserved slot at il_HostOff9 rather than appending, so the prefix
            // sits just before the string bytes it describes.
            iRet = destBuf.writeUInt32((UInt32)iCount9, il_HostOff9);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
            ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpacking failed.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
            ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > QMStoreTagOrderConfig.CURRVERSION)
            {
                cutVer = QMStoreTagOrderConfig.CURRVERSION;
            }

            if (cutVer < QMStoreTagOrderConfig.BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iType);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iOrder);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Reads the length prefix that pack wrote after the two integers.
            UInt32 iNetSize9 = 0;
            iRet = srcBuf.readUInt32(ref iNetSize9);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The prefix must fit in the bytes left to read, must not exceed the 128-byte array
            // and must be at least 1 to cover the terminator. A prefix of 4 for "abc" passes all
            // three checks.
            if ((Int32)iNetSize9 > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((Int32)iNetSize9 > szChineseName.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (iNetSize9 < 1)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref szChineseName, (int)iNetSize9);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The last byte covered by the prefix must be the zero terminator. On this failure or
            // the next one, szChineseName already holds the bytes just read.
            if (szChineseName[iNetSize9 - 1] != 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Rejects an earlier zero inside the counted bytes. For prefix 4, "abc" plus a zero
            // gives cstrlen 3, and 3 + 1 = 4 passes. "a", zero, "c", zero gives cstrlen 1, and 1 +
            // 1 = 2 conflicts with 4.
            Int32 iCStrLen9 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szChineseName);
            if ((UInt32)(iCStrLen9 + 1) != iNetSize9)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType load(
            ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType load(
            ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // disableEndian is called on the reader before any read in load.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > QMStoreTagOrderConfig.CURRVERSION)
            {
                cutVer = QMStoreTagOrderConfig.CURRVERSION;
            }

            if (cutVer < QMStoreTagOrderConfig.BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iType);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iOrder);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // load reads a fixed 128 bytes for the name with no length prefix. It therefore
            // expects two Int32 values followed by the full 128-byte field, not the prefixed form
            // that pack produces.
            Int32 iHostSize = 128;
            iRet = srcBuf.readCString(ref szChineseName, iHostSize);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
            ref string buffer, Int32 indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }




        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref
            tsf4g_tdr_csharp.TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]",
                "{0:d}", iType);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOrder]",
                "{0:d}", iOrder);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The name is printed through printString from the whole 128-byte array, after the two
            // integers.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szChineseName]",
                szChineseName);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }



        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
            byte[] buffer, Int32 size, ref UInt32 sizeInfo)
        {
            // buffer must not be null here, because only an empty array or a size beyond its
            // length is rejected.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
            tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {

            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo,
            // which is also what the byte-array overload returns after its checks.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }



    }
}
