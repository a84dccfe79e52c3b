/*
 * Holds two configuration records that can be written to and read from byte buffers:
 * BreachSingleCost, made of three 32-bit integers, and QMHeroBreachConfig, made of five 32-bit
 * integers followed by a fixed array of five BreachSingleCost entries. Each byte-array method
 * checks the buffer, wraps it in a TdrReadBuf or TdrWriteBuf, and passes it to the matching stream
 * method. The stream methods clamp the cut version, then handle fields in declaration order and
 * return at the first error. The outer record's pack, unpack and visualize handle only the first
 * iCostnum entries after checking that the count is between 0 and 5. Its load reads all five
 * entries whatever the count is.
 */
namespace GameConfig
{
    using tsf4g_tdr_csharp;

    /**
     * @brief 突破消耗的单个物品
     *
     */
    public class BreachSingleCost : tsf4g_csharp_interface
    {
        /* Id 资源的类型 */
        public int iItemtype;
        /* Id 资源标识 */
        public int iItemid;
        /* Num 资源的数量 */
        public int iItemnum;
        /// <summary>
        /// The lowest cut version the stream methods accept. Because it equals CURRVERSION, every
        /// cutVer ends up as 1 after clamping, so the TDR_ERR_CUTVER_TOO_SMALL branches can never
        /// be taken.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// The highest cut version. A cutVer of 0, or one above this value, is replaced by it
        /// before any field is handled.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        /**
          * @brief 构造函数
          *
          */
        public BreachSingleCost()
        {
        }

        /**
         * @brief 初始化函数
         *
         * @return 初始化成功返回TdrError::ErrorType::TDR_NO_ERROR，否则返回TdrError::ErrorType::RR_ERR_XXX_XXX
         */
        public TdrError.ErrorType construct()
        {
            // No field is touched, so construct always reports success. Field values come only
            // from assignment, unpack or load.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /**
         * @brief pack函数
         *
         * @param buffer 输出的目标buffer
         * @param size 目标buff的大小
         * @param usedSize pack后实际用的buff大小
         * @param  cutver 版本裁剪结构体
         *
         * @return 成功返回TdrError::ErrorType::TDR_NO_ERROR，失败返回TdrError::ErrorType::RR_ERR_XXX_XXX
         */
        public TdrError.ErrorType pack(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
        {
            // Rejects a null array, an empty array, or a size larger than the array. A size
            // smaller than the array is accepted and becomes the write limit for the TdrWriteBuf.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The write buffer is limited to size bytes, and the stream overload below writes into
            // it starting at its beginning.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize change only on success. After a failed pack, the caller's
                // usedSize keeps whatever value it had before the call.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /**
         * @brief 以内存流的方式pack一个结构体
         *
         * @param destBuf 输出的目标写缓冲区
         * @param  cutver 版本裁剪结构体
         *
         * @return 成功返回TdrError::ErrorType::TDR_NO_ERROR，否则返回TdrError::ErrorType::RR_ERR_XXX_XXX
         */
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Example: cutVer 0 becomes 1, cutVer 5 becomes 1, and cutVer 1 stays 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The fields are written in the fixed order type, id, number. unpack and load read
            // them in the same order, so changing this order breaks reading data that is already
            // stored.
            iRet = destBuf.writeInt32(this.iItemtype);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iItemid);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iItemnum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Reaching this point means all three writes returned TDR_NO_ERROR, so the method
            // reports success.
            return iRet;
        }

        /**
          * @brief unpack函数
          *
          * @param buffer 待unpack的原始buffer
          * @param size buffer的大小
          * @param usedSize unpack实际用掉的buffer大小
          * @param cutVer 版本裁剪结构体
          *
          * @return 成功TdrError::ErrorType::TDR_NO_ERROR，否则else返回TdrError::ErrorType::RR_ERR_XXX_XXX
          */
        public TdrError.ErrorType unpack(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // Unlike pack, usedSize is set even when unpack fails. It then tells the caller how
            // far reading got before the error.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /**
         * @brief 以内存流的方式unpack一个结构体
         *
         * @param srcBuf 输入的源读缓冲区
         * @param cutVer 版本裁剪结构体
         *
         * @return 成功返回TdrError::ErrorType::TDR_NO_ERROR，否则返回TdrError::ErrorType::RR_ERR_XXX_XXX
         */
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Values are read straight into the fields. A failure on a later field leaves the
            // earlier fields already overwritten, so the object ends up partly updated.
            iRet = srcBuf.readInt32(ref iItemtype);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iItemid);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iItemnum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /**
         * @brief 从缓冲区加载配置数据
         *
         * @param buffer 源缓冲区
         * @param size 源缓冲区的大小
         * @param usedSize 源缓冲区实际使用了的大小
         * @param cutVer 版本号
         *
         * @return 成功返回TdrError::ErrorType::TDR_NO_ERROR，失败返回TdrError::ErrorType::RR_ERR_XXX_XXX
         */
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /**
         * @brief 以流的形式从读缓冲区加载配置数据
         *
         * @param srcBuf 源读缓冲区
         * @param cutVer 版本号
         *
         * @return 成功返回TdrError::ErrorType::TDR_NO_ERROR，失败返回TdrError::ErrorType::RR_ERR_XXX_XXX
         */
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // load calls disableEndian on the read buffer before reading any field, and unpack
            // does not. For this reason load and unpack are kept as separate paths even though
            // they read the same three fields.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Same field order as pack and unpack. A failed read leaves the earlier fields already
            // changed.
            iRet = srcBuf.readInt32(ref this.iItemtype);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iItemid);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iItemnum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /**
         * @brief 把内存中的数据可视化
         *
         * @param separator 分隔符
         * @param buffer 目标字符串
         * @param indent 层次的缩进量
          *
         * @return 成功返回TdrError::ErrorType::TDR_NO_ERROR，失败返回TdrError::ErrorType::RR_ERR_XXX_XXX
         */
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // The text is built in a new TdrVisualBuf and copied to buffer even when visualize
            // fails. A caller that gets an error still receives whatever lines were written before
            // it.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /**
         * @brief 以内存流的方式把数据可视化
         *
         * @param separator 分隔符
         * @param destBuf 目标缓冲区
         * @param indent 层次的缩进量
         *
         * @return 成功返回TdrError::ErrorType::TDR_NO_ERROR，失败返回TdrError::ErrorType::RR_ERR_XXX_XXX
         */
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Each field is printed with its bracketed name and a decimal format. The order
            // matches the serialized field order.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemtype]", "{0:d}", iItemtype);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemid]", "{0:d}", iItemid);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemnum]", "{0:d}", iItemnum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;

        }

