/*
 * Holds an integer, a ten-byte zero-terminated byte string and a second integer, and serializes
 * them through the tdr buffer types. pack writes the string as a 4-byte length slot reserved up
 * front and filled in afterwards, followed by the characters and a terminating zero. unpack reads
 * that length and checks it against the remaining input, the ten-byte array and the actual
 * terminator position before accepting the string. load reads a different layout, the string as a
 * fixed ten-byte field with no length prefix, after calling disableEndian. visualize prints all
 * three fields, and getSizeInfo reports no size information.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
public class SQMSubCalendarConfig: tsf4g_csharp_interface
{
        public int iITrigTime;

        /// <summary>
        /// Ten-byte storage for the string including its terminator, which leaves room for at most
        /// nine characters.
        /// </summary>
        public byte[] szSzTrigTime;

        public int iIBulletinID;

        public SQMSubCalendarConfig()
        {
                // The array must exist before unpack runs, because unpack compares the decoded
                // length with its size and reads into it.
                szSzTrigTime = new byte[10];
        }

        /// <summary>
        /// Both version bounds are 1, so every cutVer is clamped to version 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;

        public static readonly UInt32 CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
                TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

                return terr;
        }

        /// <summary>
        /// Rejects a null array, an empty array, or a size beyond the array. The array and usedSize
        /// are copied back only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
                if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;


                TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
                TdrError.ErrorType terr = pack(ref destBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR == terr)
                {
                    buffer = destBuf.getBeginPtr();
                    usedSize = destBuf.getUsedSize();
                }

                return terr;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
                TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

                // A cutVer of 0 or above CURRVERSION is treated as CURRVERSION.
                if( cutVer == 0 || CURRVERSION < cutVer )
                    cutVer = CURRVERSION;

                if( BASEVERSION > cutVer )
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

                terr = destBuf.writeInt32( iITrigTime);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                // Records where the length goes and reserves four bytes for it, because the length
                // is known only after the string is written.
                int off_szSzTrigTime = destBuf.getUsedSize();
                terr = destBuf.reserve(4);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;

                // Marks where the string bytes start, so the count written can be computed
                // afterwards.
                int len_szSzTrigTime = destBuf.getUsedSize();

        
         
                // Counts bytes up to the first zero. A count of 10 or more leaves no room for the
                // terminator in the ten-byte field, so it is refused.
                int itemCount_szSzTrigTime = TdrTypeUtil.cstrlen(szSzTrigTime);
                if(itemCount_szSzTrigTime >= 10)
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;


                // Only the counted bytes are written here; the terminator follows as a separate
                // byte.
                terr = destBuf.writeCString( szSzTrigTime,itemCount_szSzTrigTime);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                /*写入'\0'作为字符串结尾 */
                terr = destBuf.writeUInt8((byte)'\0');
                if (TdrError.ErrorType.TDR_NO_ERROR != terr)
                    return terr;


                // The stored length covers the characters plus the terminator: a 5-character
                // string gives 6, which is written into the slot reserved earlier.
                len_szSzTrigTime = destBuf.getUsedSize() - len_szSzTrigTime;
                terr = destBuf.writeUInt32( (UInt32)len_szSzTrigTime, off_szSzTrigTime);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                // The trailing integer comes after the variable-length string, so its position
                // depends on the string length.
                terr = destBuf.writeInt32( iIBulletinID);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;

                return terr;
        }

        /// <summary>
        /// usedSize reflects the read buffer after decoding, whether or not decoding succeeded.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
                if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;


                TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);

                usedSize = srcBuf.getUsedSize();
                return terr;

        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
                TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
        
                if( cutVer == 0 || CURRVERSION < cutVer )
                    cutVer = CURRVERSION;

                if( BASEVERSION > cutVer )
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

                terr = srcBuf.readInt32( ref  iITrigTime);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                // Reads the length prefix that pack placed before the string bytes.
                UInt32 len_szSzTrigTime=0;
                terr = srcBuf.readUInt32(ref  len_szSzTrigTime);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                // Three checks run before any string byte is copied: enough input must remain, the
                // length must fit the ten-byte array, and there must be at least one byte for the
                // terminator.
                if((int)len_szSzTrigTime> srcBuf.getLeftSize())
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;

                if(len_szSzTrigTime > szSzTrigTime.GetLength(0))
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;


                if(len_szSzTrigTime < 1)
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;


                terr = srcBuf.readCString( ref  szSzTrigTime, (int)len_szSzTrigTime);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                /*最后一个字符必须是'\0' */
                if (szSzTrigTime[len_szSzTrigTime - 1] != '\0')
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                // The first zero must be the last byte. For a length of 4 holding 'a', 0, 'b', 0,
                // the count is 1, plus 1 gives 2, which differs from 4, so the string is rejected.
                int len_realLen_szSzTrigTime = TdrTypeUtil.cstrlen(szSzTrigTime) + 1;
                if (len_szSzTrigTime != len_realLen_szSzTrigTime)
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;




                // The trailing integer is read only after the string has passed every check.
                terr = srcBuf.readInt32( ref  iIBulletinID);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;

            return terr;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
                if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

                TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

                TdrError.ErrorType terr = load(ref srcBuf, cutVer);
                
                usedSize = srcBuf.getUsedSize();
                return terr;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
                // disableEndian is applied to the read buffer before any field is read.
                srcBuf.disableEndian();
                TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
        
                if( cutVer == 0 || CURRVERSION < cutVer )
                    cutVer = CURRVERSION;

                if( BASEVERSION > cutVer )
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

                terr = srcBuf.readInt32( ref  iITrigTime);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                // load reads the string as a fixed ten-byte field, with no length prefix and no
                // terminator check. Its input layout therefore differs from what pack writes,
                // where a four-byte length sits between the first integer and the string.
                int itemCount_szSzTrigTime = 10;
                terr = srcBuf.readCString( ref  szSzTrigTime, itemCount_szSzTrigTime);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;



                terr = srcBuf.readInt32( ref  iIBulletinID);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;

                return terr;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
                // The text is taken from a fresh visual buffer and returned even if an error code
                // comes back.
                TdrVisualBuf destBuf = new TdrVisualBuf();

                TdrError.ErrorType terr = visualize(ref destBuf, indent, separator);
                buffer = destBuf.getVisualBuf();
                return terr;

        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
                TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

                terr = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iITrigTime]", "{0:d}", iITrigTime);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;

                // The byte string is printed with printString rather than with a numeric format.
                terr = TdrBufUtil.printString( ref destBuf, indent, separator, "[szSzTrigTime]", szSzTrigTime);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                terr = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIBulletinID]", "{0:d}", iIBulletinID);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;



                return terr;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // The size is checked against the array before the overload below is called, and that
            // overload only reports that no size info exists.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terr = getSizeInfo(srcBuf, ref sizeInfo);
            return terr;
        }

        /// <summary>
        /// This record has no size field, so this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and
        /// never sets sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
}
}
