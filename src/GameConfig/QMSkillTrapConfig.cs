/*
 * Holds one trap record and converts it between its public fields and three other forms: a
 * length-prefixed binary stream through pack and unpack, a fixed-width binary layout through load,
 * and indented text through visualize. Each byte-array overload checks the caller's array, wraps
 * it in a TdrWriteBuf or TdrReadBuf, and passes it to the matching buffer overload. That overload
 * walks the fields in declaration order and returns the first error code that is not TDR_NO_ERROR.
 * pack and unpack must agree on that order and on sending only the first iTotal_works of the five
 * work effects, while load reads fixed 128-byte strings and all five effects. The nested
 * QMTrapWorkEffect entries are packed, unpacked, loaded and printed with the same cutVer and
 * buffer.
 */
using System;
using tsf4g_tdr_csharp;

namespace  GameConfig
{
    /// <summary>
    /// Every public method returns a TdrError.ErrorType code instead of throwing, so callers must
    /// check the result. On a failed read, the fields decoded before the failing one keep their new
    /// values and the rest keep their old ones.
    /// </summary>
    public class  QMSkillTrapConfig :tsf4g_csharp_interface
    {
        /// <summary>
        /// The arrays are allocated here, and their lengths carry rules elsewhere: unpack compares
        /// each incoming string length with the 128-byte array length, and load reads exactly 128
        /// bytes into each. All five work-effect entries are created here, so the pack, unpack and
        /// load loops can call methods on any index from 0 to 4 without a null check.
        /// </summary>
        public  QMSkillTrapConfig()
        {
            szTrigger_pre_effect=new byte[128];
            szBirth_effect=new byte[128];
            szDurative_effect=new byte[128];
            szEnd_effect=new byte[128];
            astWork_effects=new QMTrapWorkEffect[5];
            for(int i = 0;i<5; ++i)
            {
                astWork_effects[i] = new QMTrapWorkEffect();
            }
            szTrapAudioIDs=new byte[128];
        }
        public  int iTrap_id;    
        public  int iBirth_condition;    
        public  int iBirth_pos_type;    
        public  int iBirth_pos_x;    
        public  int iBirth_pos_y;    
        public  int iRange;    
        public  int iTrigger_type;    
        public  float fTrigger_param_1;    
        public  int iTrigger_param_2;    
        /// <summary>
        /// This and the other sz fields hold zero-terminated byte strings in 128-byte arrays. pack
        /// sends only the bytes before the first zero plus one terminator, so leftover bytes after
        /// it are never sent.
        /// </summary>
        public  byte[]  szTrigger_pre_effect;    
        public  int iEffect_layer;    
        public  byte[]  szBirth_effect;    
        public  byte[]  szDurative_effect;    
        public  byte[]  szEnd_effect;    
        public  float fDuration_time;    
        public  float fGap_time;    
        public  int iFollow_target;    
        public  int iLife_dependency;    
        /// <summary>
        /// This is the number of astWork_effects entries that pack, unpack and visualize process.
        /// Those methods reject any value below 0 or above 5 with an error code. load reads this
        /// value but always processes all five entries.
        /// </summary>
        public  int iTotal_works;
        /// <summary>
        /// The array always has five slots, and only the first iTotal_works slots are sent by pack
        /// or filled by unpack.
        /// </summary>
        public  QMTrapWorkEffect[]  astWork_effects;
        public  byte[]  szTrapAudioIDs;


        /// <summary>
        /// Both versions are 1, so the cutVer clamp in pack, unpack and load always ends at 1. With
        /// these values the BASEVERSION check never returns TDR_ERR_CUTVER_TOO_SMALL.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public
        TdrError.ErrorType construct()
        {
            // Nothing is initialised here; all starting values come from the constructor and the
            // field defaults.
            TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
            return terr;
        }

