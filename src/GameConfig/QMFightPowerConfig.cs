/*
 * Carries twelve float coefficients and converts them between the object and binary buffers or
 * readable text. pack, unpack and load each have an array wrapper that checks the caller's array
 * and wraps it in a TdrWriteBuf or TdrReadBuf. A buffer overload then settles cutVer and moves the
 * twelve floats one by one in declaration order, stopping at the first error code. load is unpack
 * preceded by disableEndian on the read buffer, so bytes produced for one path should be read by
 * its partner. visualize prints each coefficient under its label, and getSizeInfo always reports
 * that no size information exists.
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
    //范围说明: 角色评分计算公式
    public class QMFightPowerConfig:tsf4g_csharp_interface
    {
        /// <summary>
        /// Every overload compares cutVer against these two values. With both at 1, version 1 is
        /// the only layout written or read.
        /// </summary>
        public static readonly tuint32 BASEVERSION = 1;
        public static readonly tuint32 CURRVERSION = 1;
        //类成员: 总系数
        public tfloat fFactor;
        //类成员: 攻击力系数
        public tfloat fAttackFac;
        //类成员: 物防系数
        public tfloat fPhyDeffenceFac;
        //类成员: 魔防系数
        public tfloat fMagicDeffenceFac;
        //类成员: 血量系数
        public tfloat fHpFac;
        //类成员: 击中系数
        public tfloat fHitFac;
        //类成员: 闪避系数
        public tfloat fDodgeFac;
        //类成员: 重击系数
        public tfloat fLuckHitFac;
        //类成员: 免重系数
        public tfloat fLuckDefenseFac;
        //类成员: 减伤系数
        public tfloat fHurtFac;
        //类成员: 免伤系数
        public tfloat fFreeHurtFac;
        //类成员: 治疗系数
        public tfloat fBeHeal;

        
        
        //construct the instance, including: variable initialization and size indicator field's process.
        public TdrError.ErrorType construct()
        {
            // No coefficient is set here, so a new instance keeps the default 0 in each float
            // until unpack or load fills it.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            return iRet;
        }

        //interface declare for merge.pack.unpack.sort 
        public TdrError.ErrorType pack(ref byte [] buffer, int size, ref int usedSize, tuint32 cutVer)
        {
            // A null or empty array, or a size past the array's end, fails with
            // TDR_ERR_INVALID_BUFFER_PARAMETER before any float is written. For example, an 8-byte
            // array with size 48 is rejected.
            if (null == buffer ||
                buffer.GetLength(0) == 0 ||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }


            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            // On any error, buffer and usedSize keep the caller's values, even though the floats
            // written before the failure may already be in the array.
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

            // A cutVer of 0 selects CURRVERSION, and so does any larger value: cutVer 3 becomes 1.
            if (0 == cutVer || cutVer > CURRVERSION)
            {
              cutVer = CURRVERSION;
            }

            // A cutVer under BASEVERSION is refused before the first write, so nothing reaches
            // destBuf.
            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // fFactor is the first of twelve values. The order of these writes is the byte layout,
            // and unpack and load read the fields back in exactly this order.
            iRet = destBuf.writeFloat(fFactor);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeFloat(fAttackFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeFloat(fPhyDeffenceFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeFloat(fMagicDeffenceFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // fHpFac is the fifth value. Moving or inserting a field anywhere in this sequence
            // needs the same change in unpack and load, or every later float lands in the wrong
            // member.
            iRet = destBuf.writeFloat(fHpFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeFloat(fHitFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeFloat(fDodgeFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeFloat(fLuckHitFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeFloat(fLuckDefenseFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeFloat(fHurtFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeFloat(fFreeHurtFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // fBeHeal is the twelfth and last value, and the result of this write becomes the
            // method's result.
            iRet = destBuf.writeFloat(fBeHeal);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            // Reaching this line means all twelve writes returned TDR_NO_ERROR.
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
            // usedSize is assigned whether or not unpack succeeded, unlike pack, which touches it
            // only on success.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the twelve floats in pack's order. When a read fails, fields already read hold new
        /// values and the later ones keep their previous contents, so the object can be left partly
        /// updated.
        /// </summary>
        public TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, tuint32 cutVer) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Same cutVer normalization as pack: 0 or anything above CURRVERSION becomes
            // CURRVERSION.
            if (0 == cutVer || cutVer > CURRVERSION)
            {
              cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The first read fills fFactor, matching the first write in pack.
            iRet = srcBuf.readFloat(ref fFactor);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readFloat(ref fAttackFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readFloat(ref fPhyDeffenceFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readFloat(ref fMagicDeffenceFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readFloat(ref fHpFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readFloat(ref fHitFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readFloat(ref fDodgeFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readFloat(ref fLuckHitFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readFloat(ref fLuckDefenseFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readFloat(ref fHurtFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readFloat(ref fFreeHurtFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // The twelfth read fills fBeHeal; its error code, if any, is returned as-is.
            iRet = srcBuf.readFloat(ref fBeHeal);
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

        /// <summary>
        /// Reads the same twelve floats as unpack in the same order. The only difference is the
        /// disableEndian call made before the reads.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, tuint32 cutVer)
        {

            // disableEndian changes the buffer passed by reference, so the caller's srcBuf keeps
            // that setting after load returns. The call happens before the version check, even
            // when that check then fails.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || cutVer > CURRVERSION)
            {
              cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // As in unpack, a failing read returns at once, leaving earlier coefficients
            // overwritten and later ones untouched.
            iRet = srcBuf.readFloat(ref fFactor);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readFloat(ref fAttackFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readFloat(ref fPhyDeffenceFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readFloat(ref fMagicDeffenceFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readFloat(ref fHpFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readFloat(ref fHitFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readFloat(ref fDodgeFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readFloat(ref fLuckHitFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readFloat(ref fLuckDefenseFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readFloat(ref fHurtFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readFloat(ref fFreeHurtFac);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // The last coefficient loaded, fBeHeal, ends the fixed sequence of twelve.
            iRet = srcBuf.readFloat(ref fBeHeal);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            return iRet;
        }

        //Defintion of visualize function, it's used for print
        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            // A fresh TdrVisualBuf is filled and its text is returned even when an error code
            // comes back. In that case buffer holds only the lines printed before the failure.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            
            // "{0:g}" prints each float in general format under its bracketed field name, so 1.5
            // shows as 1.5 and 2 shows as 2 without trailing decimals.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fFactor]", "{0:g}", fFactor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return  iRet;
            }
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAttackFac]", "{0:g}", fAttackFac);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return  iRet;
            }
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPhyDeffenceFac]", "{0:g}", fPhyDeffenceFac);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return  iRet;
            }
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fMagicDeffenceFac]", "{0:g}", fMagicDeffenceFac);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return  iRet;
            }
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fHpFac]", "{0:g}", fHpFac);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return  iRet;
            }
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fHitFac]", "{0:g}", fHitFac);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return  iRet;
            }
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fDodgeFac]", "{0:g}", fDodgeFac);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return  iRet;
            }
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fLuckHitFac]", "{0:g}", fLuckHitFac);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return  iRet;
            }
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fLuckDefenseFac]", "{0:g}", fLuckDefenseFac);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return  iRet;
            }
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fHurtFac]", "{0:g}", fHurtFac);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return  iRet;
            }
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fFreeHurtFac]", "{0:g}", fFreeHurtFac);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return  iRet;
            }
            
            // fBeHeal is printed last; any printVariable failure above stops the output at that
            // field.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fBeHeal]", "{0:g}", fBeHeal);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return  iRet;
            }
            

            return iRet;
        }



        //Defintion of getSizeInfo function, it's used for get the size of treemap pointed by this instance after network transfer
        public TdrError.ErrorType getSizeInfo(byte [] buffer, int size, ref tuint32 sizeInfo)
        {
            // Same checks as the other array wrappers: a null or empty array, or a size past its
            // end, yields TDR_ERR_INVALID_BUFFER_PARAMETER.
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
        /// This overload always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo,
        /// whatever srcBuf holds.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref tuint32 sizeInfo)
        {
            // No hostSize attribute or no sizeinfo attribute
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO ;
        }
    };
}
