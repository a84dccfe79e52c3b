/*
 * Holds one fixed-layout record of 36 signed 32-bit integer fields and moves it between those
 * fields and byte buffers or readable text, using the tsf4g_tdr_csharp buffer types. Each
 * byte-array entry point checks the array, wraps it in a reader or writer and hands off to a
 * buffer form that does the work. pack writes the fields in one fixed order; unpack and load read
 * them back in that same order, and visualize prints them in it. Every step stops at the first
 * non-success code. Each serializing method clamps the version number into range before any field
 * moves. load differs from unpack only by switching off the reader's endian handling first.
 */
using System;
using tsf4g_tdr_csharp;
namespace GameConfig
{
    /// <summary>
    /// Implements the library's interface so generic code can call construct, pack, unpack, load,
    /// visualize and getSizeInfo on it. An instance holds no state beyond the public fields at the
    /// bottom, which these methods read or overwrite directly.
    /// </summary>
    public class SQMEquipRefineConfig:tsf4g_csharp_interface
    {
        /// <summary>
        /// Leaves all 36 fields at the C# default of zero; nothing else is set up here.
        /// </summary>
        public SQMEquipRefineConfig()
        {
        }
        /// <summary>
        /// Oldest layout version accepted. A cut version that is still below this after clamping
        /// makes pack, unpack and load return TDR_ERR_CUTVER_TOO_SMALL before touching any field.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Newest layout version. A cut version of 0, or any value above this, is replaced by it.
        /// With both constants at 1, every cut version ends up as 1, so all 36 fields always take
        /// part in every call.
        /// </summary>
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Returns success without touching any field, so a new instance keeps zero in all 36
        /// fields until unpack or load fills them.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        
        /**
       * 将结构体中的数据pack到buffer中
       * @param[in] buffer 输出缓冲区的数组
       * @param[in] size 输出缓冲区的大小
       * @param[out] usedSize  打包后缓冲buffer被占用的空间大小
       * @param[in] cutVer 版本裁剪
       * @return 等于0: 成功; 其他值：失败
       */
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or zero-length array, and a size that runs past the array's end. A
            // size of 0 on a non-empty array passes this check and is left to the writer. Example:
            // a 100-byte array with size 144 is rejected here before any field is written.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The writer is given the array and size together, which is how the caller's size
            // bounds how much the buffer form of pack may write.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            // Hands all field writing, and the version clamp, to the buffer form below.
            TdrError.ErrorType errCode = this.pack(ref destBuf, cutVer);

            // Only on success are the caller's array reference and usedSize updated. On failure
            // usedSize keeps whatever the caller passed in, so callers must check the returned
            // code before trusting it.
            if (errCode == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // The caller's array reference is replaced by the array the writer reports as its
                // start, so callers should read the packed bytes through the returned reference.
                buffer = destBuf.getBeginPtr();
                // For a full record of 36 Int32 values this is 144 bytes, assuming four bytes per
                // value.
                usedSize = destBuf.getUsedSize();
            }

            return errCode;
        }

