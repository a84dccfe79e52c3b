/*
 * Holds one record of eight Int32 fields and converts it to and from a flat byte buffer with the
 * tsf4g_tdr_csharp TdrWriteBuf and TdrReadBuf types, and into labelled text with TdrVisualBuf.
 * Each byte-array entry point checks the array, wraps it and calls the overload that takes the
 * wrapper object. That overload clamps the requested version and then moves the fields one at a
 * time in a fixed order. pack, unpack and load all use that same order, so a record written by
 * pack reads back correctly only while all three stay identical. Each step returns a
 * TdrError.ErrorType and stops at the first error instead of throwing.
 */
namespace GameConfig
{
    using System;
    using tsf4g_tdr_csharp;

    /// <summary>
    /// Marks the type for .NET runtime serialization of its public fields; that path is separate
    /// from the TDR byte layout that pack produces.
    /// </summary>
    [Serializable]
    public class SQMNewRefineConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer values that pack, unpack and load accept;
        /// both are 1, so every field belongs to version 1 and any cutVer is clamped to 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        /// <summary>
        /// The eight fields are serialized in exactly this declaration order; they start at 0, and
        /// neither the constructor nor construct changes them.
        /// </summary>
        public Int32 iIQuality;
        public Int32 iISubType;
        public Int32 iIRefineLv;
        public Int32 iICostGoldAmt;
        public Int32 iIPropId;
        public Int32 iIPropAmt;
        public Int32 iIStrengthLvLimit;
        public Int32 iICostSameEquipAmt;

        /// <summary>
        /// Leaves every field at its default of 0.
        /// </summary>
        public SQMNewRefineConfig()
        {
        }

        /// <summary>
        /// Reports success without touching any field, so an instance that is reused keeps its
        /// previous values.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /**
         * \brief 根据cutver将结构pack到buff里，实际包装长度记录在usedSize里
         * \param buffer 输出tlv缓冲区
         * \param size	缓冲区的可用长度
         * \param usedSize	实际使用的长度
         * \param cutVer 结构版本号
         * \return 如果成功返回TDR_NO_ERROR;否则，返回错误码
        */
        public TdrError.ErrorType pack(
            ref Byte[] buffer,
            int size,
            ref int usedSize,
            UInt32 cutVer)
        {
            // Rejects a null or empty array and a size larger than the array before anything is
            // written, leaving usedSize as the caller passed it.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) //检查缓冲区		
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The write wrapper covers only the first size bytes of the array, so a smaller size
            // caps how much pack can write.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            // The wrapper overload does the version check and all the field writes; this method
            // adds only buffer validation and copying the result out.
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize are assigned only on success, so after a failed pack
                // usedSize still holds the caller's value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        /**
         * \brief 根据cutver将结构pack到目标缓冲区里
         * \param destBuf 输出tlv缓冲区
         * \param cutVer 结构版本号
         * \return 如果成功返回TDR_NO_ERROR;否则，返回错误码
        */
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            // Version clamp: a cutVer of 0 or one above CURRVERSION is replaced by CURRVERSION, so
            // 0 becomes 1 and 5 becomes 1, while 1 stays 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // After the clamp cutVer is never above CURRVERSION, so this returns only when the
            // clamped value is below BASEVERSION; with both at 1, every input passes.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Fields are written back to back with no tags or lengths, so a reader depends
            // entirely on this order; a failed write returns at once and skips the fields after
            // it.
            _error = destBuf.writeInt32(iIQuality);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeInt32(iISubType);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeInt32(iIRefineLv);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeInt32(iICostGoldAmt);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeInt32(iIPropId);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeInt32(iIPropAmt);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeInt32(iIStrengthLvLimit);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeInt32(iICostSameEquipAmt);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            // Reaching this line means all eight writes succeeded, so _error is still
            // TDR_NO_ERROR.
            return _error;
        }

