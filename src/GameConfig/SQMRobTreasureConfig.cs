/*
 * Holds one record of seven Int32 fields and moves it between an object and a byte buffer, or
 * dumps it as labelled text. The byte-array overloads of pack, unpack and load validate the array,
 * wrap it in TdrWriteBuf or TdrReadBuf, and hand off to the wrapper overloads. Those overloads
 * clamp cutVer into the BASEVERSION..CURRVERSION range and then transfer the fields in declaration
 * order, stopping at the first failing step. Write order and read order are the same list, so
 * changing one without the others breaks round trips. Every method reports its outcome as a
 * TdrError.ErrorType rather than an exception.
 */
namespace GameConfig
{
    using System;
    using tsf4g_tdr_csharp;

    /// <summary>
    /// Lets .NET runtime serializers process the public fields; that has no bearing on the packed
    /// byte layout.
    /// </summary>
    [Serializable]
    public class SQMRobTreasureConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both version bounds are 1, so any cutVer passed to pack, unpack or load is clamped to 1,
        /// and all seven fields are in that version.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        /// <summary>
        /// The seven fields are packed and read in this exact order, from iSpacetime to
        /// iHistorycount; each starts at 0.
        /// </summary>
        public Int32 iSpacetime;
        public Int32 iCount;
        public Int32 iMaxcount;
        public Int32 iCostcount;
        public Int32 iAddcount;
        public Int32 iTotalcount;
        public Int32 iHistorycount;

        /// <summary>
        /// Leaves all seven fields at 0.
        /// </summary>
        public SQMRobTreasureConfig()
        {
        }

        /// <summary>
        /// Performs no initialization and reports success, so calling it does not reset an instance
        /// that has already been filled.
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
            // A null or empty array, or a size larger than the array, is refused before writing,
            // and buffer and usedSize keep the caller's values.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) //检查缓冲区		
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // Writes are limited to the first size bytes of the array.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // These outputs are copied back only when every field was written, so on failure
                // usedSize still holds what the caller passed.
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

            // Clamp example: a cutVer of 0 or 7 becomes CURRVERSION, which is 1; a cutVer of 1 is
            // kept.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // This branch applies only when the clamped cutVer is below BASEVERSION; with both set
            // to 1, no input reaches it.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Each value follows the previous one with no tag, so unpack and load must read this
            // same sequence; the first failed write returns and leaves the remaining fields
            // unwritten.
            _error = destBuf.writeInt32(iSpacetime);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeInt32(iCount);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeInt32(iMaxcount);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeInt32(iCostcount);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeInt32(iAddcount);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeInt32(iTotalcount);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = destBuf.writeInt32(iHistorycount);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            // At this point all seven writes succeeded and _error is TDR_NO_ERROR.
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
            // Rejects a bad array or size the same way as pack, before any field changes.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) //检查缓冲区		
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // Assigned on both success and failure, so after an error usedSize shows what
            // srcBuf.getUsedSize reports at the failing point.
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

            // Applies the same version clamp as pack, so any cutVer reads the version 1 layout.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Mirrors the write order in pack; after a failed read, the fields before it hold new
            // data and the fields after it keep their old values.
            _error = srcBuf.readInt32(ref iSpacetime);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iCount);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iMaxcount);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iCostcount);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iAddcount);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iTotalcount);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iHistorycount);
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
            // Buffer checks are identical to unpack; only the overload called afterwards differs.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) //检查缓冲区		
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            // usedSize is written whether or not load succeeded.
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
            // Turning off endian handling on srcBuf before reading is all that separates load from
            // unpack; since srcBuf is a ref parameter, the change remains on the caller's object.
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

            // Reads the same field sequence as unpack and stops at the first failing read.
            _error = srcBuf.readInt32(ref iSpacetime);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iCount);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iMaxcount);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iCostcount);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iAddcount);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iTotalcount);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = srcBuf.readInt32(ref iHistorycount);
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
            // Starts from an empty TdrVisualBuf on every call, so earlier output never leaks into
            // the result.
            TdrVisualBuf dest = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref dest, indent, separator);
            // buffer is assigned regardless of the result, so a failed dump returns the partial
            // text produced up to the error.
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

            // Prints each field as its bracketed name with a {0:d} decimal value, in declaration
            // order; the first failure stops the rest.
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSpacetime]", "{0:d}", iSpacetime);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", iCount);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxcount]", "{0:d}", iMaxcount);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCostcount]", "{0:d}", iCostcount);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAddcount]", "{0:d}", iAddcount);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalcount]", "{0:d}", iTotalcount);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _error;
            }

            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHistorycount]", "{0:d}", iHistorycount);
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
            // Validates only that the array is non-empty and that size does not exceed its length.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // Delegates to the overload below, so any buffer that passes the checks yields
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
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
            // Returns this fixed code without reading srcBuf or assigning sizeInfo, so the
            // caller's sizeInfo keeps its prior value.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
