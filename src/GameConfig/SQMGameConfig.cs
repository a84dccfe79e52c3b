/*
 * Defines three config records that serialize to and from buffers through the tsf4g TDR reader and
 * writer types, and that can render themselves as indented text. Each class has wrappers for pack,
 * unpack, load and getSizeInfo that take a byte array, and a wrapper for visualize that takes a
 * string. Each wrapper builds a TdrWriteBuf, TdrReadBuf or TdrVisualBuf and hands it to the
 * matching buffer-based overload. SQMMallFuncBuyConfig owns a fixed array of six SQMPriceConfig
 * entries and calls their pack, unpack, load and visualize with its own buffer, so the nested
 * records sit inline after the parent's header fields. Scalar fields are handled as Int32 values
 * in declaration order, and each step returns the first non-success error code it meets without
 * going further.
 */
using System;
using tsf4g_tdr_csharp;
namespace GameConfig
{
    /// <summary>
    /// Flat record of three Int32 values; it is also the element type of the six-slot array in
    /// SQMMallFuncBuyConfig, whose methods call into it with the parent's buffer and cutVer.
    /// </summary>
    public class SQMPriceConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// pack, unpack and load all handle the fields in this order: iIMin, iIMax, iIAmount, so
        /// reordering them changes the byte layout.
        /// </summary>
        public  Int32 iIMin;	///<iIMin
        public  Int32 iIMax;	///<iIMax
        public  Int32 iIAmount;	///<iIAmount

        /// <summary>
        /// Both version constants are 1, and every method clamps a cutVer of 0 or above CURRVERSION
        /// down to CURRVERSION, so a caller passing 0 gets the current layout.
        /// </summary>
        public static readonly UInt32 BASEVERSION = (UInt32)1;
        public static readonly UInt32 CURRVERSION = (UInt32)1;