        /**
         * @brief 获取元数据中描述的sizeinfo信息
         *
         * @param buffer 输入的buff信息
         * @param size 输入的buff大小
         * @param sizeInfo 返回的值
         *
         * @return 成功返回TdrError::ErrorType::TDR_NO_ERROR，失败返回TdrError::ErrorType::RR_ERR_XXX_XXX
         */
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Validates the array the same way as the other wrappers, except for the null test. It
            // then hands a read buffer to the stream overload.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /**
         * @brief 获取元数据中描述的sizeinfo信息
         *
         * @param srcBuf 读取buff
         * @param sizeInfo 元信息中描述的大小
         *
         * @return 成功返回TdrError::ErrorType::TDR_NO_ERROR，失败返回TdrError::ErrorType::RR_ERR_XXX_XXX
         */
        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size field is defined for this record. The method always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


    }

    /**
     * @brief 英雄升品配置定义
     *
     */
    public class QMHeroBreachConfig : tsf4g_csharp_interface
    {
        /* Id 英雄ID */
        public int iHeroid;
        /* Star 英雄星级 */
        public int iHerostar;
        /* Id 额外英雄ID */
        public int iHeroidex;
        /* Star 额外英雄星数 */
        public int iHerostarex;
        /* Num 消耗数量 */
        public int iCostnum;
        /* Itemcost 消耗物品 */
        public BreachSingleCost[] astCostitem;
        /// <summary>
        /// Same version pair as BreachSingleCost. With both values at 1, every cutVer passed down
        /// to the entries is 1 after clamping.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// The clamped cutVer from this record is the one handed to each entry's pack, unpack or
        /// load.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        /**
          * @brief 构造函数
          *
          */
        public QMHeroBreachConfig()
        {
			// Allocates all five entries up front. pack, unpack and load then index astCostitem[j]
			// without null checks, and the capacity of five matches the upper bound checked on
			// iCostnum.
			astCostitem = new BreachSingleCost[5];
			for(int i = 0; i < 5; i++)
			{
				astCostitem[i] = new BreachSingleCost();
			}
        }

        /**
         * @brief 初始化函数
         *
         * @return 初始化成功返回TdrError::ErrorType::TDR_NO_ERROR，否则返回TdrError::ErrorType::RR_ERR_XXX_XXX
         */
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /**
         * @brief pack函数
         *
         * @param buffer 输出的目标buffer
         * @param size 目标buff的大小
         * @param usedSize pack后实际用的buff大小
         * @param  cutver 版本裁剪结构体
         *
         * @return 成功返回TdrError::ErrorType::TDR_NO_ERROR，失败返回TdrError::ErrorType::RR_ERR_XXX_XXX
         */
        public TdrError.ErrorType pack(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
        {
            // Same buffer validation as BreachSingleCost.pack: a null array, an empty array, or a
            // size past the array end is rejected before any write.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            // As in the single-entry record, buffer and usedSize are updated only on success.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /**
         * @brief 以内存流的方式pack一个结构体
         *
         * @param destBuf 输出的目标写缓冲区
         * @param  cutver 版本裁剪结构体
         *
         * @return 成功返回TdrError::ErrorType::TDR_NO_ERROR，否则返回TdrError::ErrorType::RR_ERR_XXX_XXX
         */
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Clamps cutVer exactly like BreachSingleCost, so the nested entries receive a version
            // that has already been clamped.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The five header integers are written in the order hero id, star, extra id, extra
            // star, count. unpack and load expect this same order.
            iRet = destBuf.writeInt32(this.iHeroid);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iHerostar);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iHeroidex);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iHerostarex);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // iCostnum is written before it is range-checked. Example: with iCostnum = 6, all five
            // header values are already in the buffer when TDR_ERR_REFER_SURPASS_COUNT is
            // returned.
            iRet = destBuf.writeInt32(this.iCostnum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // A negative count would make the entry loop meaningless, so it is reported as its own
            // error.
            if (0 > this.iCostnum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            // The count cannot exceed the five allocated entries. Without this check,
            // astCostitem[5] would be indexed past the array.
            if (5 < this.iCostnum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Only the first iCostnum entries are written. Example: iCostnum = 2 packs
            // astCostitem[0] and astCostitem[1], and entries 2 to 4 do not appear in the output.
            for (int j = 0; j < this.iCostnum; j++)
            {
                iRet = astCostitem[j].pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /**
          * @brief unpack函数
          *
          * @param buffer 待unpack的原始buffer
          * @param size buffer的大小
          * @param usedSize unpack实际用掉的buffer大小
          * @param cutVer 版本裁剪结构体
          *
          * @return 成功TdrError::ErrorType::TDR_NO_ERROR，否则else返回TdrError::ErrorType::RR_ERR_XXX_XXX
          */
        public TdrError.ErrorType unpack(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
        {
            // Same validation as the other wrappers. usedSize is then set whether or not the
            // unpack succeeds.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /**
         * @brief 以内存流的方式unpack一个结构体
         *
         * @param srcBuf 输入的源读缓冲区
         * @param cutVer 版本裁剪结构体
         *
         * @return 成功返回TdrError::ErrorType::TDR_NO_ERROR，否则返回TdrError::ErrorType::RR_ERR_XXX_XXX
         */
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The clamped version is used both for this record and for each nested entry.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads the header in the same order that pack wrote it. Each value is stored directly
            // in its field as soon as it is read.
            iRet = srcBuf.readInt32(ref iHeroid);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iHerostar);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iHeroidex);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iHerostarex);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The count is stored before it is validated. After a range error, iCostnum holds the
            // rejected value.
            iRet = srcBuf.readInt32(ref iCostnum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The range check must come before the loop, because the loop indexes the fixed
            // five-element array by count.
            if (0 > this.iCostnum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (5 < this.iCostnum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Reads exactly iCostnum entries. Entries at or beyond the count are not touched and
            // keep any values from earlier use of this object.
            for (int j = 0; j < this.iCostnum; j++)
            {
                iRet = astCostitem[j].unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /**
         * @brief 从缓冲区加载配置数据
         *
         * @param buffer 源缓冲区
         * @param size 源缓冲区的大小
         * @param usedSize 源缓冲区实际使用了的大小
         * @param cutVer 版本号
         *
         * @return 成功返回TdrError::ErrorType::TDR_NO_ERROR，失败返回TdrError::ErrorType::RR_ERR_XXX_XXX
         */
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Validates, wraps and delegates to the stream load. usedSize reports how many bytes
            // were consumed, even after a failure.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /**
         * @brief 以流的形式从读缓冲区加载配置数据
         *
         * @param srcBuf 源读缓冲区
         * @param cutVer 版本号
         *
         * @return 成功返回TdrError::ErrorType::TDR_NO_ERROR，失败返回TdrError::ErrorType::RR_ERR_XXX_XXX
         */
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Like BreachSingleCost.load, this calls disableEndian before reading. Each nested
            // entry load repeats the call on the same buffer.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref this.iHeroid);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iHerostar);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iHeroidex);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iHerostarex);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Unlike unpack, load does not check iCostnum against 0 to 5. A negative or oversized
            // count is stored as it was read.
            iRet = srcBuf.readInt32(ref this.iCostnum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // load always reads five entries after the header, whatever iCostnum says. Example:
            // with iCostnum = 2, all five triples are still read, so load input has a fixed length
            // while pack output varies with the count.
            for (int j = 0; j < 5; j++)
            {
                iRet = astCostitem[j].load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /**
         * @brief 把内存中的数据可视化
         *
         * @param separator 分隔符
         * @param buffer 目标字符串
         * @param indent 层次的缩进量
          *
         * @return 成功返回TdrError::ErrorType::TDR_NO_ERROR，失败返回TdrError::ErrorType::RR_ERR_XXX_XXX
         */
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // The string wrapper copies the accumulated text even when visualize returns an error.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /**
         * @brief 以内存流的方式把数据可视化
         *
         * @param separator 分隔符
         * @param destBuf 目标缓冲区
         * @param indent 层次的缩进量
         *
         * @return 成功返回TdrError::ErrorType::TDR_NO_ERROR，失败返回TdrError::ErrorType::RR_ERR_XXX_XXX
         */
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The header fields are printed first, in serialized order, each as a labeled decimal
            // value.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroid]", "{0:d}", iHeroid);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHerostar]", "{0:d}", iHerostar);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroidex]", "{0:d}", iHeroidex);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHerostarex]", "{0:d}", iHerostarex);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCostnum]", "{0:d}", iCostnum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The same 0 to 5 range check as pack. It runs after the count has been printed, so an
            // invalid count still appears in the output before the error is returned.
            if (0 > this.iCostnum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (5 < this.iCostnum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Only the first iCostnum entries are printed. Entries past the count do not appear,
            // even though the array always holds five.
            for(int i=0; i<this.iCostnum; i++)
            {

                //数组中元素对象的指针为 null 时，可视化不打印任何数据，直接进入下一轮循环
                if (null == this.astCostitem[i])
                {
                    continue;
                }

                // Prints a heading for entry i under the label [astCostitem] before that entry's
                // own fields are printed.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCostitem]", i, true);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

                // A negative indent is passed to entries unchanged. Otherwise entries are nested
                // one level deeper. Example: indent 0 prints entry fields at indent 1, and indent
                // -1 prints them at -1.
                if (0 > indent)
                {
                    iRet = this.astCostitem[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = this.astCostitem[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;

        }

        /**
         * @brief 获取元数据中描述的sizeinfo信息
         *
         * @param buffer 输入的buff信息
         * @param size 输入的buff大小
         * @param sizeInfo 返回的值
         *
         * @return 成功返回TdrError::ErrorType::TDR_NO_ERROR，失败返回TdrError::ErrorType::RR_ERR_XXX_XXX
         */
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref uint sizeInfo)
        {
            // Same checks and delegation as BreachSingleCost.getSizeInfo. The result depends only
            // on the stream overload below.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /**
         * @brief 获取元数据中描述的sizeinfo信息
         *
         * @param srcBuf 读取buff
         * @param sizeInfo 元信息中描述的大小
         *
         * @return 成功返回TdrError::ErrorType::TDR_NO_ERROR，失败返回TdrError::ErrorType::RR_ERR_XXX_XXX
         */
        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf,ref uint sizeInfo)
        {
            // This record also defines no size field, so the method always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as it was.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

}