        /**
         * \brief 根据cutver将结构从buff里unpack结构，实际使用的长度记录在usedSize里
         * \param buffer 输入tlv缓冲区
         * \param size	缓冲区的可用长度
         * \param usedSize	实际使用的长度
         * \param cutVer 结构版本号
         * \return 如果成功返回TDR_NO_ERROR;否则，返回错误码
        */
        public TdrError.ErrorType unpack(
            ref Byte[] buffer,
            int size,
            ref int usedSize,
            UInt32 cutVer)
        {
            // Uses the same buffer checks as pack; when they reject the input, no field is read
            // and usedSize is not set.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) //检查缓冲区		
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpack failed, reporting whatever srcBuf.getUsedSize gives
            // at the point where reading stopped.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }


        /**
         * \brief 根据cutver从输入缓冲区里unpack结构
         * \param srcBuf 输入tlv缓冲区
         * \param cutVer 结构版本号
         * \return 如果成功返回TDR_NO_ERROR;否则，返回错误码
        */
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            // Uses the same clamp as pack, so any cutVer reads the version 1 layout.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads fields in the same order that pack writes them; if a read fails, the fields
            // read before it already hold new values and the later fields are left untouched.
            _error = srcBuf.readInt32(ref iIQuality);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iISubType);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iIRefineLv);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iICostGoldAmt);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iIPropId);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iIPropAmt);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iIStrengthLvLimit);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iICostSameEquipAmt);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }
        /**
         * \brief 根据cutver从输入缓冲区里unpack结构
         * \param buffer 输入tlv缓冲区
         * \param size	缓冲区的可用长度
         * \param usedSize	实际使用的长度
         * \param cutVer 结构版本号
         * \return 如果成功返回TDR_NO_ERROR;否则，返回错误码
        */
        public TdrError.ErrorType load(
            ref Byte[] buffer,
            int size,
            ref int usedSize,
            UInt32 cutVer)
        {
            // Applies the same checks as unpack; this wrapper differs only in calling the load
            // overload.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) //检查缓冲区		
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            // As in unpack, usedSize is filled in whether or not load succeeded.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }


        /**
         * \brief 根据cutver从输入缓冲区里unpack结构
         * \param srcBuf 输入tlv缓冲区
         * \param cutVer 结构版本号
         * \return 如果成功返回TDR_NO_ERROR;否则，返回错误码
        */
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // The call to disableEndian before any read is the only difference from unpack(ref
            // TdrReadBuf, UInt32). Because srcBuf is passed by ref, the setting stays on the
            // caller's buffer object after load returns.
            srcBuf.disableEndian();

            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Field order and version handling match unpack exactly, so the same bytes fill the
            // same fields.
            _error = srcBuf.readInt32(ref iIQuality);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iISubType);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iIRefineLv);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iICostGoldAmt);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iIPropId);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iIPropAmt);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iIStrengthLvLimit);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iICostSameEquipAmt);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }
        /**
         * \brief 将struct的数据Visual到buffer里
         * \param buffer	存放Visual结果的buffer
         * \param indent	缩进
         * \param separator	分隔符
         * \return 如果成功返回TDR_NO_ERROR;否则，返回错误码
        */
        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            // Builds into a fresh TdrVisualBuf, so no text from an earlier call is carried over.
            TdrVisualBuf dest = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref dest, indent, separator);
            // buffer receives the text even when the dump failed, so it may hold only the lines
            // printed before the error.
            buffer = dest.getVisualBuf();

            return iRet;
        }

        /**
         * \brief 将struct的数据Visual到buffer里
         * \param destBuf	存放Visual结果的buffer
         * \param indent	缩进
         * \param separator	分隔符
         * \return 如果成功返回TDR_NO_ERROR;否则，返回错误码
        */
        public TdrError.ErrorType visualize(
            ref TdrVisualBuf destBuf,
            int indent,
            char separator)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            // Each field is printed under its bracketed name with the {0:d} decimal format, in
            // declaration order; the first failing print ends the dump.
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIQuality]", "{0:d}", iIQuality);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iISubType]", "{0:d}", iISubType);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRefineLv]", "{0:d}", iIRefineLv);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICostGoldAmt]", "{0:d}", iICostGoldAmt);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPropId]", "{0:d}", iIPropId);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPropAmt]", "{0:d}", iIPropAmt);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIStrengthLvLimit]", "{0:d}", iIStrengthLvLimit);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICostSameEquipAmt]", "{0:d}", iICostSameEquipAmt);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            return _error;
        }
        /**
         * \brief 根据buff获取得到描述该结构的sizeinfo
         * \param buffer 输入tlv缓冲区
         * \param size	缓冲区的可用长度
         * \param sizeInfo	存储sizeInfo的地址
         * \return 未设置sizeinfo时返回TDR_ERR_HAVE_NOT_SET_SIZEINFO;缓冲区无效时返回TDR_ERR_INVALID_BUFFER_PARAMETER
        */
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // Checks only that the array is non-empty and that size fits within it before wrapping
            // it.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // The result comes from the overload below, so once the checks pass this always
            // returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /**
         * \brief 根据buff获取得到描述该结构的sizeinfo
         * \param srcBuf 输入缓冲区
         * \param sizeInfo	存储sizeInfo的地址
         * \return 该结构未设置sizeinfo，返回TDR_ERR_HAVE_NOT_SET_SIZEINFO
        */
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Ignores srcBuf and leaves sizeInfo unchanged; callers must treat this fixed error
            // code as the answer for this record.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