        /// <summary>
        /// Performs no work and always reports success; the field values stay as they are.
        /// </summary>
        public TdrError.ErrorType construct(){
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Wraps the caller's array in a TdrWriteBuf limited to size bytes, after rejecting a null
        /// or empty array or a size larger than the array.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer){

            if(null==buffer || 0==buffer.GetLength(0) || size>buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack( ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are assigned only on success, so after a failed pack
                // usedSize still holds the caller's earlier value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
            
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Example: a cutVer of 0 or 7 becomes 1, and a cutVer of 1 is kept.
            if (0== cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            // After the clamp, cutVer is rejected only if it is still below BASEVERSION.
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Each write ends the method on its first error, so a buffer that runs out keeps the
            // earlier fields and never receives the later ones.
            iRet = destBuf.writeInt32(iIMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            iRet = destBuf.writeInt32(iIMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            iRet = destBuf.writeInt32(iIAmount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            
            return iRet;
        }

        /// <summary>
        /// Unlike pack, usedSize is set whatever the result, so after a failed read it reports how
        /// many bytes were consumed before the failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Reads the three Int32 fields in the order pack wrote them, straight into this object; if
        /// a read fails, the fields already read keep their new values and the rest keep their old
        /// ones.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
            
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0== cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32( ref iIMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            iRet = srcBuf.readInt32( ref iIMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            iRet = srcBuf.readInt32( ref iIAmount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            
            return iRet;
        }
        /// <summary>
        /// Same guard and wrapper shape as unpack, but it delegates to load, which changes the
        /// reader's setting before reading.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }


        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
            
        {
            // Calls disableEndian on the reader before any field is read; unpack never calls it.
            // Because srcBuf is passed by reference, the call acts on the caller's reader,
            // including the parent's reader when SQMMallFuncBuyConfig.load calls this method.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0== cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32( ref iIMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            iRet = srcBuf.readInt32( ref iIMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            iRet = srcBuf.readInt32( ref iIAmount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            
            return iRet;
        }

        /// <summary>
        /// Creates a fresh TdrVisualBuf, fills it, and returns its text through buffer even when
        /// visualize fails, so a partial dump can come back together with an error code.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent , char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent , char separator)
			
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Each field is printed with its bracketed name, in "{0:d}" decimal format, at the
            // given indent and separator.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMin]", "{0:d}",new object[]{iIMin});
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }  
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMax]", "{0:d}",new object[]{iIMax});
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }  
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIAmount]", "{0:d}",new object[]{iIAmount});
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }  
            return iRet;
        }

        /// <summary>
        /// Returns INVALID_BUFFER_PARAMETER for an empty array or for a size beyond its length.
        /// Otherwise it delegates to the overload below, which reports HAVE_NOT_SET_SIZEINFO and
        /// leaves sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }


        /// <summary>
        /// Reads nothing from srcBuf and never changes sizeInfo; its only result is
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Record with three Int32 header fields followed by up to six SQMPriceConfig entries.
    /// iIFuncPricePartNum sets how many entries pack, unpack and visualize handle, while load
    /// always reads all six.
    /// </summary>
    public class SQMMallFuncBuyConfig : tsf4g_csharp_interface
    {
        public  Int32 iIFuncType;	///<商城功能类型
        public  Int32 iIParam;	///<商城功能参数
        /// <summary>
        /// Valid range is 0 to 6, checked by pack, unpack and visualize; a negative value makes
        /// them return MINUS_REFER_VALUE, and a value above 6 makes them return
        /// REFER_SURPASS_COUNT.
        /// </summary>
        public  Int32 iIFuncPricePartNum;	///<组合的购买代价数配置个数
        /// <summary>
        /// Always holds six elements, created by the constructor; only the first iIFuncPricePartNum
        /// of them are packed, unpacked or printed.
        /// </summary>
        public  SQMPriceConfig[] astStFuncPricePart;	///<组合的购买代价，按此顺序购买，不能跳着买

        /// <summary>
        /// Fills every slot with a new SQMPriceConfig, so pack, unpack and load can call into any
        /// index below 6 without allocating first.
        /// </summary>
        public SQMMallFuncBuyConfig()
        {
            astStFuncPricePart = new SQMPriceConfig[6];
            for (int i = 0; i < 6; i ++ )
            {
            	astStFuncPricePart[i] = new SQMPriceConfig();
            }
        }


        public static readonly UInt32 BASEVERSION = (UInt32)1;
        public static readonly UInt32 CURRVERSION = (UInt32)1;

        public TdrError.ErrorType construct(){
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Uses the same guard and the same commit-on-success logic as SQMPriceConfig.pack; on
        /// success usedSize covers the header and every nested entry written.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer){

            if(null==buffer || 0==buffer.GetLength(0) || size>buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack( ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
            
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0== cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count is written before it is range-checked, so with a count of -1 or 7 the
            // writer already holds the three header values when the error is returned.
            iRet = destBuf.writeInt32(iIFuncType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            iRet = destBuf.writeInt32(iIParam);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            iRet = destBuf.writeInt32(iIFuncPricePartNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            if (0 > iIFuncPricePartNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (6 < iIFuncPricePartNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Nested entries follow the header directly and use the same cutVer. Example: a count
            // of 2 writes 3 + 2*3 = 9 Int32 values, and a count of 0 writes only the header.
            for (int i = 0; i < iIFuncPricePartNum; i++)
            {
                iRet = astStFuncPricePart[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Reads the header, then exactly as many entries as the count just read from the input, so
        /// the number of bytes consumed depends on the data.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
            
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0== cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32( ref iIFuncType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            iRet = srcBuf.readInt32( ref iIParam);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            iRet = srcBuf.readInt32( ref iIFuncPricePartNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            // The count has already been stored in iIFuncPricePartNum when these checks fail, so
            // after the error the object holds the rejected value.
            if (0 > iIFuncPricePartNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (6 < iIFuncPricePartNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Unpacks into the existing elements in place, and slots at or beyond the count are
            // not read. Example: a count of 2 reads indices 0 and 1 and leaves 2 to 5 as they
            // were.
            for (int i = 0; i < iIFuncPricePartNum; i++)
            {
                iRet = astStFuncPricePart[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            return iRet;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }


        /// <summary>
        /// Reads a fixed layout of three header Int32 values, then six SQMPriceConfig records of
        /// three Int32 values each, 21 values in all, whatever the count says.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
            
        {
            // Applied before the header reads, and each nested load call applies it again to the
            // same reader.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0== cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32( ref iIFuncType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            iRet = srcBuf.readInt32( ref iIParam);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            // No range check follows this read, because the loop below does not use the count.
            iRet = srcBuf.readInt32( ref iIFuncPricePartNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            // The loop bound is the array length 6, not iIFuncPricePartNum. Example: with a count
            // of 2, all six entries are still read, so the input must contain all six.
            for (int i = 0; i < 6; i++)
            {
                iRet = astStFuncPricePart[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }            
            
            return iRet;
        }

        /// <summary>
        /// Like SQMPriceConfig's wrapper, this returns the text built so far even when visualize
        /// reports an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent , char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent , char separator)
			
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIFuncType]", "{0:d}",new object[]{iIFuncType});
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }  
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIParam]", "{0:d}",new object[]{iIParam});
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }  
            // The count is printed before its range is checked, so an out-of-range count still
            // appears in the text ahead of the returned error.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIFuncPricePartNum]", "{0:d}",new object[]{iIFuncPricePartNum});
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            if (0 > iIFuncPricePartNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (6 < iIFuncPricePartNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Prints only the first iIFuncPricePartNum entries, each preceded by an indexed
            // "[astStFuncPricePart]" line from printVariable; a slot holding null is skipped and
            // produces no output.
            for (int i = 0; i < iIFuncPricePartNum; i++)
            {
                if(null == astStFuncPricePart[i])
                {
                    continue;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStFuncPricePart]",i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // A negative indent is passed on unchanged, while a zero or positive indent grows
                // by one for the nested entry. Example: indent 2 prints the entry's fields at
                // indent 3, and indent -1 prints them at -1.
                if(0 > indent)
                {
                    iRet = astStFuncPricePart[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astStFuncPricePart[i].visualize(ref destBuf, indent+1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Checks only the array's length and the size, then delegates to the overload below, which
        /// always gives HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }


        /// <summary>
        /// sizeInfo is left exactly as the caller passed it in.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Flat record of four Int32 values with no nested parts; its methods follow the same patterns
    /// as SQMPriceConfig, with one more field in each sequence.
    /// </summary>
    public class SQMGnomeMineRewardConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Handled as four consecutive Int32 values in this order: iICrossId, iIDemageMin,
        /// iIDemageMax, iIDropGrpId, by pack, unpack, load and visualize alike.
        /// </summary>
        public  Int32 iICrossId;	///<杠杆值
        public  Int32 iIDemageMin;	///<伤害最小值
        public  Int32 iIDemageMax;	///<伤害最大值
        public  Int32 iIDropGrpId;	///<掉落组ID

        public static readonly UInt32 BASEVERSION = (UInt32)1;
        public static readonly UInt32 CURRVERSION = (UInt32)1;

        public TdrError.ErrorType construct(){
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Returns INVALID_BUFFER_PARAMETER for a null or empty array or for a size above its
        /// length, and fills usedSize only after all four writes succeed.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer){

            if(null==buffer || 0==buffer.GetLength(0) || size>buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack( ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
            
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0== cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Example: if all four writes succeed, the writer holds four Int32 values; if the
            // third write fails, the first two are already written and that write's error is
            // returned.
            iRet = destBuf.writeInt32(iICrossId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            iRet = destBuf.writeInt32(iIDemageMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            iRet = destBuf.writeInt32(iIDemageMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            iRet = destBuf.writeInt32(iIDropGrpId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            
            return iRet;
        }

        /// <summary>
        /// usedSize is updated even when unpack fails, showing how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Fields are overwritten one at a time as they are read, so a failure partway leaves a mix
        /// of new and old values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
            
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0== cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32( ref iICrossId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            iRet = srcBuf.readInt32( ref iIDemageMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            iRet = srcBuf.readInt32( ref iIDemageMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            iRet = srcBuf.readInt32( ref iIDropGrpId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            
            return iRet;
        }
        /// <summary>
        /// Same guards as unpack; the only difference lies in the delegated load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
                    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }


        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
            
        {
            // As in SQMPriceConfig.load, this disableEndian call is the only step that sets load
            // apart from unpack.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0== cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32( ref iICrossId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            iRet = srcBuf.readInt32( ref iIDemageMin);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            iRet = srcBuf.readInt32( ref iIDemageMax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            iRet = srcBuf.readInt32( ref iIDropGrpId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }            
            
            return iRet;
        }

        /// <summary>
        /// Returns whatever text was produced, even if a field failed to print.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent , char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent , char separator)
			
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Printing order matches the order in which the fields are serialized.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICrossId]", "{0:d}",new object[]{iICrossId});
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }  
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDemageMin]", "{0:d}",new object[]{iIDemageMin});
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }  
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDemageMax]", "{0:d}",new object[]{iIDemageMax});
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }  
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDropGrpId]", "{0:d}",new object[]{iIDropGrpId});
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }  
            return iRet;
        }

        /// <summary>
        /// Checks only the array's length and the size before delegating.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }


        /// <summary>
        /// Never reads srcBuf, and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
