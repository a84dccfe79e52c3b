/*
 * Holds a type value, a count and a fixed array of five QMHeroAptitudeConfig entries, and moves
 * them between the object and binary buffers or text. pack and unpack handle iType, then the
 * count, then only the first count entries, refusing a count below 0 or above 5. load reads the
 * count but always loads all five entries, so its layout has a fixed size. Each entry is handled
 * by the same-named method on QMHeroAptitudeConfig, given the same buffer and cutVer. visualize
 * prints the two integers, then each counted entry one indent deeper.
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
    public class QMHeroRewardBankConfig:tsf4g_csharp_interface
    {
        /// <summary>
        /// Compared with cutVer in pack, unpack and load, and passed down unchanged to the entries;
        /// version 1 is the only layout handled.
        /// </summary>
        public static readonly tuint32 BASEVERSION = 1;
        public static readonly tuint32 CURRVERSION = 1;
        /// <summary>
        /// iType is written and read first, before the count, and takes no part in the range
        /// checks.
        /// </summary>
        public tint32 iType;
        //类成员: 奖励属性类型数量
        public tint32 iAptitude_type_Count;
        //类成员: 奖励属性数组
        public QMHeroAptitudeConfig[] astAptitude_type_List;

        /// <summary>
        /// All five slots are filled here, so the loops below can call methods on indexes 0 to 4
        /// without meeting a null entry. The length 5 matches the upper bound checked in pack,
        /// unpack and visualize.
        /// </summary>
        public QMHeroRewardBankConfig()
        {
            astAptitude_type_List = new QMHeroAptitudeConfig[5];
            for(int i = 0; i < 5; ++i)
            {
                astAptitude_type_List[i] = new QMHeroAptitudeConfig();
            }
        }
        //construct the instance, including: variable initialization and size indicator field's process.
        public TdrError.ErrorType construct()
        {
            // construct resets neither the count nor the entries; they keep their current values.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            return iRet;
        }

        //interface declare for merge.pack.unpack.sort 
        public TdrError.ErrorType pack(ref byte [] buffer, int size, ref int usedSize, tuint32 cutVer)
        {
            // A null or empty array, or a size past its end, is rejected before any writing
            // starts.
            if (null == buffer ||
                buffer.GetLength(0) == 0 ||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }


            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            // buffer and usedSize are updated only when the whole record, including every counted
            // entry, packed without error.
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

            if (0 == cutVer || cutVer > CURRVERSION)
            {
              cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt32(iType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count is written before its range is checked. A count of 6 therefore still
            // reaches destBuf before TDR_ERR_REFER_SURPASS_COUNT is returned, and the wrapper then
            // leaves usedSize unchanged.
            iRet = destBuf.writeInt32(iAptitude_type_Count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // Valid counts are 0 through 5. A count of -1 gives TDR_ERR_MINUS_REFER_VALUE, 6 gives
            // TDR_ERR_REFER_SURPASS_COUNT, and 0 writes no entries.
            if (0 > iAptitude_type_Count)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (5 < iAptitude_type_Count)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // With a count of 3, entries 0 to 2 are packed and entries 3 and 4 are left out of the
            // buffer.
            for (int i0 = 0; i0 < iAptitude_type_Count; ++i0)
            {
            
                iRet = astAptitude_type_List[i0].pack(ref destBuf, cutVer);

                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }            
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
            // usedSize is set even when unpack fails partway through the entries.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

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

            iRet = srcBuf.readInt32(ref iType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count is stored before it is checked, so after a rejected count the object keeps
            // that out-of-range value.
            iRet = srcBuf.readInt32(ref iAptitude_type_Count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            if (0 > iAptitude_type_Count)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (5 < iAptitude_type_Count)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first count entries are overwritten. With a count of 2, entries 2 to 4 keep
            // whatever they held before.
            for (int i0 = 0; i0 < iAptitude_type_Count; ++i0)
            {
            
                iRet = astAptitude_type_List[i0].unpack(ref srcBuf, cutVer);

                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }            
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

            // disableEndian is applied to the caller's buffer before the version check, and the
            // setting remains on srcBuf afterwards.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || cutVer > CURRVERSION)
            {
              cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Unlike unpack, load does not range-check the count here, and the count does not
            // limit the loop below.
            iRet = srcBuf.readInt32(ref iAptitude_type_Count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // All five entries are loaded regardless of iAptitude_type_Count. A count of 2 still
            // consumes data for five entries, so load input and unpack input are laid out
            // differently.
            for (int i0 = 0; i0 < 5; ++i0)
            {
            
                iRet = astAptitude_type_List[i0].load(ref srcBuf, cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }            
            }

            return iRet;
        }

        //Defintion of visualize function, it's used for print
        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return  iRet;
            }
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAptitude_type_Count]", "{0:d}", iAptitude_type_Count);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return  iRet;
            }
            
            
            // The count is range-checked only after it has been printed, so a count of 7 appears
            // in the output before the error is returned.
            if (0 > iAptitude_type_Count)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (5 < iAptitude_type_Count)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i0 = 0; i0 < iAptitude_type_Count; ++i0)
            {
                // An entry a caller set to null is skipped without a header line, and the loop
                // moves on to the next index.
                if (null == astAptitude_type_List[i0])
                {
                    continue;
                }
                // Prints a header naming the array and the index i0, placed before that entry's
                // own fields.
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAptitude_type_List]", i0, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                   return  iRet;
                }
                // A negative indent is passed to the entry unchanged; otherwise the entry prints
                // one level deeper, so with indent 2 its fields print at indent 3.
                if (0 > indent)
                {
                    iRet = astAptitude_type_List[i0].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astAptitude_type_List[i0].visualize(ref destBuf, indent+1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                   return  iRet;
                }
            }
                
            return iRet;
        }



        //Defintion of getSizeInfo function, it's used for get the size of treemap pointed by this instance after network transfer
        public TdrError.ErrorType getSizeInfo(byte [] buffer, int size, ref tuint32 sizeInfo)
        {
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
        /// This overload always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, leaving sizeInfo as the
        /// caller passed it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref tuint32 sizeInfo)
        {
            // No hostSize attribute or no sizeinfo attribute
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO ;
        }
    };
}