        /// <summary>
        /// Serialises into the caller's array, starting at its beginning and writing at most size
        /// bytes.
        /// </summary>
        public
        TdrError.ErrorType pack(ref  byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // This rejects a null array, an empty array, and a size larger than the array. Without
            // this check the TdrWriteBuf would be given a limit past the end of the array.
            if (buffer == null||buffer.GetLength(0)==0||size>buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType terr = pack(ref destBuf,cutVer);
            if (terr == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize are updated only when every field was written. On an error
                // usedSize keeps the caller's value, even though some bytes may already have been
                // written.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return terr;
        }

        public
        TdrError.ErrorType pack(ref  TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or one above CURRVERSION means "current": 0 becomes 1, 2 becomes 1,
            // and 1 stays 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;


            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The fields are written in declaration order, and unpack must read them in exactly
            // this order. Inserting or moving a write here without the same change in unpack makes
            // every later field decode from the wrong offset.
            terr = destBuf.writeInt32(iTrap_id);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = destBuf.writeInt32(iBirth_condition);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = destBuf.writeInt32(iBirth_pos_type);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = destBuf.writeInt32(iBirth_pos_x);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = destBuf.writeInt32(iBirth_pos_y);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = destBuf.writeInt32(iRange);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = destBuf.writeInt32(iTrigger_type);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = destBuf.writeFloat(fTrigger_param_1);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = destBuf.writeInt32(iTrigger_param_2);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;
            {
            // Each string is written as a 4-byte length followed by its bytes and one zero byte.
            // The length is not known until the string is written, so 4 bytes are reserved first
            // and filled in afterwards. For "abc": 4 bytes are reserved, "abc" and 0 take 4 bytes,
            // and the length 4 is written at tagPos, giving 8 bytes in total.
            int tagPos_szTrigger_pre_effect = destBuf.getUsedSize();
            terr = destBuf.reserve(4);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)return terr;
            int BeginPos_szTrigger_pre_effect = destBuf.getUsedSize();

            int countRealLen_szTrigger_pre_effect = TdrTypeUtil.cstrlen(szTrigger_pre_effect);
            // A text length of 128 or more would leave no room for the terminator in a 128-byte
            // array. unpack would then reject the record, because the prefix it reads would be
            // larger than the array.
            if (countRealLen_szTrigger_pre_effect>=128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            terr = destBuf.writeCString(szTrigger_pre_effect,countRealLen_szTrigger_pre_effect);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            // The terminator is part of the counted length, so an empty string is sent as the
            // prefix 1 followed by one zero byte. unpack needs this, because it rejects a length
            // of 0.
            terr = destBuf.writeUInt8((byte)0);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            int FinalPos_szTrigger_pre_effect = destBuf.getUsedSize();
            // The length is the distance from just after the reserved prefix to the current end.
            // The prefix is then written at its saved position instead of at the end of the
            // buffer.
            uint varLen_szTrigger_pre_effect = (uint)(FinalPos_szTrigger_pre_effect - BeginPos_szTrigger_pre_effect);
            terr = destBuf.writeUInt32(varLen_szTrigger_pre_effect,tagPos_szTrigger_pre_effect);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            }
            // iEffect_layer sits between the first and second strings on the wire, so unpack reads
            // it at this same point.
            terr = destBuf.writeInt32(iEffect_layer);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;
            {
            // Same reserve, write and backfill scheme as the first string, with the same 127-byte
            // limit on the text.
            int tagPos_szBirth_effect = destBuf.getUsedSize();
            terr = destBuf.reserve(4);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)return terr;
            int BeginPos_szBirth_effect = destBuf.getUsedSize();

            int countRealLen_szBirth_effect = TdrTypeUtil.cstrlen(szBirth_effect);
            if (countRealLen_szBirth_effect>=128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            terr = destBuf.writeCString(szBirth_effect,countRealLen_szBirth_effect);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = destBuf.writeUInt8((byte)0);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            int FinalPos_szBirth_effect = destBuf.getUsedSize();
            uint varLen_szBirth_effect = (uint)(FinalPos_szBirth_effect - BeginPos_szBirth_effect);
            terr = destBuf.writeUInt32(varLen_szBirth_effect,tagPos_szBirth_effect);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            }
            {
            // Same length-prefixed scheme; this string follows the previous one with no other
            // field between them.
            int tagPos_szDurative_effect = destBuf.getUsedSize();
            terr = destBuf.reserve(4);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)return terr;
            int BeginPos_szDurative_effect = destBuf.getUsedSize();

            int countRealLen_szDurative_effect = TdrTypeUtil.cstrlen(szDurative_effect);
            if (countRealLen_szDurative_effect>=128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            terr = destBuf.writeCString(szDurative_effect,countRealLen_szDurative_effect);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = destBuf.writeUInt8((byte)0);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            int FinalPos_szDurative_effect = destBuf.getUsedSize();
            uint varLen_szDurative_effect = (uint)(FinalPos_szDurative_effect - BeginPos_szDurative_effect);
            terr = destBuf.writeUInt32(varLen_szDurative_effect,tagPos_szDurative_effect);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            }
            {
            // Same length-prefixed scheme for the last of the four effect strings, before the
            // float timing fields.
            int tagPos_szEnd_effect = destBuf.getUsedSize();
            terr = destBuf.reserve(4);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)return terr;
            int BeginPos_szEnd_effect = destBuf.getUsedSize();

            int countRealLen_szEnd_effect = TdrTypeUtil.cstrlen(szEnd_effect);
            if (countRealLen_szEnd_effect>=128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            terr = destBuf.writeCString(szEnd_effect,countRealLen_szEnd_effect);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = destBuf.writeUInt8((byte)0);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            int FinalPos_szEnd_effect = destBuf.getUsedSize();
            uint varLen_szEnd_effect = (uint)(FinalPos_szEnd_effect - BeginPos_szEnd_effect);
            terr = destBuf.writeUInt32(varLen_szEnd_effect,tagPos_szEnd_effect);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            }
            // The two floats and three ints written next are fixed-size, so each takes 4 bytes in
            // the stream with no prefix.
            terr = destBuf.writeFloat(fDuration_time);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = destBuf.writeFloat(fGap_time);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = destBuf.writeInt32(iFollow_target);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = destBuf.writeInt32(iLife_dependency);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = destBuf.writeInt32(iTotal_works);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

           // The range check must run before the loop, because the loop indexes astWork_effects
           // directly and the array has only five slots.
           if(0 > iTotal_works)
            {
              return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if(5 < iTotal_works)
            {
              return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }


            // Only the first iTotal_works entries are sent; entries past that index are ignored,
            // whatever they hold. Each entry appends its own bytes using the same cutVer.
            for(int i=0; i<iTotal_works; ++i)
            {
            terr = astWork_effects[i].pack(ref destBuf,cutVer);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            }
            {
            // The last string uses the same prefix scheme; it is the final item in the stream, so
            // usedSize after this block is the full record size.
            int tagPos_szTrapAudioIDs = destBuf.getUsedSize();
            terr = destBuf.reserve(4);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)return terr;
            int BeginPos_szTrapAudioIDs = destBuf.getUsedSize();

            int countRealLen_szTrapAudioIDs = TdrTypeUtil.cstrlen(szTrapAudioIDs);
            if (countRealLen_szTrapAudioIDs>=128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            terr = destBuf.writeCString(szTrapAudioIDs,countRealLen_szTrapAudioIDs);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = destBuf.writeUInt8((byte)0);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            int FinalPos_szTrapAudioIDs = destBuf.getUsedSize();
            uint varLen_szTrapAudioIDs = (uint)(FinalPos_szTrapAudioIDs - BeginPos_szTrapAudioIDs);
            terr = destBuf.writeUInt32(varLen_szTrapAudioIDs,tagPos_szTrapAudioIDs);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            }

            return terr;
        }

        /// <summary>
        /// Unlike pack, this overload sets usedSize even when decoding fails. That shows how far
        /// the reader got before the error.
        /// </summary>
        public
        TdrError.ErrorType unpack(ref  byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null||buffer.GetLength(0)==0||size>buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The reader is limited to size bytes, so a record that claims more data than that
            // fails with an error instead of reading past size.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType terr = unpack(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return terr;
        }

        public
        TdrError.ErrorType unpack(ref  TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
            // Same version clamp as pack, so cutVer always ends at 1 here too.
            if (cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;


            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The reads mirror pack's write order exactly; each read stores straight into a field,
            // so a failure partway leaves a mix of new and old values.
            terr = srcBuf.readInt32(ref iTrap_id);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            terr = srcBuf.readInt32(ref iBirth_condition);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            terr = srcBuf.readInt32(ref iBirth_pos_type);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            terr = srcBuf.readInt32(ref iBirth_pos_x);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            terr = srcBuf.readInt32(ref iBirth_pos_y);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            terr = srcBuf.readInt32(ref iRange);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            terr = srcBuf.readInt32(ref iTrigger_type);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            terr = srcBuf.readFloat(ref fTrigger_param_1);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            terr = srcBuf.readInt32(ref iTrigger_param_2);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }
            // The 4-byte prefix that pack backfilled is read first, and it is checked before any
            // string bytes are copied.
            uint szTrigger_pre_effectLen=0;
                terr = srcBuf.readUInt32(ref szTrigger_pre_effectLen);
                if(terr != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }
            // A prefix larger than the bytes left in the reader is rejected. Without this check a
            // damaged prefix could make readCString run past the data.
            if((int)szTrigger_pre_effectLen>srcBuf.getLeftSize())
            {
                 return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // The prefix may not exceed the 128-byte destination array. A prefix of 128 is allowed
            // here and still has to pass the terminator checks below.
            if((int)szTrigger_pre_effectLen>szTrigger_pre_effect.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            // A length of 0 is rejected, because even an empty string takes one byte for its
            // terminator.
            if (1>szTrigger_pre_effectLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            terr = srcBuf.readCString(ref szTrigger_pre_effect,(int)szTrigger_pre_effectLen);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            // The last of the declared bytes must be the zero terminator. For the prefix 4 with
            // bytes "abcd", the byte at index 3 is 'd', so this returns TDR_ERR_STR_LEN_CONFLICT.
            if (szTrigger_pre_effect[szTrigger_pre_effectLen-1]!=0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The text before the first zero, plus one, must equal the declared length, which
            // rules out an early embedded zero. For the prefix 4 with bytes "ab",0,0, the last
            // byte passes the check above, but cstrlen gives 2 and 2+1 is 3, not 4, so this is a
            // conflict.
            int countRealLen_szTrigger_pre_effect = TdrTypeUtil.cstrlen(szTrigger_pre_effect)+1;
            
            if (szTrigger_pre_effectLen != countRealLen_szTrigger_pre_effect)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }


            // iEffect_layer is read between the first two strings to match pack's order.
            terr = srcBuf.readInt32(ref iEffect_layer);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }
            // The second string goes through the same checks on prefix, remaining size, capacity,
            // minimum length and terminator.
            uint szBirth_effectLen=0;
                terr = srcBuf.readUInt32(ref szBirth_effectLen);
                if(terr != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }
            if((int)szBirth_effectLen>srcBuf.getLeftSize())
            {
                 return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if((int)szBirth_effectLen>szBirth_effect.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1>szBirth_effectLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            terr = srcBuf.readCString(ref szBirth_effect,(int)szBirth_effectLen);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            if (szBirth_effect[szBirth_effectLen-1]!=0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int countRealLen_szBirth_effect = TdrTypeUtil.cstrlen(szBirth_effect)+1;
            
            if (szBirth_effectLen != countRealLen_szBirth_effect)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The third string is checked the same way.
            uint szDurative_effectLen=0;
                terr = srcBuf.readUInt32(ref szDurative_effectLen);
                if(terr != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }
            if((int)szDurative_effectLen>srcBuf.getLeftSize())
            {
                 return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if((int)szDurative_effectLen>szDurative_effect.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1>szDurative_effectLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            terr = srcBuf.readCString(ref szDurative_effect,(int)szDurative_effectLen);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            if (szDurative_effect[szDurative_effectLen-1]!=0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int countRealLen_szDurative_effect = TdrTypeUtil.cstrlen(szDurative_effect)+1;
            
            if (szDurative_effectLen != countRealLen_szDurative_effect)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The fourth string is checked the same way.
            uint szEnd_effectLen=0;
                terr = srcBuf.readUInt32(ref szEnd_effectLen);
                if(terr != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }
            if((int)szEnd_effectLen>srcBuf.getLeftSize())
            {
                 return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if((int)szEnd_effectLen>szEnd_effect.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1>szEnd_effectLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            terr = srcBuf.readCString(ref szEnd_effect,(int)szEnd_effectLen);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            if (szEnd_effect[szEnd_effectLen-1]!=0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int countRealLen_szEnd_effect = TdrTypeUtil.cstrlen(szEnd_effect)+1;
            
            if (szEnd_effectLen != countRealLen_szEnd_effect)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // These fixed-size fields follow the four strings, as in pack.
            terr = srcBuf.readFloat(ref fDuration_time);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            terr = srcBuf.readFloat(ref fGap_time);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            terr = srcBuf.readInt32(ref iFollow_target);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            terr = srcBuf.readInt32(ref iLife_dependency);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            terr = srcBuf.readInt32(ref iTotal_works);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

           // The count is range-checked before the loop, so a record claiming more than five
           // entries fails here instead of indexing past the array.
           if(0 > iTotal_works)
            {
              return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if(5 < iTotal_works)
            {
              return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }


            // Only the first iTotal_works entries are decoded. Entries at higher indexes are not
            // touched and keep whatever values they held before this call.
            for(int i=0; i<iTotal_works; ++i)
            {
            terr = astWork_effects[i].unpack(ref srcBuf,cutVer);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            }
            // The audio string comes last and is checked the same way as the four effect strings.
            uint szTrapAudioIDsLen=0;
                terr = srcBuf.readUInt32(ref szTrapAudioIDsLen);
                if(terr != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }
            if((int)szTrapAudioIDsLen>srcBuf.getLeftSize())
            {
                 return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if((int)szTrapAudioIDsLen>szTrapAudioIDs.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (1>szTrapAudioIDsLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            terr = srcBuf.readCString(ref szTrapAudioIDs,(int)szTrapAudioIDsLen);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            if (szTrapAudioIDs[szTrapAudioIDsLen-1]!=0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int countRealLen_szTrapAudioIDs = TdrTypeUtil.cstrlen(szTrapAudioIDs)+1;
            
            if (szTrapAudioIDsLen != countRealLen_szTrapAudioIDs)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }


            return terr;
        }

        /// <summary>
        /// This overload reads the fixed-width layout instead of the length-prefixed one. It has
        /// the same buffer checks as unpack and also reports usedSize even on failure.
        /// </summary>
        public
        TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null||buffer.GetLength(0)==0||size>buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType terr = load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return terr;
        }

        public
        TdrError.ErrorType load(ref  TdrReadBuf srcBuf, uint cutVer)
        {
            // load calls disableEndian before any read, which unpack does not do. Nothing here
            // turns the setting back on, so a TdrReadBuf passed in by the caller keeps it after
            // load returns.
            srcBuf.disableEndian();
            TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;


            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The numeric fields are read in the same order as in unpack, but no string in this
            // layout has a length prefix.
            terr = srcBuf.readInt32(ref iTrap_id);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            terr = srcBuf.readInt32(ref iBirth_condition);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            terr = srcBuf.readInt32(ref iBirth_pos_type);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            terr = srcBuf.readInt32(ref iBirth_pos_x);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            terr = srcBuf.readInt32(ref iBirth_pos_y);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            terr = srcBuf.readInt32(ref iRange);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            terr = srcBuf.readInt32(ref iTrigger_type);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            terr = srcBuf.readFloat(ref fTrigger_param_1);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            terr = srcBuf.readInt32(ref iTrigger_param_2);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }
            {

                // Each string in this layout takes exactly 128 bytes, and no terminator or length
                // is checked. For example, the first string's bytes immediately follow the 4-byte
                // iTrigger_param_2.
                int szTrigger_pre_effectLen = (128);
                terr = srcBuf.readCString(ref szTrigger_pre_effect,(int)szTrigger_pre_effectLen);
                if(terr != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }		
            }

            terr = srcBuf.readInt32(ref iEffect_layer);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }
            {

                // The second 128-byte block follows iEffect_layer, as in the other layouts.
                int szBirth_effectLen = (128);
                terr = srcBuf.readCString(ref szBirth_effect,(int)szBirth_effectLen);
                if(terr != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }		
            }
            {

                // The third block follows the second with nothing between them.
                int szDurative_effectLen = (128);
                terr = srcBuf.readCString(ref szDurative_effect,(int)szDurative_effectLen);
                if(terr != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }		
            }
            {

                // The fourth block follows; after it come the two floats and three ints.
                int szEnd_effectLen = (128);
                terr = srcBuf.readCString(ref szEnd_effect,(int)szEnd_effectLen);
                if(terr != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }		
            }

            terr = srcBuf.readFloat(ref fDuration_time);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            terr = srcBuf.readFloat(ref fGap_time);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            terr = srcBuf.readInt32(ref iFollow_target);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            terr = srcBuf.readInt32(ref iLife_dependency);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            // The value read here does not limit the loop below, and it is not range-checked.
            terr = srcBuf.readInt32(ref iTotal_works);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            // All five entries are read whatever iTotal_works says, because in this layout each
            // slot has a fixed position. This is why the constructor must have created all five
            // entries.
            for(int i=0; i<5; ++i)
            {
            terr = astWork_effects[i].load(ref srcBuf,cutVer);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            }
            {

                // The audio string is the last 128-byte block of the fixed layout.
                int szTrapAudioIDsLen = (128);
                terr = srcBuf.readCString(ref szTrapAudioIDs,(int)szTrapAudioIDsLen);
                if(terr != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }		
            }


            return terr;
        }

        /// <summary>
        /// The buffer string is assigned whatever text was produced, even when visualize returns an
        /// error partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref String buffer, int indent,char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType terr = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return terr;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,char separator)
        {
            TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

            // Each line is built from the indent, the separator, a bracketed name and the value.
            // Integers use the {0:d} format and floats use {0:g}.
            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iTrap_id]", "{0:d}", iTrap_id);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBirth_condition]", "{0:d}", iBirth_condition);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBirth_pos_type]", "{0:d}", iBirth_pos_type);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBirth_pos_x]", "{0:d}", iBirth_pos_x);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBirth_pos_y]", "{0:d}", iBirth_pos_y);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRange]", "{0:d}", iRange);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTrigger_type]", "{0:d}", iTrigger_type);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fTrigger_param_1]", "{0:g}", fTrigger_param_1);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTrigger_param_2]", "{0:d}", iTrigger_param_2);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            // Strings go through printString with the raw byte array instead of a format string.
            terr = TdrBufUtil.printString(ref destBuf, indent, separator,"[szTrigger_pre_effect]", szTrigger_pre_effect);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEffect_layer]", "{0:d}", iEffect_layer);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = TdrBufUtil.printString(ref destBuf, indent, separator,"[szBirth_effect]", szBirth_effect);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = TdrBufUtil.printString(ref destBuf, indent, separator,"[szDurative_effect]", szDurative_effect);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = TdrBufUtil.printString(ref destBuf, indent, separator,"[szEnd_effect]", szEnd_effect);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fDuration_time]", "{0:g}", fDuration_time);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fGap_time]", "{0:g}", fGap_time);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFollow_target]", "{0:d}", iFollow_target);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLife_dependency]", "{0:d}", iLife_dependency);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotal_works]", "{0:d}", iTotal_works);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;

            // The same 0 to 5 range is enforced as in pack and unpack, so an out-of-range count
            // stops the output here. The audio string is then left out of the text.
            if(0 > iTotal_works)
            {
              return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if(5 < iTotal_works)
            {
              return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for(int i=0; i<iTotal_works; ++i)
            {
                // Unlike pack, this loop skips a null slot instead of calling a method on it.
                if (astWork_effects[i] == null)
                    continue;

            	// A header line carrying the index i is written before each entry's own fields.
            	terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astWork_effects]", i, true);
            	if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            	{
            		return terr;
            	}

            	// A negative indent is passed through unchanged; otherwise the entry is printed
            	// one level deeper. For example, indent 0 gives nested lines at indent 1, and
            	// indent -1 keeps them at -1.
            	if (indent < 0)
            	{
            		terr = astWork_effects[i].visualize(ref destBuf,indent,separator);
            	}
            	else
            	{
            		terr = astWork_effects[i].visualize(ref destBuf,indent+1,separator);
            	}
            	if (terr != TdrError.ErrorType.TDR_NO_ERROR)
            	{
            		return terr;
            	}

            }

            // The audio string is printed last, after the work effects, matching its position in
            // the binary forms.
            terr = TdrBufUtil.printString(ref destBuf, indent, separator,"[szTrapAudioIDs]", szTrapAudioIDs);
            if (terr != TdrError.ErrorType.TDR_NO_ERROR) return terr;


            return terr;
        }

        /// <summary>
        /// This checks the buffer and wraps it, but the result comes only from the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // This always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so
            // callers cannot get a record size from this class this way.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


    }
}