        /**
         * 将结构中的数据pack到destBuf中
         * @param[in] destBuf 模型解析中的可写buffer结构
         * @param[in] cutVer 版本裁剪
		 * @return 等于0: 成功; 其他值：失败
         */
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            // ret carries the status from one write to the next. Each block below returns at the
            // first non-success code, so a failing write leaves every later field unwritten.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Clamps the requested version. 0 is treated like a request for CURRVERSION, and
            // anything newer is cut down to it. Example: cutVer 0 or 7 both become 1, while 1
            // stays 1.
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            // After the clamp, cutVer lies between 1 and CURRVERSION. So this returns an error
            // only if BASEVERSION is set higher than the clamped value, which cannot happen while
            // both constants are 1.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Writes the fields in declaration order: the six leading fields first, then ten
            // groups of Rate, Max and Min. unpack, load and visualize follow the same sequence.
            // Any reordering here must be repeated in all three, or values will land in the wrong
            // fields when read back.
            ret = destBuf.writeInt32(iIRefineType);
            // Every write is followed by this same check, so the first failing write decides the
            // returned code.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIEquipType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iICostPropID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iICostPropAmt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iICostType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iICostAmt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // First of the ten Rate, Max, Min triples. Each triple is written in that order, and
            // the readers below mirror it.
            ret = destBuf.writeInt32(iIHpRate);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIHpMax);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIHpMin);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIAttackRate);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIAttackMax);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIAttackMin);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIPhysical_Defense_Rate);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIPhysical_Defense_Max);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIPhysical_Defense_Min);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIMagic_Defense_Rate);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIMagic_Defense_Max);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIMagic_Defense_Min);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIFinal_Demage_Rate);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIFinal_Demage_Max);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIFinal_Demage_Min);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIFinal_Defense_Rate);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIFinal_Defense_Max);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIFinal_Defense_Min);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIHit_Rate);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIHit_Max);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIHit_Min);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIDodge_Rate);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIDodge_Max);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iIDodge_Min);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iICrit_Rate);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iICrit_Max);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iICrit_Min);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iICritDef_Rate);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iICritDef_Max);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iICritDef_Min);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Reaching this line means all 36 writes succeeded, so ret is TDR_NO_ERROR.
            return ret;
        }// pack 

        /**
       * 将buffer中的数据unpack到结构体中
       * @param[in,out] buffer 输入缓冲
       * @param[in] size 缓冲buffer中有效数据的大小
       * @param[out] usedSize 解包数据大小
       * @param[in] cutVer 版本裁剪
       * @return 等于0: 成功; 其他值：失败
       */

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same array checks as pack: a null or empty array, or a size beyond the array's
            // length, is rejected before any field changes.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The reader is bounded by size, so a size smaller than the full record makes a later
            // read fail partway through the fields.
            TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            // Hands the field reads and the version clamp to the buffer form below.
            TdrError.ErrorType errCode = this.unpack(ref srcBuf, cutVer);

            // usedSize is assigned whether or not the reads succeeded. After a failure it reflects
            // the reader's state at the point it stopped, not the size of a full record.
            usedSize = srcBuf.getUsedSize();

            // The caller gets the buffer form's code unchanged; there is no separate check of how
            // many bytes were used.
            return errCode;
        }

        /**
        * 将buffer中的数据unpack到结构体中
		* @param[in] srcBuf 模型解析中可读取的buffer对象
		* @param[in] cutVer 版本裁剪
        * @return 等于0: 成功,  其他值： 失败
        */
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Clamps cutVer by the same rule as pack, so a record packed with a given cut version
            // goes through the same version handling when unpacked.
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            // As in pack, this cannot fail while BASEVERSION and CURRVERSION are both 1. When it
            // does fail, no field has been touched yet.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads overwrite the fields in place, in pack's order. If a read fails, fields
            // already read hold new values while the rest keep their old contents. Example: with
            // size 8 and four-byte reads, the first two fields take new values and the third read
            // runs past the visible bytes.
            ret = srcBuf.readInt32(ref iIRefineType);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIEquipType);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iICostPropID);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iICostPropAmt);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iICostType);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iICostAmt);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The Rate, Max, Min triples start here, in the same grouping and order as in pack.
            ret = srcBuf.readInt32(ref iIHpRate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIHpMax);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIHpMin);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIAttackRate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIAttackMax);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIAttackMin);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIPhysical_Defense_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIPhysical_Defense_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIPhysical_Defense_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIMagic_Defense_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIMagic_Defense_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIMagic_Defense_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIFinal_Demage_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIFinal_Demage_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIFinal_Demage_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIFinal_Defense_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIFinal_Defense_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIFinal_Defense_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIHit_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIHit_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIHit_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIDodge_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIDodge_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIDodge_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iICrit_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iICrit_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iICrit_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iICritDef_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iICritDef_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iICritDef_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Reaching here means all 36 reads succeeded and every field now holds a value from
            // the buffer.
            return ret;
        }


        /**
    * 将buffer载入后的结构体数据
    * @param[in] buffer 载入配置文件buffer
	* @param[in] cutVer 版本裁剪
    * @return 等于0: 成功; 其他值：失败
    */
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same validation as pack and unpack; a rejected call leaves both the fields and
            // usedSize unchanged.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // Hands off to the buffer form of load, not unpack, so the endian step there applies
            // to these bytes.
            TdrError.ErrorType errCode = this.load(ref srcBuf, cutVer);
            // As in unpack, usedSize is filled in even when load fails partway.
            usedSize = srcBuf.getUsedSize();
            return errCode;
        }

        /**
		* 将buffer载入后的结构体数据
		* @param[in] srcBuf 可读取buffer对象
		* @param[in] cutVer 版本裁剪
		* @return 等于0: 成功; 其他值：失败
		*/
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Switches off the reader's endian handling before any read; this is the one step that
            // separates load from unpack. The reader is passed by ref, so the call acts on the
            // caller's own reader, and any setting it changes stays with that reader after load
            // returns.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Same version clamp as pack and unpack.
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                // Returns before any read, so the fields keep their previous values.
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Same field order and partial-update behaviour as unpack. A load and an unpack of the
            // same bytes can differ only through the endian setting above.
            ret = srcBuf.readInt32(ref iIRefineType);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIEquipType);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iICostPropID);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iICostPropAmt);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iICostType);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iICostAmt);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Triples begin here, matching the order in pack and unpack.
            ret = srcBuf.readInt32(ref iIHpRate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIHpMax);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIHpMin);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIAttackRate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIAttackMax);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIAttackMin);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIPhysical_Defense_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIPhysical_Defense_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIPhysical_Defense_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIMagic_Defense_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIMagic_Defense_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIMagic_Defense_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIFinal_Demage_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIFinal_Demage_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIFinal_Demage_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIFinal_Defense_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIFinal_Defense_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIFinal_Defense_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIHit_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIHit_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIHit_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIDodge_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIDodge_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iIDodge_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iICrit_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iICrit_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iICrit_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iICritDef_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iICritDef_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iICritDef_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // All 36 fields were read successfully.
            return ret;
        }
        /**
         * 转换为可视化数据
         * @param[out] buffer 转换后的string
         * @param[in] indent 缩进的个数
         * @param[in] separator 元素之间的分隔符
         * @return 等于0: 操作成功; 其他值：异常返回错误码TdrError.ErrorType
         */
        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            // A new visual buffer is created on every call, so no text carries over from an
            // earlier call.
            TdrVisualBuf oVisualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref oVisualBuf, indent, separator);
            // The string is taken even when visualize stopped early. On failure, buffer holds
            // whatever text was gathered before the failing field, rather than keeping the
            // caller's original string.
            buffer = oVisualBuf.getVisualBuf();
            return ret;
        }
        /// <summary>
        /// Appends one entry per field, in pack's order. Each entry is labelled with the field name
        /// in square brackets and formatted with {0:d} as a decimal integer. indent and separator
        /// are passed unchanged to every entry, so all 36 share one indentation level and one
        /// separator.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRefineType]", "{0:d}", iIRefineType);

            // Stops at the first print that fails; entries already printed stay in destBuf, and
            // later fields are not printed.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIEquipType]", "{0:d}", iIEquipType);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICostPropID]", "{0:d}", iICostPropID);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICostPropAmt]", "{0:d}", iICostPropAmt);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICostType]", "{0:d}", iICostType);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICostAmt]", "{0:d}", iICostAmt);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The Rate, Max, Min triples start here, printed in the same order in which they are
            // packed.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIHpRate]", "{0:d}", iIHpRate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIHpMax]", "{0:d}", iIHpMax);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIHpMin]", "{0:d}", iIHpMin);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIAttackRate]", "{0:d}", iIAttackRate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIAttackMax]", "{0:d}", iIAttackMax);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIAttackMin]", "{0:d}", iIAttackMin);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPhysical_Defense_Rate]", "{0:d}", iIPhysical_Defense_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPhysical_Defense_Max]", "{0:d}", iIPhysical_Defense_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPhysical_Defense_Min]", "{0:d}", iIPhysical_Defense_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMagic_Defense_Rate]", "{0:d}", iIMagic_Defense_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMagic_Defense_Max]", "{0:d}", iIMagic_Defense_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMagic_Defense_Min]", "{0:d}", iIMagic_Defense_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIFinal_Demage_Rate]", "{0:d}", iIFinal_Demage_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIFinal_Demage_Max]", "{0:d}", iIFinal_Demage_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIFinal_Demage_Min]", "{0:d}", iIFinal_Demage_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIFinal_Defense_Rate]", "{0:d}", iIFinal_Defense_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIFinal_Defense_Max]", "{0:d}", iIFinal_Defense_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIFinal_Defense_Min]", "{0:d}", iIFinal_Defense_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIHit_Rate]", "{0:d}", iIHit_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIHit_Max]", "{0:d}", iIHit_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIHit_Min]", "{0:d}", iIHit_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDodge_Rate]", "{0:d}", iIDodge_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDodge_Max]", "{0:d}", iIDodge_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDodge_Min]", "{0:d}", iIDodge_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICrit_Rate]", "{0:d}", iICrit_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICrit_Max]", "{0:d}", iICrit_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICrit_Min]", "{0:d}", iICrit_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICritDef_Rate]", "{0:d}", iICritDef_Rate);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICritDef_Max]", "{0:d}", iICritDef_Max);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICritDef_Min]", "{0:d}", iICritDef_Min);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Reaching here means every field was printed.
            return ret;
        }

        /// <summary>
        /// Byte-array form of getSizeInfo. It checks that the array is non-empty and that size
        /// fits, then wraps it in a reader. The result is either the invalid-buffer code or the
        /// buffer form's code.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // The reader is built but only passed along; the buffer form below does not read from
            // it.
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning
        /// sizeInfo, so sizeInfo keeps the caller's value. A record's byte length cannot be learned
        /// from this type.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
        /// <summary>
        /// The 36 public fields make up the record. Their order here matches the order in which
        /// every method above writes, reads and prints them, and each is a signed 32-bit value
        /// handled with writeInt32 and readInt32.
        /// </summary>
        public Int32 iIRefineType;
        public Int32 iIEquipType;
        public Int32 iICostPropID;
        public Int32 iICostPropAmt;
        public Int32 iICostType;
        public Int32 iICostAmt;
        /// <summary>
        /// From here the fields come in ten triples named Rate, Max and Min, always in that order.
        /// The serialization and printing code depends on that order.
        /// </summary>
        public Int32 iIHpRate;
        public Int32 iIHpMax;
        public Int32 iIHpMin;
        public Int32 iIAttackRate;
        public Int32 iIAttackMax;
        public Int32 iIAttackMin;
        public Int32 iIPhysical_Defense_Rate;
        public Int32 iIPhysical_Defense_Max;
        public Int32 iIPhysical_Defense_Min;
        public Int32 iIMagic_Defense_Rate;
        public Int32 iIMagic_Defense_Max;
        public Int32 iIMagic_Defense_Min;
        public Int32 iIFinal_Demage_Rate;
        public Int32 iIFinal_Demage_Max;
        public Int32 iIFinal_Demage_Min;
        public Int32 iIFinal_Defense_Rate;
        public Int32 iIFinal_Defense_Max;
        public Int32 iIFinal_Defense_Min;
        public Int32 iIHit_Rate;
        public Int32 iIHit_Max;
        public Int32 iIHit_Min;
        public Int32 iIDodge_Rate;
        public Int32 iIDodge_Max;
        public Int32 iIDodge_Min;
        public Int32 iICrit_Rate;
        public Int32 iICrit_Max;
        public Int32 iICrit_Min;
        public Int32 iICritDef_Rate;
        public Int32 iICritDef_Max;
        /// <summary>
        /// Last field of the record. A field added after it must also be added at the end of pack,
        /// unpack, load and visualize to keep all four in step.
        /// </summary>
        public Int32 iICritDef_Min;
    }
}
