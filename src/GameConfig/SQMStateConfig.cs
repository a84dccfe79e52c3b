/*
 * Holds two 32-bit integers and serializes them with the same pattern as the other config types:
 * byte-array wrappers validate their input and delegate to buffer-based overloads. Both fields go
 * over the wire in declaration order with no tags, so unpack and load accept exactly what pack
 * writes as long as those orders agree. load also calls disableEndian on the read buffer before
 * reading. visualize prints both fields as labelled decimal text, and getSizeInfo reports that no
 * size information is defined.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
public class SQMStateConfig: tsf4g_csharp_interface
{
        /// <summary>
        /// The two fields form the whole wire record, iIStateType first and then iILastTime;
        /// swapping them swaps the decoded values.
        /// </summary>
        public int iIStateType;

        public int iILastTime;

        public SQMStateConfig()
        {
        }

        /// <summary>
        /// Versions are clamped into BASEVERSION..CURRVERSION, which with both at 1 leaves version
        /// 1 as the only outcome.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;

        public static readonly UInt32 CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
                TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

                return terr;
        }

        /// <summary>
        /// A null array, a zero-length array, or a size beyond the array length is refused before
        /// any buffer is built. The array and usedSize are updated only when packing succeeds.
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

                // Passing 0 or any value above CURRVERSION selects CURRVERSION; for example, a
                // cutVer of 3 becomes 1.
                if( cutVer == 0 || CURRVERSION < cutVer )
                    cutVer = CURRVERSION;

                if( BASEVERSION > cutVer )
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

                // Writes stop at the first failing field, so a full buffer can leave iILastTime
                // unwritten.
                terr = destBuf.writeInt32( iIStateType);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                terr = destBuf.writeInt32( iILastTime);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;

                return terr;
        }

        /// <summary>
        /// usedSize is assigned from the read buffer even when unpacking fails.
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

                // Reads use the same order as pack; a failure on the second read leaves iILastTime
                // at its old value while iIStateType is already replaced.
                terr = srcBuf.readInt32( ref  iIStateType);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                terr = srcBuf.readInt32( ref  iILastTime);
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
                // disableEndian is applied before any read, which is what sets load apart from
                // unpack for this type.
                srcBuf.disableEndian();
                TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
        
                if( cutVer == 0 || CURRVERSION < cutVer )
                    cutVer = CURRVERSION;

                if( BASEVERSION > cutVer )
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

                terr = srcBuf.readInt32( ref  iIStateType);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                terr = srcBuf.readInt32( ref  iILastTime);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;

                return terr;
        }

        /// <summary>
        /// The returned string comes from a new visual buffer and is assigned even when an error is
        /// reported.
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

                // Each value is printed in decimal under its bracketed field name.
                terr = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIStateType]", "{0:d}", iIStateType);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;


                terr = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iILastTime]", "{0:d}", iILastTime);
                if( TdrError.ErrorType.TDR_NO_ERROR != terr )
                    return terr;



                return terr;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terr = getSizeInfo(srcBuf, ref sizeInfo);
            return terr;
        }

        /// <summary>
        /// No size field exists for this record, so every call returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
}
}
