/*
 * Holds one 32-bit relation id and moves it between the object and byte arrays or readable text.
 * For pack, unpack and load, an array wrapper checks the caller's array, wraps it in a TdrWriteBuf
 * or TdrReadBuf, and passes it to a buffer overload. That overload settles cutVer, then writes or
 * reads the single field. load does the same as unpack but first calls disableEndian on the read
 * buffer, so data for one path should be read by its own partner. visualize prints the field
 * through TdrBufUtil.printVariable, while getSizeInfo checks its buffer but always reports that no
 * size information is defined.
 */
using System;
using tsf4g_csharp_interface = GameConfig.tsf4g_csharp_interface;
using ArrayList = tsf4g_tdr_csharp.ArrayList;
using Int8AL = tsf4g_tdr_csharp.Int8ArrayList;
using UInt8AL = tsf4g_tdr_csharp.UInt8ArrayList;
using Int16AL = tsf4g_tdr_csharp.Int16ArrayList;
using UInt16AL = tsf4g_tdr_csharp.UInt16ArrayList;
using Int32AL = tsf4g_tdr_csharp.Int32ArrayList;
using UInt32AL = tsf4g_tdr_csharp.UInt32ArrayList;
using Int64AL = tsf4g_tdr_csharp.Int64ArrayList;
using UInt64AL = tsf4g_tdr_csharp.UInt64ArrayList;
using StrAL = tsf4g_tdr_csharp.StringArrayList;
using WstrAL = tsf4g_tdr_csharp.WStringArrayList;
using FloatAL = tsf4g_tdr_csharp.FloatArrayList;
using DoubleAL = tsf4g_tdr_csharp.DoubleArrayList;
using Int8VAL = tsf4g_tdr_csharp.Int8VectorArrayList;
using UInt8VAL = tsf4g_tdr_csharp.UInt8VectorArrayList;
using Int16VAL = tsf4g_tdr_csharp.Int16VectorArrayList;
using UInt16VAL = tsf4g_tdr_csharp.UInt16VectorArrayList;
using Int32VAL = tsf4g_tdr_csharp.Int32VectorArrayList;
using UInt32VAL = tsf4g_tdr_csharp.UInt32VectorArrayList;
using Int64VAL = tsf4g_tdr_csharp.Int64VectorArrayList;
using UInt64VAL = tsf4g_tdr_csharp.UInt64VectorArrayList;
using StrVAL = tsf4g_tdr_csharp.StringVectorArrayList;
using WstrVAL = tsf4g_tdr_csharp.WStringVectorArrayList;
using FloatVAL = tsf4g_tdr_csharp.FloatVectorArrayList;
using DoubleVAL = tsf4g_tdr_csharp.DoubleVectorArrayList;
using Int8SAL = tsf4g_tdr_csharp.Int8StackArrayList;
using UInt8SAL = tsf4g_tdr_csharp.UInt8StackArrayList;
using Int16SAL = tsf4g_tdr_csharp.Int16StackArrayList;
using UInt16SAL = tsf4g_tdr_csharp.UInt16StackArrayList;
using Int32SAL = tsf4g_tdr_csharp.Int32StackArrayList;
using UInt32SAL = tsf4g_tdr_csharp.UInt32StackArrayList;
using Int64SAL = tsf4g_tdr_csharp.Int64StackArrayList;
using UInt64SAL = tsf4g_tdr_csharp.UInt64StackArrayList;
using StrSAL = tsf4g_tdr_csharp.StringStackArrayList;
using WstrSAL = tsf4g_tdr_csharp.WStringStackArrayList;
using FloatSAL = tsf4g_tdr_csharp.FloatStackArrayList;
using DoubleSAL = tsf4g_tdr_csharp.DoubleStackArrayList;
using TdrError = tsf4g_tdr_csharp.TdrError;
using TdrWriteBuf = tsf4g_tdr_csharp.TdrWriteBuf;
using TdrReadBuf = tsf4g_tdr_csharp.TdrReadBuf;
using TdrVisualBuf = tsf4g_tdr_csharp.TdrVisualBuf;
using tchar = System.Char;
using tint8 = System.SByte;
using tuint8 = System.Byte;
using tint16 = System.Int16;
using tuint16 = System.UInt16;
using tint32 = System.Int32;
using tuint32 = System.UInt32;
using tint64 = System.Int64;
using tuint64 = System.UInt64;
using tfloat = System.Single;
using tdouble = System.Double;
using tmd5_4 = tsf4g_tdr_csharp.HashStr4;
using tmd5_5 = tsf4g_tdr_csharp.HashStr5;
using tmd5_64 = tsf4g_tdr_csharp.HashStr64;
using tmd5_65 = tsf4g_tdr_csharp.HashStr65;

