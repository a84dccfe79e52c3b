/*
 * Holds five 32-bit integer settings and converts them to and from byte buffers through the
 * tsf4g_tdr_csharp buffer types. Each byte-array entry point (pack, unpack, load) checks the array
 * and size, wraps it in a write or read buffer, and passes it to an overload. That overload walks
 * the fields in one fixed order and stops at the first error code that is not TDR_NO_ERROR. The
 * version argument is clamped before any field is touched. visualize renders the same fields as
 * labelled text, and getSizeInfo reports that no size information is defined for this type.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
public class SQMFuncTrigConfig: tsf4g_csharp_interface
{
        /// <summary>
        /// Every serializer below writes and reads the fields in declaration order, and the stream
        /// carries no tags. Reordering or inserting a field therefore shifts every later value on
        /// the wire.
        /// </summary>
        public int iIFuncType;

        public int iICalendarId;

        public int iIFuncParamA;

        public int iIFuncParamB;

        public int iIFuncParamC;

        public SQMFuncTrigConfig()
        {
        }

        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; with
        /// both at 1, the only effective version is 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;

        public static readonly UInt32 CURRVERSION = 1;

        /// <summary>
        /// Plain integer fields need no setup, so this always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
                TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

                return terr;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before wrapping it.
        /// buffer and usedSize are written back only on success, so after a failure the caller's
        /// usedSize keeps its earlier value.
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

                // A cutVer of 0 means the newest version, and anything above CURRVERSION is
                // lowered to it, so a cutVer of 0 or 7 both become 1 here.
                if( cutVer == 0 || CURRVERSION < cutVer )
                    cutVer = CURRVERSION;

                // After clamping, this rejects only a requested version below BASEVERSION; with
                // both constants at 1, no input reaches it.
                if( BASEVERSION > cutVer )
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

                // Each write is checked, and the first failure returns at once, so later fields
                // are not written.
                terr = destBuf.writeInt32( iIFuncType);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                terr = destBuf.writeInt32( iICalendarId);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                terr = destBuf.writeInt32( iIFuncParamA);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                terr = destBuf.writeInt32( iIFuncParamB);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                terr = destBuf.writeInt32( iIFuncParamC);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;

                return terr;
        }

        /// <summary>
        /// Same argument checks as pack, but usedSize is taken from the read buffer whether or not
        /// decoding succeeded.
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

                // Fields are read back in the order pack writes them. On an early failure the
                // remaining fields keep their previous values, so the object can be left partly
                // updated.
                terr = srcBuf.readInt32( ref  iIFuncType);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                terr = srcBuf.readInt32( ref  iICalendarId);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                terr = srcBuf.readInt32( ref  iIFuncParamA);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                terr = srcBuf.readInt32( ref  iIFuncParamB);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                terr = srcBuf.readInt32( ref  iIFuncParamC);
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
                // The only difference from unpack is this disableEndian call on the read buffer
                // before reading. Because srcBuf is passed by ref, the change also applies to the
                // caller's buffer.
                srcBuf.disableEndian();
                TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
        
                if( cutVer == 0 || CURRVERSION < cutVer )
                    cutVer = CURRVERSION;

                if( BASEVERSION > cutVer )
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

                terr = srcBuf.readInt32( ref  iIFuncType);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                terr = srcBuf.readInt32( ref  iICalendarId);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                terr = srcBuf.readInt32( ref  iIFuncParamA);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                terr = srcBuf.readInt32( ref  iIFuncParamB);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                terr = srcBuf.readInt32( ref  iIFuncParamC);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;

                return terr;
        }

        /// <summary>
        /// Builds the text in a fresh visual buffer and hands back whatever was produced, even when
        /// an error code is returned.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
                TdrVisualBuf destBuf = new TdrVisualBuf();

                TdrError.ErrorType terr = visualize(ref destBuf, indent, separator);
                buffer = destBuf.getVisualBuf();
                return terr;

        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
                TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

                // Each field is printed in decimal under its bracketed name, using the caller's
                // indent and separator, and printing stops at the first failure.
                terr = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIFuncType]", "{0:d}", iIFuncType);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                terr = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iICalendarId]", "{0:d}", iICalendarId);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                terr = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIFuncParamA]", "{0:d}", iIFuncParamA);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                terr = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIFuncParamB]", "{0:d}", iIFuncParamB);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                terr = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIFuncParamC]", "{0:d}", iIFuncParamC);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;



                return terr;
        }

        /// <summary>
        /// Checks the size against the array, then defers to the overload below, so a call that
        /// passes the check always ends with TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terr = getSizeInfo(srcBuf, ref sizeInfo);
            return terr;
        }

        /// <summary>
        /// This type defines no size field, so this always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO
        /// and leaves sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
}
}