namespace GameConfig
{
    //范围说明: 无
    public class BondRelateIdItem:tsf4g_csharp_interface
    {
        /// <summary>
        /// Every pack, unpack and load overload checks cutVer against BASEVERSION and CURRVERSION.
        /// With both at 1, version 1 is the only layout this class writes or reads.
        /// </summary>
        public static readonly tuint32 BASEVERSION = 1;
        public static readonly tuint32 CURRVERSION = 1;
        //类成员: 关联ID
        public tint32 iRelateId;

        
        
        //construct the instance, including: variable initialization and size indicator field's process.
        public TdrError.ErrorType construct()
        {
            // No field needs setup, so construct only reports success and iRelateId keeps whatever
            // value it already holds.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            return iRet;
        }

        //interface declare for merge.pack.unpack.sort 
        public TdrError.ErrorType pack(ref byte [] buffer, int size, ref int usedSize, tuint32 cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array. For example, a
            // 10-byte array with size 16 fails here before any byte is written.
            if (null == buffer ||
                buffer.GetLength(0) == 0 ||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }


            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            // buffer and usedSize are updated only on success; after any error usedSize keeps the
            // caller's value.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }


        //Defintion of pack function
        public TdrError.ErrorType  pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, tuint32 cutVer) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 means the current version, and any value above CURRVERSION is lowered
            // to it, so cutVer 7 packs as version 1.
            if (0 == cutVer || cutVer > CURRVERSION)
            {
              cutVer = CURRVERSION;
            }

            // After that normalization, a cutVer below BASEVERSION is refused before anything
            // reaches destBuf.
            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // This field is the whole payload. unpack and load read it back with readInt32 in the
            // same position, so the two sides must change together.
            iRet = destBuf.writeInt32(iRelateId);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        //Defintion of unpack function
        public TdrError.ErrorType unpack(ref byte [] buffer, int size, ref int usedSize, tuint32 cutVer)
        {
            if (null == buffer ||
                buffer.GetLength(0) == 0 ||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }


            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // Unlike pack, usedSize is assigned even when unpack fails, so the caller always gets
            // the read buffer's used count.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Mirrors the buffer overload of pack: the same cutVer rules, then one readInt32 into
        /// iRelateId whose error code is returned unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, tuint32 cutVer) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || cutVer > CURRVERSION)
            {
              cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iRelateId);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        //Defintion of load function, it's used for load the configruation file 
        public TdrError.ErrorType load(ref byte [] buffer, int size, ref int usedSize, tuint32 cutVer)
        {
            if (null == buffer ||
                buffer.GetLength(0) == 0 ||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }


            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, tuint32 cutVer)
        {

            // disableEndian acts on the buffer passed by reference, so the setting stays on the
            // caller's srcBuf after load returns. It also runs before the version check, even when
            // that check then fails.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || cutVer > CURRVERSION)
            {
              cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iRelateId);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            return iRet;
        }

        //Defintion of visualize function, it's used for print
        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            // A fresh TdrVisualBuf is filled by the overload below, and its text is handed back
            // even when an error code is returned.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            
            // "{0:d}" prints the id as a plain decimal integer after the "[iRelateId]" label, so a
            // value of 1203 shows as 1203.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRelateId]", "{0:d}", iRelateId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return  iRet;
            }
            

            return iRet;
        }



        //Defintion of getSizeInfo function, it's used for get the size of treemap pointed by this instance after network transfer
        public TdrError.ErrorType getSizeInfo(byte [] buffer, int size, ref tuint32 sizeInfo)
        {
            // Same buffer checks as pack: a bad array yields TDR_ERR_INVALID_BUFFER_PARAMETER, and
            // a good one reaches the overload below.
            if (null == buffer ||
                0 == buffer.GetLength(0) ||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }




        /// <summary>
        /// sizeInfo is never written, so callers must act on the returned code rather than read
        /// sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref tuint32 sizeInfo)
        {
            // No hostSize attribute or no sizeinfo attribute
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO ;
        }
    };
}
